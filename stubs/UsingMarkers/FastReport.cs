// Stand-in: TorsaTec/P88Obrot_HelpersClass.cs (and TorsaTec/F_Klienci_Add.3/.5) name the FastReport report library only
// in `using FastReport;` / `using FastReport.Export.Pdf;` lines; nothing from it is called there. These markers make the
// namespaces exist for them. The report library that F_PrintFR calls is its own stand-in (stubs/FastReport).
namespace FastReport
{
    internal static class NamespaceMarker { }
}

namespace FastReport.Export.Pdf
{
    internal static class NamespaceMarker { }
}
