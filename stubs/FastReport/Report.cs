// Stand-in for the report library's Report class (the library is not served here), with only the
// members F_PrintFR calls. It reads a plain XML template (.frx, format in TemplateText.cs), fills it
// with the registered data and parameters, and shows it in a window (Show), writes it as a PDF
// (Export with PDFExport), prints it through System.Drawing.Printing (Print, then raises
// Config.ReportSettings.ReportPrinted) or shows the template's text for editing (Design).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Export;

namespace FastReport
{
    public class Report
    {
        private XDocument template;
        private readonly Dictionary<string, DataView> data = new Dictionary<string, DataView>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private List<string> prepared;

        public Report()
        {
            PrintSettings = new PrintSettings();
            ReferencedAssemblies = new string[0];
        }

        public string FileName { get; set; }

        public string[] ReferencedAssemblies { get; set; }

        public PrintSettings PrintSettings { get; private set; }

        public void Load(string fileName)
        {
            template = XDocument.Load(fileName);
            FileName = fileName;
            string refs = (string)template.Root.Attribute("ReferencedAssemblies");
            ReferencedAssemblies = string.IsNullOrEmpty(refs) ? new string[0] : refs.Split(',');
            prepared = null;
        }

        public void RegisterData(DataTable data, string name)
        {
            this.data[name] = new DataView(data);
        }

        public void RegisterData(DataView data, string name)
        {
            this.data[name] = data;
        }

        public void SetParameterValue(string complexName, object value)
        {
            parameters[complexName] = value;
        }

        /// <summary>Fills the template with the data and parameters as they stand now.</summary>
        public bool Prepare()
        {
            if (template == null)
                throw new InvalidOperationException("Brak szablonu raportu");
            // This stub always returns true, whereas FastReport's Prepare returns false when
            // preparation is aborted.
            prepared = TemplateText.Render(template.Root, data, parameters);
            return true;
        }

        private List<string> Lines()
        {
            Prepare();
            return prepared;
        }

        public void Show(Form mdiParent)
        {
            var text = new TextBox
            {
                Name = "tbRaport", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f),
                Lines = Lines().ToArray()
            };
            var form = new Form { Name = "PreviewForm", Text = "Podgląd: " + Path.GetFileNameWithoutExtension(FileName), Width = 800, Height = 700 };
            form.Controls.Add(text);
            if (mdiParent != null && mdiParent.IsMdiContainer)
                form.MdiParent = mdiParent;
            form.Show();
        }

        public void Print()
        {
            List<string> lines = Lines();
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = Path.GetFileNameWithoutExtension(FileName);
                if (!string.IsNullOrEmpty(PrintSettings.Printer))
                    doc.PrinterSettings.PrinterName = PrintSettings.Printer;
                doc.PrinterSettings.Copies = (short)Math.Max(1, PrintSettings.Copies);
                if (PrintSettings.ShowDialog)
                {
                    using (var dlg = new PrintDialog { Document = doc })
                    {
                        if (dlg.ShowDialog() != DialogResult.OK)
                            return;
                    }
                }
                int next = 0;
                using (var font = new Font(FontFamily.GenericMonospace, 9f))
                {
                    doc.PrintPage += (s, e) =>
                    {
                        float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                        while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += h;
                        }
                        e.HasMorePages = next < lines.Count;
                    };
                    doc.BeginPrint += (s, e) => next = 0;
                    doc.Print();
                }
            }
            Utils.Config.ReportSettings.OnReportPrinted(this);
        }

        public void Export(ExportBase export, string fileName)
        {
            export.Export(prepared ?? Lines(), fileName);
        }

        /// <summary>Shows the template's text; "Zapisz" writes it back to FileName.</summary>
        public bool Design(Form mdiParent)
        {
            var text = new TextBox
            {
                Name = "tbSzablon", Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                Text = File.Exists(FileName) ? File.ReadAllText(FileName) : "<Report>\r\n</Report>\r\n"
            };
            var save = new Button { Name = "btnZapisz", Text = "Zapisz", Dock = DockStyle.Bottom };
            using (var form = new Form { Name = "DesignForm", Text = "Szablon: " + FileName, Width = 800, Height = 700 })
            {
                save.Click += (s, e) => { File.WriteAllText(FileName, text.Text); form.DialogResult = DialogResult.OK; };
                form.Controls.Add(text);
                form.Controls.Add(save);
                return form.ShowDialog(mdiParent) == DialogResult.OK;
            }
        }
    }

    public class PrintSettings
    {
        public PrintSettings()
        {
            Copies = 1;
            ShowDialog = true;
            Printer = string.Empty;
        }

        public int Copies { get; set; }
        public bool ShowDialog { get; set; }
        public string Printer { get; set; }
    }
}
