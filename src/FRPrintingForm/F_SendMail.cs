using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace FRPrintingForm
{
    /// <summary>
    /// Mail with one attached file, sent over SMTP. The body is the HTML template with every
    /// {pole} replaced by its value from the fields passed in; the user can still change the
    /// recipient, the subject and the body before "Wyślij". The SMTP settings are set by the caller
    /// after construction (object initializer), so they are read only when the mail is sent.
    /// </summary>
    public partial class F_SendMail : Form
    {
        private readonly string zalacznik;
        private readonly bool wyslijOdRazu;

        public string EMail { get; set; }
        public string SMTPServer { get; set; }
        public string SMTPLogin { get; set; }
        public string SMTPPwd { get; set; }
        public int SMTPPort { get; set; }
        /// <summary>1 = SSL, 0 = none.</summary>
        public int SMTPEncryption { get; set; }
        public bool RequireAuth { get; set; }

        public F_SendMail(string adres, string szablon, string temat, string zalacznik, Dictionary<string, string> pola, bool wyslijOdRazu)
        {
            InitializeComponent();
            this.zalacznik = zalacznik;
            this.wyslijOdRazu = wyslijOdRazu;

            this.tbDo.Text = adres;
            this.tbTemat.Text = temat;
            this.tbZalacznik.Text = Path.GetFileName(zalacznik);

            string tresc = File.Exists(szablon) ? File.ReadAllText(szablon) : string.Empty;
            foreach (KeyValuePair<string, string> pole in pola)
            {
                tresc = tresc.Replace("{" + pole.Key + "}", pole.Value);
            }
            this.tbTresc.Text = tresc;
        }

        private void F_SendMail_Shown(object sender, EventArgs e)
        {
            this.tbOd.Text = this.EMail;
            if (this.wyslijOdRazu)
            {
                this.btnWyslij.PerformClick();
            }
        }

        private void btnWyslij_Click(object sender, EventArgs e)
        {
            if (this.tbDo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj adres odbiorcy", "Uwaga");
                this.tbDo.Focus();
                return;
            }

            try
            {
                using (MailMessage mail = new MailMessage())
                using (SmtpClient smtp = this.SMTPPort > 0 ? new SmtpClient(this.SMTPServer, this.SMTPPort) : new SmtpClient(this.SMTPServer))
                {
                    mail.From = new MailAddress(this.EMail);
                    foreach (string adres in this.tbDo.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        mail.To.Add(adres.Trim());
                    }
                    mail.Subject = this.tbTemat.Text;
                    mail.Body = this.tbTresc.Text;
                    mail.IsBodyHtml = true;
                    mail.Attachments.Add(new Attachment(this.zalacznik));

                    smtp.EnableSsl = this.SMTPEncryption == 1;
                    if (this.RequireAuth)
                    {
                        smtp.Credentials = new NetworkCredential(this.SMTPLogin, this.SMTPPwd);
                    }
                    smtp.Send(mail);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się wysłać wiadomości: " + ex.Message, "Błąd");
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
