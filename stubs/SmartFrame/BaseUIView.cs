// Stand-in for SmartFrame.UI.Core.BaseUIView: the base form of the framework's views. It applies the form
// configuration (FormConfigFile) when the form loads, puts in configured default values and checks the
// configured required fields.
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace SmartFrame.UI.Core
{
    /// <summary>The stage a record is in when the configured controls are checked.</summary>
    public enum ConfigControlEnableMode
    {
        New = 0,
        Save = 1,
        Submit = 2
    }

    public class BaseUIView : Form
    {
        private string _formConfigName;
        private string _formEditConfigName = "";

        /// <summary>Configuration of the form; defaults to the form's type name (e.g. "FrmMultiSampleInputDist").</summary>
        [DefaultValue("")]
        public string FormConfigName
        {
            get { return string.IsNullOrEmpty(_formConfigName) ? GetType().Name : _formConfigName; }
            set { _formConfigName = value; }
        }

        /// <summary>Configuration applied over FormConfigName when a record may be edited only in part ("" none).</summary>
        [DefaultValue("")]
        public string FormEditConfigName
        {
            get { return _formEditConfigName; }
            set { _formEditConfigName = value ?? ""; }
        }

        /// <summary>Shows a message to the user, titled "提示".</summary>
        public void Show(string message)
        {
            if (IsHandleCreated && Visible)
                MessageBox.Show(this, message, "提示");
            else
                MessageBox.Show(message, "提示");
        }

        protected override void OnLoad(EventArgs e)
        {
            ApplyFormConfig();
            base.OnLoad(e);
        }

        /// <summary>
        /// Applies Visible, Text, Enabled and the StarMark of required entries from the form's configuration
        /// (FormConfigName, or the type name when that has no file), then from FormEditConfigName if set.
        /// Runs when the form loads.
        /// </summary>
        protected void ApplyFormConfig()
        {
            string name = ResolveConfigName(FormConfigName);
            if (name != null) ApplyLayout(name);
            if (!string.IsNullOrEmpty(FormEditConfigName) && FormConfigFile.Exists(FormEditConfigName)
                && !string.Equals(FormEditConfigName, name, StringComparison.OrdinalIgnoreCase))
                ApplyLayout(FormEditConfigName);
        }

        private void ApplyLayout(string configName)
        {
            foreach (FormConfigEntry entry in FormConfigFile.Load(configName))
            {
                Control c = FindControl(this, entry.Name);
                if (c != null)
                {
                    if (entry.Visible.HasValue) c.Visible = entry.Visible.Value;
                    if (entry.Enabled.HasValue) c.Enabled = entry.Enabled.Value;
                    if (entry.Text != null) c.Text = entry.Text;
                }
                if (!string.IsNullOrEmpty(entry.Required) && !string.IsNullOrEmpty(entry.Label))
                {
                    var lbl = FindControl(this, entry.Label) as SmartFrame.UI.WinControls.Label;
                    if (lbl != null) lbl.StarMark = true;
                }
            }
        }

        /// <summary>The name whose file exists: configName, else the form's type name; null when neither has one.</summary>
        private string ResolveConfigName(string configName)
        {
            if (FormConfigFile.Exists(configName)) return configName;
            if (FormConfigFile.Exists(GetType().Name)) return GetType().Name;
            return null;
        }

        /// <summary>
        /// Puts the Default of every entry of the configuration into its control when the control is still
        /// empty (no text; for a bound date or check box: a null field), so calling it again (e.g. on each tab
        /// switch) fills new rows without overwriting what the user entered.
        /// </summary>
        public void SetXmlDefaultValue(string configName)
        {
            string name = ResolveConfigName(configName);
            if (name == null) return;
            foreach (FormConfigEntry entry in FormConfigFile.Load(name))
            {
                if (entry.Default == null) continue;
                Control c = FindControl(this, entry.Name);
                if (c != null && IsEmpty(c)) SetDefault(c, entry.Default);
            }
        }

        private static bool IsEmpty(Control c)
        {
            var multi = c as SmartFrame.UI.WinControls.UscMultiComboBox;
            if (multi != null) c = multi.txtText;
            if (c is DateTimePicker || c is CheckBox)
            {
                Binding b = c.DataBindings[c is DateTimePicker ? "Value" : "Checked"];
                if (b == null) return true;
                object v = BoundValue(b);
                return v == null || v == DBNull.Value;
            }
            return (c.Text ?? "").Trim().Length == 0;
        }

        /// <summary>The value of the data field a binding shows for the current row (null when unknown).</summary>
        private static object BoundValue(Binding b)
        {
            try
            {
                BindingManagerBase bm = b.BindingManagerBase;
                if (bm == null || bm.Count == 0 || bm.Position < 0) return null;
                object current = bm.Current;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(current).Find(b.BindingMemberInfo.BindingField, true);
                return pd == null ? null : pd.GetValue(current);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void SetDefault(Control c, string value)
        {
            string bound;
            var dtp = c as DateTimePicker;
            var chk = c as CheckBox;
            var cob = c as ComboBox;
            var multi = c as SmartFrame.UI.WinControls.UscMultiComboBox;
            if (dtp != null)
            {
                DateTime d;
                if (value.Equals("Today", StringComparison.OrdinalIgnoreCase) || value == "今天") d = DateTime.Today;
                else if (value.Equals("Now", StringComparison.OrdinalIgnoreCase) || value == "现在") d = DateTime.Now;
                else if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return;
                if (d < dtp.MinDate) d = dtp.MinDate;
                if (d > dtp.MaxDate) d = dtp.MaxDate;
                dtp.Value = d;
                bound = "Value";
            }
            else if (chk != null)
            {
                chk.Checked = FormConfigFile.ParseBool(value);
                bound = "Checked";
            }
            else if (cob != null)
            {
                int index = -1;
                for (int i = 0; i < cob.Items.Count; i++)
                    if (string.Equals(cob.GetItemText(cob.Items[i]), value, StringComparison.Ordinal)) { index = i; break; }
                if (index >= 0) cob.SelectedIndex = index;
                else if (cob.DropDownStyle != ComboBoxStyle.DropDownList) cob.Text = value;
                else return;
                bound = null;   // both Text and SelectedValue follow the chosen item
            }
            else if (multi != null)
            {
                c = multi.txtText;
                c.Text = value;
                bound = "Text";
            }
            else
            {
                c.Text = value;
                bound = "Text";
            }
            // The bound row takes the default now, whatever the binding's update mode.
            foreach (Binding b in c.DataBindings)
            {
                if (bound != null && b.PropertyName != bound) continue;
                try { b.WriteValue(); }
                catch (Exception) { /* a value the column cannot take stays in the control only */ }
            }
        }

        /// <summary>
        /// Checks the entries required in <paramref name="mode"/> (a ConfigControlEnableMode): the configured
        /// table/column of <paramref name="ds"/> must be filled in every row, or, without a table, the control
        /// must have text. Returns "" when all are filled, else the first message ("样品名称不能为空！").
        /// </summary>
        public string ValidateConfigControls(string configName, DataSet ds, int mode)
        {
            string name = ResolveConfigName(configName);
            if (name == null) return "";
            foreach (FormConfigEntry entry in FormConfigFile.Load(name))
            {
                if (!entry.IsRequiredIn(mode)) continue;
                string caption = !string.IsNullOrEmpty(entry.Caption) ? entry.Caption : entry.Name;
                if (!string.IsNullOrEmpty(entry.Table) && !string.IsNullOrEmpty(entry.Column))
                {
                    if (ds == null || !ds.Tables.Contains(entry.Table)) continue;
                    DataTable t = ds.Tables[entry.Table];
                    if (!t.Columns.Contains(entry.Column)) continue;
                    foreach (DataRow r in t.Rows)
                    {
                        if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;
                        object v = r[entry.Column];
                        if (v == null || v == DBNull.Value || Convert.ToString(v).Trim().Length == 0)
                            return caption + "不能为空！";
                    }
                }
                else
                {
                    Control c = FindControl(this, entry.Name);
                    var multi = c as SmartFrame.UI.WinControls.UscMultiComboBox;
                    if (multi != null) c = multi.txtText;
                    if (c != null && (c.Text ?? "").Trim().Length == 0)
                        return caption + "不能为空！";
                }
            }
            return "";
        }

        /// <summary>The control called <paramref name="name"/> under <paramref name="parent"/>, searched through all Controls.</summary>
        protected static Control FindControl(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
            {
                if (string.Equals(c.Name, name, StringComparison.Ordinal)) return c;
                Control inner = FindControl(c, name);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
