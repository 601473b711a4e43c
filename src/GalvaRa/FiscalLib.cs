/*
 * Drives a fiscal receipt printer over a serial port. Each public operation clears the stored
 * error code, builds a text command and passes it to BuildCommand, which wraps it in an ESC 'P' …
 * ESC '\' frame, adds an XOR checksum if asked, and encodes it in the chosen code page. SendBytes
 * writes the frame, and GetErrorCode then asks the printer for its error status. Query methods
 * sleep DelayTime, drain whatever bytes are buffered with ReadBytes, and parse slash-, semicolon-
 * or CR-separated fields from the reply. Several formats depend on FiscalProtocol and, for Posnet
 * status queries, on the version cached by ReadModelType. Header lines given to ParagonStart are
 * kept for ParagonEndSimple, and errors are reported through ErrorCode and ErrorMessage rather
 * than exceptions.
 */
namespace GalvaRa
{
    /// <summary>
    /// One instance owns one SerialPort. Every method works synchronously on it and sleeps on the
    /// calling thread while it waits for replies.
    /// </summary>
    public class FiscalLib
    {
        /// <summary>
        /// Software version parsed from the "#v" reply by ReadModelType; it stays 0 until then, and
        /// SendDeviceInfo treats 0 as the sign to call ReadModelType first. For PosnetThermal,
        /// GetVATValues, GetLastParNo and SendDeviceInfo choose "#s" over "23#s" when this value
        /// lies strictly between 39 and 40 or equals 1.01.
        /// </summary>
        private double _softNumVersion = 0;
        /// <summary>
        /// Set from the result of the constructor's Open call and cleared by CloseConnection.
        /// SendBytes, ReadByte and ReadBytes do nothing while it is false, whereas ComPortOpened
        /// asks the port itself.
        /// </summary>
        private bool comPortOpened = false;
        /// <summary>
        /// Header lines kept by ParagonStart so that ParagonEndSimple can send them again for
        /// PosnetThermal; an empty string means the line is absent.
        /// </summary>
        private string _line1 = string.Empty;
        private string _line2 = string.Empty;
        private string _line3 = string.Empty;
        private System.IO.Ports.SerialPort sPort;
        /// <summary>
        /// Printer dialect fixed at construction; it decides the command and reply variants in
        /// several methods.
        /// </summary>
        private FiscalProtocol _fProt;
        /// <summary>
        /// Selects the text encoding used both for the frame bytes and for the checksum, so the two
        /// always agree.
        /// </summary>
        private CodePage _codePage = CodePage.CP852;
        /// <summary>
        /// Raw text of the last error-status reply longer than five characters; ErrorMessage shows
        /// it for codes that have no fixed text.
        /// </summary>
        private string lastErrorMsg = string.Empty;
        /// <summary>
        /// 0 means success, positive values are printer codes taken from the "1#E" reply, -1 marks
        /// a reply a query method could not interpret, and -2 an error reply that could not be
        /// parsed.
        /// </summary>
        private int errorCode = 0;

        /// <summary>
        /// Milliseconds slept between writing a command and reading its reply. ReadBytes takes only
        /// bytes that are already buffered, so a value that is too small gives empty or partial
        /// replies. The constructor sets it to 100.
        /// </summary>
        public int DelayTime { get; set; }

