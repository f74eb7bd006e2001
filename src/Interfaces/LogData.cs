/*
 * Flattens stored log entries into display lines, one for each non-empty text line.
 */
using System;
using System.Collections.Generic;
using LorreTro.Antivirus.Interfaces.AVManager;

namespace LorreTro.Antivirus.Interfaces
{
    public class LogData
    {
        public DateTime? TimeLog { get; set; }
        public string Message { get; set; }

        public LogData()
        {
            
        }

        public LogData(Log log)
        {
            TimeLog = log.TimeLog;
            Message = log.Message;
        }
        /// <summary>
        /// Each message is split on '\n' and trimmed of '\r', empty lines are skipped, and only the
        /// first kept line of an entry gets its time. For example, "a", CR LF, CR LF, "b" logged at
        /// 10:00 yields ("a", 10:00) and ("b", null).
        /// </summary>
        public static List<LogData> GetData(List<Log> list)
        {            
            var result = new List<LogData>();
            foreach(var item in list)
            {
               
                var message = item.Message;
                // This counts kept lines only, so a leading blank line does not take the
                // timestamp.
                int i = 0;
                foreach (var messageItem in message.Split('\n'))
                {
                    string s = messageItem.Trim('\r');
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }

                    var dateTime = i == 0 ? item.TimeLog : (DateTime?)null;
                    result.Add(new LogData
                    {
                        Message = s,
                        TimeLog = dateTime
                    });
                    i++;
                }
            }
            return result;
        }
    }
}
