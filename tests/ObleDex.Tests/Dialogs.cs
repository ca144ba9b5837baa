using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

// The windows of the tests share Application.OpenForms, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ObleDex.Tests
{
    /// <summary>
    /// Answers the modal windows (message boxes, dialogs) that the code under test opens on this thread:
    /// a WinForms timer ticks inside the modal loop and hands each new modal form to the answer.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 30 };
        readonly HashSet<Form> seen = new HashSet<Form>();
        public readonly List<string> Shown = new List<string>();

        /// <summary>answer gets each modal form once; for a message box it may just return the button's result.</summary>
        public Dialogs(Func<Form, DialogResult> answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    Shown.Add(f.GetType().Name + ": " + f.Text + " " + string.Join(" ", Texts(f)));
                    f.DialogResult = answer(f);
                }
            };
            timer.Start();
        }

        public Dialogs(DialogResult answer) : this(f => answer) { }

        static IEnumerable<string> Texts(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x.Text }.Concat(Texts(x)));

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }
}
