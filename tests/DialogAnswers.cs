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
    /// window to the first answer that takes it. A message box that no answer takes is closed by
    /// TestSession and shows up in Unanswered.
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly int closedBefore;
        private bool busy;

        public DialogAnswers()
        {
            lock (TestSession.ClosedMessages)
                closedBefore = TestSession.ClosedMessages.Count;
            TestSession.LeaveOpen = f => answers.Any(a => a.Key(f));
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>The message boxes shown since this was made that no answer took ("caption: text").</summary>
        public List<string> Unanswered
        {
            get
            {
                lock (TestSession.ClosedMessages)
                    return TestSession.ClosedMessages.Skip(closedBefore).ToList();
            }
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
                }
            }
            finally
            {
                busy = false;
            }
        }

        public void Dispose()
        {
            TestSession.LeaveOpen = null;
            timer.Stop();
            timer.Dispose();
        }
    }
}
