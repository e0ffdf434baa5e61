namespace Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager
{
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Calviro.TicketBus.ServiceContracts.DataContrac" +
        "ts")]
    public enum ExecutionEnvironments {
        
        Stage,
        
        Production,
        
        Test,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.calviro.com/v1/tbx/")]
    public enum TraceLevels {
        
        Information,
        
        Warning,
        
        Error,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", ConfigurationName="Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager.IConstellationManager")]
    public interface IConstellationManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/CheckSyste" +
            "mStatus", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/CheckSyste" +
            "mStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CheckSystemStatusResponse CheckSystemStatus(CheckSystemStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/AddSubject", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/AddSubjectR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AddSubjectResponse AddSubject(AddSubjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/RemoveSubje" +
            "ctComplete", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/RemoveSubje" +
            "ctCompleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RemoveSubjectCompleteResponse RemoveSubjectComplete(RemoveSubjectCompleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/BroadcastRemo" +
            "veSubjectComplete", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/BroadcastRemo" +
            "veSubjectCompleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        BroadcastRemoveSubjectCompleteResponse BroadcastRemoveSubjectComplete(BroadcastRemoveSubjectCompleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/RemoveSubjec" +
            "tAbort", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/RemoveSubjec" +
            "tAbortResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RemoveSubjectAbortResponse RemoveSubjectAbort(RemoveSubjectAbortRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/BroadcastRemov" +
            "eSubjectAbort", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IConstellationManager/BroadcastRemov" +
            "eSubjectAbortResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        BroadcastRemoveSubjectAbortResponse BroadcastRemoveSubjectAbort(BroadcastRemoveSubjectAbortRequest request);
    }
}
