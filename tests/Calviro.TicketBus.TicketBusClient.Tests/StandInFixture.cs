using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using Calviro.TicketBus.Stubs;
using Xunit;
using Attribute = Calviro.TicketBus.TicketBusClient.DataModel.Attribute;

namespace Calviro.TicketBus.TicketBusClient.Tests
{
    /// <summary>
    /// The stand-in service, started once in-process on a free loopback port for all the tests that call it.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        public StandInFixture()
        {
            TicketBusSettings settings = TicketBusSettings.Load();
            // Requires at least one configured account; every client this fixture builds uses this
            // one.
            Account = settings.Accounts[0];
            // Port 0 requests a free port, so clients are pointed at Server.Url rather than at
            // this address.
            Server = TicketBusServer.Start("https://127.0.0.1:0", settings.Accounts);
        }

        public TicketBusServer Server { get; }

        public TicketBusAccount Account { get; }

        public string LastTransactionId
        {
            // Last throws InvalidOperationException if no transaction has been recorded yet.
            get { return Server.State.TransactionIds.Last(); }
        }

        public TicketBusClient Client()
        {
            return new GatewayStorageAccount(Account.UserName, Account.SecurityKey, Account.AccountId, Server.Url).CreateTicketBusClient();
        }

        public Constellation Constellation(string environment, Guid subjectTypeId)
        {
            // Yields null when nothing was stored for this account, environment and type, which
            // RuleTests relies on.
            return Server.State.Find(Account.AccountId, environment, subjectTypeId);
        }

        /// <summary>
        /// What a caller of the generated proxies gives them: the binding, the service's address and the account's credentials.
        /// </summary>
        public static WSHttpBinding Binding()
        {
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
            // Credentials travel as user name and password inside HTTPS, matching what SignIn
            // fills in.
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            return binding;
        }

        public EndpointAddress Address(string service)
        {
            // For example, "ConstellationManager" gives Server.Url followed by
            // "/ConstellationManager.svc".
            return new EndpointAddress(Server.Url + "/" + service + ".svc");
        }

        public void SignIn(ClientCredentials credentials)
        {
            credentials.UserName.UserName = Account.UserName;
            // The security key is sent as the password, just as the client factory's credentials
            // carry the key.
            credentials.UserName.Password = Account.SecurityKey;
        }

        public static Attribute[] Attributes(string name, string value)
        {
            return new[] { new Attribute() { Name = name, Value = value } };
        }

        public void Dispose()
        {
            // Stops the server once, after the last test in the collection.
            Server.Dispose();
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
