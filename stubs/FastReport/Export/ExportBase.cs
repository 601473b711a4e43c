// Part of the report library's stand-in: the base of the exports Report.Export takes.
using System.Collections.Generic;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        /// <summary>Writes the filled report's lines to fileName.</summary>
        internal abstract void Export(IList<string> lines, string fileName);
    }
}
