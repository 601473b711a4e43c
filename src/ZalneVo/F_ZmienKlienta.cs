/*
 * Shows the customer whose ID is passed to the constructor and lets the user choose a replacement
 * by typing a payer ID, searching for one or adding a new customer. On Shown, the current
 * customer's name and address are loaded into the upper read-only boxes. Whenever the ID box
 * validates, SprawdzKlienta queries the database and fills the lower read-only boxes, cancelling
 * validation when no row comes back. SaveIt closes with OK only after ValidateChildren passes. The
 * caller then reads GetIDKlienta and GetNrRej.
 */
using lanroVio;
using gnCommonControls;
using System;
using System.Windows.Forms;
using System.Data;
using TorsaTec;
using System.ComponentModel;

namespace ZalneVo
{
	public partial class F_ZmienKlienta : Form
	{
		/// <summary>
		/// ID of the customer being replaced; it is used only by the query run when the form is
		/// shown.
		/// </summary>
		int _currID = -1;

		private FormSettingStore frmSettings;

		/// <summary>
		/// nrRej only decides whether the registration label and box are visible; GetNrRej reads
		/// the box either way.
		/// </summary>
		public F_ZmienKlienta(int currID, bool nrRej)
		{
			InitializeComponent();
			frmSettings = new FormSettingStore(this.Name);
			_currID = currID;

			lblNrRej.Visible = nrRej;
			tbNrRej.Visible = nrRej;
		}

		public int GetIDKlienta { get { return tbIDPlatnika.TextAsInt(); } }
		public string GetNrRej { get { return tbNrRej.Text.Trim(); } }

		private void Wyszukaj_Klienta()
		{
			F_SearchForm dg = new F_SearchForm();
			// The last chosen search field is kept under the key "WyszukajKlienta", defaults to
			// "Nazwa firmy", and is written back only if the user changed it in the dialog.
			string strDefaultSearchFieldSaved = frmSettings.GetSettingValue("WyszukajKlienta", "Nazwa firmy");

			dg.KeyField = "IDOdbiorcy";
			dg.KeyFieldVisble = true;

			// These three arrays are parallel by index, so the label "ID Płatnika", type "N" and
			// column IDOdbiorcy belong together; keep them the same length and order.
			dg.Fields4Filter = new string[] { "ID Płatnika", "Akronim", "Nazwa firmy", "Ulica", "Miasto", "NIP" };
			dg.Fields4FilterType = new string[] { "N", "S", "S", "S", "S", "S" };
			dg.FieldsNames = new string[] { "IDOdbiorcy", "Akronim", "Nazwa_firmy", "Ulica", "Miasto", "NIP" };
			dg.DefaultField = strDefaultSearchFieldSaved;
			dg.KeyFieldColDescr = new string[] { "IDOdbiorcy", "Akronim", "Miasto" };


			// The search form fills the placeholders. The filter keeps only rows whose IDPlatnika
			// is null or equals IDOdbiorcy, with Rodzaj 'F' and Aktualny 1.
			dg.SearchQuery = @"SELECT <DisplayFields> FROM tblKlienci WHERE ISNULL(IDPlatnika, IDODbiorcy)=IDODbiorcy AND Rodzaj='F' AND Aktualny=1 AND <SearchFields>";
			dg.ConnectionString = CommonInfo.ConnectionString;

			if (dg.ShowDialog() == DialogResult.OK)
			{
				if (strDefaultSearchFieldSaved != dg.DefaultField)
				{
					frmSettings.SetSettingValue("WyszukajKlienta", dg.DefaultField);
				}

				// Setting the text does not validate it; the lookup runs when focus later leaves
				// the focused ID box.
				tbIDPlatnika.Text = dg.KeyValue == null ? string.Empty : ((int)dg.KeyValue).ToString();
				tbIDPlatnika.Focus();
			}
		}

