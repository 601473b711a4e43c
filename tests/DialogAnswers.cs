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
        private readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
        private static readonly TimeSpan Deadline = TimeSpan.FromSeconds(20);
        private readonly List<KeyValuePair<Func<bool>, Action>> whens = new List<KeyValuePair<Func<bool>, Action>>();
        private readonly int closedBefore;

        /// <summary>Failures inside an answer, and windows still open after the deadline.</summary>
        public readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Fails the test with the first failure inside an answer.</summary>
        public void Check()
        {
            if (Errors.Count > 0)
                throw new Exception("In a modal window: " + Errors[0].Message, Errors[0]);
        }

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

        /// <summary>Answers every window of type T that opens (T may be a base type).</summary>
        public DialogAnswers On<T>(Action<T> answer) where T : Form
        {
            return On(f => f is T, f => answer((T)f));
        }

        /// <summary>Answers a message box whose text contains the given words with the named button.</summary>
        public DialogAnswers OnMessage(string contains, string button)
        {
            return On(f => IsMessageBox(f) && MessageText(f).Contains(contains), f => Click(f, button));
        }

        /// <summary>Runs the action once, on the first tick where the condition holds (for a panel a form shows while it waits).</summary>
        public DialogAnswers When(Func<bool> condition, Action action)
        {
            whens.Add(new KeyValuePair<Func<bool>, Action>(condition, action));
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

        /// <summary>Clicks a message box button by its text ("Yes", "No", "OK").</summary>
        public static void Click(Form f, string buttonText)
        {
            f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "").Equals(buttonText, StringComparison.OrdinalIgnoreCase)).PerformClick();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (var when in whens.Where(w => w.Key()).ToList())
            {
                whens.Remove(when);
                when.Value();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.Modal && !opened.ContainsKey(f))
                    opened[f] = DateTime.Now;
                if (f.Modal && DateTime.Now - opened[f] > Deadline)
                {
                    // a window nobody closes (even one that never became visible) would hang the run
                    opened[f] = DateTime.MaxValue - Deadline - Deadline;
                    Errors.Add(new TimeoutException(f.Name + " was still open after " + Deadline.TotalSeconds + " s"));
                    Shut(f);
                    continue;
                }
                if (!f.Visible || !f.Modal || answered.Contains(f))
                    continue;
                var answer = answers.FirstOrDefault(a => a.Key(f));
                if (answer.Value == null)
                    continue;
                answered.Add(f);
                // posted, so the answer may itself open a modal window while the timer goes on ticking;
                // an answer that fails closes its window, so the test goes on to report it
                Form form = f;
                f.BeginInvoke((Action)(() =>
                {
                    try { answer.Value(form); }
                    catch (Exception ex) { Errors.Add(ex); Shut(form); }
                }));
            }
        }

        /// <summary>Closes a window even when a field that fails validation would keep it open.</summary>
        private static void Shut(Form f)
        {
            f.AutoValidate = AutoValidate.Disable;
            f.Close();
            // Mono can keep a modal window whose Close was refused; a result ends its loop
            if (f.DialogResult == DialogResult.None)
                f.DialogResult = DialogResult.Abort;
        }

        public void Dispose()
        {
            TestSession.LeaveOpen = null;
            timer.Stop();
            timer.Dispose();
        }
    }
}
