/*
 * Reads private fields, calls private handlers and answers modal dialogs while a handler blocks.
 * Parallel test runs are turned off because every test shares the settings file and
 * Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocGeneClassLib1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DocGene.Tests
{
    /// <summary>Reaches the forms' controls and handlers, and answers their modal dialogs.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field)
        {
            // Looks only at the runtime type's own members; a missing field makes GetValue throw.
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, All).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty.
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>Runs action; the dialogs that open meanwhile get the answers in turn. Returns their texts.</summary>
        public static string Answer(Action action, params Action<Form>[] answers)
        {
            // Forms open before the action are ignored; only new ones count as dialogs.
            System.Collections.Generic.List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            string texts = "";
            int next = 0;
            // A WinForms timer ticks on the UI thread, so it keeps firing inside a modal dialog's
            // message loop while action is blocked.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !seen.Contains(f));
                // Once every answer is used, later dialogs are left alone; if none opens, the
                // result is empty.
                if (dialog == null || next >= answers.Length) return;
                seen.Add(dialog);
                // Each dialog adds one line: all nested control texts, then its caption.
                texts += string.Join(" ", Flatten(dialog).Select(c => c.Text)) + " " + dialog.Text + "\n";
                answers[next++](dialog);
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Types text into the dialog's text box and presses its OK button.</summary>
        public static void Type(Form dialog, string text)
        {
            Control[] controls = Flatten(dialog).ToArray();
            controls.OfType<TextBox>().First().Text = text;
            // The OK button is found by its DialogResult or its text.
            controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "OK").PerformClick();
        }

        static System.Collections.Generic.IEnumerable<Control> Flatten(Control parent)
        {
            // Depth-first, each parent before its children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Flatten(c)) yield return d;
            }
        }
    }
}
