// Przestrzeń nazw GN_OKP: pierwszy commit zna ją tylko z wiersza using (ZalneVo/F_Main.4.cs).
namespace GN_OKP
{
    internal static class NamespaceMarker { }
}
