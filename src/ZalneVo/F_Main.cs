/*
 * Runs the startup of the main sales window. The constructor fixes the thread culture, grid layout
 * and settings store. StartUpApplication then calls StartAppLogin, which goes through login,
 * connection, licence, version, access, activation, warehouse and fiscal-year checks in that
 * order, and finally loads the stored settings. Any failed step calls Application.ExitThread and
 * returns false, and the window stays disabled. Session state is shared through the static
 * lanroVio.CommonInfo, which later SQL helpers read for the connection, module name and current
 * warehouse. HelpWindow and ZmianyInfo load ProgInfo.dll from the program folder by reflection.
 * timerLic re-checks the licence while the program runs.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ZalneVo
{
    public partial class F_Main : Form
    {
        /// <summary>
        /// Passed to the index-picker constructor in StartUpApplication, and nothing in this file
        /// changes it from true.
        /// </summary>
        private bool _tylkoSprzedaz = true;
        private string _symbolDokSprz = string.Empty;
        private string _symbolKorSprz = string.Empty;
        private string _segmentRynku = string.Empty;
        private string _maskaDokMag = "";
        private short _wkWybrane = -1;
        private string _VAT = string.Empty;
        /// <summary>
        /// Read from the "DefaultCustomer" setting in StartAppLogin, and set to -1 when the setting
        /// is missing or isn't an integer.
        /// </summary>
        private int _domyslnyKlient = -1;
        private string _maska = "";
        private string poprzedniIndeks = string.Empty;
        private short _JK = -1;
        private int _MR = 1;

        /// <summary>
        /// These three payment settings are read in StartUpApplication after a successful login,
        /// and each defaults to an empty string.
        /// </summary>
        private string _sz_gotowka = string.Empty;
        private string _sz_karta = string.Empty;
        private string _sz_inne = string.Empty;

        private string nrRej = string.Empty;

        /// <summary>
        /// Created in the constructor with the form's Name. Every setting, global and per-database,
        /// is read and written through it.
        /// </summary>
        private lanroVio.FormSettingStore formSettings;

        /// <summary>
        /// Command-line arguments from the constructor. StartAppLogin scans them for "/v", which
        /// skips the version check.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Holds the result of StartAppLogin, so it is true only when every startup check passed.
        /// </summary>
        private bool _loggedIn;

        /// <summary>
        /// Periods loaded by UstawRokObrotowy and bound as the data source of cbRokObr.
        /// </summary>
        private System.Data.DataTable tslOkresySpraw = new System.Data.DataTable();

        private bool _showPurchisePrice;
        private short _kodSprz;
        private bool _kodSprz_OdBrutto;
        private short _kodKor;
        private bool _kodKor_OdBrutto;
        private bool _wkUslugi;
        private int _precyzja;

        private decimal sumaVAT;

        private bool _rejKB;

        private bool _LiczycWStu;

        /// <summary>
        /// Both flags are read from "T"/"N" settings after login. useTimer has to be set before
        /// frmWyborIndeksu is built, because its negation is passed to that constructor.
        /// </summary>
        private bool useOnScreenKbd;

        private BindingSource bs = new BindingSource();

        System.Data.DataTable dt = new System.Data.DataTable();

        private bool useTimer;

        private BindingSource bsDetail = new BindingSource();
        System.Data.DataTable dtDetail = new System.Data.DataTable();

        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.SqlClient.SqlDataAdapter daDetail;

        private lanroVio.DibalAP1 dibal;

        /// <summary>
        /// Rebuilt on each StartUpApplication run; the previous instance is disposed first.
        /// </summary>
        private TorsaTec.F_WyborIndeksu frmWyborIndeksu;

        private IContainer components;
        private GroupBox gbTop;
        private GroupBox gbLeft;
        private Label lblParagony;
        private GroupBox groupBox1;
        private Label lblTowary;
        private SplitContainer splitCont;
        private DataGridView dgDetail;
        private Panel panSuma;
        private Label lblSumaWartosc;
        private Label lblSuma;
        private DataGridView dgParagony;
        private Panel panKlawisze;
        private Panel panParagonyPar;
        private Timer timerLic;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblLoggedUser;
        private ToolStripStatusLabel lblCurrentConnection;
        private ToolStripStatusLabel lblSpace;
        private ToolStripStatusLabel lblLicencja;
        private Button btnRozliczenie;
        private lanroVio.DropDownButton btnUstawienia;
        private Button btnExit;
        private Button btnZmienKlienta;
        private gnCommonControls.gnComboBoxCtrl cbMiesiac;
        private gnCommonControls.gnComboBoxCtrl cbRokObr;
        private CheckBox chbOnlyOneUser;
        private Button btnNew;
        private Button btnPrint;
        private Button btnReturn;
        private gnCommonControls.gnTextBoxCtrl tbUpust;
        private Label lblUpust;
        private gnCommonControls.gnTextBoxCtrl tbCena;
        private Label lblCena;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private gnCommonControls.gnTextBoxCtrl tbIndeks;
        private Label lblTowar;
        private gnCommonControls.gnTextBoxCtrl tbCenaPoUp;
        private Label lblPoUpuscie;
        private Button btnRemovePos;
        private Button btnAddPos;
        private Label lblJM;
        private gnCommonControls.gnTextBoxCtrl tbIlosc;
        private Label lblIlosc;
        private Button btnRemove;
        private Button btnClear;
        private Button btnUpustTotal;
        private Button btnGetWeight;
        private Label lblKlient;
        private ToolTip toolTip;
        private Button btnNewFV;
        private ContextMenuStrip cmsUstawienia;
        private ToolStripMenuItem cmsUstawienia_Ustawienia;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem cmsUstawienia_LataObr;
        private ToolStripMenuItem mnuUstawienia_ObsLic;
        private ToolStripMenuItem mnuUstawienia_AlokLic;
        private ToolStripMenuItem mnuUstawienia_ZarzadzanieDostepem;
        private ToolStripStatusLabel lblCurrMag;
        private ErrorProvider errorProv;
        private DataGridViewTextBoxColumn dgcNazwa;
        private DataGridViewTextBoxColumn dgcIlosc;
        private DataGridViewTextBoxColumn dgcJM;
        private DataGridViewTextBoxColumn dgcCena;
        private DataGridViewTextBoxColumn dgcUp;
        private DataGridViewTextBoxColumn dgcVAT;
        private DataGridViewTextBoxColumn dgcWartosc;
        private Button btnIndeksZnajdz;
        private lanroVio.DropDownButton btnCalcIlosc;
        private ContextMenuStrip cmsCalc;
        private ToolStripMenuItem cmsCalc_Kalkulator;
        private ToolStripMenuItem cmsCalc_Opakowania;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuUstawienia_ImportCenZPliku;
        private ToolStripMenuItem mnuUstawienia_EksportSprzedazy;
        private ToolStripMenuItem mnuUstawienia_ImportIndeksow;
        private lanroVio.DropDownButton btnCeny;
        private ContextMenuStrip cmsCeny;
        private ToolStripMenuItem cmsCeny_Centralna;
        private ToolStripMenuItem cmsCeny_Segment;
        private Button btnImportKolektor;
        private ToolStripMenuItem mnuUstawienia_EksportKolektor;
        private DataGridViewTextBoxColumn dgcpTyp;
        private DataGridViewTextBoxColumn dgcpNrDokum;
        private DataGridViewTextBoxColumn dgcpDataWystawienia;
        private DataGridViewTextBoxColumn dgcpDF;
        private Label lblBiezacyStan;
        private Button btnSprawdzCeny;
        private Button btnImportBufor;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuUstawienia_ZmianyWProgramie;
        private ToolStripMenuItem mnuUstawienia_Pomoc;
        private Button btnFilter;
        private ToolStripMenuItem mnuUstawuienia_PomocZdalna;
        private ToolStripMenuItem mnuUstawienia_PomocZdalnaWindows;

        public F_Main(string[] args)
        {
            InitializeComponent();
            _args = args;

            // The current culture may be read-only, so a clone is changed and then installed for
            // this thread. This gives dates such as day 5 of month 3 of year 2024 the short form
            // 05-03-2024.
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            ci.DateTimeFormat.DateSeparator = "-";
            ci.DateTimeFormat.LongDatePattern = "dd-MM-yyyy hh:mm:ss";
            ci.DateTimeFormat.FullDateTimePattern = "dd-MM-yyyy hh:mm:ss";
            ci.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            // With auto-generation off, the grids show only the columns defined in the designer,
            // whatever fields the bound tables have.
            dgParagony.AutoGenerateColumns = false;
            dgcpDataWystawienia.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcpDF.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgDetail.AutoGenerateColumns = false;
            dgcJM.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcVAT.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcIlosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcCena.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcWartosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            formSettings = new lanroVio.FormSettingStore(Name);

            // Tag starts as a boxed decimal zero, so an unboxing cast to decimal on it works
            // before any other value is stored.
            lblSumaWartosc.Tag = 0M;
            UstawSQLTimeOut();
        }

        public void HelpWindow(string tag = "")
        {
            // The assembly is loaded from a byte array rather than from its path, so the file on
            // disk is not kept open. Each call loads a new copy into the process.
            string plik = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ProgInfo.dll");
            try
            {
                byte[] assemblyData = File.ReadAllBytes(plik);

                var innerDLL = System.Reflection.Assembly.Load(assemblyData);

                Type innerType = innerDLL.GetType("ProgInfo.F_HelpWindow");
                if (innerType == null)
                {
                    gnMsgBox.MsgBox.Show("Wtyczka nie zawiera metody do wyświetlenia danych o programie");
                    return;
                }

                // CreateInstance needs a public constructor that accepts the module name and tag
                // strings. If there is none, the exception is caught below like any other load
                // failure.
                Form lForm = (Form)Activator.CreateInstance(innerType, lanroVio.CommonInfo.ModuleName, tag);
                lForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors are not rethrown. The message is shown on a separate thread through
                // SplashInfoThread, and the caller continues as if the window had closed.
                new System.Threading.Thread(lanroVio.SplashInfoThread.DoWork).Start("Błąd: " + ex.Message);

            }

        }

        protected override void WndProc(ref Message m)
        {
            // 0x10 is the Windows WM_CLOSE message. Turning off AutoValidate before the base
            // handler runs means a control with a failing Validating handler can't block closing
            // the window.
            if (m.Msg == 0x10)
                AutoValidate = AutoValidate.Disable;
            base.WndProc(ref m);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal; for
            // example, a'b becomes a''b. A null stays null, and string.Format turns it into empty
            // text.
            return value == null ? null : value.Replace("'", "''");
        }

        private bool StartAppLogin()
        {
            // The title grows on each call, so calling StartUpApplication again appends the
            // version a second time.
            Text = Text + " wersja " + lanroVio.CommonInfo.AppVersion;

            lanroVio.F_Login f_login = new lanroVio.F_Login();
            if (f_login.ShowDialog() == DialogResult.Cancel)
            {
                f_login.Dispose();
                Application.ExitThread();
                return false;
            }

            lanroVio.CommonInfo.LoginName = f_login.LoginName;
            lanroVio.CommonInfo.UserName = f_login.UserName;
            lanroVio.CommonInfo.ConnectionString = f_login.ConnString;
            lblCurrentConnection.Text = f_login.ConnectionName;

            // "A" maps to Admin and "S" to Serwis. Any other value, null included, is treated as
            // an ordinary user.
            switch (f_login.LoginType)
            {
                case "A":
                    lanroVio.CommonInfo.LoginType = lanroVio.TypesOfLogin.Admin;
                    break;
                case "S":
                    lanroVio.CommonInfo.LoginType = lanroVio.TypesOfLogin.Serwis;
                    break;
                default:
                    lanroVio.CommonInfo.LoginType = lanroVio.TypesOfLogin.User;
                    break;
            }
            f_login.Dispose();



            lblLoggedUser.Text = "Witaj, " + lanroVio.CommonInfo.UserName.ToUpper() + " @";
            if (!lanroVio.CommonInfo.OpenConnection())
            {
                Application.ExitThread();
                return false;
            }

            lanroVio.Licence lic = new lanroVio.Licence(lanroVio.CommonInfo.ConnectionString);
            // Error 1 gets a demo licence. The licence is then checked again below, and the demo
            // passes or fails on its own terms.
            if (!lic.LicenceIsValid() && lic.LicErrorNo == 1)
            {
                lic.CreateDemoLic();
            }

            lanroVio.CommonInfo.LicenceDateExp = lic.LicData;
            lanroVio.CommonInfo.LicenceNo = lic.LicNumer;
            lanroVio.CommonInfo.LicenceType = lic.LicTyp;
            lanroVio.CommonInfo.MachineID = lic.LicMachineId;
            lanroVio.CommonInfo.ModuleName = lic.LicNazwaMod;

            // Service logins skip the validity check, activation and the periodic timer. Every
            // other login type must hold a valid licence.
            if (lanroVio.CommonInfo.LoginType != lanroVio.TypesOfLogin.Serwis && !lic.LicenceIsValid())
            {
                lanroVio.CommonInfo.ModuleName = lic.LicNazwaMod;
                // Error 5 sends a user to the administrator. Admins get the licence-assignment
                // window. Any other error offers the licence-loading window. Whatever is done in
                // those dialogs, startup still ends here, and the program has to be started again.
                if (lic.LicErrorNo == 5)
                {
                    if (lanroVio.CommonInfo.LoginType == lanroVio.TypesOfLogin.User)
                    {
                        gnMsgBox.MsgBox.Show("Błąd licencji: " + lic.LicError + Environment.NewLine + "Poproś administratora o dodatkowe licencje lub zmianę przypisania");
                    }
                    else
                    {
                        gnMsgBox.MsgBox.Show("Błąd licencji: " + lic.LicError + Environment.NewLine + "W następnym oknie będziesz mógł sprawdzić lub zmienić przypisanie");

                        using (lanroVio.F_LicManagement f_lm = new lanroVio.F_LicManagement(true))
                        {
                            f_lm.ShowDialog();
                        }
                    }
                }
                else if (gnMsgBox.MsgBox.Show("Błąd licencji: " + lic.LicError + Environment.NewLine + "W nastęnym oknie będziesz mógł wczytać poprawną licencję, pokazać okno wczytywania?",
                              "Błąd", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    using (lanroVio.F_ReadLicence f_rl = new lanroVio.F_ReadLicence(lanroVio.CommonInfo.ConnectionString, true))
                    {
                        f_rl.ShowDialog();
                    }
                }

                Application.ExitThread();
                return false;
            }
            lblLicencja.Text = "Licencja nr: " + lanroVio.CommonInfo.LicenceNo + (lanroVio.CommonInfo.LicenceType == "U" ? " bezterminowa, aktualizacje do " : " ważna do ") + lanroVio.CommonInfo.LicenceDateExp.ToShortDateString();
            Text = Text + " z dnia " + lic.LicAppBuildDate.ToShortDateString();
            bool strict = false;
            // The "/v" switch is matched case-insensitively under the current culture, and one
            // match anywhere in the arguments is enough.
            if (_args != null)
            {
                if (_args.Length > 0)
                {
                    for (int i = 0; i < _args.Length; i++)
                    {
                        if (_args[i].Equals("/v", StringComparison.CurrentCultureIgnoreCase))
                        {
                            strict = true;
                            break;
                        }
                    }
                }
            }

            if (!strict)
            {
                // A missing or non-string version in the database becomes an empty string. Split
                // then gives one empty part, which parses as 0.
                string[] currVer = (lanroVio.CommonInfo.ReturnSingleValueFromSQL(string.Format("select NumerWersji from toolsysLicencja WHERE NazwaMod='{0}'", SqlText(lic.LicNazwaMod))) as string ?? string.Empty).Split('.');
                string[] appVer = lanroVio.CommonInfo.AppVersion.Split('.');

                int aV;
                int cV;
                int ver = Convert.ToInt32(Math.Min(Math.Min(currVer.Length, appVer.Length), 3));
                for (int i = 0; i < ver; i++)
                {
                    // Despite their names, aV holds the database part and cV the application part.
                    // A part that fails TryParse is set to 0, so "x" and "0" count as equal.
                    int.TryParse(currVer[i], out aV);
                    int.TryParse(appVer[i], out cV);
                    if (aV != cV)
                    {
                        gnMsgBox.MsgBox.Show(string.Format("Niezgodność wersji aplikacji z wersją zapisaną w bazie. \nWersja aplikacji: {0}\nWersja w bazie: {1}\nDalsza praca nie jest możliwa", string.Join(".", appVer), string.Join(".", currVer)));
                        if (lanroVio.CommonInfo.LoginType == lanroVio.TypesOfLogin.Serwis)
                        {
                            if (gnMsgBox.MsgBox.Show("Możesz skorygować numer wersji, jeżeli jesteś świadomy, że nie wpłynie to na działanie aplikacji, będziesz poproszony o hasło serwisowe, czy skorygować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // After the service user confirms, the stored version is
                                // overwritten with the application version. The break ends the
                                // comparison and login goes on without checking the remaining
                                // parts.
                                lanroVio.CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE toolSysLicencja SET NumerWersji='{0}' WHERE NazwaMod='{1}'", SqlText(lanroVio.CommonInfo.AppVersion), SqlText(lanroVio.CommonInfo.ModuleName)));
                                break;
                            }
                            Application.ExitThread();
                            return false;
                        }

                        Application.ExitThread();
                        return false;
                    }
                }
            }

            if (lanroVio.CommonInfo.LoginType == lanroVio.TypesOfLogin.User)
            {
                // Only plain users need default access to the module. Their per-application rights
                // are loaded here and stored in CommonInfo for later checks.
                if (!lic.CheckDefaultAccess(lanroVio.CommonInfo.LoginName.ToUpper()))
                {
                    gnMsgBox.MsgBox.Show("Użytkownik: " + lanroVio.CommonInfo.UserName.ToUpper() + " nie ma dostępu do tego modułu", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Application.ExitThread();
                    return false;
                }
                lanroVio.CommonInfo.AppsRights = lic.GetAppRights(lanroVio.CommonInfo.LoginName.ToUpper());
            }

            if (lanroVio.CommonInfo.LoginType != lanroVio.TypesOfLogin.Serwis && !lic.LicenceIsActivated())
            {
                using (lanroVio.F_LicActivator f_la = new lanroVio.F_LicActivator())
                {
                    if (f_la.ShowDialog() == DialogResult.Cancel)
                    {
                        Application.ExitThread();
                        return false;
                    }

                    // Cancelling or entering a blank number ends startup without a message. A
                    // number that differs from the one the licence computes shows a failure
                    // message first.
                    if (f_la.ActivationNumber.Trim() == string.Empty)
                    {
                        Application.ExitThread();
                        return false;
                    }

                    if (f_la.ActivationNumber != lic.LicActivationNumber())
                    {
                        gnMsgBox.MsgBox.Show("Aktywacja nie powiodła się");
                        Application.ExitThread();
                        return false;
                    }

                    // The accepted activation number is saved, so the next start passes
                    // LicenceIsActivated and doesn't ask again.
                    lanroVio.CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE toolSysLicencja SET IDAktywacji='{0}' WHERE NazwaMod='{1}'", SqlText(f_la.ActivationNumber), SqlText(lanroVio.CommonInfo.ModuleName)));
                }
            }

            if (lanroVio.CommonInfo.LoginType != lanroVio.TypesOfLogin.Serwis)
            {
                timerLic.Start();
            }

            short nrMag = -1;
            // The default of -1 means no warehouse is stored yet. A stored value that isn't a
            // short makes TryParse leave 0, so it goes on to the existence check instead of
            // straight to the picker.
            short.TryParse(formSettings.GetGlobalAppSettingValue("Magazyn", "-1"), out nrMag);

            if (nrMag == -1)
            {
                WybierzMagazyn();
            }
            else
            {
                if (lanroVio.CommonInfo.LoginType == lanroVio.TypesOfLogin.User)
                {
                    // For a user, the stored warehouse must exist and be among the submodule IDs
                    // granted to this login for this module with Dostep=1. Otherwise the picker is
                    // shown.
                    if (Convert.ToInt16(lanroVio.CommonInfo.ReturnSingleValueFromSQL(string.Format(@" SELECT COUNT(*) FROM tslMagazyn WHERE Nr_Mag IN (select SubModID from toolSysAppsAccess SAA
                                                        INNER JOIN toolsysLicencja LIC ON LIC.IDMod = SAA.IDMod
                                                        INNER JOIN toolSysUzytkownicy UZ ON UZ.ID = SAA.IDLog
                                                        WHERE UZ.Login='{0}' AND NazwaMod = '{1}' AND Dostep=1 ) AND Nr_Mag={2}", SqlText(lanroVio.CommonInfo.LoginName), SqlText(lanroVio.CommonInfo.ModuleName), nrMag))) == 0)
                    {
                        WybierzMagazyn();
                    }
                    else
                    {
                        lanroVio.CommonInfo.CurrentIDContext = nrMag;
                    }
                }
                else
                {
                    // Admins and service logins only need the warehouse to exist.
                    if (Convert.ToInt16(lanroVio.CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT COUNT(*) FROM tslMagazyn WHERE Nr_Mag={0}", nrMag))) == 0)
                    {
                        WybierzMagazyn();
                    }
                    else
                    {
                        lanroVio.CommonInfo.CurrentIDContext = nrMag;
                    }
                }
            }


            // A null context here means the picker was left without a choice. Users stop at this
            // point, and other logins may create a warehouse instead.
            if (lanroVio.CommonInfo.CurrentIDContext == null)
            {
                if (lanroVio.CommonInfo.LoginType == lanroVio.TypesOfLogin.User)
                {
                    gnMsgBox.MsgBox.Show("Nie wybrano magazynu lub użytkownik nie ma dostępu do tego modułu", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Application.ExitThread();
                    return false;
                }
                else
                {
                    if (gnMsgBox.MsgBox.Show("Nie wybrano magazynu, czy założyć nowy?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The two -1 arguments are passed as they stand. When the dialog ends with
                        // OK, its CurrNrMag becomes the current warehouse.
                        using (TorsaTec.F_Magazyn_Add f_magadd = new TorsaTec.F_Magazyn_Add(-1, -1))
                        {

                            if (f_magadd.ShowDialog() == DialogResult.OK)
                            {
                                lanroVio.CommonInfo.CurrentIDContext = f_magadd.CurrNrMag;
                            }
                            else
                            {
                                gnMsgBox.MsgBox.Show("Brak bieżącego magazynu");
                                Application.ExitThread();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        Application.ExitThread();
                        return false;
                    }
                }
            }

            // Runs only after the module name, login and warehouse are all set, because it uses
            // the first two and later code depends on the context.
            lanroVio.CommonInfo.InitSpecialRightsTable(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName);
            UstawRokObrotowy();

            lanroVio.CommonInfo.SMTPEmail = formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "Email", lanroVio.CommonInfo.ConnectionString, string.Empty);
            // The remaining mail settings are loaded only when a sender address is stored. The
            // port becomes 0 if its text isn't an integer, encryption defaults to "brak", and
            // authentication is on only for "1".
            if (lanroVio.CommonInfo.SMTPEmail.Length > 0)
            {
                lanroVio.CommonInfo.SMTPSerwer = formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "SMPTServer", lanroVio.CommonInfo.ConnectionString, string.Empty);
                int portTmp = 0;
                int.TryParse(formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "SMTPPort", lanroVio.CommonInfo.ConnectionString, "0"), out portTmp);
                lanroVio.CommonInfo.SMTPPort = portTmp;
                lanroVio.CommonInfo.SMTPEnc = formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "SMTPEnc", lanroVio.CommonInfo.ConnectionString, "brak");
                lanroVio.CommonInfo.SMTPAuth = formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "SMTPAuth", lanroVio.CommonInfo.ConnectionString, "0") == "1";
                lanroVio.CommonInfo.SMTPAccount = formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "SMTPAccount", lanroVio.CommonInfo.ConnectionString, string.Empty);
                lanroVio.CommonInfo.SMTPPwd = formSettings.GetSysVarsText(lanroVio.CommonInfo.ModuleName, "Mailing", "SMTPPwd", lanroVio.CommonInfo.ConnectionString, string.Empty);
            }

            UstawMaske();
            _domyslnyKlient = -1;
            // A failed TryParse sets its out argument to 0, so the value is put back to -1 to keep
            // -1 meaning no default customer.
            if (!int.TryParse(formSettings.GetGlobalAppSettingValue("DefaultCustomer", "-1"), out _domyslnyKlient))
            {
                _domyslnyKlient = -1;
            }


            UstawInfoMagazyn();
            UstawKodyDok();

            ZalneVo.DetalParams.walutaDomyslna = formSettings.GetSysVarsText("RENRONEX-OBROT", "WAL", "PL", lanroVio.CommonInfo.ConnectionString, string.Empty);
            // The flag is true only when the stored setting is exactly "T".
            ZalneVo.DetalParams.SzukajNazwyWewnatrzTekstu = (formSettings.GetGlobalAppSettingValue("SzukajNazwyWewnatrzTekstu", "N") == "T" ? true : false);
            UstawCenySegmentowe();

            // The button is shown when the "BezFaktur" setting is "T", which is also the default,
            // and hidden for any other value.
            btnNewFV.Visible = formSettings.GetGlobalAppSettingValue("BezFaktur", "T") == "T";

            return true;
        }
        private void timerLic_Tick(object sender, EventArgs e)
        {
            // The licence is read again; once it is no longer valid (expired, removed, or moved
            // to another workstation) the program ends.
            if (!new lanroVio.Licence(lanroVio.CommonInfo.ConnectionString).LicenceIsValid())
            {
                timerLic.Stop();
                gnMsgBox.MsgBox.Show("Licencja utraciła ważność, program zostanie zamknięty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        private void StartUpApplication()
        {
            // The window stays disabled while the login dialogs run. It is enabled again only when
            // every check passes, so a failed login leaves it disabled.
            Enabled = false;
            if (frmWyborIndeksu != null)
            {
                // A dispose failure on the old picker is swallowed so that it can't prevent a new
                // login.
                try
                {
                    frmWyborIndeksu.Dispose();
                }
                catch
                {
                    // ignored
                }
            }
            _loggedIn = StartAppLogin();

            // The month box is reset on every run, whether or not login succeeded.
            cbMiesiac.SelectedIndex = 0;

            if (_loggedIn)
            {
                Enabled = true;

                // The default currency PLN is written only when nothing is stored.
                // DetalParams.walutaDomyslna was already read inside StartAppLogin, before this
                // write, so it keeps the value that was stored at that moment.
                if (formSettings.GetSysVarsText("RENRONEX-OBROT", "WAL", "PL", lanroVio.CommonInfo.ConnectionString, string.Empty) == string.Empty)
                {
                    formSettings.SetSysVarsText("RENRONEX-OBROT", "WAL", "PL", "Waluta", lanroVio.CommonInfo.ConnectionString, "PLN");
                }

                btnGetWeight.Enabled = formSettings.GetGlobalAppSettingValue("UseScale", "N") == "T";
                // The Tag keeps a boxed copy of the scale setting's result, separate from the
                // Enabled state itself.
                btnGetWeight.Tag = btnGetWeight.Enabled;
                LoadData(-1, false);


                UstawDrukFisk();



                useOnScreenKbd = formSettings.GetGlobalAppSettingValue("UseOnScreenKbd", "N") == "T";
                useTimer = formSettings.GetGlobalAppSettingValue("UseTimer", "N") == "T";

                _sz_gotowka = formSettings.GetGlobalAppSettingValue("Cash", string.Empty);
                _sz_karta = formSettings.GetGlobalAppSettingValue("CreditCard", string.Empty);
                _sz_inne = formSettings.GetGlobalAppSettingValue("OtherPay", string.Empty);

                // Built last, after useTimer and the payment settings are read, because the
                // constructor takes _tylkoSprzedaz and the negation of useTimer. Its stock data is
                // filled straight away.
                frmWyborIndeksu = new TorsaTec.F_WyborIndeksu(_tylkoSprzedaz, !useTimer) { ShowPurchisePrice = _showPurchisePrice };
                frmWyborIndeksu.WypelnijDaneStanow();
            }
        }

        private void ZmianyInfo(bool showAlways, bool withInfoMsg = false)
        {
            // The version text is the three numbers from the first non-deleted toolSysVersion row
            // joined with dots. If nothing is returned, it falls back to "0.0.0".
            string nrWersji = lanroVio.CommonInfo.ReturnSingleValueFromSQL("select TOP 1 CAST(NrGlowny AS VARCHAR)+'.'+CAST(NrPodrzedny_1 AS VARCHAR)+'.'+CAST(NrPodrzedny_2 AS VARCHAR) AS VersionNumber from toolSysVersion WHERE DEL=0") as string ?? "0.0.0";
            // The window opens when the version stored in the local settings differs from the
            // database version, or when the caller forces it.
            if (formSettings.GetSettingValue("CurrentVersion", string.Empty) != nrWersji || showAlways)
            {
                string plik = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ProgInfo.dll");
                try
                {                   

                    byte[] assemblyData = File.ReadAllBytes(plik);
                    var innerDLL = System.Reflection.Assembly.Load(assemblyData);

                    Type innerType = innerDLL.GetType("ProgInfo.F_ProgInfo");
                    if (innerType == null)
                    {
                        gnMsgBox.MsgBox.Show("Wtyczka nie zawiera metody do wyświetlania informacji wymaganych przez program");
                        return;
                    }

                    Form lForm = (Form)Activator.CreateInstance(innerType, lanroVio.CommonInfo.ModuleName, nrWersji);
                    lForm.ShowDialog();
                    // Only non-service logins store the version they have seen, so a service login
                    // gets the window on every start. If loading fails, nothing is stored, and the
                    // next start tries again.
                    if (lanroVio.CommonInfo.LoginType != lanroVio.TypesOfLogin.Serwis)
                    {
                        formSettings.SetSettingValue("CurrentVersion", nrWersji);
                        if (withInfoMsg)
                        {
                            new System.Threading.Thread(lanroVio.SplashInfoThread.DoWork).Start("Informacje o zmianach dostępne w menu Pomoc->Zmiany w programie");
                        }
                    }
                }
                catch (Exception ex)
                {
                    new System.Threading.Thread(lanroVio.SplashInfoThread.DoWork).Start("Błąd: " + ex.Message);
                }
            }
        }

        private void UstawRokObrotowy()
        {
            tslOkresySpraw = new System.Data.DataTable();
            // Periods come newest first, ordered by DataOd.
            lanroVio.CommonInfo.OpenSQLDataTable("select Symbol, DataOd, DataDo, Domyslny from tblOkresySpraw ORDER BY DataOd DESC", out tslOkresySpraw);
            // DisplayMember and ValueMember are set before DataSource, so the binding uses Symbol
            // from the start.
            cbRokObr.DisplayMember = "Symbol";
            cbRokObr.ValueMember = "Symbol";
            cbRokObr.DataSource = tslOkresySpraw;
            // There is no break, so when several rows are flagged as default the last one wins,
            // which with this ordering is the oldest. If no row is flagged, CurrentStringContext
            // keeps its previous value. A DBNull in Domyslny makes the bool cast throw.
            for (int i = 0; i < tslOkresySpraw.Rows.Count; i++)
            {
                if ((bool)tslOkresySpraw.Rows[i]["Domyslny"] == true)
                {
                    lanroVio.CommonInfo.CurrentStringContext = (string)tslOkresySpraw.Rows[i]["Symbol"];
                }

            }
            cbRokObr.SelectedValue = lanroVio.CommonInfo.CurrentStringContext;
        }
    }
}
