/*
 * Builds one scan job with a VM, a host and two log entries, writes it through
 * DataContractSerializer into memory and reads it back, then prints what arrived. The status is
 * set through the enum-typed StatusEx and printed as text. The logs are ordered by time and split
 * into display lines by LogData.GetData, and the operation names of the three service contracts
 * are listed last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using LorreTro.Antivirus.AgentService;
using LorreTro.Antivirus.Interfaces;
using LorreTro.Antivirus.Interfaces.AVManager;
using LorreTro.Antivirus.Interfaces.ManagementService;
using LorreTro.Manager.Interfaces;

namespace LorreTro.Antivirus.Example
{
    /// <summary>
    /// Builds a scan job as a management client would, sends it over the wire and reads it back
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var job = new AVScanJob
            {
                Id = Guid.NewGuid(),
                Label = "Nightly scan",
                StartTime = new DateTime(2026, 12, 13, 22, 0, 0),
                ListVm = new List<VMInfo> { new VMInfo() },
                ListHost = new List<Host> { new Host() }
            };
            job.StatusEx = JobStatus.Running;
            job.Log.Add(new Log { Id = Guid.NewGuid(), AVScanJob = job, AVScanJobId = job.Id, TimeLog = job.StartTime, Message = "Scan started\r\n\r\nFiles scanned: 2" });
            job.Log.Add(new Log { Id = Guid.NewGuid(), AVScanJob = job, AVScanJobId = job.Id, TimeLog = job.StartTime.AddMinutes(5), Message = "No threats found" });

            var serializer = new DataContractSerializer(typeof(AVScanJob));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, job);
            // WriteObject leaves the stream at its end, so without rewinding ReadObject would find
            // nothing to read.
            stream.Position = 0;
            var received = (AVScanJob) serializer.ReadObject(stream);

            Console.WriteLine("Job: " + received);
            Console.WriteLine("Status: " + received.StatusEx.AsString());
            Console.WriteLine("VMs: " + received.ListVm.Count + ", hosts: " + received.ListHost.Count);
            // The received Log collection is a set and keeps no order, so it is sorted by TimeLog
            // first; GetData then splits each message at line breaks and drops blank lines.
            foreach (var line in LogData.GetData(received.Log.OrderBy(l => l.TimeLog).ToList()))
            {
                // Only the first line of each entry carries a time, and TimeLog is null for the
                // rest, so those brackets print empty: the first entry shows as "[time] Scan
                // started" followed by "[] Files scanned: 2".
                Console.WriteLine("  [" + line.TimeLog + "] " + line.Message);
            }

            foreach (var contract in new[] { typeof(IManagement), typeof(IAgent), typeof(IAgentClientCallback) })
            {
                var operations = ContractDescription.GetContract(contract).Operations.Select(o => o.Name);
                Console.WriteLine(contract.Name + ": " + string.Join(", ", operations));
            }
        }
    }
}
