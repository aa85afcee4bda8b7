using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataScraper.Tests
{
    /// <summary>
    /// Runs code that shows message boxes (Mono's are managed forms) and answers each with the
    /// button at the given position, recording the button captions each one had.
    /// </summary>
    internal static class MessageBoxes
    {
        internal static List<string[]> Answer(Action action, int button = 0)
        {
            List<string[]> shown = new List<string[]>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    List<Button> buttons = box.Controls.OfType<Button>().OrderBy(b => b.TabIndex).ToList();
                    shown.Add(buttons.Select(b => b.Text).ToArray());
                    buttons[Math.Min(button, buttons.Count - 1)].PerformClick();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }
    }
}
