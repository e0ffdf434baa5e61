namespace Calviro.TicketBus.TicketBusClient.WebServices.EventManager {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckSystemStatus", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class CheckSystemStatusRequest {
        
        public CheckSystemStatusRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckSystemStatusResponse", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class CheckSystemStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CheckSystemStatusResult;
        
        public CheckSystemStatusResponse() {
        }
        
        public CheckSystemStatusResponse(string CheckSystemStatusResult) {
            this.CheckSystemStatusResult = CheckSystemStatusResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public class TicketBusSendEvent {
        
        private string subjectCodeField;
        
        private Attribute[] attributesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string SubjectCode {
            get {
                return this.subjectCodeField;
            }
            set {
                this.subjectCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public Attribute[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public class Attribute {
        
        private string nameField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public class TicketBusBroadcastEvent {
        
        private Attribute[] attributesField;
        
        private long subjectStartIndexField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        public Attribute[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long SubjectStartIndex {
            get {
                return this.subjectStartIndexField;
            }
            set {
                this.subjectStartIndexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public class TraceItem {
        
        private string sourceField;

        private TraceLevels levelField;

        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TraceLevels Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public class TicketBusResponse {
        
        private string responseCodeField;
        
        private TraceItem[] traceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ResponseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public TraceItem[] Trace {
            get {
                return this.traceField;
            }
            set {
                this.traceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendEventRequest", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class SendEventRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TermName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusSendEvent TicketBusSendEvent;
        
        public SendEventRequest() {
        }

        public SendEventRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, string TermName, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusSendEvent TicketBusSendEvent) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TermName = TermName;
            this.TicketBusSendEvent = TicketBusSendEvent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendEventResponse", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class SendEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public SendEventResponse() {
        }

        public SendEventResponse(bool OperationSucceed, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BroadcastEventRequest", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class BroadcastEventRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TermName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusBroadcastEvent TicketBusBroadcastEvent;
        
        public BroadcastEventRequest() {
        }

        public BroadcastEventRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, string TermName, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusBroadcastEvent TicketBusBroadcastEvent) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TermName = TermName;
            this.TicketBusBroadcastEvent = TicketBusBroadcastEvent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BroadcastEventResponse", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class BroadcastEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public BroadcastEventResponse() {
        }

        public BroadcastEventResponse(bool OperationSucceed, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EventManagerClient : System.ServiceModel.ClientBase<Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager>, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager {
        
        public EventManagerClient() {
        }
        
        public EventManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Calviro.TicketBus.TicketBusClient.WebServices.EventManager.CheckSystemStatusResponse Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager.CheckSystemStatus(Calviro.TicketBus.TicketBusClient.WebServices.EventManager.CheckSystemStatusRequest request) {
            return base.Channel.CheckSystemStatus(request);
        }
        
        public string CheckSystemStatus() {
            Calviro.TicketBus.TicketBusClient.WebServices.EventManager.CheckSystemStatusRequest inValue = new Calviro.TicketBus.TicketBusClient.WebServices.EventManager.CheckSystemStatusRequest();
            Calviro.TicketBus.TicketBusClient.WebServices.EventManager.CheckSystemStatusResponse retVal = ((Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager)(this)).CheckSystemStatus(inValue);
            return retVal.CheckSystemStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Calviro.TicketBus.TicketBusClient.WebServices.EventManager.SendEventResponse Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager.SendEvent(Calviro.TicketBus.TicketBusClient.WebServices.EventManager.SendEventRequest request) {
            return base.Channel.SendEvent(request);
        }
        
        public bool SendEvent(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, string TermName, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusSendEvent TicketBusSendEvent, out Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusResponse ResponseTrace, out string TransactionId) {
            Calviro.TicketBus.TicketBusClient.WebServices.EventManager.SendEventRequest inValue = new Calviro.TicketBus.TicketBusClient.WebServices.EventManager.SendEventRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TermName = TermName;
            inValue.TicketBusSendEvent = TicketBusSendEvent;
            Calviro.TicketBus.TicketBusClient.WebServices.EventManager.SendEventResponse retVal = ((Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager)(this)).SendEvent(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Calviro.TicketBus.TicketBusClient.WebServices.EventManager.BroadcastEventResponse Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager.BroadcastEvent(Calviro.TicketBus.TicketBusClient.WebServices.EventManager.BroadcastEventRequest request) {
            return base.Channel.BroadcastEvent(request);
        }
        
        public bool BroadcastEvent(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, string TermName, Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusBroadcastEvent TicketBusBroadcastEvent, out Calviro.TicketBus.TicketBusClient.WebServices.EventManager.TicketBusResponse ResponseTrace, out string TransactionId) {
            Calviro.TicketBus.TicketBusClient.WebServices.EventManager.BroadcastEventRequest inValue = new Calviro.TicketBus.TicketBusClient.WebServices.EventManager.BroadcastEventRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TermName = TermName;
            inValue.TicketBusBroadcastEvent = TicketBusBroadcastEvent;
            Calviro.TicketBus.TicketBusClient.WebServices.EventManager.BroadcastEventResponse retVal = ((Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager)(this)).BroadcastEvent(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
    }
}
