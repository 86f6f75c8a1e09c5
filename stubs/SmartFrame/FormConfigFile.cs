// Stand-in for SmartFrame.UI.Core form configuration: reads <exe folder>/FormConfig/<configName>.xml.
//
// Format (plain XML, one <Control> per configured control; every attribute but Name is optional):
//   <FormConfig>
//     <Control Name="txtSampName"          control Name on the form (searched through all Controls)
//              Visible="true"              shown (true) or hidden (false) when the form loads
//              Text="样品名称"              caption set when the form loads (labels, buttons)
//              Default="1"                 value SetXmlDefaultValue puts in (Text; DateTimePicker: Today)
//              Required="Save,Submit"      modes (ConfigControlEnableMode names) in which
//                                          ValidateConfigControls requires a value
//              Table="LsSampPub" Column="SampName"   DataSet table/column checked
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
    internal sealed class FormConfigEntry
    {
        public string Name;
        public bool? Visible;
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
            foreach (string part in Required.Split(','))
            {
                ConfigControlEnableMode m;
                if (Enum.TryParse(part, true, out m) && (int)m == mode) return true;
            }
            return false;
        }
    }

    /// <summary>Reads form configuration files.</summary>
    internal static class FormConfigFile
    {
        private static string PathOf(string configName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormConfig", configName + ".xml");
        }

        public static bool Exists(string configName)
        {
            return !string.IsNullOrEmpty(configName) && File.Exists(PathOf(configName));
        }

        /// <summary>The entries of <paramref name="configName"/>, which must exist.</summary>
        public static List<FormConfigEntry> Load(string configName)
        {
            var list = new List<FormConfigEntry>();
            var doc = new XmlDocument();
            doc.Load(PathOf(configName));
            foreach (XmlNode n in doc.SelectNodes("/FormConfig/Control"))
            {
                var el = (XmlElement)n;
                string visible = Attr(el, "Visible");
                list.Add(new FormConfigEntry
                {
                    Name = el.GetAttribute("Name"),
                    Visible = visible == null ? (bool?)null : visible.Trim().Equals("true", StringComparison.OrdinalIgnoreCase),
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
    }
}
