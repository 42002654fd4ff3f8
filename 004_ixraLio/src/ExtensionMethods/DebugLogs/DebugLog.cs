/*
 * Collects timing entries in a static list shared across the process. Each AddDebug call measures
 * the seconds elapsed since the input's Start and stores them together with a running total.
 */
using bralaVik.web;
using System.Collections.Generic;

namespace ixraLio.ExtensionMethods.DebugLogs
{
    public class DebugLog
    {
        public static List<TimeDebug> Debugs { get; set; } = new List<TimeDebug>();

        private static double TotalTime = 0;

        public static void AddDebug(InputDebug input)
        {
            var span = System.DateTime.Now - input.Start;
            var czasDebug = System.Math.Round(span.TotalSeconds, 2);
            // Example: elapsed times of 1.234 s and 0.5 s are stored as 1.23 and 0.5, with totals
            // 1.23 and 1.73. Nothing here resets the total.
            TotalTime = TotalTime + czasDebug;
            Debugs.Add(new TimeDebug() { Time = czasDebug, Total = TotalTime, Description = input.Description });
        }

        public static List<TimeDebug> PobierzElementy()
        {
            return Debugs;
        }
        public class InputDebug
        {
            public System.DateTime Start { get; set; }
            public string Description { get; set; }
        }
    }
}
