// Stand-in for the report engine: the product's report designer/printer is not rebuilt. This writes the filled
// report data (a DataSet, with its schema) to an XML file in the folder of the ReportFolder setting (default: the
// temp folder), says where in a message box and returns the file's path.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ALSALIO.Report
{
    public static class ReportPrinter
    {
        /// <summary>Folder of the printed reports: appSettings ReportFolder, else the temp folder.</summary>
        public static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["ReportFolder"];
                return string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder;
            }
        }

        /// <summary>"Prints" the report: writes its data to a file, tells the user where, returns the path.</summary>
        public static string Print(DataSet data, string reportName, IWin32Window owner = null)
        {
            string name = reportName;
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, string.Format("{0}_{1:yyyyMMddHHmmssfff}_{2}.xml", name, DateTime.Now,
                Guid.NewGuid().ToString("N").Substring(0, 6)));
            data.DataSetName = "Report";
            data.ExtendedProperties["ReportName"] = reportName;
            data.WriteXml(path, XmlWriteMode.WriteSchema);
            MessageBox.Show(owner, "报表“" + reportName + "”已输出到：" + path, "提示");
            return path;
        }
    }
}
