using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RENRONEX.Tests
{
    /// <summary>
    /// Answers the modal windows a form opens while a test clicks through it, as a user would: a
    /// timer on the test's thread (it keeps ticking inside every modal loop) hands each newly shown
    /// window to the first answer that takes it. A message box that no answer takes is noted in
    /// Unanswered and closed with its first button, so a test never hangs on one.
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private bool busy;

        public readonly List<string> Unanswered = new List<string>();

        public DialogAnswers()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public DialogAnswers On(Func<Form, bool> match, Action<Form> answer)
        {
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, answer));
            return this;
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        /// <summary>The text a message box shows (Mono keeps it in a private field).</summary>
        public static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? f.Text : (string)text.GetValue(f);
        }

        public static void Click(Form f, string buttonText)
        {
            f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == buttonText).PerformClick();
        }

        private void Tick(object sender, EventArgs e)
        {
            if (busy)
                return;
            busy = true;
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || answered.Contains(f))
                        continue;
                    var answer = answers.FirstOrDefault(a => a.Key(f));
                    if (answer.Value != null)
                    {
                        answered.Add(f);
                        answer.Value(f);
                    }
                    else if (IsMessageBox(f))
                    {
                        answered.Add(f);
                        Unanswered.Add(MessageText(f));
                        f.Controls.OfType<Button>().First().PerformClick();
                    }
                }
            }
            finally
            {
                busy = false;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
