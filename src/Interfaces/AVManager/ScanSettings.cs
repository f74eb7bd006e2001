/*
 * Serializable scan options sent to the management service through AddScanSetting.
 */
using System;
using System.Runtime.Serialization;

namespace LorreTro.Antivirus.Interfaces.AVManager
{
    /// <summary>
    /// Settings of a scan job
    /// </summary>
    [DataContract(IsReference = true)]
    public class ScanSettings
    {
        [DataMember]        
        public System.Guid Id { get; set; }
        /// <summary>
        /// Extensions and RemoveSnapshot mirror the same-named members of AVScanJob.
        /// </summary>
        [DataMember]        
        public string Extensions { get; set; }
        [DataMember]        
        public bool RemoveSnapshot { get; set; }
        [DataMember]
        public bool IsHostJob { get; set; }
    }
}
