using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using Calviro.TicketBus.TicketBusClient.DataModel;
using Xunit;
using Attribute = Calviro.TicketBus.TicketBusClient.DataModel.Attribute;
using cs = Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager;

namespace Calviro.TicketBus.TicketBusClient.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    [Collection("stand-in")]
    public class RuleTests
    {
        /// <summary>
        /// xUnit hands the same fixture instance to every test class in the collection, so server
        /// state persists between tests.
        /// </summary>
        private readonly StandInFixture _fixture;

        public RuleTests(StandInFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void AttributeAndTermNames_HaveTheReservedCharactersReplaced()
        {
            // Space, ampersand, dot, angle brackets, slash, semicolon, comma and double quote all
            // become underscores, and the result gets the "Ecosystem." prefix.
            Assert.Equal("Ecosystem.a_b_c_d_e_f_g_h_i_j", TicketBusClient.ConvertAttributeNameForAddSubject("a b&c.d>e<f/g;h,i\"j"));
            // The event and attribute names are converted separately, joined by a dot and prefixed
            // with "Term.", so the trailing dot in "Gate No." becomes "No_".
            Assert.Equal("Term.Check_in_now.Gate_No_", TicketBusClient.ConvertAttributeNameForSendEvent("Check in.now", "Gate No."));
        }

        [Fact]
        public void Environments_AreMappedByName_SoStageCallsLandUnderStage()
        {
            TicketBusClient client = _fixture.Client();
            Guid subjectTypeId = Guid.NewGuid();

            client.AddSubject(subjectTypeId, "ticket-1", new Attribute[0], ExecutionEnvironments.Stage);
            client.SendEvent(subjectTypeId, "ticket-1", "Checkin", new Attribute[0], ExecutionEnvironments.Stage);

            // The inner Single asserts exactly one subject. The outer Single asserts that this
            // subject holds exactly one event, so the event was attached to the subject added just
            // before.
            Assert.Single(Assert.Single(_fixture.Constellation("Stage", subjectTypeId).Subjects).Events);
            // The enum value reaches the server by name, so nothing was created under "Test" for
            // this type id.
            Assert.Null(_fixture.Constellation("Test", subjectTypeId));
        }

        [Fact]
        public void ChannelFactories_AreCachedPerAccount_AndAnotherKeyGetsItsOwn()
        {
            ConstellationManagerProxyFactory factory = new ConstellationManagerProxyFactory();
            Guid accountId = Guid.NewGuid();

            // The test expects the cache to compare account values: this call and the next pass
            // distinct GatewayStorageAccount objects with equal fields, yet must get one instance.
            ChannelFactory<cs.IConstellationManager> first = factory.GetChannelFacotry(new GatewayStorageAccount("user", "key-1", accountId, "https://localhost"));
            ChannelFactory<cs.IConstellationManager> again = factory.GetChannelFacotry(new GatewayStorageAccount("user", "key-1", accountId, "https://localhost"));
            // Only the key differs, so a new factory is built, and its credentials carry that key
            // as the password.
            ChannelFactory<cs.IConstellationManager> otherKey = factory.GetChannelFacotry(new GatewayStorageAccount("user", "key-2", accountId, "https://localhost"));

            Assert.Same(first, again);
            Assert.NotSame(first, otherKey);
            Assert.Equal("key-2", otherKey.Credentials.UserName.Password);
        }

        [Fact]
        public void AWrongKey_IsRefused_ThenTheSameAccountWithTheRightKeyIsAccepted()
        {
            Guid subjectTypeId = Guid.NewGuid();
            // The user name and account id are the fixture's real ones; only the key is wrong.
            TicketBusClient wrongKey = new GatewayStorageAccount(_fixture.Account.UserName, "not-the-key", _fixture.Account.AccountId, _fixture.Server.Url).CreateTicketBusClient();

            Assert.Throws<FaultException>(() => wrongKey.AddSubject(subjectTypeId, "ticket-1", new Attribute[0], ExecutionEnvironments.Test));
            // The refused call left no constellation behind.
            Assert.Null(_fixture.Constellation("Test", subjectTypeId));

            // The same type id now succeeds with the fixture's key, which ties the earlier refusal
            // to the key alone.
            _fixture.Client().AddSubject(subjectTypeId, "ticket-1", new Attribute[0], ExecutionEnvironments.Test);
            Assert.Single(_fixture.Constellation("Test", subjectTypeId).Subjects);
        }

        [Fact]
        public void AnUnreachableService_IsReportedAsTheCommunicationException()
        {
            // Port 0 makes the OS pick a free port. Stopping the listener releases it, so nothing
            // is listening when the client connects.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            TicketBusClient client = new GatewayStorageAccount("user", "key", Guid.NewGuid(), "https://localhost:" + freePort).CreateTicketBusClient();

            // ThrowsAny also accepts subclasses of CommunicationException, such as
            // EndpointNotFoundException.
            Assert.ThrowsAny<CommunicationException>(() => client.RemoveSubjectAbort(Guid.NewGuid(), "ticket-1", ExecutionEnvironments.Test));
        }

        [Fact]
        public void SafeProxyHandler_ClosesTheChannelOnSuccess_AndAbortsItOnFailure()
        {
            // The object returned implements ICommunicationObject and is also a CallRecorder,
            // which is why the asserts can cast it to read Calls.
            ICommunicationObject succeeding = DispatchProxy.Create<ICommunicationObject, CallRecorder>();
            ICommunicationObject failing = DispatchProxy.Create<ICommunicationObject, CallRecorder>();
            InvalidOperationException failure = new InvalidOperationException("the call failed");

            // The delegate assigns the proxy and returns normally, so the handler returns null and
            // closes the channel.
            Exception noError = SafeProxyHandler.Invoke((out ICommunicationObject proxy) => { proxy = succeeding; });
            // The out parameter is set before the throw, so the handler still has the channel to
            // abort, and it returns the exception instead of rethrowing it.
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) => { proxy = failing; throw failure; });

            Assert.Null(noError);
            Assert.Contains("Close", ((CallRecorder)succeeding).Calls);
            Assert.DoesNotContain("Abort", ((CallRecorder)succeeding).Calls);
            Assert.Same(failure, error);
            Assert.Contains("Abort", ((CallRecorder)failing).Calls);
            Assert.DoesNotContain("Close", ((CallRecorder)failing).Calls);
        }

        /// <summary>
        /// Exposes the caching in TicketBusProxyFactory by building a plain ChannelFactory from the
        /// base class's binding and generated address.
        /// </summary>
        private class ConstellationManagerProxyFactory : TicketBusProxyFactory<cs.IConstellationManager>
        {
            protected override ChannelFactory<cs.IConstellationManager> InnerCreateChannelFactory(WSHttpBinding binding, GatewayStorageAccount account)
            {
                return new ChannelFactory<cs.IConstellationManager>(binding, GenerateProxyAddress(account.ConstellationManagerAddressUri, binding));
            }
        }

        /// <summary>
        /// A channel that records which of its members were called, in a state that is neither closed nor faulted.
        /// </summary>
        public class CallRecorder : DispatchProxy
        {
            public List<string> Calls { get; } = new List<string>();

            /// <summary>
            /// Every member access on the proxy lands here, including property getters such as
            /// State, and is recorded by name.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add(targetMethod.Name);
                // State reports Opened, so the handler treats the channel as live; Close, Abort
                // and other void members get null.
                return targetMethod.ReturnType == typeof(CommunicationState) ? CommunicationState.Opened : null;
            }
        }
    }
}
