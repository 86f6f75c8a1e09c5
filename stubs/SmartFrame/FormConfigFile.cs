// Stand-in for SmartFrame.UI.Core form configuration: reads <exe folder>/FormConfig/<configName>.xml.
//
// Format (plain XML, one <Control> per configured control; every attribute but Name is optional):
//   <FormConfig>
//     <Control Name="txtSampName"          control Name on the form (searched through all Controls)
//              Visible="true"              shown (true) or hidden (false) when the form loads
//              Text="样品名称"              caption set when the form loads (labels, buttons)
//              Enabled="false"             enabled state set when the form loads
//              Default="1"                 value SetXmlDefaultValue puts in (Text; DateTimePicker: Today, Now
//                                          or a date; CheckBox: true/false/1/0; ComboBox: the item shown so)
//              Required="Save,Submit"      modes (ConfigControlEnableMode names or numbers) in which
//                                          ValidateConfigControls requires a value
//              Table="LsSampPub" Column="SampName"   DataSet table/column checked (else the control's text)
//              Caption="样品名称"           name used in the message "<Caption>不能为空！"
//              Label="lblSampName" />      label that gets the red StarMark for a required entry
//   </FormConfig>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SmartFrame.UI.Core
{
    /// <summary>One &lt;Control&gt; entry of a form configuration file.</summary>
    public sealed class FormConfigEntry
    {
        public string Name;
        public bool? Visible;
        public bool? Enabled;
        public string Text;
        public string Default;
        public string Required;
        public string Table;
        public string Column;
        public string Caption;
        public string Label;

        /// <summary>Whether the entry requires a value in <paramref name="mode"/>.</summary>
        public bool IsRequiredIn(int mode)
        {
            if (string.IsNullOrEmpty(Required)) return false;
            foreach (string part in Required.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int n;
                ConfigControlEnableMode m;
                if (int.TryParse(part, out n) && n == mode) return true;
                if (Enum.TryParse(part, true, out m) && (int)m == mode) return true;
                if (part.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;   // required always
            }
            return false;
        }
    }

    /// <summary>Reads form configuration files.</summary>
    public static class FormConfigFile
    {
        private static string _folder;

        /// <summary>Folder of the configuration files: &lt;exe folder&gt;/FormConfig unless set (tests may set it).</summary>
        public static string Folder
        {
            get { return _folder ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormConfig"); }
            set { _folder = value; }
        }

        public static string PathOf(string configName)
        {
            return Path.Combine(Folder, configName + ".xml");
        }

        public static bool Exists(string configName)
        {
            return !string.IsNullOrEmpty(configName) && File.Exists(PathOf(configName));
        }

        /// <summary>The entries of <paramref name="configName"/>; empty when there is no such file.</summary>
        public static List<FormConfigEntry> Load(string configName)
        {
            var list = new List<FormConfigEntry>();
            if (!Exists(configName)) return list;
            var doc = new XmlDocument();
            try
            {
                doc.Load(PathOf(configName));
            }
            catch (XmlException ex)
            {
                throw new ApplicationException("窗体配置文件格式错误：" + PathOf(configName) + "，" + ex.Message, ex);
            }
            foreach (XmlNode n in doc.SelectNodes("/FormConfig/Control"))
            {
                var el = (XmlElement)n;
                string name = el.GetAttribute("Name");
                if (string.IsNullOrEmpty(name)) continue;
                list.Add(new FormConfigEntry
                {
                    Name = name,
                    Visible = Bool(el, "Visible"),
                    Enabled = Bool(el, "Enabled"),
                    Text = Attr(el, "Text"),
                    Default = Attr(el, "Default"),
                    Required = Attr(el, "Required"),
                    Table = Attr(el, "Table"),
                    Column = Attr(el, "Column"),
                    Caption = Attr(el, "Caption"),
                    Label = Attr(el, "Label"),
                });
            }
            return list;
        }

        private static string Attr(XmlElement el, string name)
        {
            return el.HasAttribute(name) ? el.GetAttribute(name) : null;
        }

        private static bool? Bool(XmlElement el, string name)
        {
            string s = Attr(el, name);
            if (s == null) return null;
            return ParseBool(s);
        }

        internal static bool ParseBool(string s)
        {
            s = (s ?? "").Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "是";
        }
    }
}
