/*
 * Callback contract through which the agent pushes a scan job result back to the client.
 */
using LorreTro.Antivirus.Interfaces;
using System.ServiceModel;

namespace LorreTro.Antivirus.AgentService
{
    [ServiceContract]
    public interface IAgentClientCallback
    {
        [OperationContract]
        void NotifyMessage(ScanJobResult result);
    }
}
