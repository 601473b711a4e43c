// Stand-in: the EASendMail mail library is only named in `using EASendMail;` lines (TorsaTec/F_Klienci_Add.Zdarzenia.cs,
// TorsaTec/P88Obrot_HelpersClass.cs); nothing from it is called. This marker only makes that namespace exist.
namespace EASendMail
{
    internal static class NamespaceMarker { }
}
