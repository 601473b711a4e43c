/*
 * Loads the module's licence row from toolSysLicencja, matched on the product name, and judges it
 * against this workstation and the running assembly's build date. The outcome is kept in
 * LicErrorNo and LicError. The constructor fixes the name, machine id and build date, then reads
 * the row through Wczytaj. Each method that writes the row (demo creation, licence file import,
 * moving to this workstation) reloads it afterwards, so the properties match the database.
 * Activation compares the stored IDAktywacji with a ten-digit number derived from the licence
 * number and machine id, and user rights are access rows joined to the licence and the user's
 * login.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Licence of the module, kept in its row of toolSysLicencja. Error numbers: 1 no licence,
    /// 3 expired, 4 updates do not cover this build, 5 assigned to another workstation.
    /// A licence file is accepted only with the maker's signature (the public key below).
    /// </summary>
    public class Licence
    {
        private const string KluczPubliczny = "<RSAKeyValue><Modulus>57BhTr+2g7bRngYwyR7wdvijHunCeCytHfY8auABtU5KHPYl/rLMAU5EKkAYFLSF2+IhjjWyNRD6WhgGHRkHMv/jVTFekZBzX4Qa6SdlVaN/Ni1aBzseb7C0nk/eeNsaVoOhyaGqa5lQ8sZsErNfedgdqS9/uvgAp3WdYAmBKyNq7b8MG9oA96SW7F01GdgWP21KRuxgiqrO4QxYmQoQHxRLm+HAD8CzW25aPnk7MMWg6gS650PU3AFHS7asiSlyZlqHPVONC++sUhadXtdxd8d8fCx3H2csgsGeKTLN7fwBvEZ/K32yLP3/5yTzoveDhMjsidJrSX4JHHrIRE9oJQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        /// <summary>
        /// A demo created today gets DataWaznosci of today plus 30 days. It passes the expiry check
        /// up to and including that day, because only DateTime.Today &gt; LicData fails.
        /// </summary>
        private const int DniDemo = 30;

        private readonly string _connectionString;

        public string LicNazwaMod { get; private set; }
        public string LicNumer { get; private set; }
        public string LicTyp { get; private set; }
        public DateTime LicData { get; private set; }
        public string LicMachineId { get; private set; }
        public DateTime LicAppBuildDate { get; private set; }
        public string LicError { get; private set; }
        public int LicErrorNo { get; private set; }
        /// <summary>
        /// Holds IDAktywacji of the loaded row. It is null when there is no row or the column is
        /// NULL, and then LicenceIsActivated is false, because the computed number is never null.
        /// </summary>
        private string _idAktywacji;

        public Licence(string connectionString)
        {
            _connectionString = connectionString;
            LicNazwaMod = Application.ProductName;
            LicMachineId = MachineId();
            // This is the date part of the assembly file's last-write time, so it follows the file
            // on disk. It is stored as DataKompilacji, and for update licences (type U) it must
            // not be later than DataWaznosci.
            LicAppBuildDate = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).Date;
            LicError = string.Empty;
            Wczytaj();
        }

        public static string MachineId()
        {
            // Takes the first 16 hex characters of the SHA-256 of the upper-cased machine name.
            // Names that differ only in case give the same id, while a renamed machine no longer
            // matches a stored IDMaszyny and gets error 5.
            return Skrot(Environment.MachineName.ToUpperInvariant()).Substring(0, 16);
        }

        private static string Skrot(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty);
            }
        }

        private SqlCommand Polecenie(SqlConnection conn, string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@NazwaMod", LicNazwaMod);
            return cmd;
        }

        private void Wczytaj()
        {
            LicNumer = string.Empty;
            LicTyp = string.Empty;
            LicData = DateTime.MinValue;
            _idAktywacji = null;
            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                using (SqlCommand cmd = Polecenie(conn, "SELECT NrLicencji, TypLicencji, DataWaznosci, IDMaszyny, IDAktywacji FROM toolSysLicencja WHERE NazwaMod=@NazwaMod"))
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (!rd.Read())
                    {
                        LicErrorNo = 1;
                        LicError = "brak licencji modułu " + LicNazwaMod;
                        return;
                    }
                    LicNumer = rd["NrLicencji"] as string ?? string.Empty;
                    LicTyp = rd["TypLicencji"] as string ?? string.Empty;
                    // A NULL date becomes DateTime.MinValue, which fails the date check for either
                    // licence type, since both the build date and today are later.
                    LicData = rd["DataWaznosci"] as DateTime? ?? DateTime.MinValue;
                    string maszyna = rd["IDMaszyny"] as string ?? string.Empty;
                    _idAktywacji = rd["IDAktywacji"] as string;
                    LicErrorNo = 0;
                    LicError = string.Empty;
                    // The checks run in this order and only the first failure is reported. First,
                    // a row bound to another workstation fails; an empty IDMaszyny binds it to
                    // none. Then type U compares the build date with DataWaznosci, and any other
                    // type compares today. A U licence therefore never lapses by the calendar: a
                    // build dated before DataWaznosci keeps working after that day, while a newer
                    // build fails with 4.
                    if (maszyna != string.Empty && maszyna != LicMachineId)
                    {
                        LicErrorNo = 5;
                        LicError = "licencja jest przypisana do innego stanowiska";
                    }
                    else if (LicTyp == "U" && LicAppBuildDate > LicData)
                    {
                        LicErrorNo = 4;
                        LicError = "licencja nie obejmuje aktualizacji z dnia " + LicAppBuildDate.ToShortDateString();
                    }
                    else if (LicTyp != "U" && DateTime.Today > LicData)
                    {
                        LicErrorNo = 3;
                        LicError = "licencja wygasła " + LicData.ToShortDateString();
                    }
                }
            }
        }

        public bool LicenceIsValid()
        {
            Wczytaj();
            return LicErrorNo == 0;
        }

        /// <summary>A demo licence for this workstation, valid for 30 days.</summary>
        public void CreateDemoLic()
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                using (SqlCommand cmd = Polecenie(conn, "INSERT INTO toolSysLicencja (NazwaMod, NumerWersji, NrLicencji, TypLicencji, DataWaznosci, IDMaszyny, DataKompilacji) VALUES (@NazwaMod, @NumerWersji, 'DEMO', 'D', @DataWaznosci, @IDMaszyny, @DataKompilacji)"))
                {
                    string[] wersja = CommonInfo.AppVersion.Split('.');
                    cmd.Parameters.AddWithValue("@NumerWersji", string.Join(".", wersja, 0, Math.Min(3, wersja.Length)));
                    cmd.Parameters.AddWithValue("@DataWaznosci", DateTime.Today.AddDays(DniDemo));
                    cmd.Parameters.AddWithValue("@IDMaszyny", LicMachineId);
                    cmd.Parameters.AddWithValue("@DataKompilacji", LicAppBuildDate);
                    cmd.ExecuteNonQuery();
                }
            }
            Wczytaj();
        }

        /// <summary>The activation number of the module's licence on this workstation.</summary>
        public string LicActivationNumber()
        {
            return NumerAktywacji(LicNazwaMod);
        }

        internal string NumerAktywacji(string funkcja)
        {
            byte[] skrot = Encoding.ASCII.GetBytes(Skrot(funkcja + "|" + LicNumer + "|" + LicMachineId));
            // The first eight hex characters of the hash are read, as ASCII codes, into a 64-bit
            // integer in the machine's byte order. That value is reduced modulo 10^10 and
            // zero-padded, so the result is always ten digits; for example, a remainder of 42
            // gives 0000000042.
            return (BitConverter.ToUInt64(skrot, 0) % 10000000000UL).ToString("D10");
        }

        public bool LicenceIsActivated()
        {
            return _idAktywacji == LicActivationNumber();
        }

        /// <summary>Users have the module when an access row with Dostep grants it to them.</summary>
        public bool CheckDefaultAccess(string login)
        {
            return Convert.ToInt32(PrawaUzytkownika(login, "SELECT COUNT(*)").Rows[0][0]) > 0;
        }

        public System.Data.DataTable GetAppRights(string login)
        {
            return PrawaUzytkownika(login, "SELECT SAA.SubModID, SAA.Prawa");
        }

        /// <summary>
        /// Prepends the caller's column list to a shared FROM/WHERE that keeps only Dostep = 1 rows
        /// for this module and login. The login is compared upper-cased on both sides, so case does
        /// not matter. The connection is not opened here, because SqlDataAdapter.Fill opens and
        /// closes it itself.
        /// </summary>
        private System.Data.DataTable PrawaUzytkownika(string login, string select)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = Polecenie(conn, select + @" FROM toolSysAppsAccess SAA INNER JOIN toolSysLicencja LIC ON LIC.IDMod = SAA.IDMod
                INNER JOIN toolSysUzytkownicy UZ ON UZ.ID = SAA.IDLog WHERE UPPER(UZ.Login) = @Login AND LIC.NazwaMod = @NazwaMod AND SAA.Dostep = 1"))
            {
                cmd.Parameters.AddWithValue("@Login", login.ToUpper());
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Reads a licence file (lines Nazwa=Wartość, the last one Podpis=) and stores it when the
        /// maker's signature over the other lines holds and it is this module's.
        /// </summary>
        public bool WczytajPlikLicencji(string plik)
        {
            string[] linie = File.ReadAllLines(plik);
            System.Collections.Generic.Dictionary<string, string> pola = new System.Collections.Generic.Dictionary<string, string>();
            StringBuilder tresc = new StringBuilder();
            foreach (string linia in linie)
            {
                int idx = linia.IndexOf('=');
                if (idx <= 0)
                    continue;
                // The signed text is every kept line except Podpis, trimmed and ended with \n, in
                // file order. Reordering, adding or editing such a line breaks the signature,
                // while blank lines, lines without a name and surrounding spaces do not. A
                // repeated name keeps its last value.
                pola[linia.Substring(0, idx).Trim()] = linia.Substring(idx + 1).Trim();
                if (!linia.StartsWith("Podpis="))
                    tresc.Append(linia.Trim()).Append('\n');
            }
            // Set before the checks so that each early false return reports error 2; a wrong
            // module changes only the message.
            LicErrorNo = 2;
            LicError = "plik licencji jest nieprawidłowy";
            string podpis;
            if (!pola.TryGetValue("Podpis", out podpis) || !pola.ContainsKey("NazwaMod") || !pola.ContainsKey("DataWaznosci"))
                return false;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(KluczPubliczny);
                byte[] sig;
                try { sig = Convert.FromBase64String(podpis); }
                catch (FormatException) { return false; }
                if (!rsa.VerifyData(Encoding.UTF8.GetBytes(tresc.ToString()), CryptoConfig.MapNameToOID("SHA256"), sig))
                    return false;
            }
            if (pola["NazwaMod"] != LicNazwaMod)
            {
                LicError = "licencja dotyczy innego modułu";
                return false;
            }
            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                string maszyna;
                pola.TryGetValue("IDMaszyny", out maszyna);
                string nr, typ;
                pola.TryGetValue("NrLicencji", out nr);
                pola.TryGetValue("TypLicencji", out typ);
                // The old row is deleted and replaced, so its IDAktywacji is dropped and the
                // licence must be activated again.
                foreach (string sql in new[] { "DELETE FROM toolSysLicencja WHERE NazwaMod=@NazwaMod",
                    "INSERT INTO toolSysLicencja (NazwaMod, NumerWersji, NrLicencji, TypLicencji, DataWaznosci, IDMaszyny, DataKompilacji) VALUES (@NazwaMod, @NumerWersji, @NrLicencji, @TypLicencji, @DataWaznosci, @IDMaszyny, @DataKompilacji)" })
                {
                    using (SqlCommand cmd = Polecenie(conn, sql))
                    {
                        cmd.Parameters.AddWithValue("@NumerWersji", pola.ContainsKey("NumerWersji") ? pola["NumerWersji"] : string.Empty);
                        cmd.Parameters.AddWithValue("@NrLicencji", nr ?? string.Empty);
                        cmd.Parameters.AddWithValue("@TypLicencji", typ ?? "T");
                        // Parameters are bound for both statements, so a DataWaznosci not in
                        // yyyy-MM-dd form throws FormatException while the DELETE is being
                        // prepared, before anything is changed.
                        cmd.Parameters.AddWithValue("@DataWaznosci", DateTime.ParseExact(pola["DataWaznosci"], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
                        // Without IDMaszyny the row gets NULL, which Wczytaj reads as empty, so
                        // the licence then works on any workstation.
                        cmd.Parameters.AddWithValue("@IDMaszyny", (object)maszyna ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@DataKompilacji", LicAppBuildDate);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            // Returns the check of the stored row. A correctly signed but expired licence is still
            // saved, and the result is then false with error 3.
            return LicenceIsValid();
        }

        /// <summary>Moves the module's licence to this workstation.</summary>
        public void PrzypiszDoStanowiska()
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                using (SqlCommand cmd = Polecenie(conn, "UPDATE toolSysLicencja SET IDMaszyny=@IDMaszyny WHERE NazwaMod=@NazwaMod"))
                {
                    cmd.Parameters.AddWithValue("@IDMaszyny", LicMachineId);
                    cmd.ExecuteNonQuery();
                }
            }
            Wczytaj();
        }
    }
}