        /// <summary>
        /// Appends one entry to logPath only when CreateLog is set. A Procedura entry starts a new
        /// line, optionally after a dated separator, and is written without a line ending, so the
        /// command entry that follows lands on the same line. Every I/O failure is caught and
        /// ignored, so logging does not interrupt printer traffic.
        /// </summary>
        private void LogWrite(LogEntryType logEntryType, string logMessage, bool addDate = false)
        {
            if (!CreateLog)
            {
                return;
            }
            try
            {
                using (System.IO.StreamWriter w = System.IO.File.AppendText(logPath))
                {
                    try
                    {
                        if (logEntryType == LogEntryType.Procedura)
                        {
                            if (addDate)
                            {
                                w.WriteLine("----- " + System.DateTime.Now.ToString("yyyy-MM-dd hh:mm"));
                            }
                            w.WriteLine();
                            w.Write("Procedura: " + logMessage);
                        }
                        else if (logEntryType == LogEntryType.Komenda)
                        {
                            w.WriteLine(" -> Komenda: " + logMessage);
                        }
                        else
                        {
                            w.WriteLine(" -> Odpowiedź: " + logMessage);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// The log file sits next to the executing assembly and carries the machine name, so
        /// workstations that share one program folder write separate files.
        /// </summary>
        private string logPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),"FiscalLog_"+System.Windows.Forms.SystemInformation.ComputerName+".txt");

        /// <summary>
        /// Carriage return that ends each text field inside a command.
        /// </summary>
        private string _CR = System.Text.Encoding.ASCII.GetString(new byte[] { 13 });
        /// <summary>
        /// ESC followed by a backslash. It ends every frame, and reply parsers use it to find where
        /// the last field stops.
        /// </summary>
        private string _ESC_END = System.Text.Encoding.ASCII.GetString(new byte[] { 27, 92 });

        private string errorMsg = string.Empty;
        /// <summary>
        /// Frame template: ESC and 'P', then the placeholder {0} for the command and {1} for the
        /// checksum, then ESC and backslash. BuildCommand fills it with string.Format.
        /// </summary>
        private string ESCframe = System.Text.Encoding.ASCII.GetString(new byte[] { 27, 80 }) + "{" + 0 + "}{" + 1 + "}" + System.Text.Encoding.ASCII.GetString(new byte[] { 27, 92 });

        /// <summary>
        /// Uses 9600 baud when no speed is given.
        /// </summary>
        public FiscalLib(string COMport, FiscalProtocol fProt, CodePage codePage)
            : this(COMport, fProt, codePage, 9600) { }

        /// <summary>
        /// Opens the port at once with 8 data bits, no parity, one stop bit and one-second read and
        /// write timeouts. A failed open is swallowed and the object is still built, but
        /// comPortOpened stays false. Later commands are then skipped and GetErrorCode sees an
        /// empty reply, which it reports as 0, so only ComPortOpened shows the real state.
        /// </summary>
        public FiscalLib(string COMport, FiscalProtocol fProt, CodePage codePage, int baudRate)
        {
            sPort = new System.IO.Ports.SerialPort(COMport)
            {
                BaudRate = baudRate,
                Parity = System.IO.Ports.Parity.None,
                RtsEnable = false,
                StopBits = System.IO.Ports.StopBits.One,
                DataBits = 8,
                ReadTimeout = 1000,
                WriteTimeout = 1000
            };
            comPortOpened = false;
            try
            {
                sPort.Open();
                comPortOpened = sPort.IsOpen;
                if (comPortOpened)
                {
                    // Discarding bytes left in the buffers keeps them out of the first reply that
                    // is read.
                    sPort.DiscardInBuffer();
                    sPort.DiscardOutBuffer();
                }
            }
            catch
            { }


            _fProt = fProt;
            _codePage = codePage;
            DelayTime = 100;
        }

        public bool CreateLog { get; set; }
        /// <summary>
        /// Reads the live port state rather than the cached comPortOpened flag.
        /// </summary>
        public bool ComPortOpened { get { return sPort.IsOpen; } }

        /// <summary>
        /// After this call comPortOpened is false, so later commands are skipped without any error
        /// being raised.
        /// </summary>
        public void CloseConnection()
        {
            sPort.Close();
            comPortOpened = false;
        }

        /// <summary>
        /// Selects command variants. PosnetThermal changes the header, closing and status-query
        /// formats, NovitusOnline changes the invoice layout, and in SendDeviceInfo Elzab gets no
        /// query at all.
        /// </summary>
        public enum FiscalProtocol : int
        {
            Novitus = 1,
            NovitusOnline = 2,
            PosnetThermal = 3,
            Elzab = 4
        }

        /// <summary>
        /// Cast to its number and sent in the buyer-ID type field by SendBuyerID and ParagonStart.
        /// </summary>
        public enum BuyerIDType : int
        {
            NIP = 1,
            REGON = 2,
            PESEL = 3
        }


        /// <summary>
        /// Picks the encoding in BuildCommand and CalculateControlSum: MazoviaEncoding for Mazovia,
        /// code page 852 for CP852, and code page 1250 for any other value.
        /// </summary>
        public enum CodePage : int
        {
            Mazovia = 0,
            CP852 = 1,
            Win1250 = 2
        }

        /// <summary>
        /// Sent as its ordinal 0, 1 or 2 in the discount-type field of ParagonEndWithPaymentType.
        /// </summary>
        public enum DiscountType : int
        {
            NONE,
            PERCENT_MINUS,
            PERCENT_PLUS
        }

        /// <summary>
        /// Filled by SendDeviceInfo. The Novitus protocols fill every field, while PosnetThermal
        /// fills at most TrybDzialania, LiczZerRAM and NrUnikatowy; fields that are not set keep
        /// their default values.
        /// </summary>
        public struct DetailedDeviceInfo
        {
            public int RozmPamFisk;
            public int RozmRekordu;
            public byte TrybDzialania;
            public string NrUnikatowy;
            public string NrNIP;
            public int MaksLiczbaRek;
            public int LiczbaRek;
            public int MaksLiczRapDob;
            public int LiczRapDob;
            public int MaksLiczZerRAM;
            public int LiczZerRAM;
            public int MaksLiczZmianPTU;
            public int LiczZmianPTU;
            public int MaksLiczZmianWal;
            public int LiczZmianWal;
            public System.DateTime DataFisk;
            public System.DateTime DataZamkFisk;
            public string NazwaWaluty;
        }

        public double SoftNumVersion { get { return _softNumVersion; } }

        /// <summary>
        /// Chooses the prefix that LogWrite puts on each entry.
        /// </summary>
        private enum LogEntryType : int
        {
            Procedura = 0,
            Komenda = 1,
            Odpowiedz = 2
        }


        #region core comm procedures

        /// <summary>
        /// Sends the single byte 0x07 with no frame or checksum. It waits for no reply and leaves
        /// ErrorCode untouched.
        /// </summary>
        public void SendBEL()
        {
            LogWrite(LogEntryType.Procedura, "SendBEL", false);
            byte[] arrToSend = new byte[] { 0x07 };
            SendBytes(arrToSend);
        }

        #region ENQ / DLE handling

        /// <summary>
        /// Flags decoded by SendENQ from the one-byte reply to ENQ.
        /// </summary>
        public struct ENQStatusStruct
        {
            public bool FSK;
            public bool CMD;
            public bool PAR;
            public bool TRF;
        }

        /// <summary>
        /// Clears both buffers so that the single byte read afterwards is the reply to this ENQ,
        /// sends 0x05, waits DelayTime and reads one byte. ReadByte blocks for up to the one-second
        /// read timeout, and on a timeout or a closed port it yields 0, which sets no flag.
        /// </summary>
        public ENQStatusStruct SendENQ()
        {
            sPort.DiscardInBuffer();
            sPort.DiscardOutBuffer();
            ENQStatusStruct outStatus;
            byte[] arrToSend = new byte[] { 0x05 };
            byte outStatByte = 0;
            SendBytes(arrToSend);
            System.Threading.Thread.Sleep(DelayTime);
            outStatByte = ReadByte();
            // Each flag is true only when every bit of its mask is present. For example, 0x6F
            // (111) satisfies all four masks, while 0x60 (96) satisfies none.
            outStatus.FSK = ((outStatByte & 104) == 104);
            outStatus.CMD = ((outStatByte & 100) == 100);
            outStatus.PAR = ((outStatByte & 98) == 98);
            outStatus.TRF = ((outStatByte & 97) == 97);
            return outStatus;
        }

        /// <summary>
        /// Flags decoded by SendDLE from the one-byte reply to DLE.
        /// </summary>
        public struct DLEStatusStruct
        {
            public bool ONL;
            public bool PE;
            public bool ERR;
        }

        /// <summary>
        /// Same sequence as SendENQ but with byte 0x10. The masks 116, 114 and 113 all contain
        /// 0x70, so a reply of 0x77 sets all three flags and 0x70 sets none.
        /// </summary>
        public DLEStatusStruct SendDLE()
        {
            sPort.DiscardInBuffer();
            sPort.DiscardOutBuffer();
            DLEStatusStruct outStatus;
            byte[] arrToSend = new byte[] { 0x10 };
            byte outStatByte = 0;
            SendBytes(arrToSend);
            System.Threading.Thread.Sleep(DelayTime);
            outStatByte = ReadByte();
            outStatus.ONL = ((outStatByte & 116) == 116);
            outStatus.PE = ((outStatByte & 114) == 114);
            outStatus.ERR = ((outStatByte & 113) == 113);
            return outStatus;
        }
        #endregion

        /// <summary>
        /// Result of the last public operation; each operation resets it first through ClearError.
        /// </summary>
        public int ErrorCode { get { return errorCode; } }

        /// <summary>
        /// Maps ErrorCode to Polish text. Codes 11 to 22, values above 29 and the internal -1 and
        /// -2 fall to the default text, which adds the raw reply from lastErrorMsg when one was
        /// kept.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                switch (errorCode)
                {
                    case 0:
                        return string.Empty;
                    case 1:
                        return "Nie zainicjowany zegar RTC";
                    case 2:
                        return "Nieprawidłowy bajt kontrolny";
                    case 3:
                        return "Nieprawidłowa ilość parametrów";
                    case 4:
                        return "Nieprawidłowy parametr";
                    case 5:
                        return "Błąd operacji z zegarem RTC";
                    case 6:
                        return "Błąd operacji z modułem fiskalnym";
                    case 7:
                        return "Nieprawidłowa data";
                    case 8:
                        return "Błąd operacji – niezerowe totalizery";
                    case 9:
                        return "Błąd operacji wejścia/wyjścia";
                    case 10:
                        return "Przekroczony zakres danych";
                    case 23:
                        return "Błędna liczba rekordów (linii) paragonu";
                    case 24:
                        return "Przepełnienie bufora drukarki paragonowej";
                    case 25:
                        return "Błędny kod terminala/ kasjera (zła długość lub format), lub błędna treść dodatkowych linii";
                    case 26:
                        return "Błąd kwoty Wpłata";
                    case 27:
                        return "Błędna suma całkowita Razem lub błędna kwota Rabat";
                    case 28:
                        return "Przepełnienie totalizera (max 99 999 999,99 dla jednej grupy podatkowej)";
                    case 29:
                        return "Żądanie zakończenia (pozytywnego) trybu transakcji, w momencie kiedy nie został on jeszcze włączony";
                    default:
                        return "Niezidentyfikowany błąd nr " + errorCode + (lastErrorMsg == string.Empty ? string.Empty : "\nOdpowiedź z drukarki: " + lastErrorMsg);
                }
            }
        }

        #endregion

        #region Procedures

        /// <summary>
        /// Sends "1$d" without a checksum and then reads the error status. DiplayDate and
        /// DiplayText follow the same send-then-GetErrorCode pattern.
        /// </summary>
        public void OpenDrawer()
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "OpenDrawer", false);
            SendBytes(BuildCommand("1$d", false));
            errorCode = GetErrorCode();
        }

