// Przestrzeń nazw gReGutil: pierwszy commit zna ją tylko z wiersza using (TorsaTec/F_Indeks_WyliczIlosc.cs).
namespace gReGutil
{
    internal static class NamespaceMarker { }
}
