// Stand-in for SmartFrame.UI.Core.BaseUIView: the base form of the framework's views. It applies the form
// configuration (FormConfigFile) when the form loads, puts in configured default values and checks the
// configured required fields.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SmartFrame.UI.Core
{
    /// <summary>The stage a record is in when the configured controls are checked.</summary>
    public enum ConfigControlEnableMode
    {
        Save = 1,
        Submit = 2
    }

    public class BaseUIView : Form
    {
        private string _formConfigName;
        private string _formEditConfigName = "";

        /// <summary>Configuration of the form; defaults to the form's type name (e.g. "FrmMultiSampleInputDist").</summary>
        public string FormConfigName
        {
            get { return string.IsNullOrEmpty(_formConfigName) ? GetType().Name : _formConfigName; }
            set { _formConfigName = value; }
        }

        /// <summary>Name of the configuration when a record may be edited only in part ("" none); kept for the caller.</summary>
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

        /// <summary>
        /// Applies Visible, Text and the StarMark of required entries from the form's configuration
        /// (FormConfigName, or the type name when that has no file) when the form loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string name = ResolveConfigName(FormConfigName);
            if (name != null)
            {
                foreach (FormConfigEntry entry in FormConfigFile.Load(name))
                {
                    Control c = FindControl(this, entry.Name);
                    if (c != null)
                    {
                        if (entry.Visible.HasValue) c.Visible = entry.Visible.Value;
                        if (entry.Text != null) c.Text = entry.Text;
                    }
                    if (!string.IsNullOrEmpty(entry.Required) && !string.IsNullOrEmpty(entry.Label))
                    {
                        var lbl = FindControl(this, entry.Label) as SmartFrame.UI.WinControls.Label;
                        if (lbl != null) lbl.StarMark = true;
                    }
                }
            }
            base.OnLoad(e);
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
        /// empty (no text; for a bound date: a null field), so calling it again (e.g. on each tab switch)
        /// fills new rows without overwriting what the user entered.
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
            if (c is DateTimePicker)
            {
                Binding b = c.DataBindings["Value"];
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
            string bound = "Text";
            var dtp = c as DateTimePicker;
            if (dtp != null)
            {
                if (!value.Equals("Today", StringComparison.OrdinalIgnoreCase)) return;
                dtp.Value = DateTime.Today;
                bound = "Value";
            }
            else
            {
                c.Text = value;
            }
            // The bound row takes the default now, whatever the binding's update mode.
            foreach (Binding b in c.DataBindings)
            {
                if (b.PropertyName != bound) continue;
                try { b.WriteValue(); }
                catch (Exception) { /* a value the column cannot take stays in the control only */ }
            }
        }

        /// <summary>
        /// Checks the entries required in <paramref name="mode"/> (a ConfigControlEnableMode): the configured
        /// table/column of <paramref name="ds"/> must be filled in every row. Returns "" when all are filled,
        /// else the first message ("样品名称不能为空！").
        /// </summary>
        public string ValidateConfigControls(string configName, DataSet ds, int mode)
        {
            string name = ResolveConfigName(configName);
            if (name == null) return "";
            foreach (FormConfigEntry entry in FormConfigFile.Load(name))
            {
                if (!entry.IsRequiredIn(mode)) continue;
                foreach (DataRow r in ds.Tables[entry.Table].Rows)
                {
                    if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;
                    object v = r[entry.Column];
                    if (v == null || v == DBNull.Value || Convert.ToString(v).Trim().Length == 0)
                        return entry.Caption + "不能为空！";
                }
            }
            return "";
        }

        /// <summary>The control called <paramref name="name"/> under <paramref name="parent"/>, searched through all Controls.</summary>
        private static Control FindControl(Control parent, string name)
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
