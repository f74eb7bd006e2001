/*
 * Single log entry tied to a scan job by AVScanJobId and to a VM by VmId.
 */
using System;
using System.Runtime.Serialization;

namespace LorreTro.Antivirus.Interfaces.AVManager
{
   [DataContract(IsReference = true)]
    public class Log
    {
       [DataMember]
       public Guid Id { get; set; }
       [DataMember]
       public DateTime TimeLog { get; set; }
       [DataMember]
       public Guid VmId { get; set; }        
       [DataMember]
       public string Message { get; set; }
       [DataMember]
       public Guid AVScanJobId { get; set; }
       /// <summary>
       /// This is a back-reference to the owning job. Reference tracking on both contracts lets the
       /// job-log cycle serialize.
       /// </summary>
       [DataMember]
       public virtual AVScanJob AVScanJob { get; set; }        
       
    }
}
