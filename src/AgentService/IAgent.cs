using System;
using System.Collections.Generic;
using System.ServiceModel;
using LorreTro.Antivirus.Interfaces;
using LorreTro.Antivirus.Interfaces.AVManager;
using LorreTro.Manager.Interfaces;

namespace LorreTro.Antivirus.AgentService
{
    /// <summary>
    /// Interface for performing AV activities inside Agent
    /// </summary>
    [ServiceContract]
    public interface IAgent
    {
        /// <summary>
        /// Method for starting AV job
        /// </summary>
        /// <param name="job">AVScanJob</param>
        /// <returns>status of started job</returns>
        [OperationContract]
        bool Start(AVScanJob job);

        /// <summary>
        /// Method for pausing AV job
        /// </summary>
        /// <param name="jobId">AVScanJobId</param>
        /// <returns>status of started job</returns>
        [OperationContract]
        bool Pause(Guid jobId, string reason);

        /// <summary>
        /// Method for stoping AV job
        /// </summary>
        /// <param name="jobId">AVScanJobId</param>
        /// <returns>status of started job</returns>
        [OperationContract]
        bool Stop(Guid jobId, string reason);

        /// <summary>
        /// Method for resuming AV job
        /// </summary>
        /// <param name="jobId">AVScanJobId</param>
        /// <returns>status of started job</returns>
        [OperationContract]
        bool Resume(Guid jobId, string resume);

        /// <summary>
        /// Query is keyed by VM id while Pause, Stop and Resume take a job id.
        /// </summary>
        [OperationContract]
        QueryStatus Query (Guid vmId);
        
        /// <summary>
        /// Returns the ids of jobs the agent reports as currently running.
        /// </summary>
        [OperationContract]
        IList<Guid> GetCurrentRunningJobs();
    }

    /// <summary>
    /// NotRunning is the default value, so a QueryStatus never given a status reads as NotRunning.
    /// </summary>
    public enum AVStatus
    {
        /// <summary>
        /// Ready for new jobs
        /// </summary>
        NotRunning,
        Starting,
        /// <summary>
        /// Job is running
        /// </summary>
        Running,        
        /// <summary>
        /// Finalizing previous request
        /// </summary>
        Pausing,
        /// <summary>
        /// Job is paused
        /// </summary>
        Paused,
        /// <summary>
        /// Job is stopping
        /// </summary>
        Stopping,
        /// <summary>
        /// Job is resuming
        /// </summary>
        Resuming

    }
}
