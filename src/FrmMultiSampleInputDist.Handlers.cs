/*
 * Handles the events of a sample input and distribution form. Most handlers read state from the
 * grids, binding sources or tree list, pass it to the _uSampleInputsEx object, and then refresh
 * the grid or reload the item and distribution lists. The sample-item tree keeps a tri-state check
 * value in each node's Tag. SetCheckedNode spreads that value down to the children and up to the
 * ancestors, and GetStateImage turns it into an image index. Every print handler first checks
 * ValidIsSave. Under a system parameter, the manufacturer and sample-name lookups are attached on
 * Enter and detached on Leave, so text set while those controls lack focus does not run a lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartFrame.UI.WinControls;
using ALSALIO.USampleInputsEx;
using ALSALIO.ItemManage.App;
using ALSALIO.RealPrice.APP;
using ALSALIO.MethodLink.App;
using ALSALIO.InstrUseRec.App;
using ALSALIO.RptManagerEx.App;
using SmartFrame.UI.Core;
using System.Data;
using ALSALIO.Number.App;
using System.Drawing;
using ALSALIO.SampleAssign.App;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace ALSALIO.SampleInputsEx.App
{
    public partial class FrmMultiSampleInputDist : BaseUIView
    {
        #region 分组

        private void tsmGroup_Click(object sender, EventArgs e)
        {
            List<DataRowView> selectRow = new List<DataRowView>();
            foreach (DataGridViewRow r in dgSubSample.SelectedRows)
            {
                // The as cast gives null for a row whose bound item is not a DataRowView, so such
                // an entry reaches the grouping methods as null.
                selectRow.Add(r.DataBoundItem as DataRowView);
            }
            // When the check fails, a message says some selected samples are already grouped and
            // must be ungrouped first, and nothing is changed.
            if (!this._uSampleInputsEx.TestIsHaveGroupNo(selectRow))
            {
                Show("已有分好组的样品，要分组请先将其取消分组！");
            }
            else
            {
                this._uSampleInputsEx.SetGroupnNo(selectRow);
                // Refresh repaints the grid so that values changed in the bound rows by the call
                // above appear at once.
                dgSubSample.Refresh();
            }

        }

        private void txmCancelGroup_Click(object sender, EventArgs e)
        {
            List<DataRowView> selectRow = new List<DataRowView>();
            foreach (DataGridViewRow r in dgSubSample.SelectedRows)
            {
                selectRow.Add(r.DataBoundItem as DataRowView);
            }
            // Unlike grouping, cancelling runs no pre-check and passes every selected row straight
            // to CancelGroup.
            this._uSampleInputsEx.CancelGroup(selectRow);
            dgSubSample.Refresh();
        }

        private void tsmRefGroup_Click(object sender, EventArgs e)
        {
            // RefGroupNo takes no selection, so it works only on the data the business object
            // already holds.
            this._uSampleInputsEx.RefGroupNo();
            dgSubSample.Refresh();
        }
        #endregion

        #region  功能按钮方法：选择受理单，同委托检查人相同 ，同检查地点相同  

        /// <summary>
        /// 选择受理单号，查询样品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAcceptCode_Click(object sender, EventArgs e)
        {
            //查询样品受理单号

            FrmSampAcceptQuery frmSampleAcceptQuery = new FrmSampAcceptQuery();
            // With Owner set, the modal query dialog stays above this form.
            frmSampleAcceptQuery.Owner = this;
            frmSampleAcceptQuery.ShowDialog();
            // Only an OK result applies the chosen acceptance row; any other result just disposes
            // the dialog.
            if (frmSampleAcceptQuery.DialogResult == DialogResult.OK)
            {
                //将受理单编号更行到页面上
                this.UnsubscribeClientInfoEvent();
                // The client-info events are unsubscribed around this call and EndEdit, so fields
                // filled from the selected acceptance row do not fire those handlers. They are
                // subscribed again right after.
                _uSampleInputsEx.SetSelectContractNo(frmSampleAcceptQuery._uSampAcceptQuery.SelectRowView);
                // EndEdit commits the values just written into the current SampPub row to its data
                // source.
                this.bdsSampPub.EndEdit();
                this.SubscribeClientInfoEvent();

                this.simpColFrom.Focus();
                this.Focus();

            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whatever the result.
            frmSampleAcceptQuery.Dispose();
        }
      

        private void btnSelectContractNo_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// 承检单位拷贝委托检验单位按钮，检验人拷贝委托检查人， 检查地点拷贝检验地点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendByCopy_Click(object sender, EventArgs e)
        {
            // Both values are trimmed before copying, while btnFromByCopy copies its text
            // untrimmed.
            this.txtSendBy.Text = this.simpDelegation.Text.Trim();
            this.txtSendMan.Text = this.cobPpl.Text.Trim();
        }

        /// <summary>
        /// 检查地点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFromByCopy_Click(object sender, EventArgs e)
        {
            this.txtColPosi.Text = this.simpColFrom.Text;
        }
        #endregion 

        #region 选择委托日期发生改变，重新获取主键ID; 不合格检验检验时间变化，显示的时间也跟着变化

        /// <summary>
        /// 进行判断返回主键的最后一个数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpAcceptDT_ValueChanged(object sender, EventArgs e)
        {
            // The accept date, the test-cause text and SelectCateID go to the business object, and
            // nothing is returned here. Any recomputed value is applied inside that object.
            this._uSampleInputsEx.GetDateTimeBySysPara(this.dtpAcceptDT.Value, this.cobTestCause.Text,SelectCateID);
        }
        #endregion

        #region 树形列表节点checkbox选择状态
        private void trlSampItem_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // An untagged node counts as Unchecked and gets image 0. Checked gets 1, and
            // Indeterminate, the only other value, gets 2.
            CheckState state = GetCheckState(e.Node.Tag);
            if (state == CheckState.Unchecked) e.NodeImageIndex = 0;
            else if (state == CheckState.Checked) e.NodeImageIndex = 1;
            else e.NodeImageIndex = 2;
        }

        private void trlSampItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node, the same as clicking its state image; with no focused
            // node (an empty tree) it does nothing.
            if (e.KeyData == Keys.Space && trlSampItem.FocusedNode != null) SetCheckedNode(trlSampItem.FocusedNode);
        }

        private void trlSampItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The mouse point is hit-tested, and only a left click on the state image toggles
                // the check. Clicks on the node text only select or focus it.
                TreeListHitInfo hitInfo = trlSampItem.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo.HitInfoType == HitInfoType.StateImage) SetCheckedNode(hitInfo.Node);
            }
        }

        private void trlSampItem_SelectionChanged(object sender, EventArgs e)
        {
            // Only the first selected node is examined.
            TreeListNode node = trlSampItem.Selection[0];
            if (node == null) return;
            // Nodes below the root level are deselected here, so this path only leaves top-level
            // nodes selected.
            if (node.Level > 0)
            {
                node.Selected = false;
            }
        }

        private void SetCheckedNode(TreeListNode node)
        {
            // Unchecked and Indeterminate both become Checked, and Checked becomes Unchecked. So a
            // parent that shows mixed children turns fully Checked together with all its
            // descendants.
            CheckState check = GetCheckState(node.Tag);
            if (check == CheckState.Indeterminate || check == CheckState.Unchecked) check = CheckState.Checked;
            else check = CheckState.Unchecked;
            // BeginUpdate and EndUpdate group the many Tag writes, so the state images repaint
            // once after the subtree and the ancestors are updated.
            trlSampItem.BeginUpdate();
            // The node's own Tag must be set before SetCheckedParentNodes runs, because the parent
            // scan reads every sibling, this node included.
            node.Tag = check;           
            SetCheckedChildNodes(node, check);
            SetCheckedParentNodes(node, check);
           
            trlSampItem.EndUpdate();
        }

        private CheckState GetCheckState(object tag)
        {
            // The Tag is unboxed directly, so any non-null Tag must hold a CheckState; any other
            // type throws InvalidCastException.
            if (tag != null) return (CheckState)tag;
            return CheckState.Unchecked;
        }

        /// <summary>
        /// A parent becomes Indeterminate when any child's Tag differs from check, otherwise it
        /// takes check. A child whose Tag was never set counts as Unchecked. The recursion passes
        /// the original check upward, not the parent's computed state, so one Indeterminate parent
        /// makes every ancestor above it Indeterminate.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool isMixed = false;
                // Example: a parent has three children and one is toggled to Checked while the
                // other two stay Unchecked. The second child differs, so the loop stops and the
                // parent becomes Indeterminate. Once all three are Checked, the parent becomes
                // Checked.
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    if (!check.Equals(GetCheckState(node.ParentNode.Nodes[i].Tag)))
                    {
                        isMixed = true;
                        break;
                    }
                }
                node.ParentNode.Tag = isMixed ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            // Each descendant is set depth-first, and recursion ends at leaves, whose Nodes.Count
            // is 0.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Tag = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        private void trlSampItem_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Any node change rebuilds the count label.
            SetItemCount();
        }

        private void SetItemCount()
        {
            // AllNodesCount counts nodes at every level, checked or not, so parent and child nodes
            // both add to the number shown.
            this.lblItemCount.Text = string.Format("项目的数量为：{0}", this.trlSampItem.AllNodesCount);
        }
        #endregion 

        /// <summary>
        /// 取样标志改变，附样编号中的最后一位数字与其相同
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSubCode_TextChanged(object sender, EventArgs e)
        {
            // On every keystroke, WriteValue pushes the text into the bound field and EndEdit
            // commits the SampPub row, so other views bound to that row see the value without the
            // user leaving the box.
            this.txtSubCode.DataBindings["Text"].WriteValue();
            this.bdsSampPub.EndEdit();
          
        }

        /// <summary>
        /// 方便现场检测所取的样
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSceneCode_TextChanged(object sender, EventArgs e)
        {
            // Uses the same write-and-commit pattern as txtSubCode, keeping the bound row in step
            // with each keystroke.
            this.txtSceneCode.DataBindings["Text"].WriteValue();
            this.bdsSampPub.EndEdit();
        }

        /// <summary>
        /// 当输入样品名称改变时，样品画面显示的样品名称跟着改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSampName_TextChanged(object sender, EventArgs e)
        {
            // The method returns when the control has no Text binding, so WriteValue is only
            // called on a binding that exists.
            if (this.txtSampName.DataBindings["Text"] == null)
            {
                return;
            }
            this.txtSampName.DataBindings["Text"].WriteValue();
            this.bdsSampPub.EndEdit();
        }
        #region 副样样品信息 ，检验项目信息

        private void dgSubSample_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving to another cell reloads both the item tree and the distribution details for
            // the new current sub-sample.
            LoadSampItemList();
            LoadDistDetailList();
        }

        private void dgSubSample_SelectionChanged(object sender, EventArgs e)
        {
            // Any change of selection in the sub-sample grid resets txtSampCate.PrefixLength to 0.
            this.txtSampCate.PrefixLength = 0;
        }      

        #endregion

        #region 采样设备

        /// <summary>
        /// 采样设备和检测设备通用获取设备信息方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnColInstr_Click(object sender, EventArgs e)
        {
            // It goes ahead only when there is at least one SampPub row, a non-null SampColInstr
            // table and a current binding row; otherwise the click does nothing.
            if (this._uSampleInputsEx._sampPubBusiness.SampPub.Rows.Count > 0)
            {
                if (this._uSampleInputsEx._sampPubBusiness.SampColInstr != null && this.bdsSampPub.Current != null)
                {
                    DataRowView drv = this.bdsSampPub.Current as DataRowView;
                    // 先清空SampColInstr里面数据
                    this._uSampleInputsEx.GetSampColInstrByDefaultView(drv["SampGuID"].ToString());
                    //把SampColInstr里面的设备名称和设备编号合并到Instr里面
                    this._uSampleInputsEx.SetSampColInstrToInstr();
                    // The dialog is built over InstrDt after the merge above, so the instruments
                    // already recorded for this sample are in the table it shows.
                    FrmSamplingInstrSelectNew frmInstr = new FrmSamplingInstrSelectNew(this._uSampleInputsEx._sampPubBusiness.InstrDt);
                    // On cancel, the text boxes and SampColInstr are left as they were.
                    if (frmInstr.ShowDialog() == DialogResult.OK)
                    {
                        txtColInstrCode.Text = frmInstr.SelectedCodes;
                        this.txtColInstr.Text = frmInstr.SelectedNames;
                        //把设备名称和设备编号，存储到SampColInstr表里
                        this._uSampleInputsEx.UpdateSampColInstr(drv["SampGuID"].ToString());
                    }
                }
            }
        }

        #endregion

        #region 分配样品 打印所有样品标签和送达委托表

        private void tsBtnSaveAssign_Click(object sender, EventArgs e)
        {
            try
            {
                // The order matters: save first, then assign automatically, rebind, reload the
                // distribution list, and switch the buttons to the distributed view.
                this.Save();
                this._uSampleInputsEx.AutoAssign();
                this.BindDataInfo();
                this.LoadDistDetailList();
                this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.IsDist);
            }
            catch (Exception ex)
            {
                // Any step that throws ends the sequence, and its message is shown after a fixed
                // prefix. Steps that already ran are not undone here.
                Show("保存并分配失败！" + ex.Message);
            }
         
        }

        #endregion
      
        #region 菜单栏中的的打印功能

        private void tsbtnConsign_Click(object sender, EventArgs e)
        {
            // All four plain print handlers share this gate; when ValidIsSave returns false,
            // nothing is printed from here.
            if (ValidIsSave())
            {
                this._uSampleInputsEx.PrintConsign();
            }
        }

        private void tsbtnSendExam_Click(object sender, EventArgs e)
        {
            if (ValidIsSave())
            {
                this._uSampleInputsEx.PrintSendExam();
            }
        }

        private void tsbPrintLesgin_Click(object sender, EventArgs e)
        {
            if (ValidIsSave())
            {
                this._uSampleInputsEx.PrintLesgin();
            }
        }

        private void tsbtnPrintPrice_Click(object sender, EventArgs e)
        {
            if (ValidIsSave())
            {
                this._uSampleInputsEx.PrintPrice();
            }
        }

        private void tsbtnLiuYangLe_Click(object sender, EventArgs e)
        {
            if (ValidIsSave())
            {
                // Printing a retained-sample label needs three things: IsErrorPrint returns true,
                // a distribution row is selected, and IsReservedNums returns an empty message.
                if (this._uSampleInputsEx.IsErrorPrint())
                {
                    if (this.dgDistDetail.SelectedRows.Count > 0)
                    {
                        string retMsg = this._uSampleInputsEx.IsReservedNums();
                        if (!string.IsNullOrEmpty(retMsg))
                        {
                            // A non-empty message from IsReservedNums is shown, and printing
                            // stops.
                            Show(retMsg);
                            return;
                        }
                        // Only the first selected distribution row is used, even when several are
                        // selected. Its DeptName is passed to PrintLiuYang.
                        DataRowView drView
                            = this.dgDistDetail.SelectedRows[0].DataBoundItem as DataRowView;
                        this._uSampleInputsEx.PrintLiuYang(drView.Row["DeptName"].ToString());
                    }
                    else
                    {
                        // This message is shown when no distribution row is selected.
                        this.Show("没有分配的样品不能打印");
                    }
                }
            }
        }

        #endregion     

        #region 按模块打印，送检单，委托协议，标签，划价单，留样标签


        /// <summary>
        /// Each template handler only passes a fixed report-type name to PrintByTemplate.
        /// </summary>
        private void tsdrbConsign_Click(object sender, EventArgs e)
        {
            PrintByTemplate("委托协议书");
        }

        private void tspbtnSendExam_Click(object sender, EventArgs e)
        {
            PrintByTemplate("送检单");
        }

        private void tspLegin_Click(object sender, EventArgs e)
        {
            PrintByTemplate("标签");
        }

        private void tspPrintRealPrice_Click(object sender, EventArgs e)
        {
            PrintByTemplate("划价单");
        }

        private void tsSbtnLiuYang_Click(object sender, EventArgs e)
        {
            PrintByTemplate("留样标签");
        }

        private void PrintByTemplate(string rptType)
        {
            if (ValidIsSave())
            {
                // The first SampleAcceptInfo row supplies the AcceptID, so that table must hold at
                // least one row. The current SampPub row supplies the CateID.
                DataRow drAccept = this._uSampleInputsEx._acceptInfoBusiness.SampleAcceptInfo.Rows[0];
                DataRow row = this._uSampleInputsEx._sampPubBusiness.GetSampPubCurrentRow();
                string defaultValues = "不限";
                // The settings dialog receives the accept ID, null, the report type, the category
                // ID, a fixed module string and the default value string.
                FrmRptTemplateSetting fm =
                    new FrmRptTemplateSetting(drAccept["AcceptID"].ToString(), null, rptType
                    , row["CateID"].ToString(), "样品登记", defaultValues);
                fm.Owner = this;
                fm.ShowDialog();
            }
        }

        #endregion   

        #region 编辑样品个数与类别

        private void tsmEditAmount_Click(object sender, EventArgs e)
        {
            // It needs both a current sample row and a selected distribution row; the first
            // selected row is the one edited.
            if (this.bdsSampPub.Current != null && this.dgDistDetail.SelectedRows.Count > 0)
            {
                DataRowView drvCurrent = this.dgDistDetail.SelectedRows[0].DataBoundItem as DataRowView;
                DataRowView drv = this.bdsSampPub.Current as DataRowView;
                FrmDistTo frmSampTo = new FrmDistTo(this._uSampleInputsEx.DistAssignDt, drvCurrent, drv);
                if (frmSampTo.ShowDialog() == DialogResult.OK)
                {
                    // EditAmount runs only after the dialog returns OK. FrmDistTo receives
                    // DistAssignDt and both rows directly.
                    this._uSampleInputsEx.EditAmount();
                }
            }
        }

        #endregion

        #region 光标选定久移动

        private void cmsSubSample_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // index starts at the last row index and max at 0, and the loop narrows them to the
            // lowest and highest selected row.
            int index = this.dgSubSample.Rows.Count - 1;
            int max = 0;
            foreach (DataGridViewRow r in this.dgSubSample.SelectedRows)
            {
                if (r.Index < index)
                {
                    index = r.Index;
                }
                if (r.Index > max)
                {
                    max = r.Index;
                }
            }
            // Example with 5 rows and rows 1 and 3 selected: index is 1 and max is 3, so both Move
            // Up and Move Down are enabled. If row 4 is selected, Move Down is disabled. With one
            // row, both are 0, so both items are disabled.
            if (index <= 0)
            {
                this.tsmMoveUp.Enabled = false;
            }
            else
            {
                this.tsmMoveUp.Enabled = true;
            }
            // With no selection, index stays at Count-1 and max at 0, so with 5 rows both items
            // are enabled. In an empty grid, index is -1 and max 0 is at least -1, so both are
            // disabled.
            if (max >= this.dgSubSample.Rows.Count - 1)
            {
                this.tsmMoveDown.Enabled = false;
            }
            else
            {
                this.tsmMoveDown.Enabled = true;
            }
            // Continue Number is enabled only when a current cell exists on a row after the first.
            if (this.dgSubSample.CurrentCell != null && this.dgSubSample.CurrentCell.RowIndex > 0)
            {
                this.tsmContinueNumber.Enabled = true;
            }
            else
            {
                this.tsmContinueNumber.Enabled = false;
            }
        }

        #endregion

        #region 预约编号

        /// <summary>
        /// 预约编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReserverNum_Click(object sender, EventArgs e)
        {
            // A numbering rule must be chosen first; SelectedIndex -1 only shows a prompt.
            if (this.cobSampCode.SelectedIndex == -1)
            {
                Show("请选择样品编号规则");
            }
            else
            {
                string sampCodeRegularity = "";
                if (cobSampCode.Items.Count > 0)
                {
                    // A null SelectedValue is passed as an empty rule string.
                    sampCodeRegularity = this.cobSampCode.SelectedValue == null ? "" :  this.cobSampCode.SelectedValue.ToString();
                }
                FrmBespokenNumber fm = new FrmBespokenNumber(this._uSampleInputsEx._acceptInfoBusiness.SampCodeNumberingID
                    , sampCodeRegularity, this._uSampleInputsEx.UserID);
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    // An empty code from the dialog leaves the sample code and the numbering state
                    // as they were.
                    if (fm.SampCode != "")
                    {
                        this.txtSampCode.Text = fm.SampCode;
                        // Flag 0 stores the returned code as the reserved code with type 0. Any
                        // other flag clears the reserved code and sets type 1.
                        if (fm.SampCodeFlag == 0)
                        {
                            this._uSampleInputsEx._sampPubBusiness._codeRegulationsBusiness.ReserveCode = fm.SampCode;
                            this._uSampleInputsEx._sampPubBusiness._codeRegulationsBusiness.CodeRegulationsType = 0;
                        }
                        else
                        {
                            this._uSampleInputsEx._sampPubBusiness._codeRegulationsBusiness.ReserveCode = "";
                            this._uSampleInputsEx._sampPubBusiness._codeRegulationsBusiness.CodeRegulationsType = 1;
                        }

                    }
                }
            }
           
           
        }
       

        #endregion

        #region 检验地点拷贝

        /// <summary>
        /// 拷贝调样单位信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpColFrom_Enter(object sender, EventArgs e)
        {
            // Copying is on only when the user parameter equals the string "1"; any other value,
            // null included, turns it off.
            bool isCopy = "1".Equals(_uSampleInputsEx.GetCommonUserParam("IsSetCopyInfo"));

            if (isCopy)
            {
                // The copy runs only while simpColFrom is blank, so a value already typed there is
                // kept. The other six fields are then overwritten together, whatever they held.
                if (this.simpColFrom.Text.Trim() == "")
                {
                    this.simpColFrom.Text = this.simpDelegation.Text;
                    this.txtCheckedLeader.Text = this.txtDelegationLeader.Text;
                    this.cobCAddr.Text = this.cobAddr.Text;
                    this.cobCLinkman.Text = this.cobPpl.Text;
                    this.txtCTel.Text = this.txtTel.Text;
                    this.txtCFax.Text = this.txtFax.Text;
                    this.txtCPostCode.Text = this.txtPostCode.Text;
                }
            }
        }

        #endregion

        #region 生产厂家

        private void cobManuf_Enter(object sender, EventArgs e)
        {   
            // The parameter is read as an integer, and any nonzero value turns on the automatic
            // lookup by manufacturer.
            if (Convert.ToBoolean(Convert.ToInt32(_uSampleInputsEx.GetSystemMangaeParams("AutoSampInfoBymanufactureSampName"))))
            {
                // The handler is removed before it is added, so repeated Enter events never attach
                // it twice. Removing a delegate that is not attached does nothing.
                this.cobManuf.TextChanged -= new EventHandler(cobManuf_TextChanged);
                this.cobManuf.TextChanged += new EventHandler(cobManuf_TextChanged);
            }
        }

        private void cobManuf_Leave(object sender, EventArgs e)
        {
           
            if (Convert.ToBoolean(Convert.ToInt32(_uSampleInputsEx.GetSystemMangaeParams("AutoSampInfoBymanufactureSampName"))))
            {
                // The parameter is read again on Leave, and the handler is detached only if the
                // parameter is still on.
                this.cobManuf.TextChanged -= new EventHandler(cobManuf_TextChanged);
            }
        }

        private void txtSampName_Enter(object sender, EventArgs e)
        {            
            if (Convert.ToBoolean(Convert.ToInt32(_uSampleInputsEx.GetSystemMangaeParams("AutoSampInfoBymanufactureSampName"))))
            {
                // Same remove-then-add step as for cobManuf, so txtSampName_SelectedIndexChanged
                // is attached at most once.
                this.txtSampName.SelectedIndexChanged -= new EventHandler(txtSampName_SelectedIndexChanged);
                this.txtSampName.SelectedIndexChanged += new EventHandler(txtSampName_SelectedIndexChanged);
            }
        }

        private void txtSampName_Leave(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(Convert.ToInt32(_uSampleInputsEx.GetSystemMangaeParams("AutoSampInfoBymanufactureSampName"))))
            {
                this.txtSampName.SelectedIndexChanged -= new EventHandler(txtSampName_SelectedIndexChanged);
            }
        }

        /// <summary>  
        /// 当生产厂家的文本的输入发生变化时，读取该生产厂家相对应的样品基本信息表中的样品名称  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void cobManuf_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every text change reloads SampNameDt for the current manufacturer text and
                // rebinds the sample-name list to its DefaultView.
                _uSampleInputsEx._sampPubBusiness.GetSampsByClientName(this.cobManuf.Text);
                txtSampName.DataSource = _uSampleInputsEx._sampPubBusiness.SampNameDt.DefaultView;
                // The index is reset to -1 so that no name is picked after rebinding. The
                // selection handler ignores -1 in its first check.
                this.txtSampName.SelectedIndex = -1;
            }
            catch(Exception ex)
            {  
                // A lookup failure is shown as a message and leaves the list as it was last bound.
                Show(ex.Message);
            }
        }

        /// <summary>
        /// 当下拉框的样品名称发生改变时，自动读取相关联与其的样品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSampName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is filled unless a name is selected and the manufacturer text is non-empty.
            if (this.txtSampName.SelectedIndex != -1)
            {
                if (!this.cobManuf.Text.Equals(""))
                {
                    Dictionary<string, object> dic = _uSampleInputsEx._sampPubBusiness.GetSampsBySampName(this.txtSampName.SelectedValue.ToString(), this.cobManuf.Text);
                    // An empty result leaves every field unchanged. A non-empty result must hold
                    // every key read below, or the indexer throws KeyNotFoundException.
                    if (dic.Count > 0)
                    {
                        this.txtSampCate.Text = dic["ScateName"].ToString();
                        // The category text is set first and its SelectedValue right after, both
                        // from the same result.
                        this.txtSampCate.SelectedValue =dic["ScateID"].ToString();
                        this.cobUserSampCate.Text = dic["UserSampCate"].ToString();
                        this.cobColMethod.Text = dic["ColMethod"].ToString();
                        this.cobUnit.Text = dic["Units"].ToString();
                        this.cobColArea.Text = dic["ColArea"].ToString();
                        this.txtSpec.Text = dic["Spec"].ToString();
                        this.txtColPosi.Text = dic["ColPosi"].ToString();
                        this.txtColLocation.Text = dic["ColLocation"].ToString();
                        this.cobUntread.Text = dic["Untread"].ToString();
                        this.cobPack.Text = dic["SampPack"].ToString();
                        this.cobInitState.Text = dic["InitState"].ToString();
                        this.cobState.Text = dic["SampStatus"].ToString();

                        this.txtTempe.Text = dic["TrafficTempe"].ToString();
                        this.txtBatchNo.Text = dic["BatchNo"].ToString();
                        this.cobKeepQualityTerm.Text = dic["KeepQualityTerm"].ToString();
                        this.cobSaveCondition.Text = dic["SaveCondition"].ToString();
                        this.cobSampColor.Text = dic["SampColor"].ToString();
                        this.txtBrand.Text = dic["SampBrand"].ToString();
                        this.txtReserveTime.Text = dic["ReserveTime"].ToString();
                        this.txtColTemp.Text = dic["ColTemp"].ToString();
                        this.txtColPressure.Text = dic["ColPressure"].ToString();
                        this.txtColLiuLiang.Text = dic["ColLiuLiang"].ToString();
                        this.txtColLength.Text = dic["ColLength"].ToString();
                      
                        //获取默认的检测项目
                        DataRowView drv = this.bdsSampPub.Current as DataRowView;
                        // Default test items are loaded only when a current SampPub row exists.
                        // They use SelectCateID and that row's SampGuID, and the tree is then
                        // reloaded.
                        if (drv != null)
                        {
                            _uSampleInputsEx.GetSampItemByStandard(this.SelectCateID, drv.Row["SampGuID"].ToString());
                            LoadSampItemList();
                        }
                    }
                }
            }
        }

        #endregion

        #region 样品编号规则选择
        private void cobCodeRegulations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cobCodeRegulations.SelectedIndex != -1)
            {
                // SelectedIndex is stored as the rule type, so the item order in
                // cobCodeRegulations must match the type numbers, such as 0 and 1 used for
                // reserved codes.
                this._uSampleInputsEx._sampPubBusiness._codeRegulationsBusiness.CodeRegulationsType = this.cobCodeRegulations.SelectedIndex;
            }
        }

        #endregion

        private void txtSampCode_TextChanged(object sender, EventArgs e)
        {
            // Each change to the sample code is mirrored into txtSampCodeBySample.
            this.txtSampCodeBySample.Text = this.txtSampCode.Text;
        }
   

        private void FrmMultiSampleInputDist_FormClosing(object sender, FormClosingEventArgs e)
        {          
            // GetChanges returns null when nothing is pending. Otherwise the user must confirm,
            // and the default button is No. Edits still open in the binding sources count too.
            this.bdsSampAccept.EndEdit();
            this.bdsSampPub.EndEdit();
            if (this._uSampleInputsEx.SampleDs.GetChanges() != null)
            {
                if (MessageBox.Show(this, "有信息未保存，确认关闭吗？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Choosing No cancels the close; Yes lets it continue without saving.
                    e.Cancel = true;
                }
            }            
        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only when called with disposing true;
            // base.Dispose handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
