/*
 * Checks the types that cross the service boundary: each payload is written and read back by
 * RoundTrip the same way WCF would, and the received fields are compared with what was sent. Other
 * facts cover the int and enum pair behind a job's status and its display text, and the splitting
 * of log messages into timed lines. The last fact covers the operation names that the three
 * service contracts expose.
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
using LorreTro.Antivirus.Interfaces.TasksSheduler;
using LorreTro.Manager.Interfaces;
using Xunit;

namespace LorreTro.Antivirus.Tests
{
    public class SecurityTests
    {
        /// <summary>
        /// Sends an object through DataContractSerializer, as WCF does, and reads it back
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            // Rewind after writing so that ReadObject starts at the first byte instead of the end
            // of the stream.
            stream.Position = 0;
            return (T) serializer.ReadObject(stream);
        }

        [Fact]
        public void ScanJobComesBackFromTheWireWithItsLogs()
        {
            var job = new AVScanJob
            {
                Id = Guid.NewGuid(),
                Label = "Nightly",
                ScanSettingsId = Guid.NewGuid(),
                ListVm = new List<VMInfo> { new VMInfo() },
                ListHost = new List<Host> { new Host() }
            };
            job.Log.Add(new Log { Id = Guid.NewGuid(), AVScanJob = job, AVScanJobId = job.Id, Message = "first" });
            job.Log.Add(new Log { Id = Guid.NewGuid(), AVScanJob = job, AVScanJobId = job.Id, Message = "second" });

            var received = RoundTrip(job);

            Assert.Equal(job.Id, received.Id);
            Assert.Equal("Nightly", received.Label);
            Assert.Equal(job.ScanSettingsId, received.ScanSettingsId);
            Assert.Single(received.ListVm);
            Assert.Single(received.ListHost);
            // The received Log is a HashSet and keeps no order, so the messages are sorted before
            // they are compared.
            Assert.IsType<HashSet<Log>>(received.Log);
            Assert.Equal(new[] { "first", "second" }, received.Log.Select(l => l.Message).OrderBy(m => m));
            // Each received log must point back at the received job itself, so the cycle between
            // job and logs survives the wire as one object rather than copies.
            Assert.All(received.Log, l => Assert.Same(received, l.AVScanJob));

            // A null Log collection must also come back null, not as an empty set.
            job.Log = null;
            Assert.Null(RoundTrip(job).Log);
        }

        [Fact]
        public void StatusIsStoredAsNumberAndShownAsText()
        {
            var job = new AVScanJob { Label = "Weekly" };
            job.StatusEx = JobStatus.Failed;
            // StatusEx and Status are two views of one value: whichever is set, the other reads as
            // the same status, with Status holding the enum's int value.
            Assert.Equal((int) JobStatus.Failed, job.Status);
            job.Status = (int) JobStatus.Paused;
            Assert.Equal(JobStatus.Paused, job.StatusEx);
            Assert.Equal("Weekly", job.ToString());

            var texts = new[] { "In Progress", "Completed", "Failed", "Stopping", "Pausing", "Infected", "Initializing", "Stopped", "Paused", "Resuming" };
            // Enum.GetValues returns members in ascending numeric order, so this list pins both
            // the text of each status and the order of the enum's values.
            Assert.Equal(texts, Enum.GetValues<JobStatus>().Select(s => s.AsString()));
            // Status accepts an int with no matching enum member, and AsString then falls back to
            // Unknown.
            job.Status = 42;
            Assert.Equal("Unknown", job.StatusEx.AsString());
        }

        [Fact]
        public void LogLinesCarryTheTimeOnlyOnTheFirstLineOfEachEntry()
        {
            var first = new DateTime(2026, 12, 1, 10, 0, 0);
            var second = first.AddMinutes(1);
            var entries = new List<Log>
            {
                new Log { TimeLog = first, Message = "a\r\n\r\nb" },
                new Log { TimeLog = second, Message = "\nc\nd" }
            };

            // The first entry splits at CRLF and its blank line is dropped, giving a and b; the
            // second starts with a bare LF whose empty first piece is dropped too, giving c and d,
            // and only a and c carry a time.
            var lines = LogData.GetData(entries);

            Assert.Equal(new[] { "a", "b", "c", "d" }, lines.Select(l => l.Message));
            Assert.Equal(new DateTime?[] { first, null, second, null }, lines.Select(l => l.TimeLog));
            // A LogData built straight from a single entry keeps that entry's time.
            Assert.Equal(first, new LogData(entries[0]).TimeLog);
        }

        [Fact]
        public void SchedulerAndSettingsComeBackFromTheWire()
        {
            var info = new SchedulerInfo
            {
                Type = Scheduler.SchedulerType.Weekly,
                Datetime = new DateTime(2026, 12, 20, 3, 0, 0),
                EveryCount = 2,
                Name = "weekly-scan",
                Label = "Weekly",
                LastRun = new DateTime(2026, 12, 6, 3, 0, 0)
            };
            // Every SchedulerInfo field set above, including the nested scheduler type and both
            // dates, must survive the round trip unchanged.
            var receivedInfo = RoundTrip(info);
            Assert.Equal(Scheduler.SchedulerType.Weekly, receivedInfo.Type);
            Assert.Equal(info.Datetime, receivedInfo.Datetime);
            Assert.Equal(2, receivedInfo.EveryCount);
            Assert.Equal("weekly-scan", receivedInfo.Name);
            Assert.Equal("Weekly", receivedInfo.Label);
            Assert.Equal(info.LastRun, receivedInfo.LastRun);

            var settings = new ScanSettings { Id = Guid.NewGuid(), Extensions = "exe;dll", RemoveSnapshot = true, IsHostJob = true };
            var receivedSettings = RoundTrip(settings);
            Assert.Equal(settings.Id, receivedSettings.Id);
            Assert.Equal("exe;dll", receivedSettings.Extensions);
            Assert.True(receivedSettings.RemoveSnapshot);
            Assert.True(receivedSettings.IsHostJob);
        }

        [Fact]
        public void ServiceContractsAndAgentPayloadsHold()
        {
            // These names come from the contract description, so the checks fail if an operation
            // is renamed or stops being part of its contract.
            Assert.Contains("ScheduleAVScan", ContractDescription.GetContract(typeof(IManagement)).Operations.Select(o => o.Name));
            Assert.Contains("GetCurrentRunningJobs", ContractDescription.GetContract(typeof(IAgent)).Operations.Select(o => o.Name));
            // Single also proves that the callback contract has exactly one operation.
            Assert.Equal("NotifyMessage", ContractDescription.GetContract(typeof(IAgentClientCallback)).Operations.Single().Name);

            var status = RoundTrip(new QueryStatus { Percentage = 40, Status = AVStatus.Paused, Log = "paused" });
            // Comparing a tuple checks all three QueryStatus fields in one assertion.
            Assert.Equal((40, AVStatus.Paused, "paused"), (status.Percentage, status.Status, status.Log));

            var result = new ScanJobResult { ScanJobId = Guid.NewGuid(), Status = JobStatus.Infected, Output = "found", Procentage = 70 };
            var receivedResult = RoundTrip(result);
            Assert.Equal((result.ScanJobId, JobStatus.Infected, "found", 70), (receivedResult.ScanJobId, receivedResult.Status, receivedResult.Output, receivedResult.Procentage));
            // FinishTime was never set, so it must come back as null rather than as a default
            // date.
            Assert.Null(receivedResult.FinishTime);
        }
    }
}
