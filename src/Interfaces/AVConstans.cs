/*
 * Holds the result message for a scan job and a pair of fixed identifiers shared as constants.
 */
using System;

namespace LorreTro.Antivirus.Interfaces
{
    public class ScanJobResult
    {
        public Guid ScanJobId { get; set; }
        public AVManager.JobStatus Status { get; set; }
        public string Output { get; set; }
        public int Procentage { get; set; }
        public DateTime? FinishTime { get; set; }
    }
    

    public class Constants
    {
        /// <summary>
        /// These are static readonly rather than const, because a Guid cannot be a compile-time
        /// constant.
        /// </summary>
        public readonly static Guid BackupDocumentId = new Guid("EC986737-860F-4060-BE66-C589B7466A7B");
        public readonly static Guid HyperVWriterId = new Guid("66841CD4-6DED-4F4B-8F17-FD23F8DDC3DE");
    }
}
