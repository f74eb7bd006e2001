using System;
using System.Collections.Generic;
using System.ServiceModel;
using LorreTro.Antivirus.Interfaces.AVManager;
using LorreTro.Antivirus.Interfaces.TasksSheduler;

namespace LorreTro.Antivirus.Interfaces.ManagementService
{
    /// <summary>
    /// IManagement Interface for AV management
    /// </summary>
    [ServiceContract]
    public interface IManagement
    {
        /// <summary>
        /// Method for listing AvScanJob
        /// </summary>
        /// <returns>Array of AVJobs</returns>
        [OperationContract]
        IList<AVScanJob> ListAVScanJob();

        /// <summary>
        /// Method for doing ScanJob
        /// </summary>
        /// <param name="job">AVScanJob</param>
        [OperationContract]
        void AVScan(AVScanJob job);

        /// <summary>
        /// Method for adding ScanSetting
        /// </summary>
        /// <param name="setting">ScanSetting</param>
        [OperationContract]
        void AddScanSetting(ScanSettings setting);

        /// <summary>
        /// Method for listing logs
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns>Array of logs</returns>
        [OperationContract]
        IList<Log> Log(Guid jobId);

        /// <summary>
        /// Resume, Pause and Stop take the whole job rather than an id, so the job sent must carry
        /// its Id.
        /// </summary>
        [OperationContract]
        void Resume(AVScanJob job);

        [OperationContract]
        void Pause(AVScanJob job);

        [OperationContract]
        void Stop(AVScanJob job);

        /// <summary>
        /// The job is run according to the scheduler's type, date and repeat count instead of at
        /// once.
        /// </summary>
        [OperationContract]
        void ScheduleAVScan(AVScanJob job, Scheduler scheduller);

        /// <summary>
        /// Result is an IEnumerable, so the service must have the sequence ready before WCF
        /// serializes it.
        /// </summary>
        [OperationContract]
        IEnumerable<SchedulerInfo> ListSchedulers();

        /// <summary>
        /// Schedulers are found by name, the Name field of SchedulerInfo.
        /// </summary>
        [OperationContract]
        void DeleteScheduler(string name);

        [OperationContract]
        void UpdateScheduler(SchedulerInfo sc);
    }
}
