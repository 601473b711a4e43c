/*
 * Holds process-wide fiscal printer settings as static mutable properties with no locking, so any
 * caller sees the last value written.
 */
namespace GalvaRa
{
  public static class FiscalParams
  {
    /// <summary>
    /// No initializer, so the port stays null until it is assigned.
    /// </summary>
    public static string    FiscalPrinterPort { get; set; }
    /// <summary>
    /// Default value 200
    /// </summary>
    public static int       DelayFiscComm { get; set; } = 200;
    /// <summary>
    /// Protocol and code page default to the FiscalLib enum members Novitus and Mazovia.
    /// </summary>
    public static FiscalLib.FiscalProtocol FiscalProtocol { get; set; } = FiscalLib.FiscalProtocol.Novitus;
    public static FiscalLib.CodePage FiscalCodePage { get; set; } = FiscalLib.CodePage.Mazovia;

    /// <summary>
    /// Default value false
    /// </summary>
    public static bool FiscalAskVATID { get; set; } = false;
    /// <summary>
    /// Default value false
    /// </summary>
    public static bool FiscalPrintInvoice { get; set; } = false;
    /// <summary>
    /// Default value false
    /// </summary>
    public static bool FiscalPrintRegNo { get; set; } = false;
    /// <summary>
    /// Both VAT strings start null, and readers must handle that until they are set.
    /// </summary>
    public static string FiscalVATValues { get; set; }
    public static string FiscalVATMLetter { get; set; }
    /// <summary>
    /// Every flag from here down starts false, so each feature stays off unless it is enabled.
    /// </summary>
    public static bool UseBlockMode { get; set; } = false;
    public static bool IgnorePEError { get; set; } = false;
    public static bool UseFiscalPrinter { get; set; } = false;
    public static bool OpenDrawer { get; set; } = false;
    public static bool UseLoginNameASCashierName { get; set; } = false;
    public static bool EnableLog { get; set; } = false;
  }
}
