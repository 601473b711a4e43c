// Stand-in: the PdfiumViewer library is only named in `using PdfiumViewer;` lines (TorsaTec/F_Klienci_Add.Zakladki.cs,
// TorsaTec/P88Obrot_HelpersClass.cs); nothing from it is called. This marker only makes that namespace exist.
namespace PdfiumViewer
{
    internal static class NamespaceMarker { }
}
