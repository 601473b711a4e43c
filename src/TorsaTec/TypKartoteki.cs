namespace TorsaTec
{
    /// <summary>
    /// Kind of a warehouse card (tslKartMag.TypKartoteki).
    /// </summary>
    public enum TypKartoteki
    {
        /// <summary>
        /// Goods whose stock is kept.
        /// </summary>
        TowarIlosciowy = 1,
        /// <summary>
        /// A service: no quantity in stock, no stock check.
        /// </summary>
        UslugaBezIlosci = 2
    }
}
