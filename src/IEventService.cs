/*
 * WCF contract with five operations that each return a string. Uploads and authentication take
 * data-contract requests, and Load takes a session ID and a flag.
 */
using System.ServiceModel;

namespace LanvoVo
{
    [ServiceContract]
    public interface IEventService
    {
        [OperationContract]
        string UploadEvents(EventRequests eventRequests);

        [OperationContract]
        string GetData(int value);

        [OperationContract]
        string Authenticate(AutheticationRequest autheticationRequest);

        [OperationContract]
        string BaseData();

        [OperationContract]
        string Load(string sessionID, bool DeliveryOnFly);
    }
}
