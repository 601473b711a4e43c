/*
 * Downloads dictionary files over HTTP from the server named in configuration. GetFileList reads a
 * folder's lista.xml into file entries, optionally filtered by name, and stores that folder in
 * _katalog. GetXMLFile then downloads a named file from the same folder into the temp directory,
 * so GetFileList must run first. Caught web and deserialization errors are reported through
 * GetFileListFailed and GetErrorMessage instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace TorsaTec
{
    /// <summary>
    /// Klient usługi pobierania słowników (HTTP). Adres serwera: ustawienie "SlownikiURL" w pliku
    /// konfiguracyjnym programu. Słownik leży pod adresem {SlownikiURL}/{wersja}/{grupa}/{słownik}/,
    /// a jego plik lista.xml wymienia pliki do pobrania:
    /// &lt;ListaPlikow&gt;&lt;Plik&gt;&lt;Nazwa&gt;…&lt;/Nazwa&gt;&lt;Opis&gt;…&lt;/Opis&gt;&lt;/Plik&gt;…&lt;/ListaPlikow&gt;
    /// </summary>
    public class P88XMLSlowniki
    {
        /// <summary>
        /// XmlType maps each list item to a Plik element, which the list serializer reads under the
        /// ListaPlikow root.
        /// </summary>
        [XmlType("Plik")]
        public class P88XMLDefinicjaPliku
        {
            public string Nazwa { get; set; }
            public string Opis { get; set; }
        }

        private string _adres;
        private string _wersja;
        private string _katalog = string.Empty;

        public P88XMLSlowniki(string wersja)
        {
            _wersja = wersja;
            // Without the setting, a local address is used. The trailing slash lets the folder
            // path be appended directly.
            _adres = ConfigurationManager.AppSettings["SlownikiURL"] ?? "http://127.0.0.1:8088/";
            if (!_adres.EndsWith("/")) _adres += "/";
            GetErrorMessage = string.Empty;
        }

        public bool GetFileListFailed { get; private set; }

        public string GetErrorMessage { get; private set; }

        public List<P88XMLDefinicjaPliku> GetFileList(string grupa, string slownik, string filtr)
        {
            GetFileListFailed = false;
            GetErrorMessage = string.Empty;
            // Example: version "2", group "A" and dictionary "B" give "2/A/B/", so the list is
            // read from {address}2/A/B/lista.xml.
            _katalog = _wersja + "/" + grupa + "/" + slownik + "/";
            List<P88XMLDefinicjaPliku> wynik = new List<P88XMLDefinicjaPliku>();
            try
            {
                using (WebClient wc = new WebClient())
                using (MemoryStream ms = new MemoryStream(wc.DownloadData(_adres + _katalog + "lista.xml")))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<P88XMLDefinicjaPliku>), new XmlRootAttribute("ListaPlikow"));
                    foreach (P88XMLDefinicjaPliku plik in (List<P88XMLDefinicjaPliku>)xs.Deserialize(ms))
                    {
                        // The filter is a case-insensitive substring match on Nazwa. A missing
                        // Nazwa counts as empty, so it passes only when there is no filter.
                        if (string.IsNullOrEmpty(filtr) || (plik.Nazwa ?? string.Empty).IndexOf(filtr, StringComparison.CurrentCultureIgnoreCase) >= 0)
                            wynik.Add(plik);
                    }
                }
            }
            catch (Exception ex) when (ex is WebException || ex is InvalidOperationException)
            {
                // Deserialization finishes before any entry is added, so after a caught error the
                // returned list is empty.
                GetFileListFailed = true;
                GetErrorMessage = ex.Message;
            }
            return wynik;
        }

        /// <summary>
        /// Pobiera plik słownika z ostatnio czytanej listy do pliku tymczasowego i zwraca jego ścieżkę.
        /// </summary>
        public string GetXMLFile(string nazwaPliku)
        {
            // The GUID prefix keeps repeated downloads of the same file apart, and GetFileName
            // drops any folder part of the name.
            string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(nazwaPliku));
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(_adres + _katalog + Uri.EscapeDataString(nazwaPliku), plik);
                }
            }
            catch (WebException ex)
            {
                // The path is returned even when the download fails, and GetFileListFailed is not
                // set here.
                GetErrorMessage = ex.Message;
            }
            return plik;
        }
    }
}
