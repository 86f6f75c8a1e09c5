/*
 * Shows a dialog that filters samples by date range, code, category, client, manufacturer and
 * name, lists the matches in a read-only grid and stores the row the user picks. One USampleImport
 * instance is shared throughout: it supplies both lookup lists, runs the query, holds the result
 * table and keeps the chosen row in _selectedSample.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;
using SmartFrame.UI.WinControls;
using SmartFrame.UI.Core;

namespace ALSALIO.SampleInputsEx.App
{
    public partial class FrmSampleImport : BaseUIView
    {
        #region 常量和字段
        /// <summary>
        /// Shared by the lookups, the query and the selection handlers, so all of them read and
        /// write the same state.
        /// </summary>
        internal USampleImport _uSampleImport = new USampleImport();
        #endregion

        #region 构造函数

        public FrmSampleImport()
        {
            InitializeComponent();
            // Without this, binding a DataTable would add one column per table field beside the
            // seven designer columns matched by DataPropertyName.
            dgSample.AutoGenerateColumns = false;
        }

        public FrmSampleImport(string formType)
            : this()
        {
            // Set before Load runs, so the first lookup or query already sees the form type.
            _uSampleImport._formType = formType;
        }

        #endregion

        #region 窗体事件处理程序

        private void FrmSampleImport_Load(object sender, EventArgs e)
        {
            LoadSampCate();
            GetManuf();

            // The default window is the last 15 days up to today; both pickers have check boxes,
            // and a date only filters when it is ticked.
            DateTime dt = DateTime.Today;
            dtpEnd.Value = dt;
            dtpBegin.Value = dt.AddDays(-15);
        }

        #endregion

        #region 辅助方法

        private void LoadSampCate()
        {
            try
            {
                cobSampCate.DisplayMember = "SCateName";
                cobSampCate.ValueMember = "SCateID";
                // Hides the category whose ID is '0' from the list.
                cobSampCate.Condition = "SCateID <> '0' ";
                cobSampCate.PyField = "PY";
                cobSampCate.MemoContainer = this;
                cobSampCate.PageLength = 9;
                cobSampCate.TableName = "LsSampCate";
                cobSampCate.NodeFieldName = "scateid";
                cobSampCate.ParentNodeFieldName = "parentid";
                cobSampCate.GradeFieldName = "Grade";
                // The list is not filled here; the handler supplies rows when the input asks for
                // them, and the node, parent and grade fields let it show them as a tree.
                cobSampCate.OnGetDataSource += new SimpInput.GetDataSourceHandle(_uSampleImport.GetLazyBindData);
            }
            catch (ApplicationException ex)
            {
                Show(ex.Message);
            }
            catch (Exception)
            {
                Show("加载样品类别失败！");
            }
        }

        private void GetManuf()
        {
            txtManuf.DisplayMember = "ClientName";
            txtManuf.ValueMember = "ClientID";
            txtManuf.PyField = "PY";
            txtManuf.MemoContainer = this;
            txtManuf.PageLength = 9;
            txtManuf.TableName = "LsManufactury";
            txtManuf.OnGetDataSource += new SimpInput.GetDataSourceHandle(_uSampleImport.GetLazyBindData);
        }

        #endregion

        #region 控件事件处理程序

        private void btnQuery_Click(object sender, EventArgs e)
        {
            SearchFilter();
        }

        private void SearchFilter()
        {
            try
            {
                //1.样品编号
                string strSampCode = txtSampCode.Text.Trim();
                //2.样品类别
                string strSCateid = "";
                // A value of "0" is treated as no category and becomes an empty filter.
                string cateValue = cobSampCate.SelectedValue.ToString();
                if (cateValue != "0")
                {
                    strSCateid = cateValue;
                }
                //3.委托单位
                string strDelegation = txtDelegation.Text.Trim();
                //4.生产厂家
                string strManuf = txtManuf.Text.Trim();
                //5.样品名称
                string strSampName = txtSampName.Text.Trim();
                //6.日期范围
                DateTime? dtBegin = null;
                DateTime? dtEnd = null;
                // An unticked picker leaves its bound null, so that end of the range stays open.
                if (dtpBegin.Checked)
                {
                    dtBegin = dtpBegin.Value;
                }
                if (dtpEnd.Checked)
                {
                    dtEnd = dtpEnd.Value;
                }

                _uSampleImport.GetSampInfo(strSampCode, strSCateid, strDelegation, strManuf, strSampName, dtBegin, dtEnd);
                // Binds the grid to the table's default view.
                dgSample.DataSource = _uSampleImport.SampDtInfo.DefaultView;
            }
            catch (ApplicationException ex)
            {
                Show(ex.Message);
            }
            catch (Exception)
            {
                Show("查询失败！");
            }
        }

        private void dgSample_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1, which clears the selection but
            // still closes the dialog with OK.
            if (e.RowIndex >= 0)
            {
                _uSampleImport._selectedSample = this.dgSample.Rows[e.RowIndex].DataBoundItem as DataRowView;
            }
            else
            {
                _uSampleImport._selectedSample = null;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row, any earlier selection is kept.
            if (this.dgSample.CurrentRow != null)
            {
                _uSampleImport._selectedSample = this.dgSample.CurrentRow.DataBoundItem as DataRowView;
            }
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
