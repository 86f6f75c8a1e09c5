// Stand-in for SmartFrame.UI.WinControls: the plain framework controls (Label, TextBox, ComboBox, CheckBox,
// DateTimePicker, Button, Panel, GroupBox, DataGrid, TextBoxDouble, TextBoxInteger), built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SmartFrame.UI.WinControls
{
    /// <summary>Label. StarMark draws a red star in front of the text (a required field).</summary>
    public class Label : System.Windows.Forms.Label
    {
        private bool _starMark;
        private const int StarWidth = 9;

        /// <summary>The caption the designer gave the control; kept as given.</summary>
        public string MyValue { get; set; }

        /// <summary>True marks the label of a required field with a red star.</summary>
        public bool StarMark
        {
            get { return _starMark; }
            set
            {
                if (_starMark == value) return;
                _starMark = value;
                Padding = new Padding(Math.Max(0, Padding.Left + (value ? StarWidth : -StarWidth)), Padding.Top, Padding.Right, Padding.Bottom);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_starMark)
            {
                using (var f = new Font(Font, FontStyle.Bold))
                {
                    var sz = e.Graphics.MeasureString("*", f);
                    e.Graphics.DrawString("*", f, Brushes.Red, 0, (ClientSize.Height - sz.Height) / 2f);
                }
            }
        }
    }

    /// <summary>TextBox. MyValue and MyMaxLength are kept as the designer gives them (32767, the usual limit).</summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        public string MyValue { get; set; }
        public int MyMaxLength { get; set; }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public string MyValue { get; set; }

        /// <summary>Emptying the text of a list-bound combo also clears its selection (Mono keeps the old index).</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (string.IsNullOrEmpty(value) && DataSource != null && SelectedIndex >= 0) SelectedIndex = -1;
            }
        }

        private string _lastText = "";

        /// <summary>A selection that changes the shown text raises TextChanged, so a Text binding writes it.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Text != _lastText) OnTextChanged(EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _lastText = Text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// A selection made before the combo is first shown (Mono binds it only then) goes into the row its Text
        /// binding names, so that the binding then reads it back instead of the row's empty value.
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            Binding b = DataBindings["Text"];
            if (b == null || b.IsBinding || b.BindingManagerBase == null || b.BindingManagerBase.Position < 0) return;
            object row = b.BindingManagerBase.Current;
            TypeDescriptor.GetProperties(row).Find(b.BindingMemberInfo.BindingField, true).SetValue(row, Text);
        }
    }

    public class CheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>The checked state the designer gave the control; kept as given.</summary>
        public bool MyValue { get; set; }
    }

    public class DateTimePicker : System.Windows.Forms.DateTimePicker
    {
    }

    public class Button : System.Windows.Forms.Button
    {
        public string MyValue { get; set; }
    }

    public class Panel : System.Windows.Forms.Panel
    {
    }

    public class GroupBox : System.Windows.Forms.GroupBox
    {
    }

    /// <summary>The framework grid: a DataGridView.</summary>
    public class DataGrid : DataGridView
    {
        /// <summary>A value the designer gave the control; kept as given.</summary>
        public object MyValue { get; set; }
    }

    /// <summary>
    /// Number box: the user can type digits and one decimal point. ForwardDotLength, BehindDotLength and
    /// MaxValue are kept as the designer gives them (no limit).
    /// </summary>
    public class TextBoxDouble : TextBox
    {
        public int ForwardDotLength { get; set; }
        public int BehindDotLength { get; set; }
        public decimal MaxValue { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Accepts(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>Whether the typed character may go in at the caret (replacing the selection).</summary>
        private bool Accepts(char c)
        {
            if (c != '.' && !char.IsDigit(c)) return false;
            string t = Text ?? "";
            int start = Math.Min(SelectionStart, t.Length);
            int len = Math.Min(SelectionLength, t.Length - start);
            string next = t.Substring(0, start) + c + t.Substring(start + len);
            int dot = next.IndexOf('.');
            return dot < 0 || next.IndexOf('.', dot + 1) < 0;
        }
    }

    /// <summary>Whole-number box: the user can type digits only; on leaving, a value above MaxValue is cut back.</summary>
    public class TextBoxInteger : TextBox
    {
        public decimal MaxValue { get; set; } = int.MaxValue;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            decimal d;
            if (decimal.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out d) && d > MaxValue)
                Text = MaxValue.ToString(CultureInfo.InvariantCulture);
            base.OnLeave(e);
        }
    }
}
