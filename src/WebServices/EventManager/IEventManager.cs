namespace Calviro.TicketBus.TicketBusClient.WebServices.EventManager {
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
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.calviro.com/v1/ticketbusservice/", ConfigurationName="Calviro.TicketBus.TicketBusClient.WebServices.EventManager.IEventManager")]
    public interface IEventManager {
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IEventManager/CheckSystemStatus" +
            "", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IEventManager/CheckSystemStatusResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CheckSystemStatusResponse CheckSystemStatus(CheckSystemStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IEventManager/SendEvent", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IEventManager/SendEventResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SendEventResponse SendEvent(SendEventRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.calviro.com/v1/ticketbusservice/IEventManager/BroadcastEvent", ReplyAction="http://schemas.calviro.com/v1/ticketbusservice/IEventManager/BroadcastEve" +
            "ntResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        BroadcastEventResponse BroadcastEvent(BroadcastEventRequest request);
    }
}
