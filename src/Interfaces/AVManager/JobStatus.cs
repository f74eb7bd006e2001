using System;

namespace LorreTro.Antivirus.Interfaces.AVManager
{
    /// <summary>
    /// Members have no explicit values, so their numbers follow declaration order; AVScanJob stores
    /// that number, so inserting or reordering members changes the meaning of stored statuses.
    /// </summary>
    public enum JobStatus
    {
        /// <summary>
        /// Job is in progress
        /// </summary>
        Running,

        /// <summary>
        /// Last request is Completed
        /// </summary>
        Finished,

        /// <summary>
        /// Operation failed
        /// </summary>
        Failed,

        /// <summary>
        /// Finalizing previous request
        /// </summary>
        Stopping,

        /// <summary>
        /// Finalizing previous request
        /// </summary>
        Pausing,
        
        /// <summary>
        /// Infected, Initializing, Stopped, Paused and Resuming are declared after the original
        /// five, which keeps the numbers of the earlier members unchanged.
        /// </summary>
        Infected,

        Initializing,

        Stopped,

        Paused,

        Resuming
    }

    
    /// <summary>
    /// Extensions static class for JobStatus in order to get string values of the enums
    /// </summary>
    public static class JobStatusExt
    {
        /// <summary>
        /// Get display string value
        /// </summary>
        /// <param name="status">JobStatus value</param>
        /// <returns>string value</returns>
        public static string AsString(this JobStatus status)
        {
            // Any value outside the declared members falls through to "Unknown".
            if (status == JobStatus.Running)
            {
                return "In Progress";
            }
            if (status == JobStatus.Finished)
            {
                return "Completed";
            }
            if (status == JobStatus.Stopping)
            {
                return "Stopping";
            }
            if (status == JobStatus.Failed)
            {
                return "Failed";
            }
            if (status == JobStatus.Pausing)
            {
                return "Pausing";
            }
            if (status == JobStatus.Infected)
            {
                return "Infected";
            }
            if (status == JobStatus.Initializing)
            {
                return "Initializing";
            }
            if (status == JobStatus.Stopped)
            {
                return "Stopped";
            }
            if (status == JobStatus.Paused)
            {
                return "Paused";
            }
            if (status == JobStatus.Resuming)
            {
                return "Resuming";
            }
            return "Unknown";
        }
    }
}
