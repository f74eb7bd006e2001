/*
 * Scheduler extended with descriptive fields for listing and updating scheduled scans, including
 * the last and next run times and the trigger text.
 */
using System;
using System.Runtime.Serialization;
using LorreTro.Antivirus.Interfaces.TasksSheduler;

namespace LorreTro.Antivirus.Interfaces.ManagementService
{
    [DataContract]
    public class SchedulerInfo:Scheduler
    {
        [DataMember]
        public string Label;
        [DataMember]
        public string Objects;
        [DataMember]
        public string Storage;
        [DataMember]
        public DateTime LastRun;
        [DataMember]
        public DateTime NextRun;
        [DataMember]
        public string Name;
        [DataMember]
        public string Trigger;
    }
}
