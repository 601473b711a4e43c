using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The XML exchange of the sales window's settings menu: the index base import (F_ImportIndeksow),
    /// the price-list import and the sales transmission (F_TransmisjaSprzedazy).
    /// </summary>
    [Collection(TestSession.Collection)]
    public class ImportyEksportyTests
    {
        public ImportyEksportyTests()
        {
            TestSession.Start();
        }

        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        private static string WriteXml<T>(T data)
        {
            string path = Path.Combine(Path.GetTempPath(), typeof(T).Name + "-" + Tag() + ".xml");
            using (var sw = new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(sw, data);
            return path;
        }

        private static DialogAnswers Yes(DialogAnswers answers, string question)
        {
            return answers.On(f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).StartsWith(question),
                f => DialogAnswers.Click(f, "Yes"));
        }

        /// <summary>ShowDialog as the sales window's menu does it, with "Zapisz" pressed in the dialog.</summary>
        private static DialogResult SaveIn(Form form, DialogAnswers answers)
        {
            answers.On(f => f == form, f => form.BeginInvoke(new Action(form.Controls.Find("btnSave", true).OfType<Button>().Single().PerformClick)));
            return form.ShowDialog();
        }

        [Fact]
        public void ImportsTheIndexBaseFromXml()
        {
            string tag = Tag();
            string stary = TowaryTests.NewItem("Stara nazwa " + tag, null, 1m);
            int grupa = 700000 + new Random().Next(99999);
            var plik = new P88XMLIndeksy();
            plik.JednostkiMiary.Add(new P88XMLJednostkaMiary { JM = tag.Substring(0, 4), Nazwa = "Jednostka " + tag, Precyzja = 2 });
            plik.Asortymenty.Add(new P88XMLAsortyment { Asortyment = grupa, AsortNamePath = "\\", AsortRecPath = "\\", Typ = "T", Nazwa = "Grupa " + tag, ProwadzDateWaznosci = 1 });
            plik.Kartoteki.Add(new P88XMLKartoteka { WK = 1, Indeks = "N" + tag, KodKreskowy = "77" + tag, Nazwa = "Nowy " + tag, JM = tag.Substring(0, 4), VAT = "23",
                Asortyment = grupa, AsortymentSciezka = "\\", AsortymentNazwa = "Grupa " + tag });
            plik.Kartoteki.Add(new P88XMLKartoteka { WK = 1, Indeks = stary, Nazwa = "Nowa nazwa " + tag, JM = "szt", VAT = "8", AsortymentSciezka = "", AsortymentNazwa = "" });
            string xml = WriteXml(plik);

            using (var answers = new DialogAnswers())
            using (var form = new F_ImportIndeksow())
            {
                Yes(answers, "Ta operacja spowoduje wczytanie indeksów");
                TowaryTests.FileDialog(answers, "Open", xml);
                SaveIn(form, answers);
                Assert.Empty(answers.Unanswered);
                Assert.Equal("1", form.Controls.Find("lblDodano", true).Single().Text);
                Assert.Equal("1", form.Controls.Find("lblZaktualizowano", true).Single().Text);
            }
            File.Delete(xml);

            Assert.Equal(2L, Convert.ToInt64(TowaryTests.Exec("SELECT Precyzja FROM tslJednostkaMiary WHERE JM = @jm", new SqlParameter("@jm", tag.Substring(0, 4)))));
            Assert.Equal("Grupa " + tag, TowaryTests.Exec("SELECT Nazwa FROM tslAsortyment WHERE Asortyment = @a", new SqlParameter("@a", grupa)));
            Assert.Equal("Nowy " + tag + "|77" + tag + "|" + grupa, TowaryTests.Exec(
                "SELECT Nazwa + '|' + KodKreskowy + '|' + CAST(Asortyment AS varchar(10)) FROM tblKartOp WHERE WK = 1 AND Indeks = @i", new SqlParameter("@i", "N" + tag)));
            Assert.Equal("Nowa nazwa " + tag + "|8", TowaryTests.Exec(
                "SELECT Nazwa + '|' + VAT FROM tblKartOp WHERE WK = 1 AND Indeks = @i", new SqlParameter("@i", stary)));
        }
    }
}
