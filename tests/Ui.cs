using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread for all tests and answers, in order, the modal windows
    /// (dialogs, message boxes, file dialogs) that an action opens, the way a user would.
    /// </summary>
    public static class Ui
    {
        private static readonly Control Marshal;
        private static readonly Queue<Func<Form, bool>> Answers = new Queue<Func<Form, bool>>();
        private static bool stuck;

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            Control marshal = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            Marshal = marshal;
        }

        /// <summary>Runs the action on the UI thread; each answer takes the next modal window that it accepts.</summary>
        public static void Run(Action action, params Func<Form, bool>[] answers)
        {
            if (!Marshal.InvokeRequired)
            {
                action();
                return;
            }
            Exception error = null;
            if (stuck)
                throw new InvalidOperationException("the UI thread is held by an earlier window that was not answered");
            var done = Marshal.BeginInvoke((MethodInvoker)(() =>
            {
                foreach (var answer in answers)
                    Answers.Enqueue(answer);
                try { action(); }
                catch (Exception e) { error = e; }
                var left = Answers.Count;
                Answers.Clear();
                if (error == null && left > 0)
                    error = new InvalidOperationException(left + " expected window(s) did not open");
            }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2)))
            {
                stuck = true;
                throw new TimeoutException("a window stayed open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Modal).Select(f => f.Text)));
            }
            if (error != null)
                throw new Exception("UI action failed", error);
        }

        public static T Get<T>(Func<T> func)
        {
            var result = default(T);
            Run(() => result = func());
            return result;
        }

        private static void Answer()
        {
            if (Answers.Count == 0)
                return;
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (form == null || !Answers.Peek()(form))
                return;
            Answers.Dequeue();
        }

        /// <summary>A dialog of type T: act on it (set its fields, press its buttons).</summary>
        public static Func<Form, bool> Dialog<T>(Action<T> act) where T : Form
        {
            return form =>
            {
                if (!(form is T dialog))
                    return false;
                form.BeginInvoke((MethodInvoker)(() => act(dialog)));
                return true;
            };
        }

        /// <summary>A message box: its text is kept in <see cref="Messages"/>, then the button is pressed.</summary>
        public static Func<Form, bool> MessageBox(DialogResult button = DialogResult.OK)
        {
            return form =>
            {
                if (form.GetType().Name != "MessageBoxForm")
                    return false;
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(text?.GetValue(form) as string);
                var pressed = Controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == button.ToString());
                form.BeginInvoke((MethodInvoker)pressed.PerformClick);
                return true;
            };
        }

        /// <summary>An open or save file dialog: the file name is typed in, then Open or Save is pressed.</summary>
        public static Func<Form, bool> File(string path)
        {
            return form =>
            {
                if (form.GetType().Name != "DialogForm")
                    return false;
                var name = Controls(form).OfType<ComboBox>()
                    .First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                var ok = Controls(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
                form.BeginInvoke((MethodInvoker)ok.PerformClick);
                return true;
            };
        }

        /// <summary>A private field of a window, as a user sees it on screen.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in Controls(control))
                    yield return child;
            }
        }
    }
}
