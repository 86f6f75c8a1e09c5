using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALSALIO.SampleInputsEx.App;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SampleInputsEx.Tests
{
    /// <summary>
    /// Drives the forms as a user would: opens them through Program, reaches their controls, clicks, and answers
    /// the dialogs and message boxes that an action opens.
    /// </summary>
    public static class Ui
    {
        public static void Pump()
        {
            for (int i = 0; i < 10; i++) Application.DoEvents();
        }

        /// <summary>The form as the program's start creates it for these arguments, shown.</summary>
        public static FrmMultiSampleInputDist Open(params string[] args)
        {
            FrmMultiSampleInputDist form = Program.CreateForm(args);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>A field of the form (its controls and business objects are private fields), else its control of that name.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            Control found = ((Control)owner).Controls.Find(name, true).FirstOrDefault();
            if (found != null) return (T)(object)found;
            throw new ArgumentException("no field " + name);
        }

        /// <summary>Clicks a button, tool-strip button or menu item of the form.</summary>
        public static void Click(object owner, string name)
        {
            object c = Get<object>(owner, name);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else ((Button)c).PerformClick();
            Pump();
        }

        /// <summary>Input as Windows Forms hands it on: calls the control's protected OnMouseDown, OnKeyDown, ….</summary>
        public static void Raise(Control c, string on, EventArgs e) { c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e }); Pump(); }

        /// <summary>
        /// Runs the action; each modal form it opens (a dialog or a message box) is handed to the next answer, which
        /// closes it. Forms beyond the answers are cancelled. Returns what each one said: a message box's message,
        /// else the dialog's caption.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            var said = new List<string>();
            var handled = new HashSet<Form>();
            int next = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible && !handled.Contains(x));
                if (f == null) return;
                handled.Add(f);
                said.Add(TextOf(f));
                if (next < answers.Length) answers[next++](f);
                else f.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try { action(); Pump(); }
            finally { timer.Stop(); timer.Dispose(); }
            return said;
        }

        public static string TextOf(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text != null ? (string)text.GetValue(f) : f.Text;
        }

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;
    }
}
