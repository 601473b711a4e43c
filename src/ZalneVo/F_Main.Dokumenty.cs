/*
 * Manages the list of sales documents (types PPA, KPA, FVP and KVP) for the current context ID,
 * which is used as Nr_Mag. UstawKodyDok, UstawMaske and UstawDrukFisk read global settings into
 * fields and into the static GalvaRa.FiscalParams, which later drive LoadData, AddNewDoc and
 * PrintIt. LoadData rebuilds the header grid from tblDokSprz, then calls LoadDetailData, SetKeys
 * and AktualizujKlienta for the current row. LoadDetailData stores the document total in
 * lblSumaWartosc.Tag and the tax difference in sumaVAT, and PrintIt hands both to the settlement
 * dialog. AddNewDoc and PrintIt both end by calling LoadData, so the grids and button states
 * always reflect the database after an action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using lanroVio;
using gnMsgBox;

namespace ZalneVo
{
	public partial class F_Main : Form
	{
		/// <summary>
		/// ID returned by the last AddNewDoc header call, or -1 before any. PrintIt passes nrRej to
		/// the fiscal bill only when the printed document has this ID, so the registration number
		/// entered for a new invoice is not reused for other documents.
		/// </summary>
		private int _nrRejIdDok = -1;

		/// <summary>
		/// _tylkoSprzedaz is true when UseDocMag is "N", which is also the default, and then no
		/// document codes are read. Otherwise both codes are looked up in tslKodyDok for the
		/// current context. Their Symbol and Detal values feed the warehouse document that
		/// AddNewDoc creates.
		/// </summary>
		private void UstawKodyDok()
		{
			_tylkoSprzedaz = formSettings.GetGlobalAppSettingValue("UseDocMag", "N") == "N";
			_showPurchisePrice = false;

			if (!_tylkoSprzedaz)
			{
				_kodSprz = -1;
				// If the setting is not a valid short, TryParse sets the out value to 0, so the -1
				// assigned just before does not survive a bad value.
				short.TryParse(formSettings.GetGlobalAppSettingValue("SaleCode", "-1"), out _kodSprz);
				_kodKor = -1;
				short.TryParse(formSettings.GetGlobalAppSettingValue("SaleCorCode", "-1"), out _kodKor);

				DataTable dtKody = new DataTable();
				// Detal is cast straight to bool, so a matching row must have a non-null Detal. If
				// no row matches, the symbol field keeps whatever value it already had.
				lanroVio.CommonInfo.OpenSQLDataTable(string.Format(@"SELECT Symbol, Detal FROM tslKodyDok WHERE Nr_Mag={0} AND KodDok={1}", (short)lanroVio.CommonInfo.CurrentIDContext, _kodSprz), out dtKody);
				if (dtKody.Rows.Count > 0)
				{
					_symbolDokSprz = dtKody.Rows[0]["Symbol"] as string ?? string.Empty;
					_kodSprz_OdBrutto = (bool)dtKody.Rows[0]["Detal"];
				}

				dtKody = new DataTable();
				lanroVio.CommonInfo.OpenSQLDataTable(string.Format(@"SELECT Symbol, Detal FROM tslKodyDok WHERE Nr_Mag={0} AND KodDok={1}", (short)lanroVio.CommonInfo.CurrentIDContext, _kodKor), out dtKody);
				if (dtKody.Rows.Count > 0)
				{
					_symbolKorSprz = dtKody.Rows[0]["Symbol"] as string ?? string.Empty;
					_kodKor_OdBrutto = (bool)dtKody.Rows[0]["Detal"];
				}

				// If either code has no symbol, the form falls back to sales-only mode with
				// purchase prices hidden. Because of this return, ShowPurchisePrice is read only
				// when both codes resolve.
				if (_symbolDokSprz == String.Empty || _symbolKorSprz == String.Empty)
				{
					MsgBox.Show("Błędnie ustawione kody dokumentów - praca w trybie TYLKO SPRZEDAŻ");
					_tylkoSprzedaz = true;
					_showPurchisePrice = false;
					return;
				}

				_showPurchisePrice = formSettings.GetGlobalAppSettingValue("ShowPurchisePrice", "N") == "T";
			}
		}

		/// <summary>
		/// btnCeny is shown only when ShowSegmentPrice is "T"; SegmentMarket stays an empty string
		/// when unset.
		/// </summary>
		private void UstawCenySegmentowe()
		{
			this.btnCeny.Visible = formSettings.GetGlobalAppSettingValue("ShowSegmentPrice", "N") == "T";
			_segmentRynku = formSettings.GetGlobalAppSettingValue("SegmentMarket", String.Empty);
		}

		/// <summary>
		/// The dialog opens on the current context, or on -1 when none is set. Only on OK is the
		/// choice stored, both in CommonInfo.CurrentIDContext and in the Magazyn setting, so the
		/// same context is available on a later start.
		/// </summary>
		private void WybierzMagazyn()
		{
			using (TorsaTec.F_WyborMagazynu F_WyborMagazynu = new TorsaTec.F_WyborMagazynu(lanroVio.CommonInfo.CurrentIDContext == null ? (short)-1 : (short)lanroVio.CommonInfo.CurrentIDContext))
			{
				if (F_WyborMagazynu.ShowDialog(this) == DialogResult.OK)
				{
					lanroVio.CommonInfo.CurrentIDContext = F_WyborMagazynu.CurrMag();
					formSettings.SetGlobalAppSettingValue("Magazyn", F_WyborMagazynu.CurrMag().ToString());
				}
			}
		}

		/// <summary>
		/// Does nothing unless useOnScreenKbd is set. Any open F_Keyboard or F_NumPad is closed
		/// first, so at most one on-screen keyboard is bound to a control at a time.
		/// </summary>
		private void PokazKlawiature(Control control, bool numPad)
		{
			if (!useOnScreenKbd)
			{
				return;
			}

			Form frm = lanroVio.CommonInfo.FindFormOpen("F_Keyboard");
			if (frm != null)
			{
				frm.Close();
			}
			frm = lanroVio.CommonInfo.FindFormOpen("F_NumPad");
			if (frm != null)
			{
				frm.Close();
			}

			if (numPad)
			{
				new lanroVio.F_NumPad { ControlForKbd = control }.Show();
			}
			else
			{
				new lanroVio.F_Keyboard { ControlForKbd = control }.Show();
			}
		}

		/// <summary>
		/// Rebuilds the header grid. The sort and, when withFilter is true, the filter are saved
		/// first because bs and the grid's data source are replaced. A positive ID reselects that
		/// document after the load.
		/// </summary>
		public void LoadData(int ID, bool withFilter)
		{
			DataGridViewColumn sortCol = this.dgParagony.SortedColumn;
			System.Windows.Forms.SortOrder sortOrder = this.dgParagony.SortOrder;

			string currFilter = String.Empty;

			if (withFilter)
			{
				// bs is null on the first load, so there is no filter to keep.
				currFilter = bs != null ? bs.Filter : String.Empty;
			}

			this.dgParagony.Visible = false;

			// Each call creates a new BindingSource and DataTable. If the query fails, the
			// SqlException message is shown and the grid is bound to the empty table.
			this.bs = new BindingSource();
			this.dt = new DataTable();
                        try
                        {
			    SqlCommand cmdSel;

			    if (_tylkoSprzedaz)
			    {
                                // Sales-only query: ID_DokMag is always null. DF is '?' while
                                // DataFisk is null and 'T' once it is set. T is the first letter
                                // of Typ, which AddNewDoc uses to find PPA and FVP rows.
                                cmdSel = new SqlCommand(string.Format(@"select DS.ID, LEFT(DS.Typ,1) AS T, DS.Typ, NrDokum, DataWystawienia, DataFisk, CASE WHEN DataFisk IS NULL THEN '?' ELSE 'T' END AS DF, IDPlatnika, SposobZaplaty,
                                                   null AS ID_DokMag, ID_RejestrVATsp, Zatw, WysMail, Druk, TD.Korekta from tblDokSprz DS 
                                                   Left JOIN [dbo].[Fn_TypyDokSprz]() TD ON TD.Typ = DS.Typ WHERE RokObr = @RokObr AND Nr_Mag = {0} AND DS.Typ IN ('PPA', 'KPA', 'FVP', 'KVP') ", lanroVio.CommonInfo.CurrentIDContext), lanroVio.CommonInfo.Conn);
                            }
                            else
                            {
                                // OUTER APPLY takes one linked tblDokMag ID, or null when there is
                                // none, so each sales document still gives exactly one row even if
                                // several warehouse documents point to it.
                                cmdSel = new SqlCommand(string.Format(@"select DS.ID, LEFT(DS.Typ,1) AS T, DS.Typ, NrDokum, DataWystawienia, DataFisk, CASE WHEN DataFisk IS NULL THEN '?' ELSE 'T' END AS DF, IDPlatnika, SposobZaplaty,
                                                   tab.ID AS ID_DokMag, ID_RejestrVATsp, Zatw, WysMail, Druk, TD.Korekta from tblDokSprz DS 
                                                   Left JOIN [dbo].[Fn_TypyDokSprz]() TD ON TD.Typ = DS.Typ 
                                                   OUTER APPLY (SELECT TOP 1 ID FROM tblDokMag DM WHERE DM.ID_DokSprz = DS.ID) tab WHERE RokObr = @RokObr AND Nr_Mag = {0} AND DS.Typ IN ('PPA', 'KPA', 'FVP', 'KVP') ", lanroVio.CommonInfo.CurrentIDContext), lanroVio.CommonInfo.Conn);
                            }
			    cmdSel.Parameters.AddWithValue("@RokObr", this.cbRokObr.Text ?? String.Empty);

			    // Index 0 means today's date only. Any other index is used as the month number, so
			    // index 3 filters to MONTH(DataWystawienia) = 3 within the year given in cbRokObr.
			    if (cbMiesiac.SelectedIndex == 0) // dzień bieżący
			    {
				cmdSel.CommandText += string.Format(" AND DataWystawienia = '{0:yyyyMMdd}'", DateTime.Now.Date);
			    }
			    else
			    {
				cmdSel.CommandText += string.Format(" AND MONTH(DataWystawienia) = {0}", cbMiesiac.SelectedIndex);
			    }
			    // When checked, only documents whose Uzytkownik equals the login name are listed.
			    if (this.chbOnlyOneUser.Checked)
			    {
				cmdSel.CommandText += " AND Uzytkownik=@Uzytkownik";
				cmdSel.Parameters.AddWithValue("@Uzytkownik", lanroVio.CommonInfo.LoginName ?? String.Empty);
			    }
			    cmdSel.CommandText += " ORDER BY DataWystawienia DESC, NrDokum DESC";

			    this.da = new SqlDataAdapter(cmdSel);
			    // AddWithKey brings the table's primary key into the DataTable schema during Fill.
			    da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			    // Delete command used when the adapter saves deleted rows; @ID is taken from the
			    // current version of each row's ID column.
			    SqlCommand cmdDel = new SqlCommand(@"DELETE FROM tblDokSprz WHERE ID=@ID", lanroVio.CommonInfo.Conn);
			    string name = "ID";
			    cmdDel.Parameters.Add(new SqlParameter(@"@" + name, SqlDbType.Int));
			    cmdDel.Parameters["@" + name].SourceVersion = DataRowVersion.Current;
			    cmdDel.Parameters["@" + name].SourceColumn = name;
			    da.DeleteCommand = cmdDel;

			    this.da.Fill(this.dt);
			    this.bs.DataSource = this.dt;
                        }
                        catch (SqlException ex)
                        {
                            MsgBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
            
			// Re-enabled whether or not the load succeeded.
			this.Enabled = true;

			if (!String.IsNullOrEmpty(currFilter))
			{
				this.bs.Filter = currFilter;
			}

			this.dgParagony.DataSource = this.bs;
			this.dgParagony.Visible = true;

			// Re-applies the earlier sort; an Ascending order is kept, and any other order is
			// applied as descending.
			if (sortCol != null)
			{
				this.dgParagony.Sort(sortCol, sortOrder == System.Windows.Forms.SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
			}

			// If the ID is not in the reloaded, possibly filtered, view, the position stays on the
			// first row.
			if (ID > 0)
			{
				int idx = this.bs.Find("ID", ID);
				if (idx >= 0)
				{
					this.bs.Position = idx;
				}
			}

			if (this.dgParagony.Rows.Count > 0) this.dgParagony.Focus();
			// The handler is attached to the new bs on every load. The discarded BindingSource
			// keeps its own subscription.
			this.bs.CurrentChanged += new EventHandler(bs_CurrentChanged);

			// -1 loads the items of the current document without preselecting an item.
			LoadDetailData(-1);
			SetKeys();
			AktualizujKlienta();
                        // Editing in Panel2 is allowed only for a current document that is not
                        // fiscalised (DF not "T") and not approved (Zatw false). DF and Zatw must
                        // be non-null for these casts.
                        this.splitCont.Panel2.Enabled = (bs.Current != null && (((string)((DataRowView)bs.Current)["DF"] != "T")  && !((bool)((DataRowView)bs.Current)["Zatw"])));
                }

		/// <summary>
		/// Loads the items of the current header row into dgDetail, and computes the total and
		/// sumaVAT that PrintIt later uses. IDPoz, when positive, reselects that item.
		/// </summary>
		private void LoadDetailData(int IDPoz)
		{
			int currentID = -1;
			if (bs.Current != null)
                        {
			    currentID = (int)((DataRowView)bs.Current)["ID"];
                            bool korekta = (bool)((DataRowView)bs.Current)["korekta"];
                        }

			this.dgDetail.Visible = false;

			this.bsDetail = new BindingSource();
			this.dtDetail = new DataTable();
                        try
                        {
			    // With no current document, the procedure is called with -1.
			    SqlCommand cmdSel = new SqlCommand(String.Format(@"exec sp_DokSprzSzcz_Widok {0}", currentID), lanroVio.CommonInfo.Conn);
			    this.daDetail = new SqlDataAdapter(cmdSel);
			    daDetail.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			    // Same delete binding as the header adapter, applied to tblDokSprzSzcz rows.
			    SqlCommand cmdDel = new SqlCommand(@"DELETE FROM tblDokSprzSzcz WHERE ID=@ID", lanroVio.CommonInfo.Conn);
			    string name = "ID";
			    cmdDel.Parameters.Add(new SqlParameter(@"@" + name, SqlDbType.Int));
			    cmdDel.Parameters["@" + name].SourceVersion = DataRowVersion.Current;
			    cmdDel.Parameters["@" + name].SourceColumn = name;
			    daDetail.DeleteCommand = cmdDel;

			    this.daDetail.Fill(this.dtDetail);
			    this.bsDetail.DataSource = this.dtDetail;
                        }
                        catch (SqlException ex)
                        {
                            MsgBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
            

			this.dgDetail.DataSource = this.bsDetail;
			this.dgDetail.Visible = true;

			if (IDPoz > 0)
			{
				int idx = this.bsDetail.Find("ID", IDPoz);
				if (idx >= 0)
				{
					this.bsDetail.Position = idx;
				}
			}
			// Each row adds its WartoscZVAT minus WartoscZVATBylo to suma, and its Wartosc minus
			// WartoscBylo to sumaVAT; a null "Bylo" value counts as 0. A row with 123 and null,
			// and 100 and null, gives suma 123 and sumaVAT 100 before the next step. A row with
			// 100 against 123, and 81.30 against 100, contributes -23 and -18.70.
			decimal suma = 0;
                        sumaVAT = 0;
			for (int i = 0; i < this.dtDetail.Rows.Count; i++)
			{
				suma += (decimal)dtDetail.Rows[i]["WartoscZVAT"] - (dtDetail.Rows[i]["WartoscZVATBylo"] == DBNull.Value ? 0 : (decimal)dtDetail.Rows[i]["WartoscZVATBylo"]);
				sumaVAT += (decimal)dtDetail.Rows[i]["Wartosc"] - (dtDetail.Rows[i]["WartoscBylo"] == DBNull.Value ? 0 : (decimal)dtDetail.Rows[i]["WartoscBylo"]);
			}

                        // sumaVAT becomes the difference of the two sums: 123 - 100 = 23 in the
                        // first example above, and -23 - (-18.70) = -4.30 in the second.
                        sumaVAT = suma - sumaVAT;

			this.lblSumaWartosc.Text = suma.ToString("N2");
			// The decimal kept in Tag lets PrintIt pass the exact total without parsing the
			// formatted label text.
			this.lblSumaWartosc.Tag = suma;

			// Focus goes to the first of the item index box, the header grid or the new-document
			// button that can take it.
			if (this.tbIndeks.CanFocus)
				this.tbIndeks.Focus();
			else if (this.dgParagony.Rows.Count > 0)
				this.dgParagony.Focus();
			else
				this.btnNew.Focus();
		}

		/// <summary>
		/// For a payer other than _domyslnyKlient, the label shows "IDOdbiorcy - Akronim" from
		/// tblKlienci. With the default payer, or with no current row, it shows the fixed
		/// default-client text.
		/// </summary>
		private void AktualizujKlienta()
		{
			if (this.bs.Current != null && (int)((DataRowView)this.bs.Current)["IDPlatnika"] != this._domyslnyKlient)
			{
				this.lblKlient.Text = "Klient: " + Convert.ToString(lanroVio.CommonInfo.ReturnSingleValueFromSQL(string.Format(@"SELECT CAST(IDOdbiorcy AS VARCHAR) +' - '+ Akronim AS Nazwa FROM tblKlienci WHERE IDODbiorcy={0}", (int)((DataRowView)this.bs.Current)["IDPlatnika"])));
			}
			else
			{
				this.lblKlient.Text = "Domyślny klient detaliczny";
			}

		}

		private void SetKeys()
		{
			// A null context (no warehouse chosen) counts as none, like -1.
			bool jestMagazyn = lanroVio.CommonInfo.CurrentIDContext != null && Convert.ToInt32(lanroVio.CommonInfo.CurrentIDContext) != -1;
			this.btnPrint.Enabled = jestMagazyn && this.bs.Current != null;
			// A new document needs a default client, a context ID and a selected year row whose
			// DataOd..DataDo range contains today. For example, a year ending yesterday disables
			// btnNew.
			this.btnNew.Enabled = this._domyslnyKlient != -1 && jestMagazyn && cbRokObr.SelectedItem != null && ((DateTime)((DataRowView)cbRokObr.SelectedItem)["DataOd"] <= DateTime.Now.Date && (DateTime)((DataRowView)cbRokObr.SelectedItem)["DataDo"] >= DateTime.Now.Date);
			// btnNewFV mirrors btnNew only while it is visible.
			if (this.btnNewFV.Visible)
			{
				this.btnNewFV.Enabled = this.btnNew.Enabled;
			}

			// Changing the client is allowed only while the document is not fiscalised (DF "?").
			this.btnZmienKlienta.Enabled = this._domyslnyKlient != -1 && jestMagazyn && this.bs.Current != null && (string)((DataRowView)this.bs.Current)["DF"] == "?";
			// btnRemove uses the same rule as Panel2: not fiscalised and not approved. btnReturn
			// is offered only for documents that are not corrections.
			this.btnRemove.Enabled = (this.bs.Current != null && ((string)((DataRowView)this.bs.Current)["DF"] != "T" && !(bool)((DataRowView)this.bs.Current)["Zatw"]));
			this.btnReturn.Enabled = this.bs.Current != null && !(bool)((DataRowView)this.bs.Current)["Korekta"];
		}

		/// <summary>
		/// Creates a new receipt, or an invoice when faktura is true, and reloads the list
		/// positioned on it. Nothing happens unless btnNew is enabled. nrRej is cleared first, so
		/// only an invoice client dialog can set it.
		/// </summary>
		private void AddNewDoc(bool faktura)
		{
                        nrRej = String.Empty;
			if (this.btnNew.Enabled)
			{
				ClearPosPar();
                                bool coFiskalizowac = false;

				// With a fiscal printer, the loaded rows are checked for any P or F document (PPA
				// or FVP) that has no DataFisk. If one is found, the user must confirm before
				// continuing.
				if (GalvaRa.FiscalParams.UseFiscalPrinter)
				{
					for (int i = 0; i < this.dt.Rows.Count; i++)
					{
						if (dt.Rows[i]["DataFisk"] == DBNull.Value)
						{
							if ((string)dt.Rows[i]["T"] == "P" || (string)dt.Rows[i]["T"] == "F")
							{
								coFiskalizowac = true;
								break;
							}
						}
					}
				}
				if (coFiskalizowac && MsgBox.Show("Posiadasz nieufiskalnione dokumenty, czy chcesz dodać mimo to nowy?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}

				int klient = _domyslnyKlient;

				// For an invoice, the client dialog may replace the default client and return a
				// registration number. The number is asked for only when both FiscalPrintInvoice
				// and FiscalPrintRegNo are on. Cancelling keeps the default client.
				if(faktura)
				{
				    using (F_ZmienKlienta F_ZmienKlienta = new F_ZmienKlienta(klient, GalvaRa.FiscalParams.FiscalPrintInvoice && GalvaRa.FiscalParams.FiscalPrintRegNo))
				    {
					if (F_ZmienKlienta.ShowDialog(this) == DialogResult.OK)
					{
					    klient = F_ZmienKlienta.GetIDKlienta;
                                            nrRej = F_ZmienKlienta.GetNrRej;
					}
				    }
				}

                                string Cash = formSettings.GetGlobalAppSettingValue("Cash", String.Empty);

				// Without a Cash setting, no document is created.
				if (Cash == String.Empty)
				{
					MsgBox.Show("Nie ustawiono domyślnej formy płatności w ustawieniach lokalnych", "Uwaga");
                                        return;
				}

				// "<FK>" in the mask is replaced by "F". The numbering type is "FVA" or "PPA",
				// while the header below is created with type "FVP" or "PPA".
				string NrDokum = TorsaTec.P88Obrot_HelpersClass.GenerateNewInvoiceNumber(this._maska.Replace("<FK>", "F"), lanroVio.CommonInfo.CurrentStringContext, (short)lanroVio.CommonInfo.CurrentIDContext, faktura ? "FVA" : "PPA", DateTime.Now.Date);
				int idDokSprz = TorsaTec.P88Obrot_HelpersClass.TworzNaglowekFaktury(lanroVio.CommonInfo.CurrentStringContext, (short)lanroVio.CommonInfo.CurrentIDContext, faktura ? "FVP" : "PPA", NrDokum, DateTime.Now.Date, DateTime.Now.Date, klient, klient, Cash, DetalParams.IDBanku, DateTime.Now.Date, false, string.Empty, false, nrRej != String.Empty ? "Nr rejestracyjny: " + nrRej : String.Empty, -1, "", null, null, "", -1);

				// Set even when header creation returned -1.
				_nrRejIdDok = idDokSprz;

				// In full mode, a warehouse document is created with _kodSprz and _symbolDokSprz
				// and linked to the new header through idDokSprz.
				if(!_tylkoSprzedaz && idDokSprz != -1)
				{
				    string DokMagNrDokum = TorsaTec.P88Obrot_HelpersClass.GenerateNewDokMagNumber(this._maskaDokMag, lanroVio.CommonInfo.CurrentStringContext, (short)lanroVio.CommonInfo.CurrentIDContext, this._kodSprz, this._symbolDokSprz, DateTime.Now.Date);

				    if (TorsaTec.P88Obrot_HelpersClass.TworzNaglowekDokMag((short)lanroVio.CommonInfo.CurrentIDContext, this._kodSprz
                                        , lanroVio.CommonInfo.CurrentStringContext, DokMagNrDokum, DateTime.Now.Date, klient, klient, idDokSprz, String.Empty, null, String.Empty, null, String.Empty, -1,-1,-1,-1,String.Empty, -1, string.Empty) == -1)
				    {
					MsgBox.Show("Wystąpił problem przy tworzeniu połączonego dokumentu magazynowego, wycofano dokumenty");
					// If the linked document cannot be created, the header is deleted so that no
					// sales document exists without its warehouse document.
					lanroVio.CommonInfo.ExecuteNonQuerySQL(String.Format(@"DELETE FROM tblDokSprz WHERE ID={0}", idDokSprz));
				    }
				}

                            // withFilter is false so that an active filter cannot hide the new
                            // document.
                            this.LoadData(idDokSprz, false);
                            this.tbIndeks.Focus();
			}
		}

		/// <summary>
		/// Settles and prints the current document. A document with no items only beeps. Payment
		/// amounts come either from existing payments or from the settlement dialog, and then drive
		/// the fiscal bill. A computer printout follows unless the fiscal print makes it unneeded
		/// or the user declines. The list is always reloaded at the end, keeping the filter.
		/// </summary>
		private void PrintIt()
		{
			if (this.bs.Current != null)
			{
				if (bsDetail.Count == 0)
				{
					System.Media.SystemSounds.Asterisk.Play();
					return;
				}

				DataRowView dr = ((DataRowView)this.bs.Current);

				bool tytul = true;
                                string nip = String.Empty;

				// The NIP question is asked only for an unfiscalised PPA when a printer port is
				// set and FiscalAskVATID is on.
				if (GalvaRa.FiscalParams.UseFiscalPrinter && (GalvaRa.FiscalParams.FiscalPrinterPort != String.Empty && (string)dr["Typ"] == "PPA" && ((DataRowView)this.bs.Current)["DataFisk"] == DBNull.Value && GalvaRa.FiscalParams.FiscalAskVATID && MsgBox.Show("Czy chcesz podać NIP?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
				{
                                    // The NIP is prefilled from tblKlienci only when the payer is
                                    // not the default client.
                                    if (this._domyslnyKlient != (int)dr["IDPlatnika"])
						nip = lanroVio.CommonInfo.ReturnSingleValueFromSQL(String.Format(@"SELECT NIP_BEZ FROM tblKlienci WHERE IDOdbiorcy={0}", (int)dr["IDPlatnika"])) as string ?? String.Empty;

				    using (RENRONEX_Obrot.F_PodajNIP F_PodajNIP = new RENRONEX_Obrot.F_PodajNIP(nip))
				    {
					if (F_PodajNIP.ShowDialog() == DialogResult.OK)
					{
					    nip = F_PodajNIP.GetVATID;
					}
				    }
				}

                                bool czyDalej = true;

                                decimal gotowka = 0;
                                decimal karta = 0;
                                decimal inne = 0;
                                decimal reszta = 0;

				// This local dt shadows the form's dt field within this block.
				if (dr["ID_RejestrVATsp"] != DBNull.Value)
				{
				    System.Data.DataTable dt = new DataTable();
				    lanroVio.CommonInfo.OpenSQLDataTable(String.Format(@"select Kwota, SposobZaplaty from tblRejestrVATspWplaty where ID_RejestrVATsp={0}", (int)dr["ID_RejestrVATsp"]), out dt);

				    if (dt.Rows.Count > 0)
				    {
					// Yes deletes the stored payments and goes on to the settlement dialog. No
					// keeps them: their amounts are summed by payment method into gotowka, karta
					// and inne, and the dialog is skipped. Any method other than _sz_gotowka or
					// _sz_karta counts as inne.
					if (MsgBox.Show("Dokument posiada już wpłaty, usunąć", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
					    lanroVio.CommonInfo.ExecuteNonQuerySQL(String.Format(@"DELETE from tblRejestrVATspWplaty where ID_RejestrVATsp={0}", (int)dr["ID_RejestrVATsp"]));
					    czyDalej = true;
					}
					else
					{
					    czyDalej = false;
					    for (int i = 0; i < dt.Rows.Count; i++)
					    {
						if (((string)dt.Rows[i]["SposobZaplaty"]).Equals(_sz_gotowka, StringComparison.CurrentCultureIgnoreCase))
						{
						    gotowka += (decimal)dt.Rows[i]["Kwota"];
						}
						else if (((string)dt.Rows[i]["SposobZaplaty"]).Equals(_sz_karta, StringComparison.CurrentCultureIgnoreCase))
						{
						    karta += (decimal)dt.Rows[i]["Kwota"];
						}
						else
						{
						    inne += (decimal)dt.Rows[i]["Kwota"];
						}
					    }
					}
				    }
				}

				// Cancelling the settlement dialog leaves czyDalej false, so nothing is printed,
				// but the list is still reloaded.
				if (czyDalej)
				{
					czyDalej = false;
					using (F_DokSprzedazy_Rozlicz F_DokSprzedazy_Rozlicz = new F_DokSprzedazy_Rozlicz((int)dr["ID"], (decimal)lblSumaWartosc.Tag, sumaVAT, (string)dr["SposobZaplaty"], String.Empty, _JK, (DateTime)dr["DataWystawienia"]))
					{
						if (F_DokSprzedazy_Rozlicz.ShowDialog() == DialogResult.OK)
						{
                                    czyDalej = true;
                                    gotowka = F_DokSprzedazy_Rozlicz.KwotyWgFormPlatnosci.Gotowka;
                                    karta = F_DokSprzedazy_Rozlicz.KwotyWgFormPlatnosci.Karta;
                                    inne = F_DokSprzedazy_Rozlicz.KwotyWgFormPlatnosci.Inne;
                                    reszta = F_DokSprzedazy_Rozlicz.KwotyWgFormPlatnosci.Reszta;
                                    // Only the in-memory row is changed here; the reload at the
                                    // end rebuilds the table from the database.
                                    dr["SposobZaplaty"] = F_DokSprzedazy_Rozlicz.GetSposobZaplaty();
						}
					}
				}
                                else
                                  czyDalej = true;

                                if (czyDalej)
                                {
                                    // Fiscal printing is skipped for corrections and when no
                                    // printer port is set.
                                    if (GalvaRa.FiscalParams.UseFiscalPrinter && (GalvaRa.FiscalParams.FiscalPrinterPort != String.Empty && !(bool)dr["korekta"]))
				    {
					if (dr["DataFisk"] != DBNull.Value)
					{
						if (MsgBox.Show("Paragon fiskalny już był drukowany, czy wydrukować wersję komputerową dokumentu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							tytul = false;
						}
					}
					else
					{
						try
						{
							// The form stays disabled while the printer works, and the finally
							// block restores it even if CreateFiscalBill throws.
							this.Enabled = false;
							// The invoice flag is true only for an FVP when FiscalPrintInvoice is
							// on. For example, a PPA always goes as a receipt.
							if (TorsaTec.P88Obrot_HelpersClass.CreateFiscalBill((GalvaRa.FiscalParams.FiscalPrintInvoice && (string)dr["Typ"] == "FVP"), (int)dr["ID"], nip, gotowka, karta, inne, reszta, (int)dr["ID"] == _nrRejIdDok ? nrRej : String.Empty))
							{
								// After a successful fiscal print, the computer printout is
								// dropped for receipts, and for invoices when invoices are printed
								// fiscally.
								if ((string)dr["Typ"] == "PPA" || GalvaRa.FiscalParams.FiscalPrintInvoice)
								{
									tytul = false;
								}
							}
							else
							{
								if (MsgBox.Show("Paragon fiskalny nie został wydrukowany, czy wydrukować wersję komputerową dokumentu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								{
									tytul = false;
								}
							}
						}
						finally
						{
							this.Enabled = true;
						}
					}
				    }

				    if (tytul)
				    {
					// PPA and KPA use the DokumentSprzP1 report set; every other type uses
					// DokumentSprz1.
					FRPrintingForm.F_PrintFR.zest ZestawPrintowania = FRPrintingForm.F_PrintFR.zest.DokumentSprzP1;
					if ((string)dr["Typ"] != "PPA" && (string)dr["Typ"] != "KPA")
					{
						ZestawPrintowania = FRPrintingForm.F_PrintFR.zest.DokumentSprz1;
					}
					FRPrintingForm.F_PrintFR F_PrintFR = new FRPrintingForm.F_PrintFR(ZestawPrintowania);
					F_PrintFR.CurrID = (int)dr["ID"];
					F_PrintFR.StartPosition = FormStartPosition.CenterParent;
					F_PrintFR.ShowDialog(this);
				    }
                                }
                                // Reloads with the filter kept and reselects this document, so DF,
                                // Zatw and the buttons reflect any fiscalisation.
                                this.LoadData((int)dr["ID"], true);

			}
		}

		/// <summary>
		/// Lets the user build a filter on NrDokum or DataWystawienia. The dialog opens 20 px right
		/// of and below the form's corner. Whatever GetFiter returns becomes the bs filter, and
		/// LoadData(…, true) keeps it across reloads.
		/// </summary>
		private void FilterIt()
		{
			lanroVio.F_FilterBuilderForm F_FilterBuilderForm = new lanroVio.F_FilterBuilderForm();
			F_FilterBuilderForm.FieldList = new List<F_FilterBuilderForm.FieldsDefinition> {
				 new F_FilterBuilderForm.FieldsDefinition { DisplayName = "Nr dokumentu", FieldName = "NrDokum", Type= F_FilterBuilderForm.FieldTypes.S},
				 new F_FilterBuilderForm.FieldsDefinition { DisplayName = "Data wystawienia", FieldName = "DataWystawienia", Type= F_FilterBuilderForm.FieldTypes.D}};
			F_FilterBuilderForm.DefaultField = "Nr dokumentu";
			F_FilterBuilderForm.Location = new System.Drawing.Point(this.Location.X + 20, this.Location.Y + 20);
			F_FilterBuilderForm.ShowDialog();
			this.bs.Filter = F_FilterBuilderForm.GetFiter();
			F_FilterBuilderForm.Dispose();
		}

		private void PrintItRozliczenie()
		{
			// Prints the RozliczKas report set with _JK as its short ID.
			FRPrintingForm.F_PrintFR F_PrintFR = new FRPrintingForm.F_PrintFR(FRPrintingForm.F_PrintFR.zest.RozliczKas);
			F_PrintFR.CurrShortID = _JK;
			F_PrintFR.StartPosition = FormStartPosition.CenterParent;
			F_PrintFR.ShowDialog(this);
		}

		/// <summary>
		/// Reads both numbering masks for the current context ID. If no row is found, the previous
		/// values are kept. Either mask that is empty or only whitespace is replaced by the same
		/// default pattern, and AddNewDoc then uses these masks for numbering.
		/// </summary>
		private void UstawMaske()
		{
			DataTable dt = new DataTable();
			lanroVio.CommonInfo.OpenSQLDataTable(string.Format(@"select MaskaFaktury, MaskaDokMag from tslMagazyn WHERE Nr_Mag={0}",(short) lanroVio.CommonInfo.CurrentIDContext), out dt);
			if (dt.Rows.Count > 0)
			{
				this._maska = dt.Rows[0]["MaskaFaktury"] as string ?? string.Empty;
				this._maskaDokMag = dt.Rows[0]["MaskaDokMag"] as string ?? string.Empty;
			}

			if (this._maska.Trim() == String.Empty)
			{
				this._maska = @"<SD>/<N4>/<M4>/<R2>";
			}
			if (this._maskaDokMag.Trim() == String.Empty)
			{
				this._maskaDokMag = @"<SD>/<N4>/<M4>/<R2>";
			}
		}

		private void UstawDrukFisk()
		{
		    // All fiscal settings are loaded only when UseFiscalPrinter is "T". Otherwise the
		    // other FiscalParams values are left as they were.
		    GalvaRa.FiscalParams.UseFiscalPrinter = formSettings.GetGlobalAppSettingValue("UseFiscalPrinter", "N") == "T";
                    if (GalvaRa.FiscalParams.UseFiscalPrinter)
		    {
			    GalvaRa.FiscalParams.FiscalPrinterPort = formSettings.GetGlobalAppSettingValue("FiscalPrinterPort", String.Empty);
			    // Convert.ToInt32 throws if DelayFiscComm is not a number; 200 is used only when
			    // the setting is absent.
			    GalvaRa.FiscalParams.DelayFiscComm = Convert.ToInt32(formSettings.GetGlobalAppSettingValue("DelayFiscComm", "200"));
			    try
			    {
				// A missing or unknown protocol name makes Enum.Parse throw, and the catch falls
				// back to Novitus. The code page below falls back to Mazovia the same way.
				GalvaRa.FiscalParams.FiscalProtocol = (GalvaRa.FiscalLib.FiscalProtocol)Enum.Parse(typeof(GalvaRa.FiscalLib.FiscalProtocol), formSettings.GetGlobalAppSettingValue("FiscalProtocol", string.Empty));
			    }
			    catch
			    {
				GalvaRa.FiscalParams.FiscalProtocol = GalvaRa.FiscalLib.FiscalProtocol.Novitus;
			    }
			    try
			    {
				GalvaRa.FiscalParams.FiscalCodePage = (GalvaRa.FiscalLib.CodePage)Enum.Parse(typeof(GalvaRa.FiscalLib.CodePage), formSettings.GetGlobalAppSettingValue("FiscalCodePage", string.Empty));
			    }
			    catch
			    {
				GalvaRa.FiscalParams.FiscalCodePage = GalvaRa.FiscalLib.CodePage.Mazovia;
			    }
			    GalvaRa.FiscalParams.UseBlockMode = formSettings.GetGlobalAppSettingValue("UseBlockMode", "N") == "T";
			    GalvaRa.FiscalParams.OpenDrawer = formSettings.GetGlobalAppSettingValue("OpenDrawer", "N") == "T";
			    GalvaRa.FiscalParams.UseLoginNameASCashierName = formSettings.GetGlobalAppSettingValue("UseLoginNameASCashierName", "N") == "T";
			    GalvaRa.FiscalParams.EnableLog = formSettings.GetGlobalAppSettingValue("EnableLog", "N") == "T";
			    GalvaRa.FiscalParams.IgnorePEError = formSettings.GetGlobalAppSettingValue("IgnorePEError", "N") == "T";
			    GalvaRa.FiscalParams.FiscalAskVATID = formSettings.GetGlobalAppSettingValue("FiscalAskVATID", "N") == "T";
			    GalvaRa.FiscalParams.FiscalPrintInvoice = formSettings.GetGlobalAppSettingValue("FiscalPrintInvoice", "N") == "T";
			    GalvaRa.FiscalParams.FiscalPrintRegNo = formSettings.GetGlobalAppSettingValue("FiscalPrintRegNo", "N") == "T";
			    GalvaRa.FiscalParams.FiscalVATValues = formSettings.GetGlobalAppSettingValue("FiscalVATValues", String.Empty);

			    // Once the settings are loaded, the cashier is logged in on the printer.
			    this.LogInOutCashier(false);
		    }
		}

		/// <summary>
		/// Logs the cashier in or out only when the printer is enabled and a port is set. Each call
		/// opens its own FiscalLib connection and closes it afterwards. The cashier name is the
		/// login name or the user name, depending on UseLoginNameASCashierName.
		/// </summary>
		private void LogInOutCashier(bool logOut)
		{
			if (GalvaRa.FiscalParams.UseFiscalPrinter && GalvaRa.FiscalParams.FiscalPrinterPort != String.Empty)
			{
				GalvaRa.FiscalLib fL = new GalvaRa.FiscalLib(GalvaRa.FiscalParams.FiscalPrinterPort, GalvaRa.FiscalParams.FiscalProtocol, GalvaRa.FiscalParams.FiscalCodePage);
				fL.CreateLog = GalvaRa.FiscalParams.EnableLog;
				if (logOut)
				{
					fL.LogoutCashier(GalvaRa.FiscalParams.UseLoginNameASCashierName ? CommonInfo.LoginName : CommonInfo.UserName, "0");
				}
				else
				{
					fL.LoginCashier(GalvaRa.FiscalParams.UseLoginNameASCashierName ? CommonInfo.LoginName : CommonInfo.UserName, "0");
				}
				fL.CloseConnection();
			}
		}
	}
}
