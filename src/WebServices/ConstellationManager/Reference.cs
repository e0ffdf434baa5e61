namespace Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager {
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
    public class TicketBusAddSubject {
        
        private string subjectCodeField;
        
        private Attribute[] attributesField;
        
        private bool updateConstellationField;
        
        private bool updateConstellationFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool UpdateConstellation {
            get {
                return this.updateConstellationField;
            }
            set {
                this.updateConstellationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateConstellationSpecified {
            get {
                return this.updateConstellationFieldSpecified;
            }
            set {
                this.updateConstellationFieldSpecified = value;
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
    public class TicketBusAbort {
        
        private string subjectCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string SubjectCode {
            get {
                return this.subjectCodeField;
            }
            set {
                this.subjectCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public class TicketBusBroadcast {
        
        private long subjectStartIndexField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    public class TicketBusComplete {
        
        private string subjectCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string SubjectCode {
            get {
                return this.subjectCodeField;
            }
            set {
                this.subjectCodeField = value;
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSubjectRequest", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class AddSubjectRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.TicketBusAddSubject TicketBusAddSubject;
        
        public AddSubjectRequest() {
        }

        public AddSubjectRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.TicketBusAddSubject TicketBusAddSubject) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TicketBusAddSubject = TicketBusAddSubject;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSubjectResponse", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class AddSubjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public AddSubjectResponse() {
        }

        public AddSubjectResponse(bool OperationSucceed, Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveSubjectCompleteRequest", WrapperNamespace="http://schemas.calviro.com/v1/ticketbusservice/", IsWrapped=true)]
    public class RemoveSubjectCompleteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.TicketBusComplete TicketBusComplete;
        
        public RemoveSubjectCompleteRequest() {
        }

        public RemoveSubjectCompleteRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.TicketBusComplete TicketBusComplete) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TicketBusComplete = TicketBusComplete;
        }
    }
}
