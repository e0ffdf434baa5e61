namespace Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveSubjectCompleteResponse", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class RemoveSubjectCompleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public RemoveSubjectCompleteResponse() {
        }
        
        public RemoveSubjectCompleteResponse(bool OperationSucceed, TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BroadcastRemoveSubjectCompleteRequest", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class BroadcastRemoveSubjectCompleteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusBroadcast TicketBusBroadcast;
        
        public BroadcastRemoveSubjectCompleteRequest() {
        }
        
        public BroadcastRemoveSubjectCompleteRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusBroadcast TicketBusBroadcast) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TicketBusBroadcast = TicketBusBroadcast;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BroadcastRemoveSubjectCompleteResponse", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class BroadcastRemoveSubjectCompleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public BroadcastRemoveSubjectCompleteResponse() {
        }
        
        public BroadcastRemoveSubjectCompleteResponse(bool OperationSucceed, TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveSubjectAbortRequest", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class RemoveSubjectAbortRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusAbort TicketBusAbort;
        
        public RemoveSubjectAbortRequest() {
        }
        
        public RemoveSubjectAbortRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusAbort TicketBusAbort) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TicketBusAbort = TicketBusAbort;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveSubjectAbortResponse", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class RemoveSubjectAbortResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public RemoveSubjectAbortResponse() {
        }
        
        public RemoveSubjectAbortResponse(bool OperationSucceed, TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BroadcastRemoveSubjectAbortRequest", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class BroadcastRemoveSubjectAbortRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public string AccountId;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public ExecutionEnvironments ExecutionEnvironment;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/")]
        public string SubjectTypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusBroadcast TicketBusBroadcast;
        
        public BroadcastRemoveSubjectAbortRequest() {
        }
        
        public BroadcastRemoveSubjectAbortRequest(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusBroadcast TicketBusBroadcast) {
            this.AccountId = AccountId;
            this.ExecutionEnvironment = ExecutionEnvironment;
            this.SubjectTypeId = SubjectTypeId;
            this.TicketBusBroadcast = TicketBusBroadcast;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BroadcastRemoveSubjectAbortResponse", WrapperNamespace="http://schemas.calviro.example/v1/ticketbusservice/", IsWrapped=true)]
    public partial class BroadcastRemoveSubjectAbortResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=0)]
        public bool OperationSucceed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TicketBusResponse ResponseTrace;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.calviro.example/v1/ticketbusservice/", Order=2)]
        public string TransactionId;
        
        public BroadcastRemoveSubjectAbortResponse() {
        }
        
        public BroadcastRemoveSubjectAbortResponse(bool OperationSucceed, TicketBusResponse ResponseTrace, string TransactionId) {
            this.OperationSucceed = OperationSucceed;
            this.ResponseTrace = ResponseTrace;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ConstellationManagerClient : System.ServiceModel.ClientBase<IConstellationManager>, IConstellationManager {
        
        public ConstellationManagerClient() {
        }
        
        public ConstellationManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckSystemStatusResponse IConstellationManager.CheckSystemStatus(CheckSystemStatusRequest request) {
            return base.Channel.CheckSystemStatus(request);
        }
        
        public string CheckSystemStatus() {
            CheckSystemStatusRequest inValue = new CheckSystemStatusRequest();
            CheckSystemStatusResponse retVal = ((IConstellationManager)(this)).CheckSystemStatus(inValue);
            return retVal.CheckSystemStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddSubjectResponse IConstellationManager.AddSubject(AddSubjectRequest request) {
            return base.Channel.AddSubject(request);
        }
        
        public bool AddSubject(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusAddSubject TicketBusAddSubject, out TicketBusResponse ResponseTrace, out string TransactionId) {
            AddSubjectRequest inValue = new AddSubjectRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TicketBusAddSubject = TicketBusAddSubject;
            AddSubjectResponse retVal = ((IConstellationManager)(this)).AddSubject(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveSubjectCompleteResponse IConstellationManager.RemoveSubjectComplete(RemoveSubjectCompleteRequest request) {
            return base.Channel.RemoveSubjectComplete(request);
        }
        
        public bool RemoveSubjectComplete(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusComplete TicketBusComplete, out TicketBusResponse ResponseTrace, out string TransactionId) {
            RemoveSubjectCompleteRequest inValue = new RemoveSubjectCompleteRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TicketBusComplete = TicketBusComplete;
            RemoveSubjectCompleteResponse retVal = ((IConstellationManager)(this)).RemoveSubjectComplete(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BroadcastRemoveSubjectCompleteResponse IConstellationManager.BroadcastRemoveSubjectComplete(BroadcastRemoveSubjectCompleteRequest request) {
            return base.Channel.BroadcastRemoveSubjectComplete(request);
        }
        
        public bool BroadcastRemoveSubjectComplete(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusBroadcast TicketBusBroadcast, out TicketBusResponse ResponseTrace, out string TransactionId) {
            BroadcastRemoveSubjectCompleteRequest inValue = new BroadcastRemoveSubjectCompleteRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TicketBusBroadcast = TicketBusBroadcast;
            BroadcastRemoveSubjectCompleteResponse retVal = ((IConstellationManager)(this)).BroadcastRemoveSubjectComplete(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveSubjectAbortResponse IConstellationManager.RemoveSubjectAbort(RemoveSubjectAbortRequest request) {
            return base.Channel.RemoveSubjectAbort(request);
        }
        
        public bool RemoveSubjectAbort(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusAbort TicketBusAbort, out TicketBusResponse ResponseTrace, out string TransactionId) {
            RemoveSubjectAbortRequest inValue = new RemoveSubjectAbortRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TicketBusAbort = TicketBusAbort;
            RemoveSubjectAbortResponse retVal = ((IConstellationManager)(this)).RemoveSubjectAbort(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BroadcastRemoveSubjectAbortResponse IConstellationManager.BroadcastRemoveSubjectAbort(BroadcastRemoveSubjectAbortRequest request) {
            return base.Channel.BroadcastRemoveSubjectAbort(request);
        }
        
        public bool BroadcastRemoveSubjectAbort(string AccountId, ExecutionEnvironments ExecutionEnvironment, string SubjectTypeId, TicketBusBroadcast TicketBusBroadcast, out TicketBusResponse ResponseTrace, out string TransactionId) {
            BroadcastRemoveSubjectAbortRequest inValue = new BroadcastRemoveSubjectAbortRequest();
            inValue.AccountId = AccountId;
            inValue.ExecutionEnvironment = ExecutionEnvironment;
            inValue.SubjectTypeId = SubjectTypeId;
            inValue.TicketBusBroadcast = TicketBusBroadcast;
            BroadcastRemoveSubjectAbortResponse retVal = ((IConstellationManager)(this)).BroadcastRemoveSubjectAbort(inValue);
            ResponseTrace = retVal.ResponseTrace;
            TransactionId = retVal.TransactionId;
            return retVal.OperationSucceed;
        }
    }
}
