using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IRM.Tests
{
    /// <summary>
    /// What the form tests share: reaching a form's private fields and handlers, and playing the
    /// user of the modal dialogs a handler opens.
    /// </summary>
    public static class FormDriver
    {
        public const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Private).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler as the control would, with no sender.
        /// </summary>
        public static void Call(object o, string handler, EventArgs e = null)
        {
            o.GetType().GetMethod(handler, Private).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// A step of Drive: an action for the next open form of a type.
        /// </summary>
        public static KeyValuePair<Func<Form, bool>, Action<Form>> On<T>(Action<T> action) where T : Form
        {
            return new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f));
        }

        /// <summary>
        /// A step for a form of one of the toolkit's own dialogs, known by its type's name.
        /// </summary>
        public static KeyValuePair<Func<Form, bool>, Action<Form>> OnDialog(string typeName, Action<Form> action)
        {
            return new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == typeName, action);
        }

        /// <summary>
        /// Answers a message box with the button of that text.
        /// </summary>
        public static KeyValuePair<Func<Form, bool>, Action<Form>> Answer(string button)
        {
            return OnDialog("MessageBoxForm", f => f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Runs the steps in order from a timer as their forms come up, each posted to the form so
        /// a dialog it opens does not hold the timer. Disposing checks that every step ran; after
        /// 20 s any dialog still open is cancelled, so a missing form fails the test.
        /// </summary>
        public sealed class Driver : IDisposable
        {
            private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> m_steps;
            private readonly Timer m_timer = new Timer();
            private readonly DateTime m_deadline = DateTime.Now.AddSeconds(20);
            private Form m_last;            // the form the last step acted on, until it is hidden

            public Driver(KeyValuePair<Func<Form, bool>, Action<Form>>[] steps)
            {
                m_steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>(steps);
                m_timer.Interval = 50;
                m_timer.Tick += Tick;
                m_timer.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (DateTime.Now > m_deadline)
                    foreach (Form f in open.Where(f => f.Modal))
                        f.DialogResult = DialogResult.Cancel;
                if (m_steps.Count == 0)
                    return;
                Form form = open.LastOrDefault(f => f != m_last && m_steps.Peek().Key(f));
                if (form == null)
                    return;
                Action<Form> action = m_steps.Dequeue().Value;
                m_last = form;
                form.VisibleChanged += delegate { if (m_last == form) m_last = null; };
                form.BeginInvoke((MethodInvoker)delegate { action(form); });
            }

            public void Dispose()
            {
                m_timer.Dispose();
                Assert.Empty(m_steps);
            }
        }

        public static Driver Drive(params KeyValuePair<Func<Form, bool>, Action<Form>>[] steps)
        {
            return new Driver(steps);
        }
    }
}
