/*
 * Connects a batch sample-entry form to its data. Sample-wide fields on the controls are two-way
 * bound to bdsSampPub, dropdowns are filled with dictionary views looked up by parent ID, and the
 * sample and accept code lists come from the numbering sources of _acceptInfoBusiness. Picking a
 * delegating client or a checked unit starts a cascade: client, then first address, then first
 * contact, which fills the leader, postcode, telephone and fax boxes. DataSourceDict must run
 * before BindSampInfo, because the default step there reads cobList5 to cobList8 as DataViews.
 * SubscribeClientInfoEvent and UnsubscribeClientInfoEvent are meant to be called in pairs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALSALIO.ItemManage.App;
using SmartFrame.UI.Core;
using SmartFrame.UI.WinControls;
using ALSALIO.RealPrice.APP;
using ALSALIO.MethodLink.App;
using ALSALIO.InstrUseRec.App;
using ALSALIO.RptManagerEx.App;
using ALSALIO.SampleAssign.App;
using ALSALIO.USampleInputsEx;
using ALSALIO.Number.App;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace ALSALIO.SampleInputsEx.App
{
    /// <summary>
    /// 激活在该窗体下的批量样品录入.
    /// </summary>
    public partial class FrmMultiSampleInputDist : BaseUIView
    {


        /// <summary>
        /// 绑定样品信息.
        /// </summary>
        private void BindSampInfo()
        {
            #region 样品
            #region 样品公共信息
            // Each binding turns formatting on and writes back to bdsSampPub on every property
            // change rather than on validation. A null or DBNull value shows as an empty string.
            // The category box is bound twice: its SelectedValue carries the ID in CateID and its
            // Text carries the display names in CateNames.
            this.txtSampCate.DataBindings.Add("SelectedValue", bdsSampPub, "CateID", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSampCate.DataBindings.Add("Text", bdsSampPub, "CateNames", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtAmount.DataBindings.Add("Text", bdsSampPub, "Amount", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobUnit.DataBindings.Add("Text", bdsSampPub, "Unit", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSendBy.DataBindings.Add("Text", bdsSampPub, "SendBy", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobManuf.DataBindings.Add("Text", bdsSampPub, "Manuf", true, DataSourceUpdateMode.OnPropertyChanged, "");
            // cobColMan and cobColRely are bound through their inner txtText control rather than
            // through the composite control itself.
            this.cobColMan.txtText.DataBindings.Add("Text", bdsSampPub, "ColMan", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobColRely.txtText.DataBindings.Add("Text", bdsSampPub, "ColRely", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobPack.DataBindings.Add("Text", bdsSampPub, "Pack", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSpec.DataBindings.Add("Text", bdsSampPub, "Spec", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColPosi.DataBindings.Add("Text", bdsSampPub, "ColPosi", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobState.DataBindings.Add("Text", bdsSampPub, "State", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtBrand.DataBindings.Add("Text", bdsSampPub, "Brand", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtBatchNo.DataBindings.Add("Text", bdsSampPub, "BatchNo", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobInitState.DataBindings.Add("Text", bdsSampPub, "InitState", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtTempe.DataBindings.Add("Text", bdsSampPub, "Tempe", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSampName.DataBindings.Add("Text", bdsSampPub, "SampName", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobUntread.DataBindings.Add("Text", bdsSampPub, "Untread", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobSampColor.DataBindings.Add("Text", bdsSampPub, "SampColor", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtDelegateNums.DataBindings.Add("Text", bdsSampPub, "DelegateNums", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobSaveCondition.DataBindings.Add("Text", bdsSampPub, "SaveCondition", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSampNum.DataBindings.Add("Text", bdsSampPub, "SampNum", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobKeepQualityTerm.DataBindings.Add("Text", bdsSampPub, "KeepQualityTerm", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSubCode.DataBindings.Add("Text", bdsSampPub, "SubCode", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSceneCode.DataBindings.Add("Text", bdsSampPub, "SceneCode", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobFromBy.DataBindings.Add("Text", bdsSampPub, "FromBy", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSendMan.DataBindings.Add("Text", bdsSampPub, "SendMan", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobColMethod.DataBindings.Add("Text", bdsSampPub, "ColMethod", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobColArea.DataBindings.Add("Text", bdsSampPub, "ColArea", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColInstr.DataBindings.Add("Text", bdsSampPub, "ColInstr", true, DataSourceUpdateMode.OnPropertyChanged, "");
            // The date pickers bind their Value property instead of Text and, unlike the text
            // bindings, pass no null replacement value.
            this.dtpColDate.DataBindings.Add("Value", bdsSampPub, "ColDate", true, DataSourceUpdateMode.OnPropertyChanged);
            this.txtColLiuLiang.DataBindings.Add("Text", bdsSampPub, "ColLiuLiang", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColPressure.DataBindings.Add("Text", bdsSampPub, "ColPressure", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColTemp.DataBindings.Add("Text", bdsSampPub, "ColTemp", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtReserveTime.DataBindings.Add("Text", bdsSampPub, "ReserveTime", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtPersonalName.DataBindings.Add("Text", bdsSampPub, "PersonalName", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobSex.DataBindings.Add("Text", bdsSampPub, "Sex", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtAge.DataBindings.Add("Text", bdsSampPub, "Age", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobUserSampCate.DataBindings.Add("Text", bdsSampPub, "UserSampCate", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobSendDept.DataBindings.Add("Text", bdsSampPub, "SendDept", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cboSampSize.DataBindings.Add("Text", bdsSampPub, "SampSize", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColInstrCode.DataBindings.Add("Text", bdsSampPub, "ColInstrCode", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColLength.DataBindings.Add("Text", bdsSampPub, "ColLength", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtColLocation.DataBindings.Add("Text", bdsSampPub, "ColLocation", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.dtpSendDate.DataBindings.Add("Value", bdsSampPub, "SendDate", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cobList5.DataBindings.Add("Text", bdsSampPub, "Remark5", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobList6.DataBindings.Add("Text", bdsSampPub, "Remark6", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobList7.DataBindings.Add("Text", bdsSampPub, "Remark7", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.cobList8.DataBindings.Add("Text", bdsSampPub, "Remark8", true, DataSourceUpdateMode.OnPropertyChanged, "");
            // txtRemark13 is bound to the Remark9 column, so the control name and the column name
            // do not match.
            this.txtRemark13.DataBindings.Add("Text", bdsSampPub, "Remark9", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this.txtSampCodeBySample.DataBindings.Add("Text", bdsSampPub, "SampCode", true, DataSourceUpdateMode.OnPropertyChanged, "");
            #endregion

            #region SetDefaultValue
            // Defaults are applied only to a new record, so an existing record keeps the values
            // already loaded into bdsSampPub. Precondition: cobList5 to cobList8 must already hold
            // DataViews, as assigned in DataSourceDict. Otherwise the as-cast yields null and the
            // .Table access throws.
            if (this._uSampleInputsEx._isNew)
            {
                DataView dvCLiuChengYongTu = this.cobList5.DataSource as DataView;
                // Select runs on the view's underlying table, so it ignores any row filter on the
                // view and matches every row in that table with parent 0340 and IsHaveDefault set
                // to 1. If several rows match, the first one returned wins. If none match, the
                // combo keeps whatever selection it had.
                DataRow[] drsCLiuChengYongTu = dvCLiuChengYongTu.Table.Select("ParentDictID = '0340' and IsHaveDefault=1");
                if (drsCLiuChengYongTu.Length > 0) this.cobList5.SelectedValue = drsCLiuChengYongTu[0]["Value"];

                // The same rule applies to cobList6 with parent 0341, then cobList7 with 0342 and
                // cobList8 with 0343.
                DataView dvBaoGuanYinXiang = this.cobList6.DataSource as DataView;
                DataRow[] drsBaoGuanYinXiang = dvBaoGuanYinXiang.Table.Select("ParentDictID = '0341' and IsHaveDefault=1");
                if (drsBaoGuanYinXiang.Length > 0) this.cobList6.SelectedValue = drsBaoGuanYinXiang[0]["Value"];

                DataView dvBaoGuanQiXian = this.cobList7.DataSource as DataView;
                DataRow[] drsBaoGuanQiXian = dvBaoGuanQiXian.Table.Select("ParentDictID = '0342' and IsHaveDefault=1");
                if (drsBaoGuanQiXian.Length > 0) this.cobList7.SelectedValue = drsBaoGuanQiXian[0]["Value"];

                DataView dvYangPinLeiBie = this.cobList8.DataSource as DataView;
                DataRow[] drsYangPinLeiBie = dvYangPinLeiBie.Table.Select("ParentDictID = '0343' and IsHaveDefault=1");
                if (drsYangPinLeiBie.Length > 0) this.cobList8.SelectedValue = drsYangPinLeiBie[0]["Value"];
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// 绑定字典数据.
        /// </summary>
        private void DataSourceDict()
        {
            // Each dropdown receives the dictionary entries whose parent ID is the given code, as
            // returned by GetDataViewByParentID.
            this.cobColMode.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0305");
            this.cobDetermMode.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0323");
            this.cobFetchRep.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0307");
            this.cobTestFor.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0303");
            this.cobIsEval.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0322");
            this.cobStdType.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0315");
            this.cobIsNonStandard.DataSource = this._uSampleInputsEx.GetDataViewByParentID("31");
            this.cobIsSubcon.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0324");
            this.cobList1.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0336");
            this.cobList2.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0337");
            this.cobList3.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0338");
            this.cobList4.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0339");
            this.cobFromBy.DataSource = this._uSampleInputsEx.GetDataViewByParentID("14");
            
            this.cobColRely.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0333");
            this.cobUserSampCate.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0327");
            this.cobColMethod.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0334");
            this.cobColArea.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0335");
            this.cobUntread.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0306");
            this.cboSampSize.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0332");
            this.cobUnit.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0314");
            this.cobPack.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0312");
            this.cobInitState.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0310");
            this.cobState.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0302");
            this.cobKeepQualityTerm.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0319");
            this.cobSaveCondition.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0318");
            this.cobSampColor.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0301");

            // These four views are the ones BindSampInfo later searches for default entries, so
            // they must be assigned before it runs.
            this.cobList5.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0340");
            this.cobList6.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0341");
            this.cobList7.DataSource =this._uSampleInputsEx.GetDataViewByParentID("0342");
            this.cobList8.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0343");

            this.cobUserSampCate.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0327");
            this.cobSaveCondition.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0318");
            this.cboSampSize.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0332");
            this.cobState.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0302");
            this.cobPack.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0312");
            this.cobInitState.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0310");
            this.cobUnit.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0314");
            this.cobKeepQualityTerm.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0319");
            this.cobTestCause.DataSource = this._uSampleInputsEx.GetDataViewByParentID("0304");
        }

        /// <summary>
        ///  绑定生成编码
        /// </summary>
        private void DataSourceCsnNumbering()
        {
            // The selection is cleared right after each data source is assigned. Both code boxes
            // therefore start empty, and no sample or accept code is picked until one is chosen.
            this.cobSampCode.DataSource = this._uSampleInputsEx._acceptInfoBusiness.SampCodeNumbering;
            this.cobSampCode.SelectedIndex = -1;
            this.cobAcceptCode.DataSource = this._uSampleInputsEx._acceptInfoBusiness.AcceptNumbering;
            this.cobAcceptCode.SelectedIndex = -1;
        }
        /// <summary>
        /// 获取选中的类别
        /// </summary>
        private string SelectCateID
        {
            get
            {
                // Falls back to "0" when nothing usable is selected. For example, a SelectedValue
                // of null or "" yields "0", while "12" is returned unchanged. Callers therefore
                // always receive a non-empty string.
                return (txtSampCate.SelectedValue != null && !string.IsNullOrEmpty(txtSampCate.SelectedValue)) ? txtSampCate.SelectedValue : "0";
            }
        }
        /// <summary>
        /// 订阅界面上客户信息相关事件
        /// </summary>
        private void SubscribeClientInfoEvent()
        {
            // Handlers are attached with fresh delegates, and each call adds another copy. Calling
            // this twice without UnsubscribeClientInfoEvent in between would run every handler
            // twice per event.
            simpDelegation.SelectedValueChange += new SimpInput.TextChangeHandler(simpDelegation_SelectedValueChange);
            cobAddr.SelectedIndexChanged += new EventHandler(cobAddr_SelectedIndexChanged);
            cobPpl.SelectedIndexChanged += new EventHandler(cobPpl_SelectedIndexChanged);

            simpColFrom.SelectedValueChange += new SimpInput.TextChangeHandler(simpColFrom_SelectedValueChange);
            cobCAddr.SelectedIndexChanged += new EventHandler(cobCAddr_SelectedIndexChanged);
            cobCLinkman.SelectedIndexChanged += new EventHandler(cobCLinkman_SelectedIndexChanged);

            // The three search-input boxes also route their own TextChanged event to their
            // SimpInputTextChanged method.
            simpDelegation.TextChanged += simpDelegation.SimpInputTextChanged;
            simpColFrom.TextChanged += simpColFrom.SimpInputTextChanged;
            txtSampCate.TextChanged += txtSampCate.SimpInputTextChanged;
            dtpAcceptDT.ValueChanged += new EventHandler(dtpAcceptDT_ValueChanged);
        }

        /// <summary>
        /// 取消订阅界面上客户信息相关事件
        /// </summary>
        private void UnsubscribeClientInfoEvent()
        {
            // Removal with a new delegate matches the one added in SubscribeClientInfoEvent,
            // because delegates that target the same method on the same instance compare equal.
            simpDelegation.SelectedValueChange -= new SimpInput.TextChangeHandler(simpDelegation_SelectedValueChange);
            cobAddr.SelectedIndexChanged -= new EventHandler(cobAddr_SelectedIndexChanged);
            cobPpl.SelectedIndexChanged -= new EventHandler(cobPpl_SelectedIndexChanged);

            simpColFrom.SelectedValueChange -= new SimpInput.TextChangeHandler(simpColFrom_SelectedValueChange);
            cobCAddr.SelectedIndexChanged -= new EventHandler(cobCAddr_SelectedIndexChanged);
            cobCLinkman.SelectedIndexChanged -= new EventHandler(cobCLinkman_SelectedIndexChanged);
            
            simpDelegation.TextChanged -= simpDelegation.SimpInputTextChanged;
            simpColFrom.TextChanged -= simpColFrom.SimpInputTextChanged;
            txtSampCate.TextChanged -= txtSampCate.SimpInputTextChanged;

            // The accept-date handler is detached through RemoveAcceptDTValueChanged instead of
            // the -= form used for the other handlers.
            RemoveAcceptDTValueChanged(dtpAcceptDT);
            
        }

        /// <summary>
        /// 解除事件
        /// </summary>
        /// <param name="control"></param>
        public void RemoveAcceptDTValueChanged(Control control)
        {

            // Looks up the ValueChanged event by name on the control's runtime type. Any control
            // passed in must expose a public event with that name; otherwise GetEvent returns null
            // and the next line throws. Whatever control is given, the handler removed is always
            // dtpAcceptDT_ValueChanged.
            Type control_type = control.GetType();
            System.Reflection.EventInfo e = control_type.GetEvent("ValueChanged");
            e.RemoveEventHandler(control, new EventHandler(dtpAcceptDT_ValueChanged));


        }
        /// <summary>
        /// 设置委托方信息
        /// </summary>
        private void SetDelegationInfo()
        {
            // An unselected client becomes an empty ID rather than null for the lookups below.
            string strClientID = "";
            if (simpDelegation.SelectedValue != null)
                strClientID = simpDelegation.SelectedValue.ToString();

            //获取委托方地址
            this._uSampleInputsEx._acceptInfoBusiness.GetDAddressByClientID(strClientID);
            //获取委托方信息
            DataView dvDelegation = this._uSampleInputsEx._acceptInfoBusiness.GetDelegationByClientID(strClientID);
            // Only the first row of the delegation view is used. A null view, an empty view or a
            // DBNull Leader all leave the leader box empty.
            if (dvDelegation != null && dvDelegation.Count > 0)
            {
                //Leader
                if (dvDelegation[0]["Leader"] == System.DBNull.Value)
                {
                    txtDelegationLeader.Text = "";
                }
                else
                {
                    txtDelegationLeader.Text = dvDelegation[0]["Leader"].ToString();
                }

            }
            else
            {
                txtDelegationLeader.Text = "";
            }
            //设置委托方地址
            cobAddr.SelectedIndex = -1;
            // The selection is cleared first, then the first address is picked if the list has
            // any. With an empty list the index stays at -1.
            if (cobAddr.Items.Count > 0)
            {
                cobAddr.SelectedIndex = 0;
            }
            // SetAddrInfo is called directly, so the postcode and contact fields are refreshed
            // whether or not the selection-change handlers are currently subscribed.
            SetAddrInfo();
        }

        /// <summary>
        /// 设置委托方地址信息
        /// </summary>
        private void SetAddrInfo()
        {
            // With no address selected, the contact selection and the postcode are cleared.
            if (cobAddr.SelectedIndex < 0)
            {
                // This early return skips the address lookup and does not reach SetPplInfo, so
                // telephone and fax are not cleared here directly.
                cobPpl.SelectedIndex = -1;
                txtPostCode.Text = "";
                return;
            }
            string strAddressID = "";
            // The selected value becomes the address ID, or an empty string when there is no
            // value.
            if (cobAddr.SelectedValue != null)
                strAddressID = cobAddr.SelectedValue.ToString();

            //获取地址信息
            this._uSampleInputsEx._acceptInfoBusiness.GetDAddressByAddressID(strAddressID);

            // The postcode is read from the selected item itself, not from the lookup call above.
            // If the item is not a DataRowView, the as-cast gives null and the postcode is
            // cleared.
            DataRowView drAddressData = cobAddr.SelectedItem as DataRowView;

            //设置邮政编码
            if (drAddressData != null)
            {
                if (drAddressData["PostCode"] == System.DBNull.Value)
                {
                    txtPostCode.Text = "";
                }
                else
                {
                    txtPostCode.Text = drAddressData["PostCode"].ToString();
                }
            }
            else
            {
                txtPostCode.Text = "";
            }
            //设置委托方联系人
            cobPpl.SelectedIndex = -1;
            // Uses the same clear-then-pick-first pattern as the address list. When contacts are
            // present the first is selected; when there are none the index stays -1 and SetPplInfo
            // clears telephone and fax.
            if (cobPpl.Items.Count > 0)
            {
                cobPpl.SelectedIndex = 0;
            }
            SetPplInfo();

        }
        /// <summary>
        /// 设置委托方联系人信息
        /// </summary>
        private void SetPplInfo()
        {
            // With no contact selected, telephone and fax are both cleared and no row is read.
            if (cobPpl.SelectedIndex < 0)
            {
                txtTel.Text = "";
                txtFax.Text = "";
                return;
            }
            // Tel and Fax are read from the selected row. Each DBNull column empties only its own
            // box, so a contact with a telephone but no fax shows just the telephone.
            DataRowView drPplData = cobPpl.SelectedItem as DataRowView;
            //设置电话
            if (drPplData != null)
            {
                if (drPplData["Tel"] == System.DBNull.Value)
                {
                    txtTel.Text = "";
                }
                else
                {
                    txtTel.Text = drPplData["Tel"].ToString();
                }
                //设置传真
                if (drPplData["Fax"] == System.DBNull.Value)
                {
                    txtFax.Text = "";
                }
                else
                {
                    txtFax.Text = drPplData["Fax"].ToString();
                }
            }
            else
            {
                txtTel.Text = "";
                txtFax.Text = "";
            }

        }
        /// <summary>
        /// 设置受检单位地址信息
        /// </summary>
        private void SetColFromInfo()
        {
            // Mirrors SetDelegationInfo for the checked unit. The simpColFrom selection becomes
            // the client ID, or an empty string when nothing is selected.
            string strClientID = "";
            if (simpColFrom.SelectedValue != null)
                strClientID = simpColFrom.SelectedValue.ToString();

            //获取受检单位地址
            this._uSampleInputsEx._acceptInfoBusiness.GetCAddressByClientID(strClientID);
            //获取受检单位和部门信息
            DataView dvCheckUnit = this._uSampleInputsEx._acceptInfoBusiness.GetCheckUnitByClientID(strClientID);
            // The leader comes from the first row only. A null view, no rows or a DBNull Leader
            // clears txtCheckedLeader.
            if (dvCheckUnit != null && dvCheckUnit.Count > 0)
            {
                //Leader
                if (dvCheckUnit[0]["Leader"] == System.DBNull.Value)
                {
                    txtCheckedLeader.Text = "";
                }
                else
                {
                    txtCheckedLeader.Text = dvCheckUnit[0]["Leader"].ToString();
                }

            }
            else
            {
                txtCheckedLeader.Text = "";
            }
            //设置受检单位地址
            cobCAddr.SelectedIndex = -1;
            // The first checked-unit address is selected when any exist. SetCAddrInfo is then
            // called directly so the dependent fields refresh even without a selection event.
            if (cobCAddr.Items.Count > 0)
            {
                cobCAddr.SelectedIndex = 0;
            }
            SetCAddrInfo();
        }
        /// <summary>
        /// 设置受检单位地址信息
        /// </summary>
        private void SetCAddrInfo()
        {
            // With no address selected, the linkman selection and the postcode are cleared.
            if (cobCAddr.SelectedIndex < 0)
            {
                // This early return skips the address lookup and the linkman refresh; only the
                // linkman selection and the postcode are reset.
                cobCLinkman.SelectedIndex = -1;
                txtCPostCode.Text = "";
                return;
            }
            string strAddressID = "";
            if (cobCAddr.SelectedValue != null)
                strAddressID = cobCAddr.SelectedValue.ToString();

            //获取地址信息
            this._uSampleInputsEx._acceptInfoBusiness.GetCAddressByAddressID(strAddressID);

            // The postcode comes from the selected row. It is cleared when the item is not a
            // DataRowView or when PostCode is DBNull.
            DataRowView drAddressData = cobCAddr.SelectedItem as DataRowView;
            //设置邮政编码
            if (drAddressData != null)
            {
                if (drAddressData["PostCode"] == System.DBNull.Value)
                {
                    txtCPostCode.Text = "";
                }
                else
                {
                    txtCPostCode.Text = drAddressData["PostCode"].ToString();
                }
            }
            else
            {
                txtCPostCode.Text = "";
            }
            
            //设置受检单位联系人
            cobCLinkman.SelectedIndex = -1;
            // The first linkman is picked if any exist, and control then passes to
            // SetCLinkmanInfo. That call also runs when the list is empty and the index stays -1.
            if (cobCLinkman.Items.Count > 0)
            {
                cobCLinkman.SelectedIndex = 0;
            }
            SetCLinkmanInfo();

        }
    }

   
}
