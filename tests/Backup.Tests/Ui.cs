using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Backup.Tests
{
    /// <summary>
    /// Answers every message box, input box and folder dialog that opens while it lives, and
    /// records the message boxes' texts; reads and calls the forms' private members.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        public DialogResult Reply = DialogResult.No;
        public string Input = "";
        /// <summary>The path picked in a folder or file dialog; null cancels it.</summary>
        public string Pick;

        public Ui()
        {
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                string type = form.GetType().FullName;
                if (type.EndsWith("MessageBoxForm"))
                {
                    Messages.Add((string)Get(form, "msgbox_text"));
                    form.DialogResult = Reply;
                }
                else if (type.EndsWith("DialogForm"))
                {
                    // A folder or file dialog: the path is set as if picked in it.
                    object dialog = Get(form, "owner");
                    if (dialog is FileDialog)
                    {
                        // Typed into the file name box, which takes a full path, then Open.
                        ((ComboBox)Get(dialog, "fileNameComboBox")).Text = Pick;
                        ((Button)Get(dialog, "openSaveButton")).PerformClick();
                        continue;
                    }
                    Set(dialog, "selectedPath", Pick);
                    form.DialogResult = Pick == null ? DialogResult.Cancel : DialogResult.OK;
                }
                else if (form.Controls.OfType<TextBox>().Any())
                {
                    form.Controls.OfType<TextBox>().First().Text = Input;
                    form.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Any other dialog is recorded by its title and closed.
                    Messages.Add(form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>Pumps messages until the condition holds; false after the timeout.</summary>
        public static bool WaitUntil(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static object Get(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null) return field.GetValue(target);
                PropertyInfo property = t.GetProperty(name, Any);
                if (property != null) return property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null) { field.SetValue(target, value); return; }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static T Control<T>(object form, string name) => (T)Get(form, name);

        public static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);

        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