		/// <summary>
		/// Returns true when the function yields a row for the typed ID and today's date, and fills
		/// the five boxes from the first row; otherwise it clears them. The OUTER APPLY adds the
		/// newest Typ=0 VAT status row, but DataSpr and Stan are not read here.
		/// </summary>
		private bool SprawdzKlienta()
		{
			bool wynik = false;

			DataTable tblKlient = new DataTable();
			CommonInfo.OpenSQLDataTable($@"SELECT KL.Akronim, KL.Nazwa_Firmy, KL.Ulica, KL.Miasto, KL.Kod_Pocztowy, TAB.DataSpr, TAB.Stan
	                                                    FROM dbo.Fn_KlienciBiezDane({tbIDPlatnika.TextAsInt()}, '{DateTime.Now.Date:yyyyMMdd}') KL
                                                        OUTER APPLY
                                                        (
                                                        SELECT TOP 1 * FROM tblKlienciStatusVAT WHERE IDOdbiorcy=KL.IDODbiorcy AND Typ=0 ORDER BY DataSpr DESC
                                                        ) TAB", out tblKlient);

			if (tblKlient.Rows.Count > 0)
			{
				// The "as string" cast turns DBNull into null, so empty columns show as empty
				// text.
				tbncAkronim.Text = tblKlient.Rows[0]["Akronim"] as string ?? string.Empty;
				tbncNazwa.Text = tblKlient.Rows[0]["Nazwa_Firmy"] as string ?? string.Empty;
				tbncUlica.Text = tblKlient.Rows[0]["Ulica"] as string ?? string.Empty;
				tbncKodPocztowy.Text = tblKlient.Rows[0]["Kod_Pocztowy"] as string ?? string.Empty;
				tbncMiasto.Text = tblKlient.Rows[0]["Miasto"] as string ?? string.Empty;


                wynik = true;
			}
			else
			{
				tbncAkronim.Text = string.Empty;
				tbncNazwa.Text = string.Empty;
				tbncUlica.Text = string.Empty;
				tbncKodPocztowy.Text = string.Empty;
				tbncMiasto.Text = string.Empty;


                wynik = false;
			}

			return wynik;
		}

		private void DodajKlienta()
		{
			using (F_Klienci_Add dodajKlienta = new TorsaTec.F_Klienci_Add(-1))
			{
				if (dodajKlienta.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only the text is set; the new ID is checked when the box is next validated.
					tbIDPlatnika.Text = dodajKlienta.CurrIDOdbiorcy.ToString();
				}
			}
		}

		private void SaveIt()
		{
			// ValidateChildren reruns tbIDPlatnika_Validating, so an ID with no matching customer
			// blocks the OK result.
			if (this.ValidateChildren())
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			else
			{
				MessageBox.Show("Nie wybrano prawidłowego nowego klienta", "Uwaga");
			}
		}

		

		private void F_ZmienKlienta_Shown(object sender, EventArgs e)
		{
			DataTable tblKlientAktualny = new DataTable();
			// If no row matches _currID, the current-customer boxes stay empty.
			CommonInfo.OpenSQLDataTable($"SELECT Nazwa_Firmy, Ulica, Kod_Pocztowy, Miasto FROM tblKlienci WHERE IDOdbiorcy={_currID}", out tblKlientAktualny);

			if (tblKlientAktualny.Rows.Count > 0)
			{
				tbcurrName.Text = (string)tblKlientAktualny.Rows[0]["Nazwa_Firmy"];
				tbCurrStreet.Text = tblKlientAktualny.Rows[0]["Ulica"] as string ?? string.Empty;
				tbcurrPostCode.Text = tblKlientAktualny.Rows[0]["Kod_Pocztowy"] as string ?? string.Empty;
				tbcurrCity.Text = tblKlientAktualny.Rows[0]["Miasto"] as string ?? string.Empty;
			}

			tbIDPlatnika.Focus();
		}

		private void btnKlient_Click(object sender, EventArgs e)
		{
			Wyszukaj_Klienta();
		}

		private void btnKlientAdd_Click(object sender, EventArgs e)
		{
			DodajKlienta();
		}

		private void F_ZmienKlienta_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = false;
			AcceleratorKey a = new AcceleratorKey(e.KeyData);
			Accelerators accel = Accelerators.Unspecified;

			// Search and InsertDict act only while the ID box has focus, Exit and Save act
			// anywhere, and any key found in the table is marked handled even when nothing runs.
			if (Parametry.accelHash.ContainsKey(a))
			{
				accel = (Accelerators)Parametry.accelHash[e.KeyData];

				switch (accel)
				{
					case Accelerators.InsertDict:
						if (tbIDPlatnika.Focused) DodajKlienta();
						break;
					case Accelerators.Search:
						if (tbIDPlatnika.Focused) Wyszukaj_Klienta();
						break;
					case Accelerators.Exit:
						Close();
						break;
					case Accelerators.Save:
						SaveIt();
						break;
				}

				e.Handled = true;
			}
		}

		private void tbIDPlatnika_Validating(object sender, CancelEventArgs e)
		{
			// Because AutoValidate is EnableAllowFocusChange, a cancel keeps the error icon but
			// still lets focus move.
			e.Cancel = !SprawdzKlienta();

			if (e.Cancel)
				errorProv.SetError(tbIDPlatnika, "Nieprawidłowy ID płatnika");
		}

		private void tbIDPlatnika_Validated(object sender, EventArgs e)
		{
			// Validated follows only a successful Validating, so this clears the icon set above.
			errorProv.SetError(tbIDPlatnika, string.Empty);
		}
	}
}
