// Part of the report library's stand-in: the global settings F_PrintFR reaches, only the
// ReportPrinted event (raised by Report.Print after a report has gone to the printer).
using System;

namespace FastReport.Utils
{
    public static class Config
    {
        private static readonly ReportSettings reportSettings = new ReportSettings();

        public static ReportSettings ReportSettings
        {
            get { return reportSettings; }
        }
    }
}

namespace FastReport
{
    public class ReportSettings
    {
        public event EventHandler ReportPrinted;

        internal void OnReportPrinted(Report report)
        {
            EventHandler handler = ReportPrinted;
            if (handler != null)
                handler(report, EventArgs.Empty);
        }
    }
}
