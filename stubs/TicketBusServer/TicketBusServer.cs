// Stand-in for the TicketBus web service: speaks SOAP 1.2 over HTTPS on Kestrel, as WCF's WSHttpBinding
// (TransportWithMessageCredential, user name) expects: security context issue and cancel, then the operations.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using cs = Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager;
using ev = Calviro.TicketBus.TicketBusClient.WebServices.EventManager;

namespace Calviro.TicketBus.Stubs
{
    public class TicketBusAccount
    {
        public Guid AccountId { get; set; }

        public string UserName { get; set; }

        public string SecurityKey { get; set; }
    }

    public class TicketBusSettings
    {
        public string Url { get; set; }

        public List<TicketBusAccount> Accounts { get; set; }

        public static TicketBusSettings Load()
        {
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ticketbus.json"));
            return JsonSerializer.Deserialize<TicketBusSettings>(json);
        }
    }

    public sealed class TicketBusServer : IDisposable
    {
        private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private const string Trust = "http://schemas.xmlsoap.org/ws/2005/02/trust";
        private const string SecureConversation = "http://schemas.xmlsoap.org/ws/2005/02/sc";
        private const string SctTokenType = SecureConversation + "/sct";
        private const string IssueAction = Trust + "/RST/SCT";
        private const string CancelAction = Trust + "/RST/SCT/Cancel";
        private const string CertificateSubject = "CN=TicketBus stand-in";

        private static readonly MessageVersion Version = MessageVersion.Soap12WSAddressing10;

        private readonly WebApplication _app;
        private readonly List<TicketBusAccount> _accounts;
        private readonly ConcurrentDictionary<string, TicketBusAccount> _sessions = new ConcurrentDictionary<string, TicketBusAccount>();

