/*
 * Drives a multi-sample entry and distribution form by sending its buttons, toolbar and selection
 * changes to the embedded _uSampleInputsEx control, which holds the sample rows, item tables and
 * the DistAssignDt assignment table. Most item actions read SampGuID from the current bdsSampPub
 * row, pass it with SelectCateID to _uSampleInputsEx, and then reload trlSampItem through
 * LoadSampItemList, which filters the item table to that sub-sample. Import and Save call
 * CancelEvent to detach the category, accept-date and test-cause handlers while they write values,
 * then call AddEvent to attach them again. Submit runs ValidateData, saves and auto-assigns when
 * needed, and then calls CompleteWorkItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SmartFrame.UI.Core;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;
using DevExpress.XtraTreeList.Nodes;
using ALSALIO.ItemManage.App;
using ALSALIO.RealPrice.APP;
using ALSALIO.MethodLink.App;
using IsViewType = ALSALIO.USampleInputsEx.USampleInputsEx.IsViewType;

namespace ALSALIO.SampleInputsEx.App
{
    public partial class FrmMultiSampleInputDist : BaseUIView
    {
        #region 抽样单元
        /// <summary>
        /// 客户联系人信息
        /// </summary>
        private void SetCLinkmanInfo()
        {
            // Copies Tel and Fax from the selected contact row into txtCTel and txtCFax, writing
            // an empty string for a DBNull column. Both boxes are cleared when nothing is selected
            // (index -1) or when the selected item is not a DataRowView.
            if (cobCLinkman.SelectedIndex >= 0)
            {
                DataRowView drvCLinkman = cobCLinkman.SelectedItem as DataRowView;
                if (drvCLinkman != null)
                {
                    if (drvCLinkman["Tel"] == DBNull.Value)
                    {
                        txtCTel.Text = "";
                    }
                    else
                    {
                        txtCTel.Text = drvCLinkman["Tel"].ToString();
                    }

                    if (drvCLinkman["Fax"] == DBNull.Value)
                    {
                        txtCFax.Text = "";
                    }
                    else
                    {
                        txtCFax.Text = drvCLinkman["Fax"].ToString();
                    }
                }
                else
                {
                    txtCTel.Text = "";
                    txtCFax.Text = "";
                }
            }
            else
            {
                txtCTel.Text = "";
                txtCFax.Text = "";
            }
        }
        // 被委托单位
        private void simpDelegation_SelectedValueChange(object sender, EventArgs e)
        {
            // Each selection handler in this region only forwards to its matching Set...Info
            // method, one handler per selector.
            SetDelegationInfo();
        }

        private void cobAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAddrInfo();
        }
        private void cobPpl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPplInfo();
        }
        /// <summary>
        /// Unlike the other handlers here it is protected virtual, so a derived form can override
        /// what runs when simpColFrom's value changes.
        /// </summary>
        protected virtual void simpColFrom_SelectedValueChange(object sender, EventArgs e)
        {
            SetColFromInfo();
        }
        private void cobCAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCAddrInfo();
        }
        private void cobCLinkman_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCLinkmanInfo();
        }
        #endregion

        #region 操作方法
        #region 检测

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool IsCateMissing()
        {
            // Callers abort on true. A category ID of "0" counts as missing just like an empty
            // one.
            if (string.IsNullOrEmpty(SelectCateID) || SelectCateID.Equals("0"))
            {
                Show("请录入类别！");
                return true;
            }
            return false;
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="_validateMessage"></param>
        /// <returns></returns>
        protected bool ValidateData(ref string _validateMessage)
        {
            // The embedded control's checks run first and may set the message themselves. The date
            // and configuration checks below run only when those pass.
            if (!_uSampleInputsEx.ValidateData(ref _validateMessage)) return false;

            DateTime dtpAcceptValue = dtpAcceptDT.Value;
            DateTime dtpReportValue = dtpRepDue.Value;
            // Dates must run accept <= test <= report, and equal dates pass because every
            // comparison is strict. For example, accept on the 10th, test on the 12th and report
            // on the 11th passes the first two checks and fails on report before test.
            if (dtpReportValue < dtpAcceptValue)
            {
                _validateMessage = "出报告日期不能早于受理日期！";
                return false;
            }
            DateTime dtpTestValue = dtpTestDue.Value;
            if (dtpTestValue < dtpAcceptValue)
            {
                _validateMessage = "检验日期不能早于受理日期！";
                return false;
            }
            else if (dtpReportValue < dtpTestValue)
            {
                _validateMessage = "报告日期不能早于检验日期！";
                return false;
            }
            // When a form configuration name is set, ValidateConfigControls checks SampleDs in
            // save mode. Any non-empty text it returns fails validation and becomes the message
            // the caller shows.
            if (!string.IsNullOrEmpty(_uSampleInputsEx._formConfigName))
            {
                _validateMessage = ValidateConfigControls(_uSampleInputsEx._formConfigName,
                    _uSampleInputsEx.SampleDs,(int)ConfigControlEnableMode.Save);
                if (_validateMessage != "")
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 校验样品是否已经保存

        /// <summary>
        /// Returns false after asking the user to save first when NeedsSave reports pending
        /// changes, and returns true otherwise.
        /// </summary>
        private bool ValidIsSave()
        {
            // The check applies only when the underlying control is in read mode.
            if (_uSampleInputsEx._isRead)
            {
                if (_uSampleInputsEx.NeedsSave())
                {
                    Show("请先保存样品!");
                    return false;
                }
            }
            return true;
        }

        #endregion


        #region 加载项目列表
        private void LoadSampItemList()
        {
            // Filters the item table to the SampGuID of the grid's current sub-sample and rebinds
            // trlSampItem to that filtered DefaultView. With no current cell, the tree keeps what
            // it already showed.
            if (dgSubSample.CurrentCell != null)
            {
                DataRowView drvSubSample = dgSubSample.CurrentRow.DataBoundItem as DataRowView;
                string strSampGuID = drvSubSample["SampGuID"].ToString();
                _uSampleInputsEx._sampPubBusiness._sampItemBusiness.RowFilterBySampGuID(strSampGuID);
                trlSampItem.DataSource = _uSampleInputsEx._sampPubBusiness._sampItemBusiness.SampItem.DefaultView;
                trlSampItem.Refresh();
            }
        }

        private void LoadDistDetailList()
        {
            // Uses the same lookup as LoadSampItemList, but _sampleAssign applies the filter and
            // the distribution grid is bound to DistAssignDt's default view.
            if (dgSubSample.CurrentCell != null)
            {
                DataRowView drvSubSample = dgSubSample.CurrentRow.DataBoundItem as DataRowView;
                string strSampGuID = drvSubSample["SampGuID"].ToString();
                _uSampleInputsEx._sampleAssign.RowFilterDistDetailBySampGuID(strSampGuID);
                dgDistDetail.DataSource = _uSampleInputsEx.DistAssignDt.DefaultView;
            }
        }
        #endregion
        #endregion

        #region trlSampItem事件
        /// <summary>
        /// Detaches the category, accept-date and test-cause handlers, so values written by code
        /// until AddEvent runs do not trigger them.
        /// </summary>
        private void CancelEvent()
        {
            // 样品类别值改变
            if (txtSampCate != null)
                txtSampCate.SelectedValueChange -= new SmartFrame.UI.WinControls.SimpInput.TextChangeHandler(txtSampCate_SelectedValueChange);
            dtpAcceptDT.ValueChanged -= new EventHandler(dtpAcceptDT_ValueChanged);
            cobTestCause.SelectedIndexChanged -= new EventHandler(cobTestCause_SelectedIndexChanged);
        }
        /// <summary>
        /// Reattaches what CancelEvent removed. It runs after an import and in Save's finally
        /// block.
        /// </summary>
        private void AddEvent()
        {
            // 样品类别值改变
            if (txtSampCate != null)
                txtSampCate.SelectedValueChange += new SmartFrame.UI.WinControls.SimpInput.TextChangeHandler(txtSampCate_SelectedValueChange);
            dtpAcceptDT.ValueChanged -= new EventHandler(dtpAcceptDT_ValueChanged);   // SubscribeClientInfoEvent may have added it
            dtpAcceptDT.ValueChanged += new EventHandler(dtpAcceptDT_ValueChanged);
            cobTestCause.SelectedIndexChanged += new EventHandler(cobTestCause_SelectedIndexChanged);
        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs reapplies the sample defaults and then detaches the category handler.
            // txtSampCate_Enter attaches it again when the box takes focus.
            SetSampleDefaultValue();
            txtSampCate.SelectedValueChange -= new SmartFrame.UI.WinControls.SimpInput.TextChangeHandler(txtSampCate_SelectedValueChange);
        }

        /// <summary>
        /// 类别编号获取焦点时，绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSampCate_Enter(object sender, EventArgs e)
        {
            // Removing the handler before adding it means that entering the box repeatedly does
            // not stack another copy of this handler's own subscription.
            txtSampCate.SelectedValueChange -= new SmartFrame.UI.WinControls.SimpInput.TextChangeHandler(txtSampCate_SelectedValueChange);
            txtSampCate.SelectedValueChange += new SmartFrame.UI.WinControls.SimpInput.TextChangeHandler(txtSampCate_SelectedValueChange);
        }
        /// <summary>
        /// 在试样类别离开时获取标准产品，
        /// 在新建样品，首先获取类别，发生变化，绑定事件，离开时获取标准产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSampCate_Leave(object sender, EventArgs e)
        {
            if (bdsSampPub != null)
            {
                var drvCur = bdsSampPub.Current as DataRowView;
                // Only when _sampCateToStdProd is set does leaving the category box fetch items by
                // standard for the selected category and the current sample, and then reload the
                // item tree.
                if (_uSampleInputsEx._sampCateToStdProd)
                {
                    _uSampleInputsEx.GetSampItemByStandard(SelectCateID,drvCur.Row["SampGuID"].ToString());
                    LoadSampItemList();
                }

            }
        }
        /// <summary>
        /// 样品类别值发生改变,在改变样品类别的时候，检测要求截止日期发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSampCate_SelectedValueChange(object sender, EventArgs e)
        {
            if (bdsSampPub != null)
            {
                var drvCur = bdsSampPub.Current as DataRowView;
                // Dates are recomputed only when the chosen category differs from the CateID
                // stored on the current sample row. For example, a row with CateID 12 and
                // selection 15 triggers the recompute, while selecting 12 again does not.
                if (drvCur!=null&&!drvCur["CateID"].ToString().Equals(txtSampCate.SelectedValue.ToString()))
                { _uSampleInputsEx.GetDateTimeBySysPara(dtpAcceptDT.Value, cobTestCause.Text, SelectCateID); }


            }
        }
        /// <summary>
        /// 检测原因值发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTestCause_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bdsSampPub != null)
            {
                var drvCur = bdsSampPub.Current as DataRowView;
                // Unlike the category handler, every test-cause change recomputes dates from the
                // accept date, the cause text and SelectCateID, provided a current sample row
                // exists.
                if (drvCur != null)
                {
                    _uSampleInputsEx.GetDateTimeBySysPara(dtpAcceptDT.Value, cobTestCause.Text, SelectCateID);
                }
            }
        }
        /// <summary>
        /// 编辑项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditItem_Click(object sender, EventArgs e)
        {
            try
            {
                #region 先验证类别
                // The item actions in this region stop here when no category is set. IsCateMissing
                // has already shown the message.
                if (IsCateMissing())
                    return;
                #endregion
                if (bdsSampPub.Current != null)
                {
                    var drvCur = bdsSampPub.Current as DataRowView;
                    // GetSampItemByDefaultView and SetSampItemToItems fill ItemDt, which
                    // FrmSelectItem edits. On OK, the choices are merged back into the sample's
                    // item view and the methods and standards are refreshed. The tree is reloaded
                    // even when the dialog is cancelled.
                    _uSampleInputsEx.GetSampItemByDefaultView(drvCur.Row["SampGuID"].ToString());
                    _uSampleInputsEx.SetSampItemToItems();
                    FrmSelectItem frmItem = new FrmSelectItem(_uSampleInputsEx._sampPubBusiness._sampItemBusiness.ItemDt, true, false);
                    if (frmItem.ShowDialog() == DialogResult.OK)
                    {
                        _uSampleInputsEx.SampItemMergeSampItemView(drvCur.Row["SampGuID"].ToString());
                        _uSampleInputsEx.RefreshMethodStandDataDispose(SelectCateID, drvCur.Row["SampGuID"].ToString());
                    }
                    LoadSampItemList();
                }
            }
            catch (Exception ex)
            {
                Show("编辑项目失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveModel_Click(object sender, EventArgs e)
        {
            #region 先验证类别
            if (IsCateMissing())
                return;
            #endregion
            if (bdsSampPub.Current != null)
            {
                var drvCur = bdsSampPub.Current as DataRowView;
                _uSampleInputsEx.GetSampItemByDefaultView(drvCur.Row["SampGuID"].ToString());
                // Hands the current sample's SampItemDtByView, the category ID and the trimmed
                // category text to FrmAddModel. This form does nothing further after the dialog
                // returns OK.
                FrmAddModel frmAddModel = new FrmAddModel(_uSampleInputsEx._sampPubBusiness._sampItemBusiness.SampItemDtByView, SelectCateID,
                    this.txtSampCate.Text.Trim(), null);
                if (frmAddModel.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }
        /// <summary>
        /// 变更编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditMode_Click(object sender, EventArgs e)
        {
            try
            {
                #region 先验证类别
                if (IsCateMissing())
                    return;
                #endregion
                if (bdsSampPub.Current != null)
                {
                    string mId = null;
                    var drvCur = bdsSampPub.Current as DataRowView;
                    _uSampleInputsEx.GetSampItemByDefaultView(drvCur.Row["SampGuID"].ToString());
                    // FrmItemModelNew gets the sample's items, an empty DataTable and 0. The items
                    // are replaced only when it returns OK together with a non-null MId, which
                    // GetSampItemByModeID then applies to the current sample under the selected
                    // category.
                    FrmItemModelNew frmAddModel = new FrmItemModelNew(_uSampleInputsEx._sampPubBusiness._sampItemBusiness.SampItemDtByView, SelectCateID,
                        this.txtSampCate.Text.Trim(), new DataTable(), 0);
                    if (frmAddModel.ShowDialog() == DialogResult.OK)
                    {
                        mId = frmAddModel.MId;
                        if (mId != null)
                        {
                            _uSampleInputsEx.GetSampItemByModeID(mId, SelectCateID, drvCur.Row["SampGuID"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Show(ex.Message);
            }
        }
        /// <summary>
        /// 按标准取项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFetchItemByStd_Click(object sender, EventArgs e)
        {
            #region 先验证类别
            if (IsCateMissing())
                return;
            #endregion
            try
            {
                if (bdsSampPub.Current != null)
                {
                    var drvCur = bdsSampPub.Current as DataRowView;
                    // The category check runs before the try, so the failure prefix here only
                    // wraps errors from the standard lookup and from reloading the tree.
                    _uSampleInputsEx.GetSampItemByStandard(SelectCateID,drvCur.Row["SampGuID"].ToString());
                    LoadSampItemList();
                }
            }
            catch (Exception ex)
            {
                Show("按标准取项目失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 刷新方法标准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshMethodAndStandard_Click(object sender, EventArgs e)
        {
            if (bdsSampPub.Current != null)
            {
                try
                {
                    var drvCur = bdsSampPub.Current as DataRowView;
                    // No category check happens here, so SelectCateID is passed to the refresh as
                    // it stands. RefreshDataSource then redraws the tree from its current source.
                    _uSampleInputsEx.RefreshMethodStandDataDispose(SelectCateID,drvCur.Row["SampGuID"].ToString());
                    trlSampItem.RefreshDataSource();
                }
                catch (Exception ex)
                {
                    Show("刷新标准和方法失败！" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 添加子样品
        /// </summary>
        private void btnAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from AddSubSample is shown with the add-failed prefix instead of
                // propagating out of the click.
                _uSampleInputsEx.AddSubSample();
            }
            catch (Exception ex)
            {
                Show("添加失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 复制子样品
        /// </summary>
        private void btnCopySub_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits pending edits on the current sample before copying. Every
                // selected grid row then goes into a single CopySubSample call.
                bdsSampPub.EndEdit();
                List<DataRowView> _listSub = new List<DataRowView>();
                foreach (DataGridViewRow item in dgSubSample.SelectedRows)
                {
                    _listSub.Add(item.DataBoundItem as DataRowView);
                }
                _uSampleInputsEx.CopySubSample(_listSub);
            }
            catch (Exception ex)
            {
                Show("复制失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 插入子样品
        /// </summary>
        private void btnInsertSub_Click(object sender, EventArgs e)
        {
            try
            {
                // Only SelectedRows[0] is passed as the insert point, and nothing happens when no
                // row is selected.
                if (dgSubSample.SelectedRows.Count == 0) return;
                DataRowView drvSub = dgSubSample.SelectedRows[0].DataBoundItem as DataRowView;
                _uSampleInputsEx.InsertSubSample(drvSub);
            }
            catch (Exception ex)
            {
                Show("插入失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 删除子样品
        /// </summary>
        private void btnDelSub_Click(object sender, EventArgs e)
        {
            if (dgSubSample.SelectedRows.Count == 0) return;
            // The confirmation defaults to No (Button2). After a Yes, only the first entry of
            // SelectedRows is passed to DeleteSubSample.
            if (MessageBox.Show("是否要删除选定的样品？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    DataRowView drvSub = dgSubSample.SelectedRows[0].DataBoundItem as DataRowView;
                    _uSampleInputsEx.DeleteSubSample(drvSub);
                }
                catch (Exception ex)
                {
                    Show("删除失败！" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 批量复制子样品
        /// </summary>
        private void btnBatch_Click(object sender, EventArgs e)
        {
            try
            {
                bdsSampPub.EndEdit();
                // A blank count does nothing, and zero or a negative number runs no pass.
                // Non-numeric text makes Convert.ToInt32 throw into the catch. Each pass re-reads
                // the selection, so with 2 rows selected and 3 entered, CopySubSample runs three
                // times on whatever rows are selected at that moment.
                if (!txtNumbers.Text.Trim().Equals(""))
                {
                    int number = Convert.ToInt32(txtNumbers.Text.Trim());
                    for (int i = 0; i < number; i++)
                    {
                        List<DataRowView> _listSub = new List<DataRowView>();
                        foreach (DataGridViewRow item in dgSubSample.SelectedRows)
                        {
                            _listSub.Add(item.DataBoundItem as DataRowView);
                        }
                        _uSampleInputsEx.CopySubSample(_listSub);
                    }
                }
            }
            catch (Exception ex)
            {
                Show("批量复制失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 导入excle方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelInput_Click(object sender, EventArgs e)
        {
            if (openExcelFile.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is stored on uExcelInput before FrmExcelInput opens. ImportExcel
                // runs only when that dialog also returns OK.
                _uSampleInputsEx.uExcelInput.FileName = openExcelFile.FileName;
                FrmExcelInput frmExcelInput = new FrmExcelInput(_uSampleInputsEx.uExcelInput.FileName);
                if (frmExcelInput.ShowDialog() == DialogResult.OK)
                {
                    _uSampleInputsEx.ImportExcel();
                }
            }
        }
        /// <summary>
        /// 导入样品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            try
            {
                // While the handlers are detached, ImportSample binds the imported data without
                // firing them. Dates are then recomputed once, explicitly, and the payment box is
                // cleared. These later steps run even when the import dialog was cancelled.
                CancelEvent();
                ImportSample();
                AddEvent();
                if (dgSubSample.SelectedRows.Count > 0)
                {
                    LoadSampItemList();
                }
                _uSampleInputsEx.GetDateTimeBySysPara(dtpAcceptDT.Value, this.cobTestCause.Text, SelectCateID);
                this.txtPaymentAmount.Clear();
                _uSampleInputsEx._isDefaultValue = false;
                BtnIsView(IsViewType.IsNewOrCopy);
            }
            catch (Exception ex)
            {
                Show("导入失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 导入委托单中的信息
        /// </summary>
        private void ImportSample()
        {
            // Only OK with a selected sample changes anything. Its AcceptID is loaded, the sample
            // is copied and rebound, and both code-rule combos are reset to -1, so a rule must be
            // picked again before Save accepts a new sample.
            FrmSampleImport frmSampleImport = new FrmSampleImport();
            if (frmSampleImport.ShowDialog() == DialogResult.OK)
            {
                if (frmSampleImport._uSampleImport.SelectedSample != null)
                {
                    _uSampleInputsEx._acceptID = frmSampleImport._uSampleImport._selectedSample["AcceptID"].ToString();
                    _uSampleInputsEx.GetSampInfo();
                    _uSampleInputsEx.CopySample();
                    BindDataInfo();
                    this.cobSampCode.SelectedIndex = -1;
                    this.cobAcceptCode.SelectedIndex = -1;
                    BtnIsView(IsViewType.IsNewOrCopy);
                }
            }
        }
        /// <summary>
        /// 新建样品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                // _isDefaultValue is true after New and false after Copy or Import. Here it is set
                // before SetSampleDefaultValue runs.
                _uSampleInputsEx.NewSampInfo();
                _uSampleInputsEx._isDefaultValue = true;
                SetSampleDefaultValue();
                BtnIsView(IsViewType.IsNewOrCopy);
            }
            catch (Exception ex)
            {
                Show("新建出现异常：" + ex.Message);
            }
        }
        /// <summary>
        /// 复制已有样品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Client-info handlers are unsubscribed while CopySample runs and the dates are
                // recomputed, then subscribed again before the toolbar and tree update.
                this.UnsubscribeClientInfoEvent();
                _uSampleInputsEx.CopySample();
                _uSampleInputsEx.GetDateTimeBySysPara(dtpAcceptDT.Value, this.cobTestCause.Text, SelectCateID);
                _uSampleInputsEx._isDefaultValue = false;
                this.SubscribeClientInfoEvent();
                BtnIsView(IsViewType.IsNewOrCopy);
                trlSampItem.RefreshDataSource();
            }
            catch (Exception ex)
            {
                Show("拷贝出现异常：" + ex.Message);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Save shows its own failures, so this catch only sees exceptions that escape
                // Save's finally block.
                Save();
            }
            catch (Exception ex)
            {
                Show(ex.Message);
            }
        }
        protected void Save()
        {
            try
            {
                CancelEvent();
                if (_uSampleInputsEx._isNew)
                {
                    // A new sample needs a selected sample-code rule. When none is selected, the
                    // method returns before anything is written.
                    if (cobSampCode.SelectedIndex == -1)
                    {
                        Show("样品编号规则不能为空！");
                        return;
                    }
                }
                // A null SelectedValue becomes an empty code. EndEdit on both binding sources
                // commits pending edits to the accept and sample rows before AddCodeTable and
                // AddParamTable add their tables for SaveSampInfo.
                string strSampCode = cobSampCode.SelectedValue == null ? "" : cobSampCode.SelectedValue.ToString();
                string strAcceptCode = cobAcceptCode.SelectedValue == null ? "" : cobAcceptCode.SelectedValue.ToString();
                bdsSampAccept.EndEdit();
                bdsSampPub.EndEdit();
                _uSampleInputsEx.AddCodeTable(strSampCode, strAcceptCode);
                _uSampleInputsEx.AddParamTable();
                decimal totalPrice = 0;
                string returnInfo = "";
                // SaveSampInfo fills returnInfo and totalPrice by ref. When chkIsShowFei is
                // checked, a non-empty message is shown and the total is written with two decimals
                // (125.5 shows as 125.50). Otherwise the amount box is cleared.
                _uSampleInputsEx.SaveSampInfo(ref returnInfo, ref totalPrice);
                BindDataInfo();
                if (chkIsShowFei.Checked)
                {
                    if (!returnInfo.Equals(""))
                    {
                        Show(returnInfo);
                    }
                    txtPaymentAmount.Text = totalPrice.ToString("f2");
                }
                else
                {
                    txtPaymentAmount.Text = "";
                }
                // The toolbar switches to the saved state only when _isFinityEdit is false.
                if (!_uSampleInputsEx._isFinityEdit)
                {
                    BtnIsView(IsViewType.IsSave);
                }
            }
            catch (Exception ex)
            {
                Show("保存出现异常：" + ex.Message);
            }
            finally
            {
                // The code table added before saving is dropped and the handlers come back in
                // finally, so both happen even when the save is refused or throws.
                _uSampleInputsEx.DropCodeTable();
                AddEvent();
            }
        }

        /// <summary>
        /// 实时划价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRealPrice_Click(object sender, EventArgs e)
        {
            // Pricing is blocked while NeedsSave reports changes. Otherwise the current sample
            // row's AcceptID and SampCode, plus 0, open FrmSampRealPrice.
            if (_uSampleInputsEx.NeedsSave())
            {
                Show("请先保存样品!");
            }
            else
            {
                try
                {
                    var _dr = _uSampleInputsEx._sampPubBusiness.GetSampPubCurrentRow();
                    FrmSampRealPrice frmSampRealPrice = new FrmSampRealPrice(_dr["AcceptID"].ToString(), _dr["SampCode"].ToString(),0);
                    frmSampRealPrice.ShowDialog();
                }
                catch (Exception ex)
                {
                    Show("划价失败！" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 提交 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSubmit_Click(object sender, EventArgs e)
        {            
            string validateMessage = string.Empty;
            // Submit saves when there are unsaved changes or when DistAssignDt has no rows. If the
            // table is still empty after the save, AutoAssign runs and the details are reloaded.
            // For example, a saved sample with zero assignment rows still passes through Save and
            // AutoAssign before CompleteWorkItem.
            if (ValidateData(ref validateMessage))
            {
                if (_uSampleInputsEx.NeedsSave()||_uSampleInputsEx.DistAssignDt.Rows.Count<=0)//保存样品
                {
                    Save();
                    if (_uSampleInputsEx.NeedsSave()) return;   // the save failed and said why
                    if(_uSampleInputsEx.DistAssignDt.Rows.Count<=0)
                    {
                        _uSampleInputsEx.AutoAssign();
                        BindDataInfo();
                        LoadDistDetailList();
                    }
                }
                try
                {
                    _uSampleInputsEx.CompleteWorkItem();
                    BtnIsView(IsViewType.IsSubmit);
                }
                catch (Exception ex)
                {
                    Show("提交失败！" + ex.Message);
                }
            }
            else
            {
                Show(validateMessage);
            }
        }

        private void tsmReelectMethod_Click(object sender, EventArgs e)
        {
            // Works on the first selected tree node. Its MethodID (-1 when DBNull) preselects the
            // dialog, SaveTemParaInfo builds strGuIDList for its item code, and the chosen method
            // row is applied to that node's SampGuID and ItemCode.
            if (trlSampItem.Selection[0] != null)
            {
                string strGuIDList = string.Empty;
                try
                {
                    TreeListNode curItemNode = trlSampItem.Selection[0];
                    string itemCode = curItemNode["ItemCode"].ToString();
                    int methodId = curItemNode["MethodID"] == DBNull.Value ? -1 : Convert.ToInt32(curItemNode["MethodID"]);
                    if (SelectCateID.Equals("") || SelectCateID.Equals("0"))
                    {
                        Show("该样品的类别号为0或空，不能进行方法的重选!");
                        return;
                    }
                    _uSampleInputsEx.SaveTemParaInfo(ref strGuIDList, itemCode);
                    FrmReSelectMethod frmReMethod = new FrmReSelectMethod(SelectCateID, strGuIDList, methodId);
                    if (frmReMethod.ShowDialog() == DialogResult.OK)
                    {
                        DataRowView drvMainMethod = frmReMethod.ChooseDataRowView;
                        if (drvMainMethod != null)
                        {
                            _uSampleInputsEx.SetReMethodInfo(strGuIDList, curItemNode["SampGuID"].ToString(),curItemNode["ItemCode"].ToString(), drvMainMethod);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Show("重选方法失败！" + ex.Message);
                }
            }
        }

        private void tsmDel_Click(object sender, EventArgs e)
        {
            // Deletes from the current sample every item code that AddItemCodeList finds checked.
            // Nothing is called when the list is empty.
            if (bdsSampPub.Current != null)
            {
                var drvCur = bdsSampPub.Current as DataRowView;
                var sampguid = drvCur.Row["SampGuID"].ToString();
                List<string> itemCodeList = new List<string>();
                AddItemCodeList(trlSampItem.Nodes, itemCodeList);
                if (itemCodeList.Count > 0)
                {
                    _uSampleInputsEx.DeleSelectSampItem(sampguid, itemCodeList);
                }
            }
        }
        private void AddItemCodeList(TreeListNodes treeListNodes, List<string> _itemCodeList)
        {
            // Walks the tree depth-first and reads the check state from each node's Tag. A node
            // with a null Tag is skipped together with all of its children, because continue also
            // skips the recursive call. A code checked under two parents is added once.
            foreach (TreeListNode item in treeListNodes)
            {
                if (item.Tag==null)
                {
                    continue;
                }
                if (CheckState.Checked == (CheckState)item.Tag)
                {
                    if (!_itemCodeList.Contains(item["ItemCode"].ToString()))
                    {
                        _itemCodeList.Add(item["ItemCode"].ToString());
                    }
                }
                AddItemCodeList(item.Nodes, _itemCodeList);
            }
        }
        private void tsmiMoreReelecMethod_Click(object sender, EventArgs e)
        {
            if (bdsSampPub.Current != null)
            {
                // Follows the same category rule as the single-node re-selection, but
                // SaveTemParaInfo and SetReMethodInfo receive the whole checked item-code list and
                // the sample's SampGuID.
                if (SelectCateID.Equals("") || SelectCateID.Equals("0"))
                {
                    Show("该样品的类别号为0或空，不能进行方法的重选!");
                }
                else
                {
                    var drvCur = bdsSampPub.Current as DataRowView;
                    var sampguid = drvCur.Row["SampGuID"].ToString();
                    List<string> itemCodeList = new List<string>();
                    AddItemCodeList(trlSampItem.Nodes, itemCodeList);
                    if (itemCodeList.Count > 0)
                    {
                        // The method preselected in the dialog comes from the first selected node (-1
                        // when none is selected), while the re-selection is applied to every checked item code.
                        TreeListNode curItemNode = trlSampItem.Selection[0];
                        int methodId = curItemNode == null || curItemNode["MethodID"] == DBNull.Value ? -1 : Convert.ToInt32(curItemNode["MethodID"]);
                        string strGuIDList = string.Empty;
                        _uSampleInputsEx.SaveTemParaInfo(ref strGuIDList, itemCodeList);
                        FrmReSelectMethod frmReMethod = new FrmReSelectMethod(SelectCateID, strGuIDList, methodId);
                        if (frmReMethod.ShowDialog() == DialogResult.OK)
                        {
                            DataRowView drvMainMethod = frmReMethod.ChooseDataRowView;
                            if (drvMainMethod != null)
                            {
                                _uSampleInputsEx.SetReMethodInfo(strGuIDList, sampguid, itemCodeList, drvMainMethod);
                            }
                        }
                    }
                }
            }
        }

        private void tsmMoveUp_Click(object sender, EventArgs e)
        {
            // Selected indexes are sorted ascending and row 0 is skipped. With rows 2 and 3
            // selected, MoveUp is called with (row 2, row 1) and then with (row 3, row 2), each
            // pair taken from the grid at that moment.
            if (dgSubSample.SelectedRows.Count > 0)
            {
                List<int> indexList = new List<int>();
                for (int i = 0; i < dgSubSample.SelectedRows.Count; i++)
                {
                    indexList.Add(dgSubSample.SelectedRows[i].Index);
                }
                indexList.Sort();
                for (int i = 0; i < indexList.Count; i++)
                {
                    int index = indexList[i];
                    if (index <= 0)
                        continue;
                    DataRow curr = (dgSubSample.Rows[index].DataBoundItem as DataRowView).Row;
                    DataRow prev = (dgSubSample.Rows[index - 1].DataBoundItem as DataRowView).Row;
                    _uSampleInputsEx.MoveUp(curr, prev);
                }
                bdsSampPub.EndEdit();
            }
        }

        private void tsmMoveDown_Click(object sender, EventArgs e)
        {
            // Mirrors move-up: indexes are processed from the largest down and the last grid row
            // is skipped. With indexes 3 and 4 out of Rows.Count 5, index 4 is skipped because 5
            // >= 5, and then MoveDown gets (row 3, row 4). EndEdit runs even when nothing is
            // selected.
            List<int> indexList = new List<int>();
            for (int i = 0; i < dgSubSample.SelectedRows.Count; i++)
            {
                indexList.Add(dgSubSample.SelectedRows[i].Index);
            }
            indexList.Sort();
            for (int i = indexList.Count - 1; i >= 0; i--)
            {
                int index = indexList[i];
                if (index + 1 >= dgSubSample.Rows.Count)
                    continue;
                DataRow curr = (dgSubSample.Rows[index].DataBoundItem as DataRowView).Row;
                DataRow prev = (dgSubSample.Rows[index + 1].DataBoundItem as DataRowView).Row;
                _uSampleInputsEx.MoveDown(curr, prev);
            }
            bdsSampPub.EndEdit();
        }

        private void tsmContinueNumber_Click(object sender, EventArgs e)
        {
            List<DataRowViewIndex> rowList = new List<DataRowViewIndex>();
            // Renumbering needs a row above the current one, so index 0 returns at once. The
            // previous row's clmSubCode is the seed, and every row from the current one to the end
            // is passed with its grid index. For example, current row 3 of 6 passes rows 3, 4 and
            // 5 with row 2's code.
            int index=dgSubSample.CurrentCell.RowIndex;
            if(index<=0)
            {
                return;
            }
            string prevCode = dgSubSample.Rows[index - 1].Cells["clmSubCode"].Value.ToString();
            for (int i = index; i < dgSubSample.Rows.Count; i++)
            {
                DataRowViewIndex currIndex = new DataRowViewIndex();
                currIndex.CurrentRowView = dgSubSample.Rows[i].DataBoundItem as DataRowView;
                currIndex.Index = i;
                rowList.Add(currIndex);
            }
            _uSampleInputsEx.ContinueNumber(prevCode, rowList);
            bdsSampPub.EndEdit();
        }
        #endregion
    }
}
