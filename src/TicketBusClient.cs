/*
 * Wraps two SOAP services, a constellation manager and an event manager, for one gateway account.
 * Each public operation maps the caller's environment enum by name to the service's own enum,
 * builds a request, and calls a new channel inside SafeProxyHandler.Invoke. It then passes any
 * returned error to Guard.ThrowIfNotNull, throws when the response reports failure, and parses the
 * response's transaction id as a Guid. Channels come from two per-client TicketBusProxyFactory
 * instances, which cache one opened ChannelFactory per account and configure HTTPS with username
 * credentials. Attribute names are prefixed and have certain characters replaced before sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calviro.TicketBus.TicketBusClient.DataModel;
using System.ServiceModel;
using System.Net;
using cs = Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager;
using ev = Calviro.TicketBus.TicketBusClient.WebServices.EventManager;
using Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager;
using Attribute = Calviro.TicketBus.TicketBusClient.DataModel.Attribute;
using ExecutionEnvironments = Calviro.TicketBus.TicketBusClient.DataModel.ExecutionEnvironments;

namespace Calviro.TicketBus.TicketBusClient
{
    public class TicketBusClient
    {
        private GatewayStorageAccount _account;

        /// <summary>
        /// The setter is private, so the account stays fixed after construction. The same instance
        /// is the key in both factory caches, so cache hits depend on GatewayStorageAccount's
        /// equality.
        /// </summary>
        public GatewayStorageAccount Account { get => _account; private set => _account = value; }

        /// <summary>
        /// There is no null check; the account is first read when a request is built and when a
        /// channel factory is created.
        /// </summary>
        public TicketBusClient(GatewayStorageAccount account)
        {
            Account = account;
        }

        /// <summary>
        /// Add a subject into the system
        /// </summary>
        public Guid AddSubject(Guid subjectTypeId, string subjectCode, IEnumerable<Attribute> attributes, ExecutionEnvironments executionEnvironment)
        {
            // Enum.Parse matches by member name, ignoring case. A value whose name has no
            // counterpart in the service enum throws ArgumentException before any channel is
            // created.
            cs.ExecutionEnvironments dataContractEnvironment = (cs.ExecutionEnvironments)Enum.Parse(typeof(cs.ExecutionEnvironments), executionEnvironment.ToString(), true);
            AddSubjectResponse result = null;
            string resultTransactionId = string.Empty;
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) =>
            {
                cs.IConstellationManager channel = GenerateConstellationManagerClient();
                proxy = channel as ICommunicationObject;
                AddSubjectRequest request = new AddSubjectRequest()
                {
                    AccountId = Account.AccountId.ToString(),
                    ExecutionEnvironment = dataContractEnvironment,
                    SubjectTypeId = subjectTypeId.ToString(),
                    TicketBusAddSubject = new TicketBusAddSubject()
                    {
                        Attributes = GetSubjectAttributes(attributes),
                        SubjectCode = subjectCode,
                        UpdateConstellation = false
                    }
                };

                result = channel.AddSubject(request);
                // Reading TransactionId here means a null response fails inside the handler rather
                // than after it.
                resultTransactionId = result.TransactionId;
            });
            // The captured error is passed on before the response is inspected, so a transport
            // failure takes precedence over the success flag.
            Guard.ThrowIfNotNull(error);

            // Only a non-null response with OperationSucceed false becomes an exception, with
            // every trace item appended one per line.
            if (result != null && !result.OperationSucceed)
            {
                throw new Exception("The operation did not succed, trace: \n" + BuildExceptionFromTrace(result.ResponseTrace.Trace));
            }

            // The Guid constructor throws FormatException if the returned transaction id is not a
            // valid GUID string.
            return new Guid(resultTransactionId);
        }

        /// <summary>
        /// Uses the same flow as AddSubject, but the payload carries only the subject code, and the
        /// service's RemoveSubjectComplete operation is called.
        /// </summary>
        public Guid RemoveSubjectComplete(Guid subjectTypeId, string subjectCode, ExecutionEnvironments executionEnvironment)
        {
            cs.ExecutionEnvironments dataContractEnvironment = (cs.ExecutionEnvironments)Enum.Parse(typeof(cs.ExecutionEnvironments), executionEnvironment.ToString(), true);
            RemoveSubjectCompleteResponse result = null;
            string resultTransactionId = string.Empty;
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) =>
            {
                cs.IConstellationManager channel = GenerateConstellationManagerClient();
                proxy = channel as ICommunicationObject;
                RemoveSubjectCompleteRequest request = new RemoveSubjectCompleteRequest()
                {
                    AccountId = Account.AccountId.ToString(),
                    ExecutionEnvironment = dataContractEnvironment,
                    SubjectTypeId = subjectTypeId.ToString(),
                    TicketBusComplete = new TicketBusComplete()
                    {
                        SubjectCode = subjectCode,
                    }
                };

                result = channel.RemoveSubjectComplete(request);
                resultTransactionId = result.TransactionId;
            });
            Guard.ThrowIfNotNull(error);

            if (result != null && !result.OperationSucceed)
            {
                throw new Exception("The operation did not succed, trace: \n" + BuildExceptionFromTrace(result.ResponseTrace.Trace));
            }

            return new Guid(resultTransactionId);
        }

        /// <summary>
        /// Mirrors RemoveSubjectComplete, but wraps the subject code in TicketBusAbort and calls
        /// RemoveSubjectAbort.
        /// </summary>
        public Guid RemoveSubjectAbort(Guid subjectTypeId, string subjectCode, ExecutionEnvironments executionEnvironment)
        {
            cs.ExecutionEnvironments dataContractEnvironment = (cs.ExecutionEnvironments)Enum.Parse(typeof(cs.ExecutionEnvironments), executionEnvironment.ToString(), true);
            RemoveSubjectAbortResponse result = null;
            string resultTransactionId = string.Empty;
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) =>
            {
                cs.IConstellationManager channel = GenerateConstellationManagerClient();
                proxy = channel as ICommunicationObject;
                RemoveSubjectAbortRequest request = new RemoveSubjectAbortRequest()
                {
                    AccountId = Account.AccountId.ToString(),
                    ExecutionEnvironment = dataContractEnvironment,
                    SubjectTypeId = subjectTypeId.ToString(),
                    TicketBusAbort = new TicketBusAbort()
                    {
                        SubjectCode = subjectCode,
                    }
                };

                result = channel.RemoveSubjectAbort(request);
                resultTransactionId = result.TransactionId;
            });
            Guard.ThrowIfNotNull(error);

            if (result != null && !result.OperationSucceed)
            {
                throw new Exception("The operation did not succed, trace: \n" + BuildExceptionFromTrace(result.ResponseTrace.Trace));
            }

            return new Guid(resultTransactionId);
        }

        /// <summary>
        /// Keeps input order and values, rewriting each name with the "Ecosystem." prefix; for
        /// example, "Color Code" becomes "Ecosystem.Color_Code". An empty sequence gives an empty
        /// array; a null sequence throws in the foreach.
        /// </summary>
        public cs.Attribute[] GetSubjectAttributes(IEnumerable<Attribute> attributes)
        {
            List<cs.Attribute> list = new List<cs.Attribute>();

            foreach (Attribute attr in attributes)
            {
                list.Add(new cs.Attribute()
                {
                    Name = ConvertAttributeNameForAddSubject(attr.Name),
                    Value = attr.Value
                });
            }

            return list.ToArray();
        }

        /// <summary>
        /// Send an event
        /// </summary>
        public Guid SendEvent(Guid subjectTypeId, string subjectCode, string term, IEnumerable<Attribute> attributes, ExecutionEnvironments executionEnvironment)
        {
            // The event manager has its own ExecutionEnvironments enum, so the name mapping is
            // done against ev rather than cs.
            ev.ExecutionEnvironments dataContractEnvironment = (ev.ExecutionEnvironments)Enum.Parse(typeof(ev.ExecutionEnvironments), executionEnvironment.ToString(), true);
            ev.SendEventResponse result = null;
            string resultTransactionId = string.Empty;
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) =>
            {
                ev.IEventManager channel = GenerateEventManagerClient();
                proxy = channel as ICommunicationObject;
                // TermName is sent at the request level and is also embedded in every attribute
                // name by GetEventAttributes.
                ev.SendEventRequest request = new ev.SendEventRequest()
                {
                    AccountId = Account.AccountId.ToString(),
                    ExecutionEnvironment = dataContractEnvironment,
                    SubjectTypeId = subjectTypeId.ToString(),
                    TermName = term,
                    TicketBusSendEvent = new ev.TicketBusSendEvent()
                    {
                        Attributes = GetEventAttributes(term, attributes),
                        SubjectCode = subjectCode
                    }
                };

                result = channel.SendEvent(request);
                resultTransactionId = result.TransactionId;
            });
            Guard.ThrowIfNotNull(error);

            if (result != null && !result.OperationSucceed)
            {
                throw new Exception("The operation did not succed, trace: \n" + BuildExceptionFromTrace(result.ResponseTrace.Trace));
            }

            return new Guid(resultTransactionId);
        }

        /// <summary>
        /// Builds one line per trace item, each ending in a newline. An empty array yields an empty
        /// string, and a null array throws in the foreach.
        /// </summary>
        public string BuildExceptionFromTrace(ev.TraceItem[] items)
        {
            StringBuilder builder = new StringBuilder();
            foreach (ev.TraceItem trace in items)
            {
                builder.AppendFormat("Source: {0}, Level: {1}, Description {2}\n", trace.Source, trace.Level, trace.Description);
            }

            return builder.ToString();
        }

        /// <summary>
        /// This overload exists because the constellation manager's TraceItem is a separate
        /// generated type; it produces the same output format.
        /// </summary>
        public string BuildExceptionFromTrace(cs.TraceItem[] items)
        {
            StringBuilder builder = new StringBuilder();
            foreach (cs.TraceItem trace in items)
            {
                builder.AppendFormat("Source: {0}, Level: {1}, Description {2}\n", trace.Source, trace.Level.ToString(), trace.Description);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Broadcast an event 
        /// </summary>
        public Guid BroadcastEvent(Guid subjectTypeId, string term, IEnumerable<Attribute> attributes, ExecutionEnvironments executionEnvironment)
        {
            ev.ExecutionEnvironments dataContractEnvironment = (ev.ExecutionEnvironments)Enum.Parse(typeof(ev.ExecutionEnvironments), executionEnvironment.ToString(), true);
            ev.BroadcastEventResponse result = null;
            string resultTransactionId = string.Empty;
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) =>
            {
                ev.IEventManager channel = GenerateEventManagerClient();
                proxy = channel as ICommunicationObject;
                ev.BroadcastEventRequest request = new ev.BroadcastEventRequest()
                {
                    AccountId = Account.AccountId.ToString(),
                    ExecutionEnvironment = dataContractEnvironment,
                    SubjectTypeId = subjectTypeId.ToString(),
                    TermName = term,
                    TicketBusBroadcastEvent = new ev.TicketBusBroadcastEvent()
                    {
                        Attributes = GetEventAttributes(term, attributes),
                    }
                };

                result = channel.BroadcastEvent(request);
                resultTransactionId = result.TransactionId;
            });
            Guard.ThrowIfNotNull(error);

            if (result != null && !result.OperationSucceed)
            {
                throw new Exception("The operation did not succed, trace: \n" + BuildExceptionFromTrace(result.ResponseTrace.Trace));
            }

            return new Guid(resultTransactionId);
        }
        /// <summary>
        /// Sends an empty TicketBusBroadcast payload; the request carries only the account,
        /// environment and subject type id, and calls BroadcastRemoveSubjectComplete.
        /// </summary>
        public Guid BroadcastCompleteSubject(Guid subjectTypeId, ExecutionEnvironments executionEnvironment)
        {
            cs.ExecutionEnvironments dataContractEnvironment = (cs.ExecutionEnvironments)Enum.Parse(typeof(cs.ExecutionEnvironments), executionEnvironment.ToString(), true);
            BroadcastRemoveSubjectCompleteResponse result = null;
            string resultTransactionId = string.Empty;
            Exception error = SafeProxyHandler.Invoke((out ICommunicationObject proxy) =>
            {
                cs.IConstellationManager channel = GenerateConstellationManagerClient();
                proxy = channel as ICommunicationObject;
                BroadcastRemoveSubjectCompleteRequest request = new BroadcastRemoveSubjectCompleteRequest()
                {
                    AccountId = Account.AccountId.ToString(),
                    ExecutionEnvironment = dataContractEnvironment,
                    SubjectTypeId = subjectTypeId.ToString(),
                    TicketBusBroadcast = new TicketBusBroadcast()
                    {
                    }
                };

                result = channel.BroadcastRemoveSubjectComplete(request);
                resultTransactionId = result.TransactionId;
            });
            Guard.ThrowIfNotNull(error);

            if (result != null && !result.OperationSucceed)
            {
                throw new Exception("The operation did not succed, trace: \n" + BuildExceptionFromTrace(result.ResponseTrace.Trace));
            }

            return new Guid(resultTransactionId);
        }

        /// <summary>
        /// Each name becomes "Term.&lt;term&gt;.&lt;attribute&gt;", with both parts cleaned by
        /// ParseName. For example, term "Order Placed" with attribute "Total.Amount" gives
        /// "Term.Order_Placed.Total_Amount".
        /// </summary>
        public ev.Attribute[] GetEventAttributes(string termName, IEnumerable<Attribute> attributes)
        {
            List<ev.Attribute> list = new List<ev.Attribute>();

            foreach (Attribute attr in attributes)
            {
                list.Add(new ev.Attribute()
                {
                    Name = ConvertAttributeNameForSendEvent(termName, attr.Name),
                    Value = attr.Value
                });
            }

            return list.ToArray();
        }

        /// <summary>
        /// The callback is removed and then added again, so repeated calls leave exactly one
        /// registration. Removing a delegate that isn't present does nothing. ServicePointManager
        /// is static, so this callback applies process-wide.
        /// </summary>
        private cs.IConstellationManager GenerateConstellationManagerClient()
        {
            ICommunicationObject proxy = CreateConstellationManagerProxy();

            ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(CustomCertificateValidation);
            ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(CustomCertificateValidation);

            // The as-cast returns null if the channel does not implement the contract, and that
            // null would surface when the caller invokes the operation.
            return proxy as cs.IConstellationManager;
        }

        private ev.IEventManager GenerateEventManagerClient()
        {
            ICommunicationObject proxy = CreateEventManagerProxy();

            ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(CustomCertificateValidation);
            ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(CustomCertificateValidation);

            return proxy as ev.IEventManager;
        }
        /// <summary>
        /// Accepts a server certificate only when the SSL policy check reported no errors.
        /// </summary>
        private static bool CustomCertificateValidation(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {
            return error == System.Net.Security.SslPolicyErrors.None;
        }

        #region Proxy Management

        /// <summary>
        /// Each TicketBusClient owns its factory objects, so cached channel factories are not
        /// shared between client instances.
        /// </summary>
        private ICommunicationObject CreateEventManagerProxy()
        {
            return _eventManagerProxyFactory.CreateCommunicationProxy(Account);
        }
        private ICommunicationObject CreateConstellationManagerProxy()
        {
            return _constellationManagerProxyFactory.CreateCommunicationProxy(Account);
        }

        /// <summary>
        /// GenerateProxyAddress configures the binding's security before the ChannelFactory is
        /// built from that binding. The factory therefore picks up those settings.
        /// </summary>
        private class TicketBusProxyFactoryEventManager : TicketBusProxyFactory<WebServices.EventManager.IEventManager>
        {
            protected override ChannelFactory<WebServices.EventManager.IEventManager> InnerCreateChannelFactory(WSHttpBinding binding, GatewayStorageAccount account)
            {
                System.ServiceModel.EndpointAddress endpointAddress = GenerateProxyAddress(account.EventManagerAddressUri, binding);
                return new ChannelFactory<WebServices.EventManager.IEventManager>(binding, endpointAddress);
            }
        }

        /// <summary>
        /// Same as the event manager factory, but targets the account's
        /// ConstellationManagerAddressUri.
        /// </summary>
        private class TicketBusProxyFactoryConstellationManager : TicketBusProxyFactory<WebServices.ConstellationManager.IConstellationManager>
        {
            protected override ChannelFactory<WebServices.ConstellationManager.IConstellationManager> InnerCreateChannelFactory(WSHttpBinding binding, GatewayStorageAccount account)
            {
                System.ServiceModel.EndpointAddress endpointAddress = GenerateProxyAddress(account.ConstellationManagerAddressUri, binding);
                return new ChannelFactory<WebServices.ConstellationManager.IConstellationManager>(binding, endpointAddress);
            }
        }

        readonly TicketBusProxyFactoryEventManager _eventManagerProxyFactory = new TicketBusProxyFactoryEventManager();
        readonly TicketBusProxyFactoryConstellationManager _constellationManagerProxyFactory = new TicketBusProxyFactoryConstellationManager();

        #endregion

        /// <summary>
        /// Static, so callers can predict the exact names the event manager receives.
        /// </summary>
        public static string ConvertAttributeNameForSendEvent(string termName, string attributeName)
        {
            return string.Format("Term.{0}.{1}", ParseName(termName), ParseName(attributeName));
        }
        /// <summary>
        /// The prefix is fixed, and only the attribute name is cleaned.
        /// </summary>
        public static string ConvertAttributeNameForAddSubject(string attributeName)
        {
            return string.Format("{0}.{1}", "Ecosystem", ParseName(attributeName));
        }

        /// <summary>
        /// Replaces nine characters with underscores and leaves every other character as is.
        /// Different names can collide; for example, "a.b", "a b" and "a/b" all become "a_b". A
        /// null name throws NullReferenceException.
        /// </summary>
        private static string ParseName(string name)
        {
            string result = name;

            result = result.Replace(' ', '_');
            result = result.Replace('&', '_');
            result = result.Replace('.', '_');
            result = result.Replace('>', '_');
            result = result.Replace('<', '_');
            result = result.Replace('/', '_');
            result = result.Replace(';', '_');
            result = result.Replace(',', '_');
            result = result.Replace('"', '_');

            return result;
        }


    }
    /// <summary>
    /// Subclasses supply only InnerCreateChannelFactory, which builds the factory for their
    /// endpoint. Caching, credentials, channel creation and binding setup live in this base class.
    /// </summary>
    public abstract class TicketBusProxyFactory<T>
    {
        protected abstract System.ServiceModel.ChannelFactory<T> InnerCreateChannelFactory(WSHttpBinding binding, GatewayStorageAccount account);

        /// <summary>
        /// The first call for an account creates the factory, sets its credentials, opens it and
        /// caches it. Later calls return the cached open factory. Open runs before Add, so a failed
        /// open caches nothing and the next call tries again. A null account throws
        /// ArgumentNullException from ContainsKey.
        /// </summary>
        public ChannelFactory<T> GetChannelFacotry(GatewayStorageAccount account)
        {
            if (!_factories.ContainsKey(account))
            {
                ChannelFactory<T> factory = CreateChannelFactory(account);
                factory.Open();
                _factories.Add(account, factory);
            }

            return _factories[account];
        }

        /// <summary>
        /// Every call creates a new channel from the shared factory and gives it a one-minute
        /// operation timeout by casting to IContextChannel. Callers are expected to manage that
        /// channel's lifetime.
        /// </summary>
        public ICommunicationObject CreateCommunicationProxy(GatewayStorageAccount account)
        {
            ChannelFactory<T> factory = GetChannelFacotry(account);
            T proxy = factory.CreateChannel();

            ((IContextChannel)proxy).OperationTimeout = new TimeSpan(0, 1, 0);

            return proxy as ICommunicationObject;
        }

        /// <summary>
        /// A fresh binding is built for each factory, and credentials are set here before
        /// GetChannelFacotry opens the factory. WCF does not allow factory credentials to be
        /// changed once the factory is open.
        /// </summary>
        protected System.ServiceModel.ChannelFactory<T> CreateChannelFactory(GatewayStorageAccount account)
        {
            System.ServiceModel.ChannelFactory<T> factory = InnerCreateChannelFactory(GenerateProxyBinding(), account);
            SetupChannelFactory(factory, account);

            return factory;
        }

        /// <summary>
        /// The account's UserName and SecurityKey are sent as the username message credential that
        /// GenerateProxyAddress turns on. With a null account, no credentials are set.
        /// </summary>
        private static void SetupChannelFactory(ChannelFactory factory, GatewayStorageAccount account)
        {
            if (account != null)
            {
                factory.Credentials.UserName.UserName = account.UserName;
                factory.Credentials.UserName.Password = account.SecurityKey;
            }
        }

        /// <summary>
        /// Keyed by account instance equality, with one opened factory per account per factory
        /// object.
        /// </summary>
        readonly Dictionary<GatewayStorageAccount, ChannelFactory<T>> _factories = new Dictionary<GatewayStorageAccount, ChannelFactory<T>>();

        /// <summary>
        /// Allows received messages of up to 100,000,000 bytes, uses a 512 KB buffer pool and text
        /// encoding, and sets all four timeouts to one minute. Security is left at its defaults
        /// here and is overwritten in GenerateProxyAddress.
        /// </summary>
        protected static WSHttpBinding GenerateProxyBinding()
        {
            return new WSHttpBinding()
            {
                Name = "wsHttpCertificate",
                MaxBufferPoolSize = 512 * 1024,
                MaxReceivedMessageSize = 100000000,
                MessageEncoding = WSMessageEncoding.Text,
                ReaderQuotas =
                {
                    MaxStringContentLength = 65536,
                    MaxDepth = 32,
                    MaxArrayLength = 16384,
                    MaxBytesPerRead = 16384,
                    MaxNameTableCharCount = 16384
                },
                OpenTimeout = new TimeSpan(0, 1, 0),
                CloseTimeout = new TimeSpan(0, 1, 0),
                ReceiveTimeout = new TimeSpan(0, 1, 0),
                SendTimeout = new TimeSpan(0, 1, 0)
            };
        }

        /// <summary>
        /// Changes the binding passed in as well as returning the address, so it must run before
        /// the ChannelFactory is created. TransportWithMessageCredential sends the username in the
        /// SOAP message over HTTPS, so the configured URIs need the https scheme.
        /// </summary>
        public EndpointAddress GenerateProxyAddress(Uri proxyAddress, WSHttpBinding binding)
        {
            binding.Security.Mode = SecurityMode.TransportWithMessageCredential;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;

            return new EndpointAddress(proxyAddress);
        }
    }
}
