/*
 * Reply to an agent Query with progress percentage, agent status and log text.
 */
namespace LorreTro.Antivirus.AgentService
{
    public class QueryStatus
    {
        public int Percentage { get; set; }
        public AVStatus Status { get; set; }
        public string Log { get; set; }
    }
}
