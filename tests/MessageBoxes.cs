using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataScraper.Tests
{
    internal static class Dialogs
    {
        /// <summary>
        /// Runs action while a timer answers each dialog it opens, once, by the dialog's type name
        /// (Mono's file dialogs are DialogForm, its message boxes MessageBoxForm).
        /// </summary>
        internal static void Answer(Action action, params (string type, Action<Form> act)[] answers)
        {
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToList())
                    foreach (var answer in answers.Where(a => a.type == form.GetType().Name))
                    {
                        done.Add(form);
                        answer.act(form);
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }

    /// <summary>Reaches a form's own fields and handlers, as its events do.</summary>
    internal static class Members
    {
        private const BindingFlags Instance = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        internal static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, Instance).GetValue(owner);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Instance).Invoke(owner, args);
        }
    }

    /// <summary>
    /// Runs code that shows message boxes and answers each with the button at the given position,
    /// recording the button captions each one had.
    /// </summary>
    internal static class MessageBoxes
    {
        internal static List<string[]> Answer(Action action, int button = 0)
        {
            List<string[]> shown = new List<string[]>();
            Dialogs.Answer(action, ("MessageBoxForm", box =>
            {
                List<Button> buttons = box.Controls.OfType<Button>().OrderBy(b => b.TabIndex).ToList();
                shown.Add(buttons.Select(b => b.Text).ToArray());
                buttons[Math.Min(button, buttons.Count - 1)].PerformClick();
            }));
            return shown;
        }
    }
}
