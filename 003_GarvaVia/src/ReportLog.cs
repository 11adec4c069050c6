using System;
using System.Collections.Generic;

namespace GarvaVia
{
    /// <summary>
    /// An error report sent to Keen inside KeenData, under its C# property names.
    /// </summary>
    public class ReportLog
    {
        public string ReportPlace { get; set; }
        public string ReportType { get; set; }
        public string Message { get; set; }
        public string Stacktrace { get; set; }
        public Dictionary<string, string> Data { get; set; }
        public DateTime TimeReport { get; set; }
    }
}
