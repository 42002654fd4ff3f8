/*
 * A log entry that also captures process state when it is created. The constructor counts the
 * assemblies loaded in the current app domain, both in total and by distinct name, and records the
 * process working set in MiB.
 */
using System;
using System.Linq;

namespace calbetro.SharedCode.Helpers
{
    public class LogInMessage
    {
        public string SessionId { get; set; } = string.Empty;
        public LogType Type { get; set; } = LogType.Info;
        public DateTime AddDate { get; set; }
        public string Message { get; set; } = string.Empty;

        public decimal MemoryUsageMiB { get; private set; }
        public int AssembliesTotal { get; private set; }
        public int AssembliesDistinct { get; private set; }        

        public LogInMessage()
        {
            AssembliesTotal = AppDomain.CurrentDomain.GetAssemblies().Length;
            // Names are compared case-insensitively, so an assembly name loaded more than once
            // counts once here but once per load in AssembliesTotal.
            AssembliesDistinct = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetName().Name)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Count();
            
            // For example, a working set of 157286400 bytes gives 150.00.
            MemoryUsageMiB = Math.Round(Environment.WorkingSet / 1048576m, 2, MidpointRounding.AwayFromZero); // /1024 / 1024
        }
    }
}
