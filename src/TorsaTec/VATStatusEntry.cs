namespace TorsaTec
{
    /// <summary>
    /// Rodzaj sprawdzenia statusu VAT klienta (tblKlienciStatusVAT.Typ).
    /// </summary>
    public enum VATStatusEntry : byte
    {
        VATWL = 0,  // biała lista VAT
        EU = 1      // VAT UE (VIES)
    }

    /// <summary>
    /// Wynik sprawdzenia VAT UE (VIES).
    /// </summary>
    public enum VATInformation
    {
        Zarejestrowany = 1
    }
}
