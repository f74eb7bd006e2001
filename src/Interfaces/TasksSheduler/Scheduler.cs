/*
 * Serializable schedule for a scan, made of a kind, a date and time, and an EveryCount value.
 */
using System;
using System.Runtime.Serialization;

namespace LorreTro.Antivirus.Interfaces.TasksSheduler
{
    [DataContract(IsReference = true)]
    public class Scheduler
    {
        [DataMember]
        public SchedulerType Type;
        [DataMember]
        public DateTime Datetime;
        [DataMember]
        public int EveryCount;

        /// <summary>
        /// Members take the default numbers 0 to 4 in declaration order, and Type sends that
        /// number.
        /// </summary>
        public enum SchedulerType
        {
            Immediatly,
            Delayed,
            Daily,
            Weekly,
            Monthly,
        }
    }
}