        public void DiplayDate()
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "DiplayDate", false);
            SendBytes(BuildCommand("3$d", false));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Sends the PC clock as yy;M;d;H;m;s with a checksum. Month, day and time parts carry no
        /// leading zeros and the hour uses the 24-hour clock, so 9:05:03 ends the date part as
        /// ";9;5;3".
        /// </summary>
        public void SetDateAndTime()
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "SetDateAndTime", false);
            string DT = System.DateTime.Now.ToString("yy;M;d;H;m;s");
            SendBytes(BuildCommand(string.Format("{0}$c", DT), true));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// The text is appended to "2$d" unchanged and sent without a checksum. Its length is not
        /// limited here, and characters outside the chosen code page are handled by that encoding's
        /// fallback.
        /// </summary>
        public void DiplayText(string textToDisplay)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "DiplayText", false);
            SendBytes(BuildCommand("2$d" + textToDisplay, false));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// The log entry for this call gets the dated separator, so each login starts a visibly
        /// dated block in the log file.
        /// </summary>
        public void LoginCashier(string cashier, string cashRegNo)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "LoginCashier", true);
            // Cashier is cut to 32 characters and register number to 8, each followed by CR;
            // cashier "Cashier1" at register "K1" gives "0#pCashier1" CR "K1" CR.
            string paramStr = "0#p" + cashier.Substring(0, cashier.Length > 32 ? 32 : cashier.Length) + _CR + cashRegNo.Substring(0, cashRegNo.Length > 8 ? 8 : cashRegNo.Length) + _CR;
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Same layout and limits as LoginCashier, with "0#q" as the command.
        /// </summary>
        public void LogoutCashier(string cashier, string cashRegNo)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "LogoutCashier", false);
            string paramStr = "0#q" + cashier.Substring(0, cashier.Length > 32 ? 32 : cashier.Length) + _CR + cashRegNo.Substring(0, cashRegNo.Length > 8 ? 8 : cashRegNo.Length) + _CR;
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        public void CashierReport(bool zeroAfterPrint, string cashier, string cashRegNo, string change)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "CashierReport", false);
            // The leading digit is 0 when zeroAfterPrint is true and 1 otherwise. The change text,
            // cut to 8 characters, comes before the cashier and register fields.
            string paramStr = (zeroAfterPrint ? "0" : "1") + "#k" + change.Substring(0, change.Length > 8 ? 8 : change.Length) + _CR + cashier.Substring(0, cashier.Length > 32 ? 32 : cashier.Length) + _CR + cashRegNo.Substring(0, cashRegNo.Length > 8 ? 8 : cashRegNo.Length) + _CR;
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        public void FiscalReport()
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "FiscalReport", false);
            // Only the error status is read back after this report command.
            string paramStr = "0#r";
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        public void CashPayment(decimal kwota)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "CashPayment", false);
            // Invariant culture with two decimals: 12.5 becomes "0#i12.50/" whatever the PC's
            // locale, and a negative amount keeps its minus sign.
            string amount = kwota.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
            string paramStr = "0#i" + amount + "/";
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        public void CashWithdraw(decimal kwota)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "CashWithdraw", false);
            // Same formatting as CashPayment, with "0#d" as the command.
            string amount = kwota.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
            string paramStr = "0#d" + amount + "/";
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        // Technical requirement - working only between ParagonStart and ParagonEnd methods
        public void SendBuyerID(BuyerIDType buyerIDType, string buyerID)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "SendBuyerID", false);
            // For type NIP and ID "ABC" the command is "100;1$zABC" followed by CR. IDs longer
            // than 13 characters are cut to 13.
            string paramStr = "100;" + string.Format("{0}$z", (int)buyerIDType) + (buyerID.Length > 13 ? buyerID.Substring(0, 13) : buyerID) + _CR;
            SendBytes(BuildCommand(paramStr, true));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Opens a receipt. Non-empty header lines are counted and sent after the header, each
        /// ended with CR. The fields keep the lines exactly as passed, before any '#' prefix is
        /// added, so ParagonEndSimple can use them later.
        /// </summary>
        public void ParagonStart(int itemsCount, BuyerIDType buyerIDType, string buyerID, string line1, string line2, string line3)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "ParagonStart", true);
            string paramStr = string.Empty;
            byte parLinesCnt = 0;
            _line1 = line1;
            _line2 = line2;
            _line3 = line3;
            // Check if paragon has any paragon fantasy lines
            if (!line1.Equals(string.Empty))
            {
                parLinesCnt++;
                // PosnetThermal needs the first header line to start with '#'. The check runs only
                // on a non-empty line, so line1[0] exists.
                if (_fProt == FiscalProtocol.PosnetThermal && line1[0] != '#')
                {
                    line1 = "#" + line1;
                }
                paramStr += line1 + _CR;
            }
            if (!line2.Equals(string.Empty))
            {
                parLinesCnt++;
                paramStr += line2 + _CR;
            }
            if (!line3.Equals(string.Empty))
            {
                parLinesCnt++;
                paramStr += line3 + _CR;
            }
            // Check if it Invoice or simple paragon - add seller ID and buyer NIP to Invoice
            string invoiceParam = "";
            // Under PosnetThermal the buyer ID and its type are not sent at all. On other printers
            // a non-empty buyerID adds ";0;" and the type number after the line count, and the ID
            // is sent after the header lines.
            if (_fProt == FiscalProtocol.PosnetThermal)
            {
                invoiceParam = parLinesCnt.ToString();
            }
            else
            {
                if (buyerID.Equals(string.Empty))
                {
                    invoiceParam = parLinesCnt.ToString();
                } // Simple paragon
                else
                {
                    invoiceParam = parLinesCnt.ToString() + ";0;" + ((byte)buyerIDType).ToString(); //Invoice
                    paramStr += buyerID + _CR;
                }
            }
            // With 2 items, line1 "A" and the other lines and buyerID empty, this gives "2;1$hA"
            // and CR. With buyerID "123" of type NIP on a non-Posnet printer it gives "2;1;0;1$hA"
            // CR "123" CR.
            string commandBytes = string.Format("{0};{1}$h{2}", itemsCount, invoiceParam, paramStr);
            SendBytes(BuildCommand(commandBytes, true));
            errorCode = GetErrorCode();
        }

        public void InvoiceStart(int itemsCount, string buyerID, string[] buyerIDInfo, bool printCopy,
            bool printPlace4Sign, string invoiceNo, string paymentDate, string paymentType,
            string receiverName, string invoiceCreator, string systemNo)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "InvoiceStart", true);
            // Number of buyer-info lines. Fewer than 4 entries give 3, with missing entries sent
            // as empty lines; 4 to 8 entries give the entry count; more than 8 give 8 and drop the
            // extras. For example, 2 entries give three lines, "a", "b" and an empty one, each
            // followed by CR.
            int maxLines = 3;
            string lines = "";
            if ((buyerIDInfo.Length > 3) && (buyerIDInfo.Length < 9)) maxLines = buyerIDInfo.Length;
            if (buyerIDInfo.Length > 8) maxLines = 8;
            string command;
            // NovitusOnline sends entry 0 on its own at the end after '#', so only entries 1 to
            // maxLines-1 go in the line block and the header count is maxLines-1. This branch
            // reads buyerIDInfo[0], so it needs at least one entry.
            if (_fProt == FiscalProtocol.NovitusOnline)
            {
                for (int i = 0; i < maxLines - 1; i++)
                {
                    if (i + 1 < buyerIDInfo.Length)
                        lines = lines + buyerIDInfo[i + 1] + _CR;
                    else
                        lines += _CR;
                }
                // printCopy true puts 0 and 0 in the two copy fields and false puts 1 and 255;
                // printPlace4Sign true gives 0 and false gives 1.
                command = string.Format("{0};{1};1;{2};1;2;{3};0;0;{4};0$h{5}{6}{7}{8}{9}{10}{11}#{12}{13}",
                    itemsCount, maxLines - 1,
                        printCopy ? 0 : 1, printCopy ? 0 : 255, printPlace4Sign ? 0 : 1,
                        invoiceNo + _CR, lines, buyerID + _CR, paymentDate + _CR, paymentType + _CR,
                        receiverName + _CR, invoiceCreator + _CR, systemNo + _CR, buyerIDInfo[0] + _CR);
            }
            else
            {
                // The same limits as above apply, but here the first maxLines entries all go into
                // the block and the header count is maxLines.
                if ((buyerIDInfo.Length > 3) && (buyerIDInfo.Length < 9)) maxLines = buyerIDInfo.Length;
                if (buyerIDInfo.Length > 8) maxLines = 8;
                for (int i = 0; i < maxLines; i++)
                {
                    if (i < buyerIDInfo.Length)
                        lines = lines + buyerIDInfo[i] + _CR;
                    else
                        lines += _CR;
                }
                command = string.Format("{0};{1};1;{2};1;2;{3};0;0;{4}$h{5}{6}{7}{8}{9}{10}{11}{12}",
                    itemsCount, maxLines,
                        printCopy ? 0 : 1, printCopy ? 0 : 255, printPlace4Sign ? 0 : 1,
                        invoiceNo + _CR, lines, buyerID + _CR, paymentDate + _CR, paymentType + _CR,
                        receiverName + _CR, invoiceCreator + _CR, systemNo + _CR);
            }
            SendBytes(BuildCommand(command, true));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Sends one receipt item. It writes no Procedura log entry, so its command and reply
        /// entries follow the previous procedure's entries with no heading of their own.
        /// </summary>
        public void ParagonLine(int itemNo, string itemName, string itemQty, string PTU,
                                decimal priceValue, decimal grossValue)
        {
            ClearError();

            // Name is cut to 40 characters and quantity text to 16, and PTU is sent as given. Item
            // 1 "Bread", quantity "2", PTU "A", price 3.5 and value 7 give "1$lBread" CR "2" CR
            // "A/3.50/7.00/".
            string itemProperties = string.Format("{0}$l{1}{2}{3}/{4}/{5}/",
                itemNo,
                (itemName.Length > 40 ? itemName.Substring(0,40) : itemName) + _CR,
                (itemQty.Length > 16 ? itemQty.Substring(0,16) : itemQty) + _CR,
                PTU ,
                priceValue.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                grossValue.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture));
            SendBytes(BuildCommand(itemProperties, true));
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Closes a receipt with the action and discount numbers as given. A discount of 0 leaves
        /// its field empty, so action 1 with no discount starts "1;$e000". Cash and then total
        /// follow as invariant two-decimal amounts.
        /// </summary>
        public void ParagonEndSimple(byte action, byte discount, decimal cashAmount, decimal totalAmount)
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "ParagonEndSimple", false);
            string paramStr;
            // For PosnetThermal the lines stored by ParagonStart are sent again with their count.
            // The '#' prefix is written back into _line1, so a repeated call does not add a second
            // one.
            if (_fProt == FiscalProtocol.PosnetThermal)
            {
                string fantasyLines = string.Empty;
                byte parLinesCnt = 0;
                if (!_line1.Equals(string.Empty))
                {
                    parLinesCnt++;
                    if (_line1[0] != '#')
                    {
                        _line1 = "#" + _line1;
                    }
                    fantasyLines = fantasyLines + _line1 + _CR;
                }
                if (!_line2.Equals(string.Empty))
                {
                    parLinesCnt++;
                    fantasyLines = fantasyLines + _line2 + _CR;
                }
                if (!_line3.Equals(string.Empty))
                {
                    parLinesCnt++;
                    fantasyLines = fantasyLines + _line3 + _CR;
                }

                paramStr = string.Format("{0};{1};{2};0$e000{3}{4}{5}/{6}/", action, discount == 0 ? "" : discount.ToString(), parLinesCnt.ToString(), _CR, fantasyLines,
                   cashAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                   totalAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                paramStr = string.Format("{0};{1}$e000{2}{3}/{4}/", action, discount == 0 ? "" : discount.ToString(), _CR, cashAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                    totalAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture));
            }
            SendBytes(BuildCommand(paramStr, true));
            // Ważna zwłoka po zamknięciu paragonu z powodu przeliczenia paragonu przez drukarkę podczas zamykania.
            System.Threading.Thread.Sleep(DelayTime);
            // The two waits add up to twice DelayTime, 200 ms at the default, before the error
            // status is queried.
            System.Threading.Thread.Sleep(DelayTime);
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Closes a receipt with a mix of payment types, a discount and three trailing text lines,
        /// then reads the error status after a double wait.
        /// </summary>
        public void ParagonEndWithPaymentType(DiscountType discountType, decimal discount,
            decimal cashAmount, decimal ecardAmount, decimal checkAmount, decimal voucherAmount,
            decimal totalAmount, string ecardName, string checkName, string voucherName,
            string line1, string line2, string line3)
        {
            ClearError();
            string fantasyLines = string.Empty;
            byte parLinesCnt = 0;
            byte cashPmt = 0;
            byte ecardPmt = 0;
            byte checkPmt = 0;
            byte voucherPmt = 0;
            LogWrite(LogEntryType.Procedura, "ParagonEndWithPaymentType", false);
            // Novitus, NovitusOnline and PosnetThermal receive a fixed block of five lines with
            // count 5: the three given lines, empty ones included, and two blank lines. Other
            // protocols go to the else branch, which counts only non-empty lines.
            if ((_fProt == FiscalProtocol.Novitus) || (_fProt == FiscalProtocol.NovitusOnline) || (_fProt == FiscalProtocol.PosnetThermal))
            {
                parLinesCnt = 5;
                fantasyLines = line1 + _CR + line2 + _CR + line3 + _CR + _CR + _CR;
            }
            else
            {
                // Check if paragon has any paragon fantasy lines
                if (!line1.Equals(string.Empty))
                {
                    parLinesCnt++;
                    if (_fProt == FiscalProtocol.PosnetThermal && line1[0] != '#')
                    {
                        line1 = "#" + line1;
                    }
                    fantasyLines = fantasyLines + line1 + _CR;
                }
                if (!line2.Equals(string.Empty))
                {
                    parLinesCnt++;
                    fantasyLines = fantasyLines + line2 + _CR;
                }
                if (!line3.Equals(string.Empty))
                {
                    parLinesCnt++;
                    fantasyLines = fantasyLines + line3 + _CR;
                }
            }

            // Check if it's cash, check, ecard, voucher or mixed of them
            if (cashAmount > 0) cashPmt = 1;
            // Each payment flag is 1 only for a strictly positive amount. A zero or negative
            // amount marks that type as unused, but its value is still sent below.
            if (checkAmount > 0) checkPmt = 1;
            if (ecardAmount > 0) ecardPmt = 1;
            if (voucherAmount > 0) voucherPmt = 1;

            string paramString = ecardName + _CR + checkName + _CR + voucherName + _CR;
            string paramStr = string.Empty;
            // Layout: line count, 0, 1, discount type, the four flags, then 0;0;0 and "$x000", CR,
            // the lines, the three payment names each with CR, then total, discount, cash, card,
            // check and voucher amounts and three zero fields, all '/'-terminated. Cash 10 only,
            // with total 10 and no discount, ends "/10.00/0.00/10.00/0.00/0.00/0.00/0/0/0/".
            paramStr = string.Format("{0};0;1;{1};{2};{3};{4};{5};0;0;0$x000{6}{7}{8}{9}/{10}/{11}/{12}/{13}/{14}/0/0/0/",
                parLinesCnt, (int)discountType, cashPmt, ecardPmt, checkPmt, voucherPmt, _CR, fantasyLines, paramString,
                totalAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                discount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                cashAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                ecardAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                checkAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                voucherAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture));
            SendBytes(BuildCommand(paramStr, true));
            // Ważna zwłoka po zamknięciu paragonu z powodu przeliczenia paragonu przez drukarkę podczas zamykania.
            System.Threading.Thread.Sleep(DelayTime);
            System.Threading.Thread.Sleep(DelayTime);
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Closes an invoice. Unlike ParagonEndSimple, it takes its text lines from the parameters
        /// rather than from ParagonStart, counts only the non-empty ones, and sends printPaid as 1
        /// or 0.
        /// </summary>
        public void IvoiceEnd(byte action, bool printPaid, string buyerName, string sellerName,
            decimal cashAmount, decimal totalAmount,
            string line1 = "", string line2 = "", string line3 = "")
        // action: 0-cancel, 1-invoice, 2-receipt with place for signature
        {
            byte parLinesCnt = 0;
            string fantasyLines = string.Empty;
            ClearError();
            LogWrite(LogEntryType.Procedura, "IvoiceEnd", false);
            if (!line1.Equals(string.Empty))
            {
                parLinesCnt++;
                fantasyLines = fantasyLines + line1 + _CR;
            }
            if (!line2.Equals(string.Empty))
            {
                parLinesCnt++;
                fantasyLines = fantasyLines + line2 + _CR;
            }
            if (!line3.Equals(string.Empty))
            {
                parLinesCnt++;
                fantasyLines = fantasyLines + line3 + _CR;
            }
            //action;0;parCount;0;0;1;printPaid;2;2;$e000fantasyLines\r\ndateToPay\r\nbuyerName\r/sellerName\r/totalAmount/cashAmount/0/
            string paramStr = string.Format("{0};0;{1};0;0;1;{2};2;2;$e000{3}{4}{5}{6}{7}/{8}/{9}/0/",
                action, parLinesCnt, printPaid ? 1 : 0, _CR, fantasyLines,
                (totalAmount == cashAmount ? "w całości"
                : cashAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture) + ", pozostało: " + (totalAmount - cashAmount).ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture)) + _CR,
                buyerName + _CR, sellerName + _CR, totalAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture),
                cashAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture));
            // The payment text is "w całości" when cash equals total. Otherwise it shows cash and
            // remainder, so total 100 with cash 40 gives "40.00, pozostało: 60.00", and cash above
            // the total gives a negative remainder.
            SendBytes(BuildCommand(paramStr, true));
            // Ważna zwłoka po zamknięciu paragonu / faktury z powodu przeliczenia paragonu przez drukarkę podczas zamykania.
            System.Threading.Thread.Sleep(DelayTime);
            System.Threading.Thread.Sleep(DelayTime);
            errorCode = GetErrorCode();
        }

        /// <summary>
        /// Returns seven VAT-rate slots as display strings, parsed from the printer status reply.
        /// </summary>
        public string[] GetVATValues()
        {
            string[] arrayVAT = new string[7];
            ClearError();
            // _softNumVersion must already have been read by ReadModelType or SendDeviceInfo.
            // Until then it is 0, and every printer gets "23#s".
            if ((_fProt == FiscalProtocol.PosnetThermal) && ((_softNumVersion > 39) && (_softNumVersion < 40) || (_softNumVersion == 1.01)))
            {
                LogWrite(LogEntryType.Procedura, "GetVat P:" + _softNumVersion.ToString("N2"), false);
                SendBytes(BuildCommand("#s", false));
            }
            else
            {
                LogWrite(LogEntryType.Procedura, "GetVat N:" + _softNumVersion.ToString("N2"), false);
                SendBytes(BuildCommand("23#s", false));
            }
            System.Threading.Thread.Sleep(DelayTime);
            // The status reply is drained before GetErrorCode sends its own query. ReadBytes takes
            // everything that is buffered, so reading later would mix the two replies.
            string inS = System.Text.Encoding.ASCII.GetString(ReadBytes("GetVAT"));
            errorCode = GetErrorCode();
            // A nonzero printer code or an unrecognised reply ends in the last branch, which
            // replaces the code with -1 and returns all slots as null.
            if (errorCode == 0 && inS.Contains("2#X"))
            {
                // Substring starts at the first '/', so element 0 is empty and the rates sit in
                // elements 1 to 7; with 8 or fewer elements the slots stay null. "100.00" becomes
                // "ZW", "101.00" becomes "N/A", and other values get a decimal comma, e.g. "23.00"
                // becomes "23,00".
                string[] tmpRetArr = inS.Substring(inS.IndexOf('/')).Split('/');

                if (tmpRetArr.Length > 8)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        arrayVAT[i] = tmpRetArr[i + 1] == "100.00" ? "ZW" : tmpRetArr[i + 1] == "101.00" ? "N/A" : tmpRetArr[i + 1].Replace('.', ',');
                    }
                }
            }
            else if (errorCode == 0 && inS.Contains("1#X"))
            {
                string[] tmpRetArr = inS.Substring(inS.IndexOf('/')).Split('/');
                // The rate count comes from the element count: 12 elements give (10 / 2) - 1 = 4
                // rates in slots 0 to 3. The other slots stay "N/A", and slot 6 is then set to
                // "ZW" in every case.
                int vatCnt = ((tmpRetArr.Length - 2) / 2) - 1;
                for (int i = 0; i < 7; i++) arrayVAT[i] = "N/A";
                for (int i = 0; i < vatCnt; i++)
                {
                    arrayVAT[i] = tmpRetArr[i + 1] == "100.00" ? "ZW" : tmpRetArr[i + 1] == "101.00" ? "N/A" : tmpRetArr[i + 1].Replace('.', ',');
                }

                arrayVAT[6] = "ZW";
            }
            else
            {
                SetUnknownError();
            }
            return arrayVAT;
        }

        /// <summary>
        /// Queries "50#s" and returns the number as text. It returns an empty string with ErrorCode
        /// -1 when the reply is missing, lacks "50#X", or comes with a nonzero printer code.
        /// </summary>
        public string GetLastPrintNo()
        {
            string retPrnNo = "";
            ClearError();
            LogWrite(LogEntryType.Procedura, "GetLastPrintNo", false);
            SendBytes(BuildCommand("50#s", false));
            System.Threading.Thread.Sleep(DelayTime);
            string inS = System.Text.Encoding.ASCII.GetString(ReadBytes(""));
            errorCode = GetErrorCode();
            if (errorCode == 0 && inS.Contains("50#X"))
            {
                string[] str = inS.Split('/');
                // A reply of exactly seven '/'-separated parts carries the number right after the
                // first 'X' of part 0; any other count takes part 1.
                if (str.Length == 7)
                {
                    retPrnNo = str[0].Substring(str[0].IndexOf('X') + 1); //stary nowitus
                }
                else
                {
                    retPrnNo = str[1];
                }
            }
            else
            {
                SetUnknownError();
            }
            return retPrnNo;
        }


        /// <summary>
        /// Uses the same query choice as GetVATValues and returns "0" when no number can be read.
        /// Passing the procedure name makes GetErrorCode log replies it cannot parse.
        /// </summary>
        public string GetLastParNo()
        {
            string retPrnNo = "0";
            ClearError();
            LogWrite(LogEntryType.Procedura, "GetLastParNo", false);
            string cmd = string.Empty;
            if ((_fProt == FiscalProtocol.PosnetThermal) && ((_softNumVersion > 39) && (_softNumVersion < 40) || (_softNumVersion == 1.01))) cmd = "#s"; else cmd = "23#s";
            SendBytes(BuildCommand(cmd, false));
            System.Threading.Thread.Sleep(DelayTime);
            string inS = System.Text.Encoding.ASCII.GetString(ReadBytes(""));
            errorCode = GetErrorCode("GetLastParNo");
            if (errorCode == 0 && inS.Contains("2#X"))
            {
                inS = inS.Substring(inS.IndexOf("2#X")); //Trim leading CP V2
                // After the trim, element 8 of the '/'-split tail is the number; a tail with 8 or
                // fewer elements leaves "0".
                string[] tmpRetArr = inS.Substring(inS.IndexOf('/')).Split('/');
                if (tmpRetArr.Length > 8)
                {
                    retPrnNo = tmpRetArr[8];
                }
            }
            else if (errorCode == 0 && inS.Contains("1#X"))
            {
                // For "1#X" replies the whole reply is split and the element just left of the
                // middle is taken: 10 elements give index 4.
                string[] tmpRetArr = inS.Split('/');
                retPrnNo = tmpRetArr[(tmpRetArr.Length / 2) - 1];
            }
            else
            {
                SetUnknownError();
            }
            return retPrnNo;
        }

        /// <summary>
        /// Returns the printer clock to the minute, with seconds set to 0. On a printer error, on a
        /// reply without "1#C", or when the fields fail to parse, it returns the PC's current time,
        /// with ErrorCode set to the printer code, 0 or -1 respectively.
        /// </summary>
        public System.DateTime ReadTime()
        {
            ClearError();
            LogWrite(LogEntryType.Procedura, "ReadTime", false);
            System.DateTime date = System.DateTime.Now;
            SendBytes(BuildCommand("0#c", false));
            System.Threading.Thread.Sleep(DelayTime);
            string inS = System.Text.Encoding.ASCII.GetString(ReadBytes());
            errorCode = GetErrorCode();
            if (errorCode > 0)
            {
                return date;
            }
            else
            {
                if (inS.Contains("1#C") && inS.Length > 5)
                {
                    // Drops the first five characters, ESC, 'P' and "1#C", leaving
                    // semicolon-separated fields. The year gets "20" in front, so a two-digit year
                    // xx becomes 20xx, and at least six fields are required.
                    inS = inS.Substring(5);
                    string[] dTStr = inS.Split(';');
                    if (dTStr.Length > 5)
                    {
                        try
                        {
                            date = new System.DateTime(System.Convert.ToInt32("20" + dTStr[0]), System.Convert.ToInt32(dTStr[1]), System.Convert.ToInt32(dTStr[2]), System.Convert.ToInt32(dTStr[3]), System.Convert.ToInt32(dTStr[4]), 0);
                        }
                        catch
                        {
                            SetUnknownError();
                        }
                    }
                    else
                    {
                        SetUnknownError();
                    }
                }
                return date;
            }
        }


        /// <summary>
        /// Sends "#v" and splits the reply. The characters from index 5 up to the first '/' form
        /// the printer name, and the text between that '/' and the ESC-backslash terminator is the
        /// version, parsed with invariant culture into _softNumVersion. The version is reset to 0
        /// first and stays 0 if parsing fails, and the method writes no log heading of its own.
        /// </summary>
        public void ReadModelType(out string PrinterName, out string SoftVersion)
        {
            PrinterName = string.Empty;
            SoftVersion = string.Empty;
            _softNumVersion = 0;
            ClearError();
            SendBytes(BuildCommand("#v", false));
            System.Threading.Thread.Sleep(DelayTime);
            string inS = System.Text.Encoding.ASCII.GetString(ReadBytes());
            errorCode = GetErrorCode();
            int idxOfSeparator = inS.IndexOf('/');
            if (errorCode == 0 && inS.Length > 5 && idxOfSeparator > 5)
            {
                PrinterName = inS.Substring(5, idxOfSeparator - 5);
                int idxOfEscEnd = inS.IndexOf(_ESC_END);
                idxOfSeparator += 1;
                if (idxOfEscEnd > idxOfSeparator)
                {
                    SoftVersion = inS.Substring(idxOfSeparator, idxOfEscEnd - idxOfSeparator);
                    double.TryParse(SoftVersion, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _softNumVersion);
                }
                else
                {
                    // A reply without the terminator after the '/' leaves SoftVersion empty and
                    // ErrorCode unchanged.
                    return;
                }
            }
            else
            {
                SetUnknownError();
            }
        }

        /// <summary>
        /// Reads the model first when the version is still 0, because the Posnet branch chooses its
        /// query by version. ClearError then discards any error left by that read.
        /// </summary>
        public DetailedDeviceInfo SendDeviceInfo(bool detailedInfo = false)
        {            
            string PrinterModelName = string.Empty;
            string SoftVer = string.Empty;
            if (_softNumVersion == 0) ReadModelType(out PrinterModelName, out SoftVer);
            DetailedDeviceInfo retInfo;
            retInfo = new DetailedDeviceInfo();
            ClearError();
            LogWrite(LogEntryType.Procedura, "SendDeviceInfo", false);
            // The Novitus protocols send "1$i" with a checksum and expect exactly 18 CR-separated
            // fields once five characters are removed from each end of the reply. A field that
            // fails TryParse becomes 0 or DateTime.MinValue.
            if (_fProt == FiscalProtocol.Novitus || _fProt == FiscalProtocol.NovitusOnline)
            {
                string cmd = "1$i";
                SendBytes(BuildCommand(cmd, true));
                System.Threading.Thread.Sleep(DelayTime);
                string inS = System.Text.Encoding.ASCII.GetString(ReadBytes());
                errorCode = GetErrorCode();
                if (errorCode == 0)
                {
                    if (inS.Contains("$I") && inS.Length > 10)
                    {
                        string[] str = inS.Substring(5, inS.Length - 10).Split(_CR[0]);
                        if (str.Length == 18)
                        {
                            int.TryParse(str[0], out retInfo.RozmPamFisk);
                            int.TryParse(str[1], out retInfo.RozmRekordu);
                            byte.TryParse(str[2], out retInfo.TrybDzialania);
                            retInfo.NrUnikatowy = str[3];
                            retInfo.NrNIP = str[4];
                            int.TryParse(str[5], out retInfo.MaksLiczbaRek);
                            int.TryParse(str[6], out retInfo.LiczbaRek);
                            int.TryParse(str[7], out retInfo.MaksLiczRapDob);
                            int.TryParse(str[8], out retInfo.LiczRapDob);
                            int.TryParse(str[9], out retInfo.MaksLiczZerRAM);
                            int.TryParse(str[10], out retInfo.LiczZerRAM);
                            int.TryParse(str[11], out retInfo.MaksLiczZmianPTU);
                            int.TryParse(str[12], out retInfo.LiczZmianPTU);
                            int.TryParse(str[13], out retInfo.MaksLiczZmianWal);
                            int.TryParse(str[14], out retInfo.LiczZmianWal);
                            System.DateTime.TryParseExact(str[15], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out retInfo.DataFisk);
                            System.DateTime.TryParseExact(str[16], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out retInfo.DataZamkFisk);
                            retInfo.NazwaWaluty = str[17];
                        }
                        else
                        {
                            SetUnknownError();
                        }
                    }
                    else
                    {
                        SetUnknownError();
                    }
                }
            }
            else if (_fProt == FiscalProtocol.PosnetThermal)
            {
                string cmd;
                if ((_fProt == FiscalProtocol.PosnetThermal) && (((_softNumVersion > 39) && (_softNumVersion < 40)) || (_softNumVersion == 1.01)))
                    cmd = "#s";
                else
                    cmd = "23#s";

                SendBytes(BuildCommand(cmd, false));
                System.Threading.Thread.Sleep(DelayTime);
                string inS = System.Text.Encoding.ASCII.GetString(ReadBytes("SendDeviceInfo"));
                errorCode = GetErrorCode();
                // In a "2#X" reply, ';' field 1 is the mode and field 5 the value stored in
                // LiczZerRAM. Field 8 is split by '/', and the text of element 17 up to two
                // characters before its first ESC is the unique number. A "1#X" reply takes that
                // number from its last '/' part.
                if (errorCode == 0 && inS.Contains("2#X"))
                {
                    string[] str = inS.Split(';');
                    byte.TryParse(str[1], out retInfo.TrybDzialania);
                    int.TryParse(str[5], out retInfo.LiczZerRAM);
                    str = str[8].Split('/');
                    int idxEsc = str[17].IndexOf('\x1B');
                    if (idxEsc > 2)
                    {
                        retInfo.NrUnikatowy = str[17].Substring(0, idxEsc - 2);
                    }
                }
                else if (errorCode == 0 && inS.Contains("1#X"))
                {
                    string[] str = inS.Split('/');
                    int idxEsc = str[str.Length - 1].IndexOf('\x1B');
                    if (idxEsc > 2)
                    {
                        retInfo.NrUnikatowy = str[str.Length - 1].Substring(0, idxEsc - 2);
                    }
                }
                else
                {
                    // Any other reply sets ErrorCode to 1 rather than -1, so ErrorMessage reports
                    // the text for code 1.
                    errorCode = 1;
                }
            }

            // For Elzab nothing is sent, and an empty structure is returned with ErrorCode 0.
            return retInfo;
        }

        #endregion

        #region core private methods

        private void ClearError()
        {
            errorCode = 0;
        }

        /// <summary>
        /// Marks a reply that a query method could not interpret; ErrorMessage shows it through the
        /// default text.
        /// </summary>
        private void SetUnknownError()
        {
            errorCode = -1;
        }

        /// <summary>
        /// Asks the printer for its last error with the unchecked command "0#n" and returns the
        /// number it reports. It keeps the raw reply for ErrorMessage and logs unparseable replies
        /// when a procedure name is given.
        /// </summary>
        private int GetErrorCode(string procName = "")
        {
            lastErrorMsg = string.Empty;
            int errCode = -1;
            int retryErrCnt = 5;
            string inS = string.Empty;
            do
            {
                SendBytes(BuildCommand("0#n", false));
                System.Threading.Thread.Sleep(DelayTime);
                inS = System.Text.Encoding.ASCII.GetString(ReadBytes());
                retryErrCnt--;
            } while (retryErrCnt > 0 && inS.IndexOf("1#E") < 0);
            // A reply of over five characters must hold "1#E" followed by digits up to the
            // ESC-backslash terminator. For ESC, 'P', "1#E0", ESC, '\', "1#E" is at index 2, the
            // digits run from index 5 to the terminator at 6, and the result is 0.
            if (inS.Length > 5)
            {
                lastErrorMsg = inS;
                int idxEsc = inS.IndexOf(System.Text.Encoding.ASCII.GetString(new byte[] { 27, 92 }));
                int idxErrStart = inS.IndexOf("1#E") + 3;
                if (idxEsc > idxErrStart)
                {
                    try
                    {
                        errCode = System.Convert.ToInt32(inS.Substring(idxErrStart, idxEsc - idxErrStart));
                    }
                    catch
                    {
                        if (procName != string.Empty)
                        {
                            LogWrite(LogEntryType.Procedura, "Błąd po: " + procName + " entry 1");
                        }
                        errCode = -2;
                    }
                }
                else
                {
                    if (procName != string.Empty)
                    {
                        LogWrite(LogEntryType.Procedura, "Błąd po: " + procName + " entry 2");
                    }
                    errCode = -2;
                }
            }
            else if (inS.Length == 0)
            {
                // No reply at all counts as success, which is also what a closed port produces.
                errCode = 0;
            }
            else
            {
                if (procName != string.Empty)
                {
                    LogWrite(LogEntryType.Procedura, "Błąd po: " + procName + " entry 3");
                }
                errCode = -2;
            }
            return errCode;
        }

        /// <summary>
        /// Writes the raw frame and logs it as text.
        /// </summary>
        private bool SendBytes(byte[] buffer)
        {
            if (comPortOpened)
            {
                try
                {
                    sPort.Write(buffer, 0, buffer.Length);
                    if (CreateLog)
                    {
                        LogWrite(LogEntryType.Komenda, System.Text.Encoding.ASCII.GetString(buffer));
                    }
                }
                catch (System.Exception ex)
                {
                    // Write failures, such as the one-second WriteTimeout, are shown to the user
                    // in a message box and not rethrown.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "FiscalLib Error Write Mode");
                }
            }
            // Returns the live port state, not whether this write succeeded.
            return ComPortOpened;
        }

        /// <summary>
        /// Blocks for up to the one-second ReadTimeout. A timeout or other failure shows a message
        /// box and yields 0, and a closed port also yields 0.
        /// </summary>
        private byte ReadByte()
        {
            int outVal = 0;
            if (comPortOpened)
            {
                try
                {
                    outVal = sPort.ReadByte();
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "FiscalLib Error Read Mode");
                }
            }
            return (byte)outVal;
        }

        /// <summary>
        /// Takes only the bytes already waiting, without blocking, which is why callers sleep
        /// DelayTime first. It returns an empty array when nothing has arrived or the port is
        /// closed.
        /// </summary>
        private byte[] ReadBytes(string komenda = "")
        {
            byte[] retBytes = new byte[] { };
            if (comPortOpened)
            {
                try
                {
                    int rBytes = sPort.BytesToRead;
                    if (rBytes > 0)
                    {
                        retBytes = new byte[rBytes];
                        sPort.Read(retBytes, 0, rBytes);
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "FiscalLib Error ReadB Mode");
                }
            }
            // Logs even an empty reply, with the optional label in front.
            LogWrite(LogEntryType.Odpowiedz, komenda + " " + System.Text.Encoding.ASCII.GetString(retBytes));
            return retBytes;
        }

        /// <summary>
        /// Wraps cmd in the ESC frame and encodes the whole frame with the code page chosen at
        /// construction. With a checksum, its two hex digits follow cmd directly, so "0#r" becomes
        /// ESC, 'P', "0#r9E", ESC, '\'.
        /// </summary>
        private byte[] BuildCommand(string cmd, bool withCheckSum)
        {
            string frame;
            System.Text.Encoding encoding;
            switch (_codePage)
            {
                case CodePage.Mazovia:
                    encoding = new System.Text.MazoviaEncoding();
                    break;
                case CodePage.CP852:
                    encoding = System.Text.Encoding.GetEncoding(852);
                    break;
                default:
                    encoding = System.Text.Encoding.GetEncoding(1250);
                    break;
            }
            
            if (withCheckSum)
            {
                frame = string.Format(ESCframe, cmd, CalculateControlSum(cmd));
            }
            else
            {
                frame = string.Format(ESCframe, cmd, string.Empty);
            }
            return encoding.GetBytes(frame);
        }

        /// <summary>
        /// XORs every encoded byte of cmd into a start value of 0xFF and returns two uppercase hex
        /// digits. For "0#r": 0xFF^0x30 = 0xCF, ^0x23 = 0xEC, ^0x72 = 0x9E, giving "9E".
        /// </summary>
        private string CalculateControlSum(string cmd)
        {
            System.Text.Encoding encoding;
            switch (_codePage)
            {
                case CodePage.Mazovia:
                    encoding = new System.Text.MazoviaEncoding();
                    break;
                case CodePage.CP852:
                    encoding = System.Text.Encoding.GetEncoding(852);
                    break;
                default:
                    encoding = System.Text.Encoding.GetEncoding(1250);
                    break;
            }
            byte[] cmdAsBytes = encoding.GetBytes(cmd);
            int chkMod = 0xff;
            for (int i = 0; i < cmdAsBytes.Length; i++)
            {
                chkMod ^= cmdAsBytes[i];
            }
            return string.Format("{0:x2}", chkMod).ToUpper();
        }

        #endregion






    }
}
