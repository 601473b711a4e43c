/*
 * Loads one tblKlienci row chosen by _ID into the table tblKlienci over the shared connection
 * CommonInfo.Conn. It also gives the adapter tblKlienciDA an INSERT and an UPDATE command whose
 * named parameters take their values from the row's current column values, so an Update call on
 * the adapter writes the row back. OpenData builds the adapter, fills the table and binds it to
 * tblKlienciBS. The rest of the form then reaches the record through drv, the current DataRowView.
 * When _ID is below 1, a fresh row is added and seeded from the lookup tables tslStatusKlienta,
 * tslTypyKlientow and tslKraje. Otherwise the fetched row is put into edit mode and its related
 * lists are loaded, and both paths end with the VAT and legal-form checks, which need drv to be
 * set first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using System.Data.SqlClient;
using System.Globalization;
using lanroVio;

namespace TorsaTec
{
    public partial class F_Klienci_Add : Form
    {
        /// <summary>
        /// Builds the select, insert and update commands, fills tblKlienci and then prepares either
        /// a new defaulted row or the loaded one for editing. It replaces tblKlienci and
        /// tblKlienciDA on every call, so anything still holding the previous table or adapter is
        /// left with stale objects.
        /// </summary>
        private void OpenData()
        {
            // Set to true only after Fill returns, so the binding and defaulting below run only
            // when every command was built and the query succeeded.
            bool ResultOK = false;
            // A fresh empty table is created before the try, so after a failure tblKlienci is an
            // empty table rather than the previous record.
            tblKlienci = new DataTable();
            try
            {
                // The key is formatted straight into the statement text, so an _ID of 42 gives
                // "... WHERE IDOdbiorcy=42". The column list decides which DataTable columns exist
                // after Fill, and those columns are what the insert and update parameters name in
                // SourceColumn.
                SqlCommand SqlSelectCommand1 = new SqlCommand(string.Format(
                    @"SELECT 
Nr_Mag, IDOdbiorcy, IDPlatnika, ID_UKlienta, PodmPow, Aktualny, BlokadaKlienta, Rodzaj, StatusKlienta, 
Typ_Klienta, Nazwa_Firmy, Ulica, Miasto, Kod_Pocztowy, IDKraju, NIP, NIP_BEZ, REGON, KRS, FormaPrawna, PESEL, PodatnikUE, MK,
Data_Oswiadczenia, SymbolRynku, LimitDniSPrzedTowaru, Przedstawiciel, Region, Telefon,
Fax, TelKom, WWW, EMAIL, SposobZaplaty, IloscDniDoZaplaty, LiczTermOd, UstalonyDzienZapl, Skonto, SkontoDni, HasloDostepu, Grupy, Trasa,
NrNaTrasie, Aktualizacja, Uzytkownik, UID, Odsetki, Monity, TabOdsetek, NrMonitu, 
DomyslnyBankWlasny, ILN, ILN_ActivityCode, PobierzLimitZPlatnika, DokToz_nr, 
DokToz_datawydania, DokToz_wydanyprzez, DokToz_rodzaj, IDGminy, IDJezyka,
Fakt_EMAIL, Fakt_Osoba, Fakt_Telefon, Nal_EMAIL, Nal_Osoba, Nal_Telefon,
DomyslnaWaluta, DomyslnyTypDokSprz, Konto, UbezpKontr, UbezpKontrWal, UID_tblPracownicy,
Grupa, Kanal, Obszar, Zrzeszenie, Akronim, KontoWirtualne
FROM tblKlienci WHERE IDOdbiorcy={0}", _ID), CommonInfo.Conn);
                // The adapter owns the select command and, further down, the insert and update
                // commands. Because the adapter is kept in a field, the form can later push the
                // edited row through the same adapter.
                tblKlienciDA = new System.Data.SqlClient.SqlDataAdapter(SqlSelectCommand1);
                // AddWithKey makes Fill copy the primary key and column constraints from the
                // database schema into tblKlienci, not just the column names and types. The row
                // added for a new customer therefore gets the same key and null rules that the
                // server enforces.
                tblKlienciDA.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

                // The insert writes every selected column, including Nr_Mag, IDOdbiorcy and UID,
                // which the update leaves alone. NIP_BEZ is computed on the server from @NIP by
                // removing hyphens and then spaces. For example, "123-456-78 90" is stored as NIP
                // and "1234567890" as NIP_BEZ. The command shares the select command's connection
                // object, which is CommonInfo.Conn.
                SqlCommand SqlInsertCommand1 = new SqlCommand(
                    @"insert into tblKlienci 
(Nr_Mag, IDOdbiorcy, IDPlatnika, ID_UKlienta, PodmPow, Aktualny, BlokadaKlienta, Rodzaj, StatusKlienta, 
Typ_Klienta, Nazwa_Firmy, Ulica, Miasto, Kod_Pocztowy, IDKraju, PodatnikUE, MK, NIP, NIP_BEZ, REGON, KRS, FormaPrawna, PESEL,
Data_Oswiadczenia, SymbolRynku, LimitDniSPrzedTowaru, Przedstawiciel, Region, Telefon,
Fax, TelKom, WWW, EMAIL, SposobZaplaty, IloscDniDoZaplaty, LiczTermOd, UstalonyDzienZapl, Skonto, SkontoDni, HasloDostepu, Grupy, Trasa,
NrNaTrasie, Aktualizacja, Uzytkownik, UID, Odsetki, Monity, TabOdsetek, NrMonitu, 
DomyslnyBankWlasny, ILN, ILN_ActivityCode, PobierzLimitZPlatnika, DokToz_nr, 
DokToz_datawydania, DokToz_wydanyprzez, DokToz_rodzaj, IDGminy, IDJezyka,
Fakt_EMAIL, Fakt_Osoba, Fakt_Telefon, Nal_EMAIL, Nal_Osoba, Nal_Telefon,
DomyslnaWaluta, DomyslnyTypDokSprz, Konto, UbezpKontr, UbezpKontrWal, UID_tblPracownicy,
Grupa, Kanal, Obszar, Zrzeszenie, Akronim, KontoWirtualne)
values
(@Nr_Mag, @IDOdbiorcy, @IDPlatnika, @ID_UKlienta, @PodmPow, @Aktualny, @BlokadaKlienta, @Rodzaj, @StatusKlienta, 
@Typ_Klienta, @Nazwa_Firmy, @Ulica, @Miasto, @Kod_Pocztowy, @IDKraju, @PodatnikUE, @MK, @NIP, REPLACE(REPLACE(@NIP, '-',''),' ',''), @REGON, @KRS, @FormaPrawna, @PESEL, 
@Data_Oswiadczenia, @SymbolRynku, @LimitDniSPrzedTowaru, @Przedstawiciel, @Region, @Telefon,
@Fax, @TelKom, @WWW, @EMAIL, @SposobZaplaty, @IloscDniDoZaplaty, @LiczTermOd, @UstalonyDzienZapl, @Skonto, @SkontoDni, @HasloDostepu, @Grupy, @Trasa,
@NrNaTrasie, @Aktualizacja, @Uzytkownik, @UID, @Odsetki, @Monity, @TabOdsetek, @NrMonitu, 
@DomyslnyBankWlasny, @ILN, @ILN_ActivityCode, @PobierzLimitZPlatnika, @DokToz_nr, @DokToz_datawydania, @DokToz_wydanyprzez, @DokToz_rodzaj, @IDGminy, @IDJezyka,
@Fakt_EMAIL, @Fakt_Osoba, @Fakt_Telefon, @Nal_EMAIL, @Nal_Osoba, @Nal_Telefon,
@DomyslnaWaluta, @DomyslnyTypDokSprz, @Konto, @UbezpKontr, @UbezpKontrWal, @UID_tblPracownicy,
@Grupa, @Kanal, @Obszar, @Zrzeszenie, @Akronim, @KontoWirtualne)", tblKlienciDA.SelectCommand.Connection);
                // The update rewrites all editable columns of the row whose IDOdbiorcy equals the
                // row's current IDOdbiorcy. It never touches Nr_Mag or UID, so those keep the
                // values the insert gave them. NIP_BEZ is recomputed from @NIP here as well, so
                // the two columns cannot drift apart through this form.
                SqlCommand SqlUpdateCommand1 = new SqlCommand(
                    @"update tblKlienci set
IDPlatnika=@IDPlatnika, ID_UKlienta=@ID_UKlienta, PodmPow=@PodmPow, Aktualny=@Aktualny, BlokadaKlienta=@BlokadaKlienta, Rodzaj = @Rodzaj, StatusKlienta=@StatusKlienta, 
Typ_Klienta=@Typ_Klienta, Nazwa_Firmy=@Nazwa_Firmy, Ulica=@Ulica, Miasto=@Miasto, Kod_Pocztowy=@Kod_Pocztowy, IDKraju=@IDKraju, PodatnikUE = @PodatnikUE, MK=@MK, NIP=@NIP, NIP_BEZ=REPLACE(REPLACE(@NIP, '-',''),' ',''), REGON=@REGON, KRS=@KRS, FormaPrawna=@FormaPrawna, PESEL=@PESEL, 
Data_Oswiadczenia=@Data_Oswiadczenia, SymbolRynku=@SymbolRynku, LimitDniSprzedTowaru=@LimitDniSprzedTowaru, Przedstawiciel=@Przedstawiciel, Region=@Region, Telefon=@Telefon,
Fax=@Fax, TelKom=@TelKom, WWW=@WWW, EMAIL=@EMAIL, SposobZaplaty=@SposobZaplaty, IloscDniDoZaplaty=@IloscDniDoZaplaty, LiczTermOd=@LiczTermOd, UstalonyDzienZapl=@UstalonyDzienZapl, Skonto=@Skonto, SkontoDni=@SkontoDni,HasloDostepu=@HasloDostepu, Grupy=@Grupy, Trasa=@Trasa,
NrNaTrasie=@NrNaTrasie, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik, Odsetki=@Odsetki, Monity=@Monity, TabOdsetek=@TabOdsetek, NrMonitu=@NrMonitu, 
DomyslnyBankWlasny=@DomyslnyBankWlasny, ILN=@ILN, ILN_ActivityCode=@ILN_ActivityCode, PobierzLimitZPlatnika=@PobierzLimitZPlatnika, DokToz_nr=@DokToz_nr, 
DokToz_datawydania=@DokToz_datawydania, DokToz_wydanyprzez=@DokToz_wydanyprzez, DokToz_rodzaj=@DokToz_rodzaj, IDGminy=@IDGminy, IDJezyka=@IDJezyka,
Fakt_EMAIL=@Fakt_EMAIL, Fakt_Osoba=@Fakt_Osoba, Fakt_Telefon=@Fakt_Telefon, Nal_EMAIL=@Nal_EMAIL, Nal_Osoba=@Nal_Osoba, Nal_Telefon=@Nal_Telefon,
DomyslnaWaluta=@DomyslnaWaluta, DomyslnyTypDokSprz=@DomyslnyTypDokSprz, Konto=@Konto, UbezpKontr=@UbezpKontr, UbezpKontrWal=@UbezpKontrWal, UID_tblPracownicy=@UID_tblPracownicy,
Grupa=@Grupa, Kanal=@Kanal, Obszar=@Obszar, Zrzeszenie=@Zrzeszenie, Akronim=@Akronim, KontoWirtualne=@KontoWirtualne WHERE IDOdbiorcy=@IDOdbiorcy", tblKlienciDA.SelectCommand.Connection);
                // One name variable drives each three-line block below, so the parameter name "@X"
                // and its SourceColumn "X" always match. Renaming a column means changing only the
                // string assigned to paramName.
                string paramName = "";
                // Each block adds a typed parameter and then points it at a DataTable column. On
                // Update the adapter copies that column from the row being saved into the
                // parameter. DataRowVersion.Current takes the edited value rather than the value
                // read from the database. SqlClient binds parameters by name, so the order of Add
                // calls does not have to follow the order in the SQL text.
                paramName = "Nr_Mag";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // For the insert, IDOdbiorcy is written from the row, so a new customer is
                // inserted with whatever the user typed in tbIDOdbiorcy. If nothing was typed, it
                // is inserted with the value _ID that the new-row branch below assigned.
                paramName = "IDOdbiorcy";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IDPlatnika";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // No Size is given for the text parameters. SqlClient then sizes each one from the
                // value it is given, so a value longer than the database column fails at the
                // server instead of being cut short here.
                paramName = "ID_UKlienta";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "PodmPow";
                // Bit parameters receive the row's Boolean values. The defaults of 0 and 1
                // assigned below are stored through these columns and arrive here as false and
                // true.
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Aktualny";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "BlokadaKlienta";
                // BlokadaKlienta is sent as NVarChar even though it sits among the flag columns.
                // The value passes through as the row holds it, with no conversion to a bit.
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Rodzaj";
                // Rodzaj is VarChar, a non-Unicode type, while most neighbouring text columns are
                // NVarChar. Characters outside the database code page may not survive for the
                // VarChar columns Rodzaj, KRS, FormaPrawna, the telephone fields and the others
                // typed VarChar.
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "StatusKlienta";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Typ_Klienta";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nazwa_Firmy";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Ulica";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Miasto";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Kod_Pocztowy";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IDKraju";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // NIP is sent exactly as entered, with any separators, and also feeds the
                // server-side REPLACE expression that fills NIP_BEZ.
                paramName = "NIP";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // This parameter is bound from the row's NIP_BEZ column, but the insert text fills
                // NIP_BEZ from @NIP. The stored NIP_BEZ therefore always follows NIP, whatever the
                // row's NIP_BEZ holds.
                paramName = "NIP_BEZ";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "REGON";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "KRS";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "FormaPrawna";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // PESEL is kept as text, so leading zeros in the number survive.
                paramName = "PESEL";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "PodatnikUE";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "MK";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // DateTime parameters accept DBNull for an empty date. A .NET DateTime outside the
                // range of the SQL datetime type is rejected when the command runs.
                paramName = "Data_Oswiadczenia";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.DateTime));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "SymbolRynku";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // The SELECT spells this column LimitDniSPrzedTowaru. Lookup of a DataTable column
                // by name falls back to a case-insensitive match, so this SourceColumn reaches the
                // same column. SmallInt limits the value to the range -32768 to 32767.
                paramName = "LimitDniSprzedTowaru";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.SmallInt));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Przedstawiciel";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Region";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Telefon";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fax";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "TelKom";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "WWW";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "EMAIL";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "SposobZaplaty";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // IloscDniDoZaplaty is a SmallInt day count. A value above 32767 in the row would
                // fail on Update rather than wrap around.
                paramName = "IloscDniDoZaplaty";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.SmallInt));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // TinyInt holds only 0 to 255. The new-row default of 0 fits, but a negative value
                // or one above 255 in the row stops the whole insert or update.
                paramName = "LiczTermOd";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.TinyInt));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "UstalonyDzienZapl";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.SmallInt));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Skonto and SkontoDni have no Precision or Scale set, so SqlClient takes both
                // from each decimal value. The server then converts the value to the column's
                // declared precision.
                paramName = "Skonto";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Decimal));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "SkontoDni";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Decimal));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // HasloDostepu is passed through as plain NVarChar like the other text fields. No
                // transformation is applied here.
                paramName = "HasloDostepu";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Grupy is a 64-bit integer, so the row value must fit a long. Values the row may
                // hold are between -9223372036854775808 and 9223372036854775807.
                paramName = "Grupy";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.BigInt));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Trasa and NrNaTrasie are Int parameters. A new row starts with NrNaTrasie 0,
                // while Trasa stays DBNull unless the user sets it.
                paramName = "Trasa";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "NrNaTrasie";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Aktualizacja is written from the row. A new record gets DateTime.Now in the
                // new-row branch, and the value saved is whatever the row holds at the time of
                // Update.
                paramName = "Aktualizacja";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.DateTime));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Uzytkownik";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // UID appears only in the insert. The brace-wrapped GUID string created for a new
                // row is therefore stored once, and later saves never change it.
                paramName = "UID";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Odsetki";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Monity";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // TabOdsetek is text and NrMonitu an integer. Both are copied unchanged from the
                // row.
                paramName = "TabOdsetek";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "NrMonitu";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // DomyslnyBankWlasny is an Int parameter. DBNull in the row is sent as NULL.
                paramName = "DomyslnyBankWlasny";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "ILN";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "ILN_ActivityCode";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // PobierzLimitZPlatnika is a Bit flag that a new row starts at 0, which arrives
                // here as false.
                paramName = "PobierzLimitZPlatnika";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_nr";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // DokToz_datawydania follows the same DateTime rules as the other date fields:
                // DBNull becomes NULL, and an out-of-range value makes the command fail.
                paramName = "DokToz_datawydania";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.DateTime));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_wydanyprzez";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_rodzaj";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // IDGminy and IDJezyka are text codes, not integers, despite the ID prefix. Their
                // values must be strings or DBNull.
                paramName = "IDGminy";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IDJezyka";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fakt_EMAIL";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fakt_Osoba";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fakt_Telefon";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nal_EMAIL";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nal_Osoba";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nal_Telefon";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DomyslnaWaluta";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DomyslnyTypDokSprz";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Konto";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Money holds four decimal places, so a value with more decimals is rounded by the
                // server.
                paramName = "UbezpKontr";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Money));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "UbezpKontrWal";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // UniqueIdentifier expects a Guid or DBNull in the row column. This differs from
                // UID, which is stored as a brace-wrapped string through an NVarChar parameter.
                paramName = "UID_tblPracownicy";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.UniqueIdentifier));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Grupa";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Kanal";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Obszar";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Zrzeszenie";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Akronim";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // This is the last insert parameter. Every @name in the insert text has a matching
                // parameter above, and a name missing from the collection would make the insert
                // fail when it runs.
                paramName = "KontoWirtualne";
                SqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlInsertCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlInsertCommand1.Parameters["@" + paramName].SourceColumn = paramName;

                // The update parameters start with the key. Because its SourceVersion is Current,
                // the WHERE clause matches the row's present IDOdbiorcy, not the one it was loaded
                // with. The textbox tbIDOdbiorcy is disabled for existing records so that value
                // cannot be changed through it.
                paramName = "IDOdbiorcy";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // The update list repeats the insert blocks except for Nr_Mag and UID, which the
                // UPDATE text does not mention. Types must stay identical to the insert's, so a
                // column behaves the same whether it is saved first or edited later.
                paramName = "IDPlatnika";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "ID_UKlienta";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "PodmPow";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Aktualny";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "BlokadaKlienta";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Rodzaj";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "StatusKlienta";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Typ_Klienta";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nazwa_Firmy";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Ulica";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Miasto";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Kod_Pocztowy";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IDKraju";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // As in the insert, @NIP both sets NIP and feeds the REPLACE expression. For
                // example, "PL 123-456" gives NIP_BEZ "PL123456".
                paramName = "NIP";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // The UPDATE text sets NIP_BEZ from @NIP, so the row's own NIP_BEZ value does not
                // reach the table through this parameter.
                paramName = "NIP_BEZ";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "REGON";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "KRS";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "FormaPrawna";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "PESEL";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "PodatnikUE";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "MK";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Data_Oswiadczenia";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.DateTime));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "SymbolRynku";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "LimitDniSprzedTowaru";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.SmallInt));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Przedstawiciel";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Region";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Telefon";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fax";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "TelKom";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "WWW";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "EMAIL";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "SposobZaplaty";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IloscDniDoZaplaty";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.SmallInt));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "LiczTermOd";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.TinyInt));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "UstalonyDzienZapl";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.SmallInt));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Skonto";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Decimal));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "SkontoDni";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Decimal));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "HasloDostepu";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Grupy";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.BigInt));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Trasa";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "NrNaTrasie";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Aktualizacja is overwritten with the row's value on every save. A fresh
                // timestamp is stored only if the row has been given one before Update.
                paramName = "Aktualizacja";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.DateTime));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // Uzytkownik is likewise taken from the row. For a new record it is
                // CommonInfo.LoginName; for an existing one it is whatever was loaded, unless
                // something sets it again.
                paramName = "Uzytkownik";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Odsetki";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Monity";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "TabOdsetek";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "NrMonitu";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DomyslnyBankWlasny";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "ILN";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "ILN_ActivityCode";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "PobierzLimitZPlatnika";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Bit));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_nr";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_datawydania";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.DateTime));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_wydanyprzez";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DokToz_rodzaj";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Int));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IDGminy";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "IDJezyka";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fakt_EMAIL";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fakt_Osoba";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Fakt_Telefon";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nal_EMAIL";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nal_Osoba";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Nal_Telefon";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DomyslnaWaluta";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "DomyslnyTypDokSprz";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Konto";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "UbezpKontr";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.Money));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "UbezpKontrWal";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.NVarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // This must hold a Guid or DBNull, matching the insert's parameter.
                paramName = "UID_tblPracownicy";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.UniqueIdentifier));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Grupa";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Kanal";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Obszar";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Zrzeszenie";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                paramName = "Akronim";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;
                // This is the last update parameter. The update text refers to exactly these names
                // plus @IDOdbiorcy, which was added first.
                paramName = "KontoWirtualne";
                SqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + paramName, System.Data.SqlDbType.VarChar));
                SqlUpdateCommand1.Parameters["@" + paramName].SourceVersion = System.Data.DataRowVersion.Current;
                SqlUpdateCommand1.Parameters["@" + paramName].SourceColumn = paramName;

                // Attaching the commands lets the adapter choose per row: rows in the Added state
                // run the insert and rows in the Modified state run the update. No delete command
                // is attached, so this adapter runs only inserts and updates.
                tblKlienciDA.InsertCommand = SqlInsertCommand1;
                tblKlienciDA.UpdateCommand = SqlUpdateCommand1;
                // Fill opens CommonInfo.Conn if it is closed and closes it again afterwards, or
                // leaves it open if it was already open. With AddWithKey, the table also receives
                // the key definition here.
                tblKlienciDA.Fill(tblKlienci);
                // This is reached only if building the commands and Fill both succeeded. Any
                // exception before this point skips it.
                ResultOK = true;
            }
            catch (Exception e)
            {
                // The exception message is shown and the method continues. ResultOK is still
                // false, so no binding or defaulting happens and the form stays unbound to a
                // record.
                MessageBox.Show(e.Message);
            }
            // Everything below needs a filled table and the adapter's commands in place.
            if (ResultOK)
            {
                // Binding the table makes tblKlienciBS, and every control bound to it, work on
                // tblKlienci rows. Current then points at the first row, if there is one.
                tblKlienciBS.DataSource = tblKlienci;
                // An _ID below 1, such as 0 or -1, is treated as a new customer. The record is
                // created here with AddNew instead of coming from the query.
                if (_ID < 1)
                {
                    // Banks, documents and notes stay disabled for a new customer, since they
                    // belong to a record that does not yet exist in the database.
                    gbBankiKlienta.Enabled = false;
                    gbKlienciDocs.Enabled = false;
                    gbNotes.Enabled = false;

                    // AddNew appends a row in the Added state and makes it Current. A later
                    // adapter Update would therefore run the insert command for it.
                    tblKlienciBS.AddNew();
                    // drv is the shared handle that the rest of the form uses for the record. It
                    // must be set before SprawdzStatusVAT and SprawdzFormePrawna at the end of
                    // this method.
                    drv = ((DataRowView)tblKlienciBS.Current);
                    // The new row starts with the non-positive _ID as its key. The textbox enabled
                    // below lets the user replace it before saving.
                    drv["IDOdbiorcy"] = _ID;
                    // Guid.ToString() gives 36 characters with hyphens, and the added braces make
                    // a 38-character string such as "{3f2504e0-4f89-11d3-9a0c-0305e82c3301}". It
                    // is stored as text in UID.
                    drv["UID"] = "{" + Guid.NewGuid().ToString() + "}";
                    // Every new record starts with Rodzaj set to "F". The user can change it
                    // through any control bound to that column.
                    drv["Rodzaj"] = "F";
                    // The login of the current user and the current local time record who created
                    // the row and when.
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    // These numeric defaults fill columns that would otherwise be DBNull.
                    // Assigning 0 or 1 converts the value to each column's type, so Boolean
                    // columns receive false or true.
                    drv["PodmPow"] = 0;
                    drv["Aktualny"] = 1;
                    drv["NrNaTrasie"] = 0;
                    drv["PobierzLimitZPlatnika"] = 0;
                    drv["LiczTermOd"] = 0;
                    drv["PodatnikUE"] = 0;
                    drv["MK"] = 0;

                    // The first status row is the default, in whatever order tslStatusKlienta
                    // holds its rows. If the lookup table is empty, StatusKlienta stays DBNull.
                    if (tslStatusKlienta.Rows.Count > 0)
                    {
                        drv["StatusKlienta"] = tslStatusKlienta.Rows[0]["Symbol"];
                    }

                    // Typ_Klienta gets the first row of tslTypyKlientow by the same rule. An empty
                    // lookup table leaves it DBNull.
                    if (tslTypyKlientow.Rows.Count > 0)
                    {
                        drv["Typ_Klienta"] = tslTypyKlientow.Rows[0]["Typ_Klienta"];
                    }

                    // The country code is taken from the two-letter language code of the current
                    // culture. For example, "pl" for Polish becomes "PL".
                    string IDKraju = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToUpper();
                    // The guessed code is used only if tslKraje contains a row with that IDKraju.
                    // For example, an English culture gives "EN", which is used only if tslKraje
                    // lists it.
                    if (tslKraje.Select((string.Format("IDKraju='{0}'", IDKraju))).Length != 0)
                    {
                        drv["IDKraju"] = IDKraju;
                    }
                    else if (tslKraje.Rows.Count > 0)
                    {
                        // If no code matches, the first country row is the fallback. "IDKRaju"
                        // still finds the IDKraju column, because DataRow column lookup by name
                        // falls back to a case-insensitive match. If tslKraje is empty, IDKraju
                        // stays DBNull.
                        drv["IDKraju"] = tslKraje.Rows[0]["IDKRaju"];
                    }

                    // For a new record the info label is shown and the ID box is editable, so the
                    // user can enter or leave the key before the insert.
                    lblAutonumInfo.Visible = true;
                    tbIDOdbiorcy.Enabled = true;

                    // The values above were written straight into drv, which does not refresh the
                    // bound controls by itself. ResetCurrentItem makes them re-read the current
                    // row. Without it, the form would show the blank row while the data holds the
                    // defaults.
                    tblKlienciBS.ResetCurrentItem();
                }
                else
                {
                    // An existing customer has banks, documents and notes in the database, so
                    // those groups are enabled.
                    gbBankiKlienta.Enabled = true;
                    gbKlienciDocs.Enabled = true;
                    gbNotes.Enabled = true;

                    // The key of a saved record is fixed here. This keeps the update's WHERE
                    // clause pointing at the same row that was loaded.
                    lblAutonumInfo.Visible = false;
                    tbIDOdbiorcy.Enabled = false;
                    // Current is the single row returned for this IDOdbiorcy.
                    drv = ((DataRowView)tblKlienciBS.Current);
                    if (drv == null)
                    {
                        return;
                    }
                    // BeginEdit opens an edit on the row view. Changes made through it can then be
                    // committed with EndEdit or rolled back with CancelEdit before they reach the
                    // DataTable row.
                    drv.BeginEdit();

                    // Both lists are loaded with the argument -1 right after the record, so they
                    // show the data of the customer just opened.
                    LoadData_Banki(-1);
                    LoadData_KlienciHistoria(-1);

                    // The payment list is loaded now only if the payment tab is the tab already
                    // selected.
                    if (tabCtrl.SelectedTab==tabPlatnosc)
                    {
                        // Guid.Empty is the argument passed when the list is first loaded here.
                        LoadData_LK(Guid.Empty);
                    }
                }

                // Both checks run after drv is set on either path, so they see a new row's
                // defaults or an existing row's stored values. They are called once with 0 and
                // once with 1.
                SprawdzStatusVAT(0);
                SprawdzStatusVAT(1);
                // A DBNull or non-string FormaPrawna becomes null through "as string" and then the
                // empty string through "??". The check therefore always receives a non-null
                // string.
                SprawdzFormePrawna((drv["FormaPrawna"] as string) ?? string.Empty);
            }
        }
    }
}