        private TicketBusServer(string url, List<TicketBusAccount> accounts)
        {
            _accounts = accounts;
            X509Certificate2 certificate = CreateTrustedCertificate();
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = certificate));
            _app = builder.Build();
            _app.MapPost("/ConstellationManager.svc", context => Handle(context, typeof(cs.IConstellationManager)));
            _app.MapPost("/EventManager.svc", context => Handle(context, typeof(ev.IEventManager)));
        }

        /// <summary>
        /// The address it listens on, with the port it was given.
        /// </summary>
        public string Url { get; private set; }

        public TicketBusState State { get; } = new TicketBusState();

        public static TicketBusServer Start(string url, List<TicketBusAccount> accounts)
        {
            TicketBusServer server = new TicketBusServer(url, accounts);
            server._app.Start();
            server.Url = server._app.Urls.First();
            return server;
        }

        public void WaitForShutdown()
        {
            _app.WaitForShutdown();
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
        }

        private async Task Handle(HttpContext context, Type contract)
        {
            MemoryStream body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            Message request = Message.CreateMessage(XmlDictionaryReader.CreateTextReader(body.ToArray(), XmlDictionaryReaderQuotas.Max), int.MaxValue, Version);
            int securityIndex = request.Headers.FindHeader("Security", Wsse);
            XElement security = securityIndex < 0 ? new XElement("Security") : (XElement)XNode.ReadFrom(request.Headers.GetReaderAtHeader(securityIndex));
            XElement contextToken = security.Element(XName.Get("SecurityContextToken", SecureConversation));
            string tokenId = contextToken == null ? null : contextToken.Element(XName.Get("Identifier", SecureConversation)).Value;

            Message reply;
            try
            {
                if (request.Headers.Action == IssueAction)
                {
                    reply = Issue(security);
                }
                else if (request.Headers.Action == CancelAction)
                {
                    TicketBusAccount cancelled;
                    _sessions.TryRemove(tokenId ?? string.Empty, out cancelled);
                    reply = Message.CreateMessage(Version, Trust + "/RSTR/SCT/Cancel",
                        new XElement(XName.Get("RequestSecurityTokenResponse", Trust), new XElement(XName.Get("RequestedTokenCancelled", Trust))).CreateReader());
                }
                else
                {
                    reply = Dispatch(contract, request, tokenId);
                }
            }
            catch (Exception ex)
            {
                reply = Fault("InternalServiceFault", ex.GetBaseException().Message);
            }

            reply.Headers.RelatesTo = request.Headers.MessageId;
            reply.Headers.Add(new TimestampHeader());
            MemoryStream output = new MemoryStream();
            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateTextWriter(output, Encoding.UTF8, false))
            {
                reply.WriteMessage(writer);
            }

            context.Response.StatusCode = reply.IsFault ? 500 : 200;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            await context.Response.Body.WriteAsync(output.ToArray());
        }

        /// <summary>
        /// Opens a security context for the user name and key of the UsernameToken, if they are an account's.
        /// </summary>
        private Message Issue(XElement security)
        {
            XElement usernameToken = security.Element(XName.Get("UsernameToken", Wsse));
            string userName = usernameToken == null ? null : (string)usernameToken.Element(XName.Get("Username", Wsse));
            string password = usernameToken == null ? null : (string)usernameToken.Element(XName.Get("Password", Wsse));
            TicketBusAccount account = _accounts.FirstOrDefault(a => a.UserName == userName && a.SecurityKey == password);
            if (account == null)
            {
                Console.WriteLine("Session refused for user {0}: wrong user name or security key", userName);
                return Fault("FailedAuthentication", "The user name or security key is not valid.");
            }

            string identifier = "urn:uuid:" + Guid.NewGuid();
            string id = "uuid-" + Guid.NewGuid() + "-1";
            _sessions[identifier] = account;

            XNamespace t = Trust;
            XNamespace c = SecureConversation;
            XNamespace o = Wsse;
            XNamespace u = Wsu;
            XElement response = new XElement(t + "RequestSecurityTokenResponse",
                new XElement(t + "TokenType", SctTokenType),
                new XElement(t + "RequestedSecurityToken",
                    new XElement(c + "SecurityContextToken", new XAttribute(u + "Id", id), new XElement(c + "Identifier", identifier))),
                new XElement(t + "RequestedAttachedReference",
                    new XElement(o + "SecurityTokenReference", new XElement(o + "Reference", new XAttribute("ValueType", SctTokenType), new XAttribute("URI", "#" + id)))),
                new XElement(t + "RequestedUnattachedReference",
                    new XElement(o + "SecurityTokenReference", new XElement(o + "Reference", new XAttribute("ValueType", SctTokenType), new XAttribute("URI", identifier)))),
                new XElement(t + "RequestedProofToken", new XElement(t + "ComputedKey", Trust + "/CK/PSHA1")),
                new XElement(t + "Entropy",
                    new XElement(t + "BinarySecret", new XAttribute("Type", Trust + "/Nonce"), Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)))),
                new XElement(t + "Lifetime", new XElement(u + "Created", Time(0)), new XElement(u + "Expires", Time(15))),
                new XElement(t + "KeySize", 256));
            return Message.CreateMessage(Version, Trust + "/RSTR/SCT", response.CreateReader());
        }

        /// <summary>
        /// Reads the operation's request with the library's message contract, runs it as the session's account, writes the response.
        /// </summary>
        private Message Dispatch(Type contract, Message request, string tokenId)
        {
            TicketBusAccount account;
            // Only the token's identifier is looked up here; the stub keeps no session key and
            // never checks the signature or timestamp of a request, and its sessions stay valid
            // until cancelled. A WCF service with a security context does check the signature made
            // with that key, and it rejects expired tokens.
            if (tokenId == null || !_sessions.TryGetValue(tokenId, out account))
            {
                return Fault("BadContextToken", "The security context token is not known.");
            }

            foreach (MethodInfo method in contract.GetMethods())
            {
                OperationContractAttribute operation = method.GetCustomAttribute<OperationContractAttribute>();
                if (operation.Action == request.Headers.Action)
                {
                    Type requestType = method.GetParameters()[0].ParameterType;
                    object input = TypedMessageConverter.Create(requestType, operation.Action, new XmlSerializerFormatAttribute()).FromMessage(request);
                    object output = method.Invoke(new TicketBusService(State, account.AccountId), new[] { input });
                    return TypedMessageConverter.Create(method.ReturnType, operation.ReplyAction, new XmlSerializerFormatAttribute()).ToMessage(output, Version);
                }
            }

            return Fault("ActionNotSupported", "The action " + request.Headers.Action + " is not an operation of " + contract.Name + ".");
        }

        private static Message Fault(string subcode, string reason)
        {
            FaultCode code = FaultCode.CreateSenderFaultCode(new FaultCode(subcode, Wsse));
            return Message.CreateMessage(Version, code, reason, "http://www.w3.org/2005/08/addressing/soap/fault");
        }

        private static string Time(int minutesFromNow)
        {
            return DateTime.UtcNow.AddMinutes(minutesFromNow).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A self-signed certificate for localhost and 127.0.0.1, trusted through the current user's Root store.
        /// </summary>
        private static X509Certificate2 CreateTrustedCertificate()
        {
            using (RSA key = RSA.Create(2048))
            {
                CertificateRequest request = new CertificateRequest(CertificateSubject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
                names.AddDnsName("localhost");
                names.AddIpAddress(IPAddress.Loopback);
                request.CertificateExtensions.Add(names.Build());
                request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));

                using (X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.RemoveRange(store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, CertificateSubject, false));
                    store.Add(X509CertificateLoader.LoadCertificate(certificate.Export(X509ContentType.Cert)));
                }

                return certificate;
            }
        }

        private class TimestampHeader : MessageHeader
        {
            public override string Name
            {
                get { return "Security"; }
            }

            public override string Namespace
            {
                get { return Wsse; }
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("u", "Timestamp", Wsu);
                writer.WriteAttributeString("u", "Id", Wsu, "_0");
                writer.WriteElementString("u", "Created", Wsu, Time(0));
                writer.WriteElementString("u", "Expires", Wsu, Time(5));
                writer.WriteEndElement();
            }
        }
    }
}
