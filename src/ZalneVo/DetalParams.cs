namespace ZalneVo
{
    /// <summary>
    /// Writable static fields, so one caller's assignment changes the value every reader sees.
    /// </summary>
    public static class DetalParams
    {
        public static string walutaDomyslna = string.Empty;

        public static int IDBanku = -1;

        public static bool SzukajNazwyWewnatrzTekstu = false;
    }
}
