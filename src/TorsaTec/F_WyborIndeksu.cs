/*
 * A Windows Forms picker that lists stock items from SQL Server and returns the one the user
 * chooses through GetIndeksInfo. The constructor restores saved settings: search-from-start, sort
 * column and direction, and hidden columns. The caller then sets the warehouse, the server filter
 * and the flags, and calls WypelnijDaneStanow. That method either loads synchronously behind a
 * progress form, or runs LoadData on the BackgroundWorker and pumps messages until the worker
 * reports back; stockTimer repeats that load about once a minute. SetFilter narrows the loaded
 * rows locally through BindingSource.Filter. ChooseIt copies the current row into indeksInfo and
 * closes, and a user close only hides the form, so the same instance can be shown again.
 */
using System;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace TorsaTec
{
    public partial class F_WyborIndeksu : Form
    {
        /// <summary>
        /// Result handed back to the caller. dataOK false means nothing was picked; the other
        /// fields are copied from the chosen row by ChooseIt.
        /// </summary>
        public struct IndeksInfo
        {
            public bool dataOK;
            public Int16 wk;
            public string indeks;
            public string nazwa;
            public string jm;
            public decimal stan;
            public string vat;
        }
        /// <summary>
        /// Per-form setting store keyed by the form Name; it holds SzukajOdPocz, SortDirection,
        /// SortedColumn and dgMainColumns2Hide.
        /// </summary>
        FormSettingStore frmSettings;
        /// <summary>
        /// Semicolon-terminated names of hidden grid columns, e.g. "dgcOpis;dgcDlugosc;". It is
        /// tested with Contains.
        /// </summary>
        string columns2hide = string.Empty;
        private IndeksInfo indeksInfo;
        /// <summary>
        /// True selects the query without stock quantities (Stan is always NULL there). It also
        /// hides the stock checkbox and keeps the delivery panel hidden.
        /// </summary>
        private bool _tylkoSprzedaz = true;
        /// <summary>
        /// Set true by bgw_DoWork after a successful load and by bgw_RunWorkerCompleted in every
        /// case; WypelnijDaneStanow spins until it turns true.
        /// </summary>
        private bool DataAreFilled = false;
        /// <summary>
        /// True means loads run synchronously behind a progress form and the refresh timer stays
        /// off.
        /// </summary>
        private bool _bezOdswiezania = false;

        /// <summary>
        /// Index of the column sorted last. Sorting the same index again goes into the
        /// direction-toggle branch of UstawSortowanie.
        /// </summary>
        private int _previousIndex = -1;
        private ListSortDirection _sortDirection;
        /// <summary>
        /// Seconds counted by stockTimer since the last refresh. Any key press resets it, so typing
        /// postpones the automatic reload.
        /// </summary>
        private int refreshTime = 0;
        private bool _showPurchisePrice = false;
        /// <summary>
        /// Time of the last synchronous load; UstawEtykiete uses it to show the age of the data.
        /// </summary>
        private DateTime lastRefresh = DateTime.Now;
        /// <summary>
        /// -1 adds no WK condition to the query; any other value adds "AND KO.WK=&lt;value&gt;".
        /// </summary>
        private Int16 _wk = -1;                 //Magazyn
        /// <summary>
        /// Server-side filter text. LoadData sends it as a LIKE parameter, and an empty string adds
        /// no condition.
        /// </summary>
        private string _filtrWysz = string.Empty;//indeks lub nazwa
        /// <summary>
        /// Replaced by a new BindingSource on every LoadData call.
        /// </summary>
        private BindingSource bsLocal;



        /// <summary>
        /// InitializeComponent must run first, because every following line touches
        /// designer-created controls. DataGridColumnSelector needs frmSettings, so the store is
        /// created before it is called.
        /// </summary>
        public F_WyborIndeksu(bool tylkoSprzedaz, bool bezOdswiezania)
        {
            InitializeComponent();
            dgMain.AutoGenerateColumns = false;
            CommonInfo.DataGridDoubleBuffered(dgMain, true);
            dgcStan.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcCenaZbytuBrutto.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcSzerokosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcWysokosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcDlugosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcJM.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcWK.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgDetail.AutoGenerateColumns = false;
            CommonInfo.DataGridDoubleBuffered(dgDetail, true);
            dgcdKodDok.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcdStan.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcdCenaEwid.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            frmSettings = new FormSettingStore(this.Name);
            // Defaults to "T". Any stored value other than "T" leaves the box unchecked. Setting
            // Checked here does not save or reload, because the checkbox handler acts only while
            // the box has focus.
            chbSzukajOdPocz.Checked = frmSettings.GetSettingValue("SzukajOdPocz", "T") == "T" ? true : false;
            _tylkoSprzedaz = tylkoSprzedaz;
            _bezOdswiezania = bezOdswiezania;
            DataGridColumnSelector();

            _sortDirection = ListSortDirection.Descending;
            try
            {
                // The setting holds the enum's numeric value as text. If parsing fails, the
                // Descending default set just above stays in force.
                _sortDirection = (ListSortDirection)Enum.Parse(typeof(ListSortDirection), frmSettings.GetSettingValue("SortDirection", ((int)ListSortDirection.Descending).ToString()));
            }
            catch
            { }

            _previousIndex = 1;
            try
            {
                // An unreadable stored value keeps the default of column 1.
                _previousIndex = int.Parse(frmSettings.GetSettingValue("SortedColumn", "1"));
            }
            catch
            { }

            // The index is clamped only from above: with 13 columns, a stored "20" becomes 12.
            if (_previousIndex > dgMain.Columns.Count - 1)
            {
                _previousIndex = dgMain.Columns.Count - 1;
            }
            //sterowanie odswiezaniem
            if (_bezOdswiezania)
            {
                // The designer leaves the timer disabled anyway. Stopping it here ensures that no
                // automatic refresh runs in synchronous mode.
                stockTimer.Stop();
                stockTimer.Enabled = false;
            }
            if (tylkoSprzedaz)
            {
                // The sales-only query never uses the stock condition built from this box, so the
                // box is hidden.
                chbTylkoZeStanem.Visible = false;
            }
        }

        /// <summary>
        /// Ustawienie filtra
        /// </summary>
        /// <param name="searchText"></param>
        public void SetFilter(string searchText)
        {
            // The text box is updated even while no data is bound, so bgw_RunWorkerCompleted can
            // re-apply it once rows arrive.
            tbSearchText.Text = searchText;
            if (dgMain.DataSource != null)
            {
                //filtrowanie lokalne (pozakresowe)
                if (searchText == string.Empty)
                {
                    (dgMain.DataSource as BindingSource).Filter = string.Empty;
                }
                else
                {
                    // Without "search from start" the pattern gets a leading wildcard. For "abc"
                    // that gives LIKE '*abc*' instead of LIKE 'abc*'. Single quotes are doubled so
                    // the text stays inside the filter literal, and typed wildcards and brackets are
                    // put in brackets so they match as themselves ("100%" gives '100[%]').
                    string star = chbSzukajOdPocz.Checked ? string.Empty : "*";
                    (dgMain.DataSource as BindingSource).Filter =
                        string.Format("Indeks LIKE '{0}{1}*' OR Nazwa LIKE '{0}{1}*' OR KodKreskowy LIKE '{0}{1}*'", star, System.Text.RegularExpressions.Regex.Replace((searchText ?? string.Empty).Replace("'", "''"), @"[\[\]*%]", "[$0]"));
                }
                // After filtering, focus goes to the grid when rows remain, so Enter picks the top
                // row; otherwise it goes back to the search box so the user can retype.
                if (dgMain.Rows.Count > 0)
                {
                    dgMain.Focus();
                }
                else
                {
                    tbSearchText.Focus();
                }
            }
        }

        /// <summary>
        /// Ustawiania widocznosci informacji o cenie zakupu
        /// </summary>
        public bool ShowPurchisePrice
        {
            // The setter only hides the bottom panel. Showing it is decided in
            // F_WyborIndeksu_Shown from this flag and _tylkoSprzedaz.
            get { return _showPurchisePrice; }
            set
            {
                _showPurchisePrice = value;
                if (!_showPurchisePrice)
                {
                    panBottom.Visible = false;
                }
            }
        }

        /// <summary>
        /// Ustawia magazyn do przekazania
        /// </summary>
        public void SetWKMag(Int16 wk)
        {
            // Only stored here; it takes effect on the next LoadData call.
            if (wk != _wk)
            {
                _wk = wk;
            }
        }

        public void SetIndeksNazwa(string filtrWysz)
        {
            // Only stored; it is used as the @filtrWysz parameter on the next load.
            _filtrWysz = filtrWysz;
        }

        public bool SetTylkoStan
        {
            // Changing Checked raises chbTylkoZeStanem_CheckedChanged, which reloads the data at
            // once if the value actually changes.
            set { chbTylkoZeStanem.Checked = value; }
        }

        public IndeksInfo GetIndeksInfo
        {
            // IndeksInfo is a struct, so the caller receives a copy that later picks do not alter.
            get { return indeksInfo; }
        }

        /// <summary>
        /// Odświeżanie tabeli stanów
        /// </summary>
        public void WypelnijDaneStanow()
        {
            if (_bezOdswiezania)
            {
                // The progress form has no progress bar. DoEvents lets it paint before the
                // blocking load starts.
                F_ProgressForm form = new F_ProgressForm();
                form.InfoMsg = "Wypełnianie tabeli stanów";
                form.StepMsg = "...";
                form.HideProgressBar = true;
                form.Show();
                Application.DoEvents();//pełniejszy refresh
                try
                {
                    // The grid is detached and hidden while the new BindingSource is built, then
                    // rebound to both the grid and the navigator.
                    dgMain.DataSource = null;
                    dgMain.Visible = false;
                    LoadData();
                    dgMain.DataSource = bsLocal;
                    bindingNavi.BindingSource = bsLocal;
                    // Called with _previousIndex, so UstawSortowanie takes its same-column branch
                    // and saves the direction.
                    UstawSortowanie(_previousIndex);
                    dgMain.Visible = true;
                }
                catch
                { }
                form.Close();
                form.Dispose(); form = null;
                // Resets the data age shown by UstawEtykiete.
                lastRefresh = DateTime.Now;
                UstawEtykiete();
            }
            else
            {
                // If a background load is still running, the call does nothing.
                if (!bgw.IsBusy)
                {
                    // Stopping the timer keeps a tick from starting another reload while this one
                    // waits. refreshTime restarts the countdown from zero.
                    stockTimer.Stop();
                    refreshTime = 0;
                    dgMain.DataSource = null;
                    dgMain.Visible = false;
                    lblToRefresh.Text = "Odświeżanie...";
                    try
                    {
                        Application.DoEvents();
                        DataAreFilled = false;
                        bgw.RunWorkerAsync();
                        // This message pump keeps the window responsive. The loop ends as soon as
                        // DataAreFilled is true: bgw_DoWork sets it after a successful load, and
                        // bgw_RunWorkerCompleted sets it in every case.
                        while (DataAreFilled == false)
                        {
                            Application.DoEvents();
                        }
                        bgw.CancelAsync();
                    }
                    finally
                    {
                        // The finally block always makes the grid visible again and restarts the
                        // countdown, even if starting the worker throws.
                        UstawSortowanie(_previousIndex);
                        dgMain.Visible = true;
                        stockTimer.Start();
                    }
                }
            }
        }

        private void UstawEtykiete()
        {
            // Example: 125 seconds after the last refresh gives (int)2.08 = 2 and Seconds = 5,
            // shown as "Dane sprzed 2 min 5 sek.".
            TimeSpan span = DateTime.Now - lastRefresh;
            lblToRefresh.Text = string.Format("Dane sprzed {0} min {1} sek.", (int)span.TotalMinutes, span.Seconds);
        }


        /// <summary>
        /// Wypełnia tabelę 
        /// </summary>
        private BindingSource LoadData()
        {
            // Builds the query from the current flags, fills a new DataTable, and returns it
            // wrapped in a new BindingSource. Both the synchronous path and bgw_DoWork use it.
            bsLocal = new BindingSource();
            DataTable dt = new DataTable();
            SqlDataAdapter da;
            string WKCond = string.Empty;
            string szukCond = string.Empty;
            if (chbTylkoZeStanem.Checked)
            {
                // Used only by the stock query, at placeholder {2}.
                szukCond = "AND DS.Stan<>0";
            }
            if (_wk != -1)
            {
                // WK is a number, so it is appended as text into the SQL.
                WKCond = "AND KO.WK=" + _wk;
            }
            string IndNazwCond = string.Empty;
            if (_filtrWysz != string.Empty)
            {
                // The same parameter is matched against Indeks, Nazwa and Akronim.
                IndNazwCond = "AND (KO.Indeks LIKE @filtrWysz OR KO.Nazwa LIKE @filtrWysz OR KO.Akronim LIKE @filtrWysz)";
            }
            string q;
            if (_tylkoSprzedaz)
            {
                //ostatnie obowiazujace ceny sprzedazowe
                q = @"SELECT KO.Wk, KO.Indeks, KO.Akronim, KO.KodKreskowy, KO.Nazwa, KO.Opis, NULL AS Stan, KO.VAT, KO.JM, KO.Nr_Katalog, KO.Szerokosc, KO.Dlugosc, KO.Wysokosc, TAB.CenaZbytuBrutto FROM tblKartOp KO
                          OUTER APPLY (select TOP 1 CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{0}' AND ISNULL(WazneDo,'{0}')>='{0}' AND Waluta IS NULL ORDER BY WazneOd DESC) TAB
                          WHERE KO.Wycofany = 0 {1} {2}";
                // Placeholders: {0} is today's date as yyyyMMdd, a form SQL Server reads the same
                // under any language setting; {1} is the WK condition; {2} is the name filter.
                // OUTER APPLY keeps items that have no price; their price is NULL. TOP 1 with
                // ORDER BY WazneOd DESC takes the newest price valid today, and a NULL WazneDo
                // counts as still valid.
                q = string.Format(q, DateTime.Now.Date.ToString("yyyyMMdd"), WKCond, IndNazwCond);
            }
            else
            {
                //wszystie dane
                q = @"SELECT KO.Wk, KO.Indeks, KO.Akronim, KO.KodKreskowy, KO.Nazwa, KO.Opis, SUM(DS.Stan) AS Stan, KO.VAT, KO.JM, KO.Nr_Katalog, KO.Szerokosc, KO.Dlugosc, KO.Wysokosc, TAB.CenaZbytuBrutto FROM tblDokMagSzcz DS
                                        INNER JOIN tblDokMag DM ON DM.ID = DS.ID_DokMag
                                        INNER JOIN tblKartOp KO ON KO.WK = DS.WK AND KO.Indeks=DS.Indeks
                                        OUTER APPLY (select TOP 1 CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{3}' AND ISNULL(WazneDo,'{3}')>='{3}' AND Waluta IS NULL ORDER BY WazneOd DESC) TAB
                                        WHERE DM.Nr_Mag={0} AND DS.ID_Dostawy IS NULL {1} {2} {4}
                                        GROUP BY KO.WK, KO.Indeks, KO.Akronim, KO.KodKreskowy, KO.Nazwa, KO.Opis, KO.JM, KO.Nr_Katalog, KO.Szerokosc, KO.Dlugosc, KO.Wysokosc, KO.VAT, TAB.CenaZbytuBrutto
                                        UNION ALL
                                        SELECT KO.Wk, KO.Indeks, KO.Akronim, KO.KodKreskowy, KO.Nazwa, KO.Opis, NULL AS Stan, KO.VAT, KO.JM, KO.Nr_Katalog, KO.Szerokosc, KO.Dlugosc, KO.Wysokosc, TAB.CenaZbytuBrutto FROM tblKartOp KO
                                        INNER JOIN tslKartMag KM ON KM.WK=KO.WK 
                                        OUTER APPLY (select CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{3}' AND ISNULL(WazneDo,'{3}')>='{3}') TAB
                                        WHERE KM.TypKartoteki=2 AND KO.Wycofany = 0 {1} {4}";
                // Placeholders: {0} is the current warehouse context, {1} the WK condition, {2}
                // the stock condition, {3} the date and {4} the name filter. The first part sums
                // stock per item. The UNION ALL part adds items from card type 2 with NULL Stan,
                // and the stock condition is not applied to it.
                q = string.Format(q, CommonInfo.CurrentIDContext, WKCond, szukCond, DateTime.Now.Date.ToString("yyyyMMdd"), IndNazwCond);
            }

            // A connection of its own (Fill opens and closes it): with the timer this runs on the
            // BackgroundWorker while the window goes on using CommonInfo.Conn.
            SqlCommand cmd = new SqlCommand(q, new SqlConnection(CommonInfo.ConnectionString)) { CommandTimeout = CommonInfo.SQLCommandTimeout };
            if (_filtrWysz != string.Empty)
            {
                // Example: "abc" becomes "%abc%" normally, or "abc%" when searching from the
                // start.
                cmd.Parameters.AddWithValue("@filtrWysz", string.Format("{0}{1}%", chbSzukajOdPocz.Checked ? string.Empty : "%", _filtrWysz));
            }
            da = new SqlDataAdapter(cmd);
            // AddWithKey also loads the primary key information into the DataTable schema.
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(dt);
                bsLocal.DataSource = dt;

                // Delivery details are loaded only in stock mode with purchase prices shown. The
                // handler sits on this new BindingSource, so each row change reloads the details.
                if (!_tylkoSprzedaz && _showPurchisePrice)
                {
                    // At this point the grid is still detached (DataSource null), so the first
                    // LoadDetailData call queries with WK -1 and an empty index.
                    bsLocal.CurrentChanged += new EventHandler(bs_CurrentChanged);
                    //wypelnimy szczegoly dopiero po zleceniu odswiezenia
                    LoadDetailData();

                }
            }
            catch (System.Exception ex)
            {
                // After an error, the BindingSource is returned without a DataSource.
                // bgw_RunWorkerCompleted still binds it, so the grid shows no rows.
                MessageBox.Show(ex.Message);
            }

            return bsLocal;
        }
        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            LoadDetailData();
        }

        /// <summary>
        /// Fills dgDetail with the document lines of the current warehouse context that have
        /// positive stock for the item in dgMain's current row.
        /// </summary>
        private void LoadDetailData()
        {
            BindingSource bs = new BindingSource();
            DataTable dt = new DataTable();
            SqlDataAdapter da;

            // Defaults used when the grid has no data or no current row.
            short wk = -1;
            string indeks = string.Empty;
            if (dgMain.DataSource != null && dgMain.CurrentRow != null)
            {
                DataRowView drv = (DataRowView)dgMain.CurrentRow.DataBoundItem;
                wk = Convert.ToInt16(drv["WK"]);
                indeks = drv["Indeks"] as string ?? string.Empty;
            }

            // Its own connection too: LoadData calls this on the BackgroundWorker.
            SqlCommand cmd = new SqlCommand(string.Format(@"SELECT DS.ID, DM.NrDokum, DM.KodDok, DS.Stan, DS.CenaEwid, DM.DataWystawienia AS DataDostawy, DS.NrPartii FROM tblDokMagSzcz DS
                                                            INNER JOIN tblDokMag DM ON DM.ID = DS.ID_DokMag
                                                            WHERE DM.Nr_Mag={0} AND DS.ID_DOstawy IS NULL AND DS.WK={1} AND DS.Indeks=@indeks AND DS.Stan > 0", CommonInfo.CurrentIDContext, wk), new SqlConnection(CommonInfo.ConnectionString))
                { CommandTimeout = CommonInfo.SQLCommandTimeout };
            // The index goes in as a parameter, while WK and the context are formatted into the
            // SQL as numbers.
            cmd.Parameters.AddWithValue("@indeks", indeks);
            da = new SqlDataAdapter(cmd);
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(dt);
                bs.DataSource = dt;
                dgDetail.DataSource = bs;
            }
            catch (SqlException ex)
            {
                // Only SqlException is handled; any other exception reaches the caller.
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
        }
        /// <summary>
        /// Przekazuje dane
        /// </summary>
        private void ChooseIt()
        {
            // Reads the current row of the grid's BindingSource. With no current row, the result
            // is marked as not chosen.
            if ((dgMain.DataSource as BindingSource).Current != null)
            {
                DataRowView row = (DataRowView)(dgMain.DataSource as BindingSource).Current;
                indeksInfo.dataOK = true;
                // The unboxing cast requires the WK column to arrive as a 16-bit integer.
                indeksInfo.wk = (Int16)row["WK"];
                indeksInfo.indeks = (string)row["Indeks"];
                indeksInfo.nazwa = (string)row["Nazwa"];
                indeksInfo.jm = (string)row["JM"];
                // A NULL Stan, which the sales query always returns, becomes 0.
                indeksInfo.stan = row["Stan"] == DBNull.Value ? 0M : (decimal)row["Stan"];
                indeksInfo.vat = (string)row["VAT"];
            }
            else
                indeksInfo.dataOK = false;
            // Close is answered by F_WyborIndeksu_FormClosing, which hides the form instead of
            // closing it, so indeksInfo stays readable.
            Close();
        }

        /// <summary>
        /// A different column sorts in the current direction and saves that column index. The same
        /// column flips the direction, but only when the grid already reports a sorted column, then
        /// saves the direction. Example: clicking column 3 after column 1 sorts column 3 in the
        /// kept direction; clicking column 3 again reverses it.
        /// </summary>
        private void UstawSortowanie(int columnIndex)
        {
            if (columnIndex != _previousIndex)
            {
                dgMain.Sort(dgMain.Columns[columnIndex], _sortDirection);
                _previousIndex = columnIndex;
                frmSettings.SetSettingValue("SortedColumn", columnIndex.ToString());
            }
            else
            {
                if (dgMain.SortedColumn != null)
                {
                    _sortDirection = (_sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending);
                }
                dgMain.Sort(dgMain.Columns[columnIndex], _sortDirection);
                frmSettings.SetSettingValue("SortDirection", ((int)_sortDirection).ToString());
            }

        }

        /// <summary>
        /// Kontroluje widocznosc kolumn w gridzie
        /// </summary>
        private void DataGridColumnSelector()
        {
            // Builds one checkable menu item for each of the six hideable columns. Each item's Tag
            // holds the column name, and its initial state comes from the saved list.
            columns2hide = frmSettings.GetSettingValue(this, "dgMainColumns2Hide", string.Empty);
            string[] ColHideAble = { "dgcKodKreskowy", "dgcOpis", "dgcNr_Katalog", "dgcDlugosc", "dgcSzerokosc", "dgcWysokosc" };

            ToolStripMenuItem tsmItm;
            for (int i = 0; i < ColHideAble.Length; i++)
            {
                tsmItm = new ToolStripMenuItem();
                tsmItm.Name = "dgmitm" + ColHideAble[i];
                tsmItm.Tag = ColHideAble[i];
                tsmItm.Text = dgMain.Columns[ColHideAble[i]].HeaderText;
                tsmItm.CheckOnClick = true;
                // Example: a saved "dgcOpis;" leaves Opis unchecked and its column hidden.
                if (columns2hide.Contains(ColHideAble[i]))
                {
                    tsmItm.Checked = false;
                    dgMain.Columns[ColHideAble[i]].Visible = false;
                }
                else
                {
                    tsmItm.Checked = true;
                    dgMain.Columns[ColHideAble[i]].Visible = true;
                }
                tsmItm.Click += tsmItm_Click;
                btnGridSetting.DropDownItems.Add(tsmItm);
            }
        }

        /// <summary>
        /// With CheckOnClick, Checked already holds the new state here. The hidden list is rebuilt
        /// from every menu item and saved, so it always matches the menu.
        /// </summary>
        private void tsmItm_Click(object sender, EventArgs e)
        {
            dgMain.Columns[(string)((ToolStripMenuItem)sender).Tag].Visible = ((ToolStripMenuItem)sender).Checked;
            System.Text.StringBuilder c2h = new System.Text.StringBuilder();
            foreach (ToolStripMenuItem cMenu in btnGridSetting.DropDownItems)
            {
                if (!cMenu.Checked)
                {
                    c2h.Append((string)cMenu.Tag + ";");
                }
            }
            columns2hide = c2h.ToString();
            frmSettings.SetSettingValue(this, "dgMainColumns2Hide", columns2hide);
        }

        private void F_WyborIndeksu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close, including Close called from code, only hides a visible form. The
            // instance, its loaded data and indeksInfo survive for the next showing.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (Visible)
                {
                    e.Cancel = true;
                    this.Hide();
                }
            }

        }

        private void F_WyborIndeksu_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so keys arrive here before the focused control handles
            // them.
            e.Handled = false;
            // Any key restarts the automatic refresh countdown.
            refreshTime = 0;
            AcceleratorKey tmpAkce = new AcceleratorKey(e.KeyData);
            Accelerators accelKey = Accelerators.Unspecified;
            // A key found in the shared accelerator table is always consumed, even when its action
            // is not one handled below.
            if (Parametry.accelHash.ContainsKey(tmpAkce))
            {
                accelKey = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (accelKey)
                {
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.Refresh:
                        WypelnijDaneStanow();
                        break;
                    case Accelerators.Search:
                        tbSearchText.Focus();
                        tbSearchText.Select(0, tbSearchText.TextLength);
                        break;
                    default:
                        break;
                }
                e.Handled = true;
                return;
            }
            else
            {
                // Enter picks the current row when the grid has focus, or applies the typed text
                // as a local filter when the search box has focus.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgMain.Focused)
                    {
                        ChooseIt();
                    }
                    else if (tbSearchText.Focused)
                    {
                        SetFilter(tbSearchText.Text);
                    }
                    e.Handled = true;
                    return;
                }
                // The Down arrow moves from the search box into the results.
                if (e.KeyCode == Keys.Down && tbSearchText.Focused)
                {
                    dgMain.Focus();
                    e.Handled = true;
                    return;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    Close(); e.Handled = true; return;
                }
            }
        }

        private void F_WyborIndeksu_Shown(object sender, EventArgs e)
        {
            // The delivery panel appears only in stock mode with purchase prices enabled.
            panBottom.Visible = _showPurchisePrice && !_tylkoSprzedaz;
            if (Owner != null)
            {
                // The form is placed inside its owner with a 30-pixel margin: an owner at (100,50)
                // sized 1000×700 gives (130,80) sized 940×640.
                this.SetBounds(Owner.Bounds.Left + 30, Owner.Bounds.Top + 30, Owner.Bounds.Width - 60, Owner.Bounds.Height - 60);
            }
            // When a server filter was given and it returned rows, focus starts on the grid.
            if (_filtrWysz != string.Empty)
            {
                if (dgMain.Rows.Count > 0)
                {
                    dgMain.Focus();
                }
            }
        }

        private void F_WyborIndeksu_VisibleChanged(object sender, EventArgs e)
        {
            // Shown fires only on the first showing, and the sales window shows the same hidden
            // picker again: every showing starts without a pick.
            if (Visible)
                indeksInfo.dataOK = false;
        }

        private void chbSzukajOdPocz_CheckedChanged(object sender, EventArgs e)
        {
            // The focus check skips programmatic changes, such as the one in the constructor. A
            // user click saves the choice and reloads.
            if (chbSzukajOdPocz.Focused)
            {
                frmSettings.SetSettingValue("SzukajOdPocz", chbSzukajOdPocz.Checked == true ? "T" : "N");
                WypelnijDaneStanow();
            }
        }

        private void chbTylkoZeStanem_CheckedChanged(object sender, EventArgs e)
        {
            // There is no focus guard, so a change made through SetTylkoStan reloads too.
            WypelnijDaneStanow();
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs LoadData on the worker thread. The BindingSource or the caught exception is
            // passed to bgw_RunWorkerCompleted through e.Result.
            DataAreFilled = false;
            try
            {
                e.Result = LoadData();
                DataAreFilled = true;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. A BindingSource result is bound to the grid and navigator,
            // and the search box text is re-applied as a local filter; an exception result clears
            // both.
            DataAreFilled = true;
            if (e.Result is BindingSource)
            {
                dgMain.DataSource = e.Result as BindingSource;
                bindingNavi.BindingSource = e.Result as BindingSource;
                SetFilter(tbSearchText.Text);
            }
            else
            {
                dgMain.DataSource = null;
                bindingNavi.BindingSource = null;
            }
            //wypelnienie tabeli stanów z wykorzystaniem bazy odbywa się w wątku           
        }

        private void stockTimer_Tick(object sender, EventArgs e)
        {
            // Ticks every 1000 ms. The first tick shows "Odświeżanie za 59 sek."; the 60th shows
            // 0, and the 61st, with refreshTime at 60, resets the count and reloads.
            if (refreshTime < 60)
            {
                refreshTime++;
                lblToRefresh.Text = "Odświeżanie za " + (60 - refreshTime).ToString() + " sek.";
            }
            else
            {
                refreshTime = 0;
                WypelnijDaneStanow();
            }

        }

        private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header does not pick
            // anything.
            if (e.RowIndex >= 0)
            {
                ChooseIt();
            }
        }

        private void dgMain_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UstawSortowanie(e.ColumnIndex);
        }

        private void F_WyborIndeksu_Load(object sender, EventArgs e)
        {

        }

        private void F_WyborIndeksu_Activated(object sender, EventArgs e)
        {
            // In synchronous mode nothing updates the age label on its own, so it is refreshed
            // each time the form is activated.
            if (_bezOdswiezania)
            {
                UstawEtykiete();
            }
        }

        private void btnWybierz_Click(object sender, EventArgs e)
        {
            ChooseIt();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Clears the result explicitly, so the caller sees no pick after an exit.
            indeksInfo.dataOK = false;
            Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            WypelnijDaneStanow();
        }

        private void btnExportToCSV_Click(object sender, EventArgs e)
        {
            CommonInfo.ExtractDatagridToCSV(dgMain);
        }



    }
}
