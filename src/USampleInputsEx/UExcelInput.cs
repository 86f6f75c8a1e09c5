using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>
    /// Excel 导入: the file the user chose and its first sheet. The sheet's first row names the columns, either by
    /// the sub-sample's column (SampName) or by its caption on the form (样品名称); each further row is a sample.
    /// </summary>
    public partial class UExcelInput
    {
        public string FileName = "";

        private static readonly Dictionary<string, string> _captions = new Dictionary<string, string>
        {
            { "子编号", "SubCode" }, { "样品名称", "SampName" }, { "样品类别", "CateNames" }, { "检测数量", "Amount" },
            { "数量单位", "Unit" }, { "送样单位", "SendBy" }, { "生产单位", "Manuf" }, { "采样人", "ColMan" },
            { "样品包装", "Pack" }, { "规格数量", "Spec" }, { "采样地点", "ColPosi" }, { "样品性状", "State" },
            { "样品商标", "Brand" }, { "日期/批号", "BatchNo" }, { "完整性状", "InitState" }, { "运输温度", "Tempe" },
            { "退样方式", "Untread" }, { "样品颜色", "SampColor" }, { "保存条件", "SaveCondition" }, { "留样数量", "SampNum" },
            { "保质期", "KeepQualityTerm" }, { "现场采样编号", "SceneCode" }, { "采样单位", "FromBy" }, { "送样人", "SendMan" },
            { "采样方法", "ColMethod" }, { "采样面积", "ColArea" }, { "采样时间", "ColDate" }
        };

        /// <summary>The sub-sample column a heading names (its caption or the column itself); null for none.</summary>
        public static string ColumnOf(string heading)
        {
            string h = (heading ?? "").Trim().TrimEnd(':', '：');
            string column;
            if (_captions.TryGetValue(h, out column)) return column;
            return h == "" ? null : h;
        }

        /// <summary>The first sheet of an .xls or .xlsx file, its first row as the column names; empty rows left out.</summary>
        public static DataTable ReadSheet(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) throw new ApplicationException("找不到Excel文件：" + fileName);
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                DataTable sheet = new DataTable("Sheet");
                bool heading = true;
                do
                {
                    while (reader.Read())
                    {
                        if (heading)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string name = Convert.ToString(reader.GetValue(i)).Trim();
                                if (name == "" || sheet.Columns.Contains(name)) name = "列" + (i + 1);
                                sheet.Columns.Add(name, typeof(object));
                            }
                            heading = false;
                            continue;
                        }
                        DataRow row = sheet.NewRow();
                        bool empty = true;
                        for (int i = 0; i < reader.FieldCount && i < sheet.Columns.Count; i++)
                        {
                            object v = reader.GetValue(i);
                            if (v == null || Convert.ToString(v).Trim() == "") continue;
                            row[i] = v;
                            empty = false;
                        }
                        if (!empty) sheet.Rows.Add(row);
                    }
                } while (heading && reader.NextResult());
                return sheet;
            }
        }
    }
}
