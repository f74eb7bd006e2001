/*
 * Serializable scan job passed through the service contracts, carrying targets, options, progress
 * and its log entries. Status is stored as an int for serialization and read as a JobStatus
 * through StatusEx. The log collection is created in the constructor and rebuilt after
 * deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LorreTro.Manager.Interfaces;

namespace LorreTro.Antivirus.Interfaces.AVManager
{
    [DataContract(IsReference = true)]
    public class AVScanJob
    {
        [DataMember]
        public string Extensions { get; set; }
        [DataMember]
        public bool RemoveSnapshot { get; set; }
        [DataMember]
        public string Objects;
        [DataMember]
        public string ClientIp;
        [DataMember]
        public List<VMInfo> ListVm { get; set; }
        [DataMember]
        public List<Host> ListHost { get; set; }
        [DataMember]
        public Guid? ScanSettingsId;
                       
        public override string ToString()
        {
            return Label; 
        }

        /// <summary>
        /// This is a plain cast with no range check, so a stored Status of 42 gives an undefined
        /// JobStatus, which AsString reports as "Unknown".
        /// </summary>
        public JobStatus StatusEx
        {
            get { return (JobStatus) Status; }
            set { Status = (int) value; }
        }

        public AVScanJob()
        {
            Log = new HashSet<Log>();
        }

        /// <summary>
        /// Data contract deserialization does not run the constructor, so this rewraps whatever
        /// collection arrived into a HashSet. A Log that arrived as null stays null.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (Log != null)
            {
                Log = new HashSet<Log>(Log);
            }
        }
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public DateTime StartTime { get; set; }
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public DateTime? FinishTime { get; set; }
        [DataMember]
        public Guid? VmId { get; set; }
        [DataMember]
        public string VmName { get; set; }
        [DataMember]
        public int Procentage { get; set; }
        [DataMember]
        public string Host { get; set; }
        [DataMember]
        public virtual ICollection<Log> Log { get; set; }
    }
}
