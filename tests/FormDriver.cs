using System.Windows.Forms;

namespace RENRONEX.Tests
{
    /// <summary>Reaches a form's controls by name, as a user sees them.</summary>
    internal static class FormDriver
    {
        public static T Find<T>(this Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length == 0 ? null : (T)found[0];
        }
    }
}
