namespace LanvoVo.TestService {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TestService.IEventService")]
    public interface IEventService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEventService/UploadEvents", ReplyAction="http://tempuri.org/IEventService/UploadEventsResponse")]
        string UploadEvents(LanvoVo.TestService.EventRequests eventRequests);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEventService/GetData", ReplyAction="http://tempuri.org/IEventService/GetDataResponse")]
        string GetData(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEventService/Authenticate", ReplyAction="http://tempuri.org/IEventService/AuthenticateResponse")]
        string Authenticate(LanvoVo.TestService.AutheticationRequest autheticationRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEventService/BaseData", ReplyAction="http://tempuri.org/IEventService/BaseDataResponse")]
        string BaseData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEventService/Load", ReplyAction="http://tempuri.org/IEventService/LoadResponse")]
        string Load(string sessionID, bool DeliveryOnFly);
    }
}
