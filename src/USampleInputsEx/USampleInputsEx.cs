using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Xml;
using SmartFrame.UI.WinControls;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>
    /// 样品登记业务: the acceptance with its sub-samples, items, instruments and distribution in one DataSet,
    /// the dictionary, the lookups and the state flags that the form reads.
    /// </summary>
    public partial class USampleInputsEx
    {
        public enum IsViewType { New, View, ViewCanNotSave, Clear, Edit, IsNewOrCopy, IsSave, IsSubmit, IsDist }

        public string _acceptID = "";
        public int _formType;
        public string _formConfigName;
        public IsViewType _viewType = IsViewType.New;
        public bool _isNew;                 // 新建(未保存)的受理单
        public bool _isRead = true;         // 打印前须先保存
        public bool _isFinityEdit;          // 有限制编辑
        public bool _isDefaultValue;        // 使用默认值
        public bool _sampCateToStdProd;     // 离开类别时按标准取项目

        public DataSet SampleDs = new DataSet("SampleDs");
        public AcceptInfoBusiness _acceptInfoBusiness;
        public SampPubBusiness _sampPubBusiness;
        public UExcelInput uExcelInput = new UExcelInput();
        private DataTable _dictDt = new DataTable("SysDict");

        public USampleInputsEx(string formConfigName)
        {
            _formConfigName = formConfigName;
            foreach (string name in new[] { "LsSampleAcceptInfo", "LsSampPub", "LsSampItem", "LsSampColInstr", "LsSampDist" })
                SampleDs.Tables.Add(name).RowChanged += DropUnchangedEdit;
            _acceptInfoBusiness = new AcceptInfoBusiness(this);
            _sampPubBusiness = new SampPubBusiness(this);
        }

        /// <summary>
        /// An edit that leaves every value as it was ("" and an empty value alike; Mono's bindings write back what
        /// they show when a record opens) leaves the row unchanged, so only real edits count as unsaved.
        /// </summary>
        private static void DropUnchangedEdit(object sender, DataRowChangeEventArgs e)
        {
            DataRow row = e.Row;
            if (e.Action != DataRowAction.Change || row.RowState != DataRowState.Modified) return;
            foreach (DataColumn c in row.Table.Columns)
                if (row[c, DataRowVersion.Original].ToString() != row[c].ToString()) return;
            row.AcceptChanges();
        }

        #region 用户
        public string UserID { get { return ConfigurationManager.AppSettings["UserID"] ?? ""; } }
        public string UserName { get { return ConfigurationManager.AppSettings["UserName"] ?? ""; } }
        #endregion

        #region 加载
        public void SetFormType(IsViewType isViewType)
        {
            _viewType = isViewType;
            if (isViewType == IsViewType.Edit) _isFinityEdit = true;
        }

        /// <summary>The configuration name stored with the acceptance record, when it has one.</summary>
        public void SetXmlNameToConfigName()
        {
            object name = DbHelper.Scalar("select \"FormConfigName\" from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", _acceptID);
            if (name != null && name != DBNull.Value && name.ToString() != "")
                _formConfigName = name.ToString();
        }

        /// <summary>The dictionary and the lookup tables.</summary>
        public void InitAcceptSampInfo()
        {
            DbHelper.Fill(_dictDt, "select * from \"SysDict\" order by \"ParentDictID\", \"SortNo\", \"DictID\"");
            _acceptInfoBusiness.InitLookups();
            _sampPubBusiness.InitLookups();
        }

        /// <summary>The acceptance _acceptID with its samples, items, instruments and distribution.</summary>
        public void GetSampInfo()
        {
            const string bySamp = " where \"SampGuID\" in (select \"SampGuID\" from \"LsSampPub\" where \"AcceptID\" = @p0)";
            DbHelper.Fill(SampleDs.Tables["LsSampleAcceptInfo"], "select * from \"LsSampleAcceptInfo\" where \"AcceptID\" = @p0", _acceptID);
            DbHelper.Fill(SampleDs.Tables["LsSampPub"], "select * from \"LsSampPub\" where \"AcceptID\" = @p0 order by \"SubIDSort\"", _acceptID);
            DbHelper.Fill(SampleDs.Tables["LsSampItem"], "select * from \"LsSampItem\"" + bySamp + " order by \"ItemCode\"", _acceptID);
            DbHelper.Fill(SampleDs.Tables["LsSampColInstr"], "select * from \"LsSampColInstr\"" + bySamp, _acceptID);
            DbHelper.Fill(SampleDs.Tables["LsSampDist"], "select * from \"LsSampDist\"" + bySamp + " order by \"DeptName\"", _acceptID);
            SampleDs.AcceptChanges();
        }

        /// <summary>A blank acceptance with one sub-sample.</summary>
        public void NewSampInfo()
        {
            _acceptID = "";
            foreach (DataTable dt in SampleDs.Tables) dt.Clear();
            DataTable accept = _acceptInfoBusiness.SampleAcceptInfo;
            DataRow row = accept.NewRow();
            row["AcceptID"] = Guid.NewGuid().ToString();
            row["AcceptDT"] = DateTime.Now;
            row["TestDue"] = DateTime.Now;
            row["RepDue"] = DateTime.Now;
            row["IsUrgent"] = false;
            row["IsQualityCtrl"] = false;
            row["IsShowFei"] = false;
            row["State"] = 0;
            row["RegManID"] = UserID;
            row["RegManName"] = UserName;
            row["FormConfigName"] = _formConfigName;
            DataRow[] cause = _dictDt.Select("ParentDictID = '0304' and IsHaveDefault=1");   // the test cause a new record shows
            if (cause.Length > 0) row["TestCause"] = cause[0]["Value"];
            accept.Rows.Add(row);
            GetDateTimeBySysPara(DateTime.Now, cause.Length > 0 ? cause[0]["DictName"].ToString() : "", "0");
            AddSubSample();
            _isNew = true;
        }

        /// <summary>Parameters of the form configuration file (Param elements).</summary>
        public void GetFormConfigParamByConfig()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormConfig", _formConfigName + ".xml");
            if (string.IsNullOrEmpty(_formConfigName) || !File.Exists(file)) return;
            var doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement p in doc.GetElementsByTagName("Param"))
            {
                bool on = p.GetAttribute("Value") == "1";
                switch (p.GetAttribute("Name"))
                {
                    case "SampCateToStdProd": _sampCateToStdProd = on; break;
                    case "IsRead": _isRead = on; break;
                }
            }
        }
        #endregion

        #region 字典 和 查询
        /// <summary>A view over the whole dictionary table, filtered on ParentDictID.</summary>
        public DataView GetDataViewByParentID(string parentDictID)
        {
            return new DataView(_dictDt, "ParentDictID = '" + parentDictID.Replace("'", "''") + "'", "SortNo", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// OnGetDataSource of the lookups: the rows of sender.TableName that meet sender.Condition and whose
        /// display field or PY contains the typed text, page pageIndex of sender.PageLength rows.
        /// </summary>
        public DataView GetLazyBindDV(SimpInput sender, string inputText, int pageIndex)
        {
            return LazyBind(sender, inputText, pageIndex);
        }

        internal static DataView LazyBind(SimpInput sender, string inputText, int pageIndex)
        {
            string display = string.IsNullOrEmpty(sender.DisplayMember) ? "ClientName" : sender.DisplayMember;
            DataTable schema = DbHelper.Query("select * from \"" + sender.TableName.Replace("\"", "") + "\" limit 0");
            string column = schema.Columns[display].ColumnName;
            string py = string.IsNullOrEmpty(sender.PyField) ? "PY" : sender.PyField;
            string sql = "select * from \"" + sender.TableName.Replace("\"", "") + "\" where \"" + column + "\" ilike @p0";
            if (schema.Columns.Contains(py)) sql += " or \"" + schema.Columns[py].ColumnName + "\" ilike @p0";
            DataTable found = DbHelper.Query(sql + " order by \"" + column + "\"", "%" + (inputText ?? "").Trim() + "%");
            DataView dv = new DataView(found);
            if (!string.IsNullOrEmpty(sender.Condition)) dv.RowFilter = sender.Condition;
            if (sender.PageLength <= 0) return dv;
            DataTable page = found.Clone();
            for (int i = pageIndex * sender.PageLength; i < dv.Count && i < (pageIndex + 1) * sender.PageLength; i++)
                page.ImportRow(dv[i].Row);
            return page.DefaultView;
        }

        /// <summary>用户参数 of the logged-in user; "" when it is not set.</summary>
        public string GetCommonUserParam(string paramName)
        {
            object v = DbHelper.Scalar("select \"ParamValue\" from \"SysUserParam\" where \"UserID\" = @p0 and \"ParamName\" = @p1", UserID, paramName);
            return v == null || v == DBNull.Value ? "" : v.ToString();
        }

        /// <summary>系统参数; "0" when it is not set.</summary>
        public string GetSystemMangaeParams(string paramName)
        {
            object v = DbHelper.Scalar("select \"ParamValue\" from \"SysParam\" where \"ParamName\" = @p0", paramName);
            return v == null || v == DBNull.Value ? "0" : v.ToString();
        }

        /// <summary>
        /// 检验/报告截止日期: TestDue and RepDue of the acceptance are the acceptance date plus the periods of
        /// LsDuePeriod for the test cause and category, falling back to any category, then to any test cause.
        /// </summary>
        public void GetDateTimeBySysPara(DateTime acceptDT, string testCause, string cateID)
        {
            if (_acceptInfoBusiness.SampleAcceptInfo.Rows.Count == 0) return;
            DataTable dt = DbHelper.Query("select \"TestDays\", \"RepDays\" from \"LsDuePeriod\" where \"TestCause\" in (@p0, '') and \"CateID\" in (@p1, '0') " +
                "order by (\"TestCause\" = '') , (\"CateID\" = '0') limit 1", testCause ?? "", cateID ?? "0");
            if (dt.Rows.Count == 0) return;
            DataRow row = _acceptInfoBusiness.SampleAcceptInfo.Rows[0];
            row["TestDue"] = acceptDT.Date.AddDays(Convert.ToInt32(dt.Rows[0]["TestDays"]));
            row["RepDue"] = acceptDT.Date.AddDays(Convert.ToInt32(dt.Rows[0]["RepDays"]));
            ShowInForm(row);
        }

        /// <summary>
        /// A row in a binding's edit shows the values written to it only once the edit ends; it then goes back into an
        /// edit: out of one, each later write makes Mono push every binding of the row back, and the empty ChargeName
        /// then clears the chosen charge scheme.
        /// </summary>
        internal static void ShowInForm(DataRow row)
        {
            row.EndEdit();
            row.BeginEdit();
        }
        #endregion

        /// <summary>The row filter of one sub-sample's rows.</summary>
        internal static string BySampGuID(string sampGuID)
        {
            return "SampGuID = '" + sampGuID.Replace("'", "''") + "'";
        }

        /// <summary>The next code after prevCode: its trailing number plus one, keeping its width.</summary>
        public static string NextCode(string prevCode)
        {
            prevCode = prevCode ?? "";
            int end = prevCode.Length;
            while (end > 0 && char.IsDigit(prevCode[end - 1])) end--;
            string digits = prevCode.Substring(end);
            if (digits == "") return prevCode + "1";
            return prevCode.Substring(0, end) + (long.Parse(digits) + 1).ToString(new string('0', digits.Length));
        }
    }
}
