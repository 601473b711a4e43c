/*
 * Shows a dialog that adds or edits one row of fksJednKalk. Load fills the lookup combos for
 * countries, report types and tax office types. Shown then calls OpenData, which either loads the
 * row or creates a new one with defaults, optionally copied from another unit or from a warehouse.
 * OpenData also binds every control to that single row through bs. Validating handlers mark errors
 * per control. SaveData commits the edit and pushes it back through the adapter's hand-built
 * INSERT or UPDATE. A caller reads CurrJK after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using gnCommonControls;
using lanroVio;


namespace TorsaTec
{
	/// <summary>
	/// Summary description for F_JK_Add.
	/// </summary>
	public partial class F_JK_Add : Form
	{

        #region Private Variables

        /// <summary>
        /// Symbol of the unit being edited. The SELECT in OpenData filters on it, and a negative
        /// value makes OpenData add a new row instead of editing the fetched one.
        /// </summary>
        private short _JK = -1;
        /// <summary>
        /// Source for copying data into a new unit; -1 means no copying. It is read as a
        /// fksJednKalk JK, or as a tslMagazyn Nr_Mag when cloneFromMag is set. The copy only
        /// happens on the new-unit path (_JK &lt; 0).
        /// </summary>
        private short _JK2Clone = -1;
        /// <summary>
        /// Chooses the warehouse query over the unit query when copying. Only SetNrMag sets it, and
        /// OpenData reads it in Shown, so SetNrMag must be called before the form is shown.
        /// </summary>
        private bool cloneFromMag;

        /// <summary>
        /// The single row being added or edited, shared by OpenData, SaveData, DodajKraj, CurrJK
        /// and the handlers that write to it. It stays null until OpenData succeeds, which is why
        /// several handlers test it before use.
        /// </summary>
        DataRowView drv;
        /// <summary>
        /// Holds at most the one unit row; its schema, filled with keys, supplies the text box
        /// length limits.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Adapter built in OpenData with custom insert and update commands; SaveData calls its
        /// Update to write the row.
        /// </summary>
        SqlDataAdapter da;

        /// <summary>
        /// Every bound control goes through this source, so code that writes into drv calls
        /// bs.ResetCurrentItem to make the controls show the new values.
        /// </summary>
        BindingSource bs = new BindingSource();
        /// <summary>
        /// Country list behind cbKraj. OpenData also searches it for the default country, so it has
        /// to be loaded first, as Load does.
        /// </summary>
        DataTable tslKraje = new DataTable();
        /// <summary>
        /// Built in memory by OpenSpr. Adding its columns twice would throw on the duplicate names,
        /// so OpenSpr may run only once per form.
        /// </summary>
        DataTable dtSprawozdania = new DataTable();      
        DataTable dtUrzT = new DataTable();
        DataTable dtUrzID = new DataTable();

        /// <summary>
        /// True until Shown has finished OpenData. While true, cbUrzSkarbowyT_SelectedValueChanged
        /// ignores the selection changes raised by Load and by data binding, so the office list is
        /// not reloaded before the row is ready.
        /// </summary>
        bool _start = true;

        #endregion Private Variables

        #region Constructors

        /// <summary>
        /// The class Constructor with the global variables to initialize our class
        /// </summary>
        /// <param name="JK">the symbol of the unit to edit, negative to add a new one</param>
        /// <param name="JK2Clone">the symbol of the unit to copy data from, -1 for none</param>
        public F_JK_Add(short JK, short JK2Clone)
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
            // Only stores the arguments; no database access happens until the Load and Shown
            // events.
            _JK = JK;
            _JK2Clone = JK2Clone;
		}

        #endregion Constructors

        #region Private Methods
        /// <summary>
        /// Reloads the country list and attaches it to cbKraj, with names shown and IDKraju used as
        /// the bound value.
        /// </summary>
        private void OpenKraje()
        {
            tslKraje = new DataTable();
            // The out parameter replaces the table created just above.
            CommonInfo.OpenSQLDataTable("select IDKraju, Nazwa from tslKraje ORDER BY Nazwa", out tslKraje);
            cbKraj.DisplayMember = "Nazwa";
            cbKraj.ValueMember = "IDKraju";
            cbKraj.DataSource = tslKraje;
                
        }
        /// <summary>
        /// Fills the report-type list in code and attaches it to cbSprawozdania. Symbol is a byte
        /// to match the TinyInt parameter used when saving Sprawozdania.
        /// </summary>
        private void OpenSpr()
        {
            dtSprawozdania.Columns.Add("Symbol", typeof(byte));
            dtSprawozdania.Columns.Add("Nazwa", typeof(string));
            // Symbol 1 is the value new rows receive in OpenData, so this entry is the one
            // preselected for a new unit.
            dtSprawozdania.Rows.Add(1, "Podstawowe");
            dtSprawozdania.Rows.Add(2, "Dla jednostek małych");
            dtSprawozdania.Rows.Add(3, "Dla jednostek mikro (art.3_ust.1a pkt 2)");
            dtSprawozdania.Rows.Add(4, "Dla jednostek mikro - pozostałe");
            dtSprawozdania.Rows.Add(5, "Skonsolidowane");
            dtSprawozdania.Rows.Add(6, "Dla jednostek budżetowych");

            cbSprawozdania.DisplayMember = "Nazwa";
            cbSprawozdania.ValueMember = "Symbol";
            cbSprawozdania.DataSource = dtSprawozdania;
        }
        /// <summary>
        /// Loads tax office types for cbUrzSkarbowyT and clears the selection, so the type is
        /// picked only later, from the row, in Shown.
        /// </summary>
        private void OpenUrzT()
        {
            dtUrzT = new DataTable();
            // IsNull keeps a type with a null code or name from turning the whole Napis text into
            // null. A type "A" named "X" displays as "A - X".
            CommonInfo.OpenSQLDataTable("SELECT Napis=IsNull(TypU,'')+' - '+IsNull(NazwaU,''), * FROM fksUrzedyTypy ORDER By TypU", out dtUrzT);
            cbUrzSkarbowyT.DisplayMember = "Napis";
            cbUrzSkarbowyT.ValueMember = "TypU";
            cbUrzSkarbowyT.DataSource = dtUrzT;
            cbUrzSkarbowyT.SelectedItem = null;
        }
        /// <summary>
        /// Loads the offices of one type into cbUrzSkarbowyID and then restores the office stored
        /// in the row. Load passes an empty string, which matches only offices whose TypU is an
        /// empty string.
        /// </summary>
        private void OpenUrzID(string TypU)
        {
            dtUrzID = new DataTable();
            CommonInfo.OpenSQLDataTable(
                string.Format("SELECT Napis=IsNull(Nazwa,'')+'(kod:'+IsNull(KodU,'')+'), '+IsNull(Miasto,'')+', '+Isnull(Ulica,''), * \r\n            FROM fksUrzedyWykaz WHERE TypU ='{0}'\r\n            ORDER By Nazwa, Miasto, Ulica",
                (TypU ?? string.Empty).Replace("'", "''")), 
                out dtUrzID);
            cbUrzSkarbowyID.DisplayMember = "Napis";
            cbUrzSkarbowyID.ValueMember = "ID";
            cbUrzSkarbowyID.DataSource = dtUrzID;
            // A new DataSource resets the combo's selection, so the stored office is reapplied
            // here. Before OpenData, or when the row has no office, the combo is left empty.
            if (drv == null || drv["UrzSkarbowyID"] == DBNull.Value)
            {
                cbUrzSkarbowyID.SelectedItem = null;
            }
            else
            {
               // The unboxing cast requires the column to hold an Int32, which matches the Int
               // parameter used for UrzSkarbowyID on save.
               cbUrzSkarbowyID.SelectedValue = (int)drv["UrzSkarbowyID"];
            }
        }
        /// <summary>
        /// Opens the add-country dialog. On OK it reloads the country list and puts the new
        /// country's ID into the row. drv must already be set, which holds once OpenData has
        /// succeeded in Shown.
        /// </summary>
        private void DodajKraj()
        {
            //
            // ładuj/dodaj kraj
            //
            using (F_Kraje_Add frmAddNewCountry = new F_Kraje_Add(string.Empty))
            {
                if (frmAddNewCountry.ShowDialog() == DialogResult.OK)
                {
                    // refresh combo with data
                    tslKraje = new DataTable();
                    // Same query and binding setup as OpenKraje. The list is rebuilt so the newly
                    // added country can be selected.
                    CommonInfo.OpenSQLDataTable("select IDKraju, Nazwa from tslKraje ORDER BY Nazwa", out tslKraje);
                    cbKraj.DisplayMember = "Nazwa";
                    cbKraj.ValueMember = "IDKraju";
                    cbKraj.DataSource = tslKraje;

                    // Writing the ID into the row, then resetting the current item, pushes the new
                    // value into cbKraj through its SelectedValue binding.
                    drv["IDKraju"] = frmAddNewCountry.CurrIDKraju;
                    bs.ResetCurrentItem();
                }
            }
        }
        /// <summary>
        /// Next free symbol is the highest stored JK plus one, e.g. 17 gives 18. ISNULL turns an
        /// empty table into 0, so the first unit gets 1. The sum is computed as int and cast back
        /// to short, so 32767 + 1 wraps to -32768 in the default unchecked context.
        /// </summary>
        private short NewJKNumber()
        {
            short result = (short)((short)CommonInfo.ReturnSingleValueFromSQL("SELECT ISNULL(MAX(JK),0) AS JK FROM fksJednKalk") + 1);
            return result;
        }
        /// <summary>
        /// Saves in two validation stages followed by the write. A SqlException keeps the form open
        /// with the row still pending, so the user can correct the data and save again.
        /// </summary>
        private void SaveData()
        {
            // Runs Validating on every enabled, visible child control. Any cancelled handler, such
            // as an empty name or a country not from the list, makes this false and shows the
            // warning below.
            if (this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible))
            {
                // Form.Validate checks the active control once more. When it fails, its own error
                // icon is the only feedback, because the message box belongs to the outer
                // condition.
                if (Validate())
                {
                    try
                    {
                        // Set final settings for dataset    
                        bs.EndEdit();
               
                        // Update all of the changes made to this point in this row
                        da.Update(dt);
                        // DialogResult is set before Close so the caller's ShowDialog returns OK,
                        // and the caller can then read CurrJK.
                        DialogResult = DialogResult.OK;

                        // Close screen
                        this.Close();
                    }
                    catch (SqlException Error)
                    {
                        // The row keeps its changes, so a later save sends them again.
                        CommonInfo.SQLErrorHandlerMsg(Error);
                    }
                }
            }
            else
            {
                // Shown only when ValidateChildren fails; the ErrorProvider icons mark which
                // fields are wrong.
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", 
                    "UWaga", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Builds the adapter, fills dt, prepares the row (new with defaults, possibly copied, or
        /// the fetched one put into edit mode) and finally binds all controls. It runs once, from
        /// Shown. Adding the same bindings a second time would throw.
        /// </summary>
        private void OpenData()
        {
            // Stays false when anything in the setup or fill throws. In that case no row is
            // prepared, nothing is bound and drv stays null.
            bool success = false;
            dt = new DataTable();
            
            try
            {
                // _JK is a short, so the formatted filter can hold only digits and a sign. When
                // adding, the filter is used only to get the table schema.
                SqlCommand mySelectCommand = new SqlCommand(
                        string.Format("SELECT JK, Nazwa, NazwaFirmy, NazwaSkr, Ulica, NrDomu, NrLokalu, Miasto, KodPocztowy, Poczta, IDKraju, NIP, REGON,\r\n" +
                                                            "Telefon, Fax, www, email, DataBlokady, KontoBankowe, NazwaBanku, KasaBank,Sprawozdania,\r\n" +
                                                            "UrzSkarbowyT, UrzSkarbowyID, OsobaFizyczna, NazwiskoF, ImieF, DataUrodzeniaF, PeselF, LimitKred, \r\n" +
                                                            "Aktualizacja, Uzytkownik FROM fksJednKalk WHERE JK={0}", _JK),
                        CommonInfo.Conn);

                da = new SqlDataAdapter(mySelectCommand);
                // AddWithKey brings the primary key and the string column lengths into dt. The
                // MaxLength values are copied to the text boxes further down.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // Column list and order match the SELECT, so every column the form shows is
                // written on insert. It shares the select command's connection.
                SqlCommand myInsertCommand = new SqlCommand(
                    "INSERT INTO fksJednKalk (JK, Nazwa, NazwaFirmy, NazwaSkr, Ulica, NrDomu, NrLokalu, Miasto, KodPocztowy, Poczta,IDKraju, NIP, REGON,\r\n" + 
                                                "Telefon, Fax, www, email, DataBlokady, KontoBankowe, NazwaBanku, KasaBank,Sprawozdania,\r\n" +
                                                "UrzSkarbowyT, UrzSkarbowyID, OsobaFizyczna, NazwiskoF, ImieF, DataUrodzeniaF, PeselF, LimitKred, \r\n" +
                                                "Aktualizacja, Uzytkownik)\r\n" +
                                            "VALUES (@JK, @Nazwa, @NazwaFirmy, @NazwaSkr, @Ulica, @NrDomu, @NrLokalu,@Miasto, @KodPocztowy, @Poczta,@IDKraju, @NIP, @REGON,\r\n" + 
                                                "@Telefon, @Fax, @www, @email, @DataBlokady, @KontoBankowe, @NazwaBanku, @KasaBank,@Sprawozdania,\r\n" +
                                                "@UrzSkarbowyT, @UrzSkarbowyID, @OsobaFizyczna, @NazwiskoF, @ImieF, @DataUrodzeniaF, @PeselF, @LimitKred,\r\n" +
                                                "@Aktualizacja, @Uzytkownik)",
                    da.SelectCommand.Connection);

                // SET JK=@JK lets the key itself change, while WHERE JK=@JKOryg finds the row by
                // the key it had when loaded. tbJK is disabled when editing, so in this form the
                // two normally match.
                SqlCommand myUpdateCommand = new SqlCommand(
                "UPDATE fksJednKalk \r\n                                                 SET JK=@JK, Nazwa=@Nazwa, NazwaFirmy=@NazwaFirmy, NazwaSkr=@NazwaSkr, Ulica=@Ulica, NrDomu=@NrDomu, NrLokalu=@NrLokalu,Miasto=@Miasto, \r\n\t                                               KodPocztowy=@KodPocztowy, Poczta=@Poczta, IDKraju=@IDKraju, NIP=@NIP, REGON=@REGON,\r\n\t                                               Telefon=@Telefon, Fax=@Fax, www=@www, email=@email, DataBlokady=@DataBlokady, \r\n\t                                               KontoBankowe=@KontoBankowe, NazwaBanku=@NazwaBanku, KasaBank =@KasaBank, Sprawozdania=@Sprawozdania,\r\n                                                   UrzSkarbowyT=@UrzSkarbowyT, UrzSkarbowyID=@UrzSkarbowyID, OsobaFizyczna=@OsobaFizyczna, NazwiskoF=@NazwiskoF, ImieF=@ImieF, \r\n                                                   DataUrodzeniaF=@DataUrodzeniaF, PeselF=@PeselF, LimitKred=@LimitKred, \r\n                                                  Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik\r\n                                                WHERE JK=@JKOryg",
                da.SelectCommand.Connection);

                //
                // *::*INSERT*::*
                //
                string ibName;
                // Each parameter follows the same pattern: name, SQL type, the row version to
                // read, and the dt column to read it from. At Update the adapter copies each row
                // value into its parameter.
                ibName = "JK";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.SmallInt));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Nazwa";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwaFirmy";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwaSkr";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Ulica";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NrDomu";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NrLokalu";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Miasto";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "KodPocztowy";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Poczta";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "IDKraju";
                // IDKraju is text, such as the upper-case two-letter code the new-row defaults may
                // use, so it is sent as NVarChar.
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NIP";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Regon";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Telefon";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Fax";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "www";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "email";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "DataBlokady";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.DateTime));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "KontoBankowe";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwaBanku";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "KasaBank";
                // Bit flag; new and copied rows start with 0 here.
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Bit));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Sprawozdania";
                // TinyInt matches the byte Symbol values in dtSprawozdania.
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.TinyInt));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "UrzSkarbowyT";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "UrzSkarbowyID";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Int));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "OsobaFizyczna";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Bit));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwiskoF";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "ImieF";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "DataUrodzeniaF";
                // Birth date is only meaningful for a natural-person payer; unchecking that option
                // clears it to DBNull.
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.DateTime));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "PeselF";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "LimitKred";
                // Bit flag, set to 0 for new rows. chbLimitKred can be disabled by the license
                // dialog.
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Bit));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Aktualizacja";
                // Date and user are written from the row as they stand. Only the new-row path sets
                // them, to the current time and login name.
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.DateTime));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Uzytkownik";
                myInsertCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myInsertCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myInsertCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                //
                // *::*UPDATE*::*
                //
                ibName = "JKOryg";
                // Reads the Original version of JK, i.e. the value loaded from the database, so
                // the WHERE clause still finds the row if JK changed in memory.
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.SmallInt));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Original;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = "JK";
                //
                ibName = "JK";
                // Current version: the value to write, which may differ from @JKOryg.
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.SmallInt));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Nazwa";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwaFirmy";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwaSkr";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Ulica";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NrDomu";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NrLokalu";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Miasto";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "KodPocztowy";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Poczta";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "IDKraju";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NIP";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Regon";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Telefon";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Fax";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "www";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "email";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "DataBlokady";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.DateTime));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "KontoBankowe";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwaBanku";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "KasaBank";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Bit));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Sprawozdania";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.TinyInt));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "UrzSkarbowyT";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "UrzSkarbowyID";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Int));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "OsobaFizyczna";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Bit));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "NazwiskoF";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "ImieF";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "DataUrodzeniaF";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.DateTime));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "PeselF";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "LimitKred";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.Bit));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Aktualizacja";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.DateTime));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                ibName = "Uzytkownik";
                myUpdateCommand.Parameters.Add(new SqlParameter("@" + ibName, SqlDbType.NVarChar));
                myUpdateCommand.Parameters["@" + ibName].SourceVersion = DataRowVersion.Current;
                myUpdateCommand.Parameters["@" + ibName].SourceColumn = ibName;
                //
                da.InsertCommand = myInsertCommand;
                da.UpdateCommand = myUpdateCommand;

                // Editing fills one row when the symbol exists. Adding fills no rows and only the
                // schema.
                da.Fill(dt);
                success = true;
            }
            catch (Exception Err)
            {
                // Any failure, such as connection, SQL or schema errors, only shows its message,
                // and the form opens unbound.
                MessageBox.Show(Err.Message);
            }

            if (success)
            {
                bs.DataSource = dt;
                //
                if (_JK < 0)
                {
                    // The new row joins dt only when SaveData's bs.EndEdit commits it. Closing
                    // without saving leaves dt and the database untouched.
                    bs.AddNew();
                    drv = (DataRowView)bs.Current;

                    // Proposes MAX(JK)+1. The user may overwrite it, and the Refresh key
                    // recomputes it while tbJK has focus.
                    drv["JK"] = NewJKNumber();
                    drv["KasaBank"] = 0;
                    drv["LimitKred"] = 0;
                    drv["Sprawozdania"] = 1;
                    drv["OsobaFizyczna"] = 0;
                    // Only new rows are stamped with the login name and time. The edit path leaves
                    // Uzytkownik and Aktualizacja as they were loaded.
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    // - jeśli dany KRAJ jest w tabeli, to wpisz jego 
                    var defCultureId = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToUpper();
                    // The code consists only of letters, so the DataTable filter needs no
                    // escaping. At least one matching row means the country exists in the list.
                    if (tslKraje.Select(string.Format("IDKraju='{0}'", defCultureId)).Length > 0)
                    {
                        drv["IDKraju"] = defCultureId;
                    }
                    // - nie to ustaw pierwszy z listy
                    else if (tslKraje.Rows.Count > 0)
                    {
                        // Fallback is the first country by name, because tslKraje is sorted by
                        // Nazwa. With an empty list IDKraju stays unset and cbKraj validation will
                        // block the save.
                        drv["IDKraju"] = tslKraje.Rows[0]["IDKRaju"];
                    }
                    //
                    // pobierz dane klienta z podanej JK
                    if (_JK2Clone != -1)
                    {
                        DataTable dtClone = new DataTable();
                        //
                        string sqlCloneSource = string.Empty;
                        // The warehouse query aliases its columns to the unit column names, so the
                        // copy code below reads either source the same way.
                        if (cloneFromMag)
                        {
                            // Copies address and contact data from the warehouse, plus bank name
                            // and account joined from tslBankiWlasne rows flagged Domyslny=1. The
                            // LEFT JOIN keeps the warehouse row when no bank matches, leaving both
                            // bank fields null.
                            sqlCloneSource = @"select
	MA.Nazwa, MA.NazwaFirmy, MA.Ulica,MA.NrDomu,MA.NrLokalu, MA.Miasto, MA.Kod_Pocztowy AS KodPocztowy,MA.Poczta, 
		                              MA.IDKraju, MA.NIP, MA.REGON, MA.Telefon, MA.Fax, MA.WWW, MA.EMAIL, BW.NazwaBanku, BW.KontoBankowe
                                      from tslMagazyn MA
                                      LEFT JOIN (SELECT NrMag, Nazwa AS NazwaBanku, Konto AS KontoBankowe FROM tslBankiWlasne WHERE Domyslny = 1) AS BW ON BW.NrMag = MA.Nr_Mag
                                      WHERE MA.Nr_Mag={0}";
                        }
                        else
                        {
                            // Copying from another unit reads its full row; only the columns
                            // listed below are used.
                            sqlCloneSource = "SELECT * FROM fksJednKalk WHERE JK={0}";
                        }
                        //
                        CommonInfo.OpenSQLDataTable(string.Format(sqlCloneSource, _JK2Clone), out dtClone);
                        // mamy klienta to kopiujemy te dane do pól ...
                        if (dtClone.Rows.Count > 0)
                        {
                            // Nazwa and NazwaSkr are not copied, so the required short name still
                            // has to be typed for the new unit.
                            drv["NazwaFirmy"] = dtClone.Rows[0]["NazwaFirmy"];
                            drv["Ulica"] = dtClone.Rows[0]["Ulica"];
                            drv["NrDomu"] = dtClone.Rows[0]["NrDomu"];
                            drv["NrLokalu"] = dtClone.Rows[0]["NrLokalu"];
                            drv["Miasto"] = dtClone.Rows[0]["Miasto"];
                            drv["KodPocztowy"] = dtClone.Rows[0]["KodPocztowy"];
                            drv["Poczta"] = dtClone.Rows[0]["Poczta"];
                            // Replaces the culture-based default country with the source's
                            // country, which may be DBNull.
                            drv["IDKraju"] = dtClone.Rows[0]["IDKraju"];
                            drv["NIP"] = dtClone.Rows[0]["NIP"];
                            drv["REGON"] = dtClone.Rows[0]["REGON"];
                            drv["Telefon"] = dtClone.Rows[0]["Telefon"];
                            drv["Fax"] = dtClone.Rows[0]["Fax"];
                            drv["www"] = dtClone.Rows[0]["www"];
                            // Column names here differ in case from the queries (www, EMail,
                            // EMAIL). DataRow lookups by name ignore case when the name is
                            // unambiguous.
                            drv["EMail"] = dtClone.Rows[0]["EMail"];
                            drv["KontoBankowe"] = dtClone.Rows[0]["KontoBankowe"];
                            drv["NazwaBanku"] = dtClone.Rows[0]["NazwaBanku"];
                            // Parameters are reset rather than copied, so a copy starts with the
                            // same flags and report type as a blank new unit.
                            drv["KasaBank"] = 0;
                            drv["LimitKred"] = 0;

                            drv["Sprawozdania"] = 1;
                            drv["OsobaFizyczna"] = 0;
                        }
                        //
                    }
                    // The symbol can be typed only for a new unit. When editing it stays fixed,
                    // which keeps JK and JKOryg equal.
                    tbJK.Enabled = true;
                    // Raises a change notice for the row. The controls are bound below and read
                    // the row's values at that point.
                    bs.ResetCurrentItem();
                }
                else
                {
                    // The key field is locked when editing, so Shown moves focus to tbNazwa
                    // instead.
                    tbJK.Enabled = false;
                    // The one fetched row. Its edit stays pending until SaveData calls bs.EndEdit,
                    // so closing without saving writes nothing.
                    drv = (DataRowView)bs.Current;
                    drv.BeginEdit();
                }

                //
                // build data bindings
                
                tbJK.DataBindings.Add("Text", bs, "JK", true, DataSourceUpdateMode.OnPropertyChanged);
                // Four digits (digits only, set in the designer) allow at most 9999, which fits
                // the SmallInt type of JK.
                tbJK.MaxLength = 4;

                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                // Each text box takes its length limit from the column length read into the schema
                // by AddWithKey.
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;

                tbNazwaFirmy.DataBindings.Add("Text", bs, "NazwaFirmy", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwaFirmy.MaxLength = dt.Columns["NazwaFirmy"].MaxLength;

                tbNazwaSkr.DataBindings.Add("Text", bs, "NazwaSkr", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwaSkr.MaxLength = dt.Columns["NazwaSkr"].MaxLength;

                tbUlica.DataBindings.Add("Text", bs, "Ulica", true, DataSourceUpdateMode.OnPropertyChanged);
                tbUlica.MaxLength = dt.Columns["Ulica"].MaxLength;

                tbNrDomu.DataBindings.Add("Text", bs, "NrDomu", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNrDomu.MaxLength = dt.Columns["NrDomu"].MaxLength;

                tbNrLokalu.DataBindings.Add("Text", bs, "NrLokalu", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNrLokalu.MaxLength = dt.Columns["NrLokalu"].MaxLength;

                tbMiasto.DataBindings.Add("Text", bs, "Miasto", true, DataSourceUpdateMode.OnPropertyChanged);
                tbMiasto.MaxLength = dt.Columns["Miasto"].MaxLength;

                tbKodPocztowy.DataBindings.Add("Text", bs, "KodPocztowy", true, DataSourceUpdateMode.OnPropertyChanged);
                tbKodPocztowy.MaxLength = dt.Columns["KodPocztowy"].MaxLength;

                tbPoczta.DataBindings.Add("Text", bs, "Poczta", true, DataSourceUpdateMode.OnPropertyChanged);
                tbPoczta.MaxLength = dt.Columns["Poczta"].MaxLength;

                // The combo's SelectedValue, an IDKraju, is written into the row. A value missing
                // from the list leaves SelectedItem null, and cbKraj_Validating then rejects it.
                cbKraj.DataBindings.Add("SelectedValue", bs, "IDKraju", true, DataSourceUpdateMode.OnPropertyChanged);

                tbNIP.DataBindings.Add("Text", bs, "NIP", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNIP.MaxLength = dt.Columns["NIP"].MaxLength;

                tbREGON.DataBindings.Add("Text", bs, "REGON", true, DataSourceUpdateMode.OnPropertyChanged);
                tbREGON.MaxLength = dt.Columns["REGON"].MaxLength;

                tbTelefon.DataBindings.Add("Text", bs, "Telefon", true, DataSourceUpdateMode.OnPropertyChanged);
                tbTelefon.MaxLength = dt.Columns["Telefon"].MaxLength;

                tbFax.DataBindings.Add("Text", bs, "Fax", true, DataSourceUpdateMode.OnPropertyChanged);
                tbFax.MaxLength = dt.Columns["Fax"].MaxLength;

                tbWWW.DataBindings.Add("Text", bs, "www", true, DataSourceUpdateMode.OnPropertyChanged);
                tbWWW.MaxLength = dt.Columns["www"].MaxLength;

                tbEMAIL.DataBindings.Add("Text", bs, "EMAIL", true, DataSourceUpdateMode.OnPropertyChanged);
                tbEMAIL.MaxLength = dt.Columns["EMAIL"].MaxLength;

                tbBank.DataBindings.Add("Text", bs, "NazwaBanku", true, DataSourceUpdateMode.OnPropertyChanged);
                tbBank.MaxLength = dt.Columns["NazwaBanku"].MaxLength;

                tbKonto.DataBindings.Add("Text", bs, "KontoBankowe", true, DataSourceUpdateMode.OnPropertyChanged);
                tbKonto.MaxLength = dt.Columns["KontoBankowe"].MaxLength;

                chbKasaBank.DataBindings.Add("Checked", bs, "KasaBank", true, DataSourceUpdateMode.OnPropertyChanged);
                chbLimitKred.DataBindings.Add("Checked", bs, "LimitKred", true, DataSourceUpdateMode.OnPropertyChanged);
                //
                cbSprawozdania.DataBindings.Add("SelectedValue", bs, "Sprawozdania", true, DataSourceUpdateMode.OnPropertyChanged);
                //
                // JEŚLI wyświetlana jest ta strona ...
                if (tabCtrl.TabPages.Contains(tabPg3))
                {
                    // Unchecking this box fires chOsobaFizyczna_CheckedChanged, which clears the
                    // personal fields in the row.
                    chOsobaFizyczna.DataBindings.Add("Checked", bs, "OsobaFizyczna", true, DataSourceUpdateMode.OnPropertyChanged);
                    //
                    cbUrzSkarbowyT.DataBindings.Add("SelectedValue", bs, "UrzSkarbowyT", true, DataSourceUpdateMode.OnPropertyChanged);
                    // The office list depends on the type, so its items are replaced through
                    // OpenUrzID each time the type changes.
                    cbUrzSkarbowyID.DataBindings.Add("SelectedValue", bs, "UrzSkarbowyID", true, DataSourceUpdateMode.OnPropertyChanged);
                    //
                    tbNazwisko.DataBindings.Add("Text", bs, "NazwiskoF", true, DataSourceUpdateMode.OnPropertyChanged);
                    tbNazwisko.MaxLength = dt.Columns["NazwiskoF"].MaxLength;

                    tbImie.DataBindings.Add("Text", bs, "ImieF", true, DataSourceUpdateMode.OnPropertyChanged);
                    tbImie.MaxLength = dt.Columns["ImieF"].MaxLength;

                    tbPesel.DataBindings.Add("Text", bs, "PeselF", true, DataSourceUpdateMode.OnPropertyChanged);
                    tbPesel.MaxLength = dt.Columns["PeselF"].MaxLength;

                    // The date picker has AllowNull false in the designer; the row's
                    // DataUrodzeniaF is what gets saved.
                    dtpDataUr.DataBindings.Add("Value", bs, "DataUrodzeniaF", true, DataSourceUpdateMode.OnPropertyChanged);
                }
                //
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja", true, DataSourceUpdateMode.OnPropertyChanged);
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik", true, DataSourceUpdateMode.OnPropertyChanged);

            }
        }

        #endregion Private Methods

        #region Private Fields

        /// <summary>
        /// returns jk for last created or updated record
        /// </summary>
        public short CurrJK
        {
            // Returns the JK of drv, whether it was added or edited. drv must be set, so this is
            // valid only after OpenData has succeeded, e.g. after ShowDialog returns OK.
            get
            {
                if (drv["JK"] != null)
                {
                    return Convert.ToInt16(drv["JK"]);
                }
                else
                {
                    return -1;
                }
            }
        }

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Write-only. It sets a warehouse number as the copy source and switches OpenData to the
        /// warehouse query. It overrides the constructor's JK2Clone and must be set before the form
        /// is shown.
        /// </summary>
        public short SetNrMag
        {
            set
            {
                _JK2Clone = value;
                cloneFromMag = true;
            }
        }

        #endregion Public Properties

        #region Event Handlers


        /// <summary>
        /// Lookups load before OpenData (run in Shown), because the new-row defaults search
        /// tslKraje. OpenUrzID("") starts with an office list matching only an empty type.
        /// </summary>
        private void F_JK_Add_Load(object sender, EventArgs e)
        {
            OpenKraje();
            OpenSpr();
            OpenUrzT();
            OpenUrzID("");
        }

        /// <summary>
        /// Runs OpenData once the form is visible, then clears _start so later type changes reload
        /// the office list. It restores the type and office from the row and sets the initial
        /// focus.
        /// </summary>
        private void F_JK_Add_Shown(object sender, EventArgs e)
        {
            OpenData();
            _start = false;
            // Selects the row's tax office type by hand. On a new row, or when the value is
            // DBNull, both combos stay empty.
            if (drv == null || drv["UrzSkarbowyT"] == DBNull.Value)
            {
                cbUrzSkarbowyT.SelectedItem = null;
            }
            else
            {
                // The cast requires UrzSkarbowyT to hold a string, matching the NVarChar
                // parameter.
                cbUrzSkarbowyT.SelectedValue = (string)drv["UrzSkarbowyT"];
            }

            // Non-empty text means a type was selected. The office list is then reloaded for that
            // type and the stored office reselected, because Load filled it with the empty type.
            if (cbUrzSkarbowyT.Text.Length > 0)
            {
                OpenUrzID((string)cbUrzSkarbowyT.SelectedValue);
                if (drv == null || drv["UrzSkarbowyID"] == DBNull.Value)
                {
                    cbUrzSkarbowyID.SelectedItem = null;
                }
                else
                {
                    cbUrzSkarbowyID.SelectedValue = (int)drv["UrzSkarbowyID"];
                }
            }
            // tbJK is disabled when editing, so CanFocus is false there and focus starts on the
            // unit name. For a new unit it starts on the symbol.
            if (tbJK.CanFocus)
            {
                tbJK.Focus();
            }
            else
            {
                tbNazwa.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this sees keys before the focused control. Keys
        /// found in Parametry.accelHash are mapped to actions; all other keys pass through
        /// unhandled.
        /// </summary>
        private void F_JK_Add_KeyDown(object sender, KeyEventArgs e)
        {
            // Default for keys not in the table: the focused control still gets them.
            e.Handled = false;
            
            AcceleratorKey ak = new AcceleratorKey(e.KeyData);
            Accelerators accel = Accelerators.Unspecified;
           // sprawdź czy ak się znajduje w tablicy skrótów
            if (Parametry.accelHash.ContainsKey(ak))
            {
                // jeśli tak to pobieramy co to za skrót
                accel = (Accelerators)Parametry.accelHash[e.KeyData];
                //
                // Select which accelerator was pressed
                switch (accel)
                {
                        //
                        // Close the screen
                        //
                    case Accelerators.Exit:
                        // Same path as btnExit: Close without saving. The pending row edit is
                        // discarded along with the form.
                        Close();
                        break;
                        //
                        // save data Add one record - Ctrl+S
                        //
                    case Accelerators.Save:
                        // Same as the save button: validation, then write, then close on success.
                        SaveData();
                        break;
                        //
                        // Refresh data
                        //
                    case Accelerators.Refresh:
                        // Recomputes the proposed symbol only for a new unit, i.e. tbJK enabled,
                        // and only while tbJK has focus.
                        if (tbJK.Focused && tbJK.Enabled)
                        {
                            drv["JK"] = NewJKNumber();
                            bs.ResetCurrentItem();
                        }
                        break;
                    case Accelerators.InsertDict:
                        // Opens the add-country dialog only while the country combo has focus;
                        // btnKraj does the same with the mouse.
                        if (cbKraj.Focused) 
                        {
                           DodajKraj();
                        }
                        break;
                    default:
                        break;
                }
                // Any key found in the table counts as handled, even when its action had nothing
                // to do in the current state.
                e.Handled = true;
            }
        }
        #endregion Event Handlers

        /// <summary>
        /// Save button: the same path as the Save accelerator.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// The button has CausesValidation false and DialogResult Cancel in the designer, so it
        /// closes even while fields fail validation.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired in the designer to the tab control's Click. It runs the same MAX(JK)+1 query as
        /// NewJKNumber.
        /// </summary>
        private void btnRefreshMag_Click(object sender, EventArgs e)
        {
            NewJKNumber();
        }

        /// <summary>
        /// dodaj kraj
        /// </summary>
        private void btnKraj_Click(object sender, EventArgs e)
        {
            DodajKraj();
        }

        /// <summary>
        /// Shows the license dialog for "LimitKredytowy". Cancel disables the credit-limit
        /// checkbox; any other result enables it. The button starts hidden in the designer.
        /// </summary>
        private void btnReadLicencjeLK_Click(object sender, EventArgs e)
        {
            using (F_LicFunctionActivator frmLicencje = new F_LicFunctionActivator("LimitKredytowy"))
            {
                if (frmLicencje.ShowDialog() == DialogResult.Cancel)
                {
                    chbLimitKred.Enabled = false;
                    return;
                }
                else
                {
                    chbLimitKred.Enabled = true;
                }
            }

        }



        #region *:: VALIDATIONS ::*

        /// <summary>
        /// Never cancels. An invalid IBAN only gets an error icon, so it does not block saving. The
        /// icon is cleared first so a corrected value loses it.
        /// </summary>
        private void tbKonto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            errorProv.SetError(tbKonto, String.Empty);

            // An empty account is accepted; only typed text is checked with
            // CommonInfo.IsValidIBAN.
            if (tbKonto.Text.Length > 0 && !CommonInfo.IsValidIBAN(tbKonto.Text))
            {
                errorProv.SetError(tbKonto, "Konto wydaje się nieprawidłowe");
            }
        }

        /// <summary>
        /// Warning only, like the account check: a NIP that fails CommonInfo.IsValidNIP is flagged
        /// but still saved.
        /// </summary>
        private void tbNIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            errorProv.SetError(tbNIP, String.Empty);
            
            if (tbNIP.Text.Length > 0 && !CommonInfo.IsValidNIP(tbNIP.Text))
            {
                errorProv.SetError(tbNIP, "NIP wydaje się nieprawidłowy");
            }
        }

        /// <summary>
        /// Warning only: a non-empty REGON that fails CommonInfo.IsValidREGON gets an icon, and
        /// saving still proceeds.
        /// </summary>
        private void tbREGON_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            errorProv.SetError(tbREGON, String.Empty);

            if (tbREGON.Text.Length > 0 && !CommonInfo.IsValidREGON(tbREGON.Text))
            {
                errorProv.SetError(tbREGON, "REGON wydaje się nieprawidłowy");
            }
        }

        /// <summary>
        /// A country is required and must come from the list. Typed text matching no item leaves
        /// SelectedItem null and cancels. With AutoValidate EnableAllowFocusChange focus may still
        /// move, but SaveData's ValidateChildren fails.
        /// </summary>
        private void cbKraj_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (cbKraj.SelectedItem == null);

            if (e.Cancel)
            {
                errorProv.SetError(cbKraj, "Musisz wybrać kraj z listy");
            }
        }
        /// <summary>
        /// Validated fires only after Validating passed, so the error is cleared only once a list
        /// item is selected.
        /// </summary>
        private void cbKraj_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(cbKraj, String.Empty);
        }

        /// <summary>
        /// The symbol is required. After that, the handler counts the stored rows with the typed
        /// symbol and cancels when a new unit's symbol is already stored. tbJK accepts digits only, so the
        /// formatted filter holds a plain number.
        /// </summary>
        private void tbJK_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (tbJK.TextLength == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbJK, "Symbol jednostki jest wymagany");
            }
            else
            {
                e.Cancel = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT COUNT(JK) FROM fksJednKalk WHERE JK={0}", tbJK.TextAsInt()))) > (_JK < 0 ? 0 : 1);
                if (e.Cancel)
                {
                    errorProv.SetError(tbJK, "Powtórzony symbol jednostki");
                }
            }

        }
        /// <summary>
        /// Clears the symbol error once validation passes.
        /// </summary>
        private void tbJK_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbJK, String.Empty);
        }

        /// <summary>
        /// The unit name is required: empty text cancels and marks the box until it is filled.
        /// </summary>
        private void tbNazwa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (tbNazwa.TextLength == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbNazwa, "Nazwa jednostki jest wymagana");
            }
        }
        /// <summary>
        /// Clears the name error once validation passes.
        /// </summary>
        private void tbNazwa_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbNazwa, String.Empty);
        }


        /// <summary>
        /// The company name is required; copying from a unit or warehouse usually fills it.
        /// </summary>
        private void tbNazwaFirmay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (tbNazwaFirmy.TextLength == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbNazwaFirmy, "Nazwa firmy jest wymagana");
            }
        }
        /// <summary>
        /// Clears the company name error once validation passes.
        /// </summary>
        private void tbNazwaFirma_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbNazwaFirmy, String.Empty);
        }

        /// <summary>
        /// The city is required: empty text cancels and marks the box.
        /// </summary>
        private void tbMiasto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (tbMiasto.TextLength == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbMiasto, "Miasto jest wymagane");
            }
        }
        /// <summary>
        /// Clears the city error once validation passes.
        /// </summary>
        private void tbMiasto_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbMiasto, String.Empty);
        }
        #endregion VALIDATIONS



        /// <summary>
        /// Reloads the office list for the newly selected type. It is skipped while _start is true,
        /// i.e. during Load and OpenData's binding, when Shown handles the reload itself.
        /// </summary>
        private void cbUrzSkarbowyT_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!_start)
            {
                string UrzT = "";
                // Empty text means no type is selected. OpenUrzID then gets an empty string and
                // lists only offices with an empty type.
                if (cbUrzSkarbowyT.Text.Length > 0)
                {
                    UrzT = (string)cbUrzSkarbowyT.SelectedValue;
                }
                OpenUrzID(UrzT);
            }
        }

        /// <summary>
        /// Unchecking the natural-person option clears name, surname, PESEL and birth date in the
        /// row and refreshes the controls. Checking it changes nothing. The drv test covers events
        /// raised before OpenData has set the row.
        /// </summary>
        private void chOsobaFizyczna_CheckedChanged(object sender, EventArgs e)
        {
            if (!chOsobaFizyczna.Checked && drv != null)
            {
                // Set directly as well as through the binding, so the row is false even if this
                // event fires before the binding writes its value.
                drv["OsobaFizyczna"] = false;

                drv["NazwiskoF"] = null;
                drv["ImieF"] = null;
                drv["PeselF"] = null;
                // The date is cleared with DBNull so the column holds no value; the picker still
                // shows a date, since it does not allow nulls.
                drv["DataUrodzeniaF"] = DBNull.Value;
                //
                bs.ResetCurrentItem();
            }
        }
    }
}
