/*
 * Loads the sample-acceptance record for this form and binds it to the controls. InitializeData
 * sets up the shared _uSampleInputsEx object: it picks the form configuration, then either creates
 * a new acceptance record or opens the existing one for editing. BindSampInputInfo then runs in a
 * fixed order: it attaches lookup sources to the combo boxes and lookup inputs, points three
 * BindingSources at the business objects' tables, and adds two-way bindings from the acceptance
 * fields to the controls. When the record is new, it also preselects each dictionary combo's
 * default entry. Two helpers switch the autocomplete source of the same 19 combo boxes on and off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;
using SmartFrame.UI.Core;
using SmartFrame.UI.WinControls;

namespace ALSALIO.SampleInputsEx.App
{
	public partial class FrmMultiSampleInputDist : BaseUIView
	{
		/// <summary>
		/// Prepares _uSampleInputsEx before anything is bound; every value it sets is read by the
		/// binding methods below through the business objects.
		/// </summary>
		private void InitializeData()
		{
            // The form type and configuration name are set before any load call, so the following
            // calls run with them already in place.
            _uSampleInputsEx._formType = formType;
            // When _isFinityEdit is set, the edit configuration name is used; otherwise the normal
            // one.
            if (!_uSampleInputsEx._isFinityEdit)
                _uSampleInputsEx._formConfigName = FormConfigName;
            else
                _uSampleInputsEx._formConfigName = FormEditConfigName;
			_uSampleInputsEx.InitAcceptSampInfo();
            _uSampleInputsEx.GetSampInfo();
            // The new-or-edit choice is made from _acceptID as it stands after the two calls
            // above. An empty id means no existing acceptance, so a fresh record is created and
            // flagged as using default values.
            if (_uSampleInputsEx._acceptID.Equals(""))
            {
                _uSampleInputsEx.NewSampInfo();
                _uSampleInputsEx._isDefaultValue = true;
            }
            else
            {
                // An existing acceptance goes through the acceptance business object's edit path,
                // and _isDefaultValue is cleared so defaults are not treated as applied.
                _uSampleInputsEx._acceptInfoBusiness.EditSampInfo();
                _uSampleInputsEx._isDefaultValue = false;
            }
            // Configuration parameters are read only once the record exists, whichever branch was
            // taken.
            _uSampleInputsEx.GetFormConfigParamByConfig();
            // Selects the second entry of the code-regulations combo. With fewer than two items,
            // the combo throws ArgumentOutOfRangeException.
            cobCodeRegulations.SelectedIndex = 1;
		}

		/// <summary>
		/// Data sources come first and bindings after. BindAcceptInfo casts several combos'
		/// DataSource to DataView and reads its Table, so those sources must already be assigned
		/// when it runs.
		/// </summary>
		private void BindSampInputInfo()
		{            
            DataSourceSimpInput();
			DataSourceDict();
			DataSourceCsnNumbering();
			DataSourceCombox();

            BindDataInfo();
            BindAcceptInfo();
			BindSampInfo();
            
            // Client-info events are subscribed as the last step, after all bindings have been
            // added.
            SubscribeClientInfoEvent();
		}

		/// <summary>
		/// Configures the three lazy lookup inputs: table, display and value columns, filter and
		/// paging. Each one pulls its rows on demand from _uSampleInputsEx.GetLazyBindDV.
		/// </summary>
		private void DataSourceSimpInput()
		{
			simpDelegation.DisplayMember = "ClientName";
			// The filter drops clients whose name is empty or NULL, so only named clients are
			// offered.
			simpDelegation.Condition = "ClientName <> ''and ClientName is not NULL";
			simpDelegation.PageLength = 9;
			simpDelegation.PrefixLength = 2;
			simpDelegation.TableName = "LsDelegationName";
			simpDelegation.ValueMember = "ClientID";
			// The += adds a handler on every call, so running this method twice would make one
			// request raise GetLazyBindDV twice.
			simpDelegation.OnGetDataSource += new SimpInput.GetDataSourceHandle(_uSampleInputsEx.GetLazyBindDV);
            // The address and contact combos for the delegating client are fed from views held by
            // the acceptance business object, not from the lookup itself.
            cobAddr.DataSource = _uSampleInputsEx._acceptInfoBusiness.DelegationAddressView;
            cobPpl.DataSource = _uSampleInputsEx._acceptInfoBusiness.DelegationPeopleView;
		
			// Same setup as the delegation lookup, but for the checked unit. Its address and
			// contact combos are also fed from that business object's views.
			simpColFrom.DisplayMember = "ClientName";
			simpColFrom.Condition = "ClientName <> ''and ClientName is not NULL";
			simpColFrom.PageLength = 9;
			simpColFrom.PrefixLength = 2;
			simpColFrom.TableName = "LSCheckedUnit";
			simpColFrom.ValueMember = "ClientID";
			simpColFrom.OnGetDataSource += new SimpInput.GetDataSourceHandle(_uSampleInputsEx.GetLazyBindDV);
            cobCAddr.DataSource = _uSampleInputsEx._acceptInfoBusiness.CheckedAddrView;
            cobCLinkman.DataSource = _uSampleInputsEx._acceptInfoBusiness.CheckedContactView;

			// The sample category lookup is a tree. Grade, node id and ParentID columns tell the
			// control how rows nest, and the value stored is the node id.
			txtSampCate.DisplayMember = "ScateName";
            txtSampCate.GradeFieldName = "Grade";
			txtSampCate.NodeFieldName = "SCateid";
			txtSampCate.PageLength = 9;
			txtSampCate.ParentNodeFieldName = "ParentID";
			txtSampCate.PrefixLength = 2;
			txtSampCate.TableName = "LsSampCate";
			txtSampCate.ValueMember = "SCateid";
            txtSampCate.OnGetDataSource += new SimpInput.GetDataSourceHandle(_uSampleInputsEx.GetLazyBindDV);
		}

		/// <summary>
		/// Assigns the plain list sources for area, charge scheme, collector, manufacturer and
		/// sample name, then handles autocomplete.
		/// </summary>
		private void DataSourceCombox()
		{
			cobArea.DataSource = _uSampleInputsEx._acceptInfoBusiness.AreaDt;
			cobChargeID.DataSource = _uSampleInputsEx._acceptInfoBusiness.ChargeSchemeDt;

			cobColMan.DataSource = _uSampleInputsEx._sampPubBusiness.ColManDt;
            cobManuf.DataSource = _uSampleInputsEx._sampPubBusiness.ManufacturynDt;
            txtSampName.DataSource = _uSampleInputsEx._sampPubBusiness.SampNameDt;
            // Assigning a DataSource makes a ComboBox select its first item, so the sample name is
            // cleared back to no selection.
            txtSampName.SelectedIndex = -1;

            // The delegate is only invoked when this runs off the UI thread. On the UI thread
            // nothing is called here, and the autocomplete sources stay as they were.
            _comBoxAutoCompleteSourceDele = new ComBoxAutoCompleteSourceDele(SetComBoxAutoCompleteSource);
            if (InvokeRequired)
            {
                Invoke(_comBoxAutoCompleteSourceDele);
            }
		}
        /// <summary>
        /// Makes the 19 listed combos suggest completions from their own list items.
        /// SetComBoxAutoCompleteSourceNone below reverts exactly the same set.
        /// </summary>
        private void SetComBoxAutoCompleteSource()
        {
            cobManuf.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobSampColor.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobUntread.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobKeepQualityTerm.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobSaveCondition.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobState.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobPack.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobInitState.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobColArea.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobUserSampCate.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobColMethod.AutoCompleteSource = AutoCompleteSource.ListItems;
            txtSampName.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobSendDept.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobFromBy.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobAddr.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobPpl.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobCAddr.AutoCompleteSource = AutoCompleteSource.ListItems;
            cobCLinkman.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
        /// <summary>
        /// Turns autocomplete off for the same 19 controls set by SetComBoxAutoCompleteSource. Keep
        /// the two lists in step when adding a control.
        /// </summary>
        private void SetComBoxAutoCompleteSourceNone()
        {
            cobManuf.AutoCompleteSource = AutoCompleteSource.None;
            cobSampColor.AutoCompleteSource = AutoCompleteSource.None;
            cobUntread.AutoCompleteSource = AutoCompleteSource.None;
            cobKeepQualityTerm.AutoCompleteSource = AutoCompleteSource.None;
            cobSaveCondition.AutoCompleteSource = AutoCompleteSource.None;
            cobState.AutoCompleteSource = AutoCompleteSource.None;
            cobPack.AutoCompleteSource = AutoCompleteSource.None;
            cobInitState.AutoCompleteSource = AutoCompleteSource.None;
            cobUnit.AutoCompleteSource = AutoCompleteSource.None;
            cobColArea.AutoCompleteSource = AutoCompleteSource.None;
            cobUserSampCate.AutoCompleteSource = AutoCompleteSource.None;
            cobColMethod.AutoCompleteSource = AutoCompleteSource.None;
            txtSampName.AutoCompleteSource = AutoCompleteSource.None;
            cobSendDept.AutoCompleteSource = AutoCompleteSource.None;
            cobFromBy.AutoCompleteSource = AutoCompleteSource.None;
            cobAddr.AutoCompleteSource = AutoCompleteSource.None;
            cobPpl.AutoCompleteSource = AutoCompleteSource.None;
            cobCAddr.AutoCompleteSource = AutoCompleteSource.None;
            cobCLinkman.AutoCompleteSource = AutoCompleteSource.None;
        }
		/// <summary>
		/// Points the three BindingSources at the acceptance record, the sample table and the
		/// distribution assignment table. All control bindings below go through bdsSampAccept.
		/// </summary>
		private void BindDataInfo()
		{
            bdsSampAccept.DataSource = _uSampleInputsEx._acceptInfoBusiness.SampleAcceptInfo;
            bdsSampPub.DataSource = _uSampleInputsEx._sampPubBusiness.SampPub;
            // Sample rows are shown in ascending SubIDSort order rather than table order.
            bdsSampPub.Sort = "SubIDSort ASC";
            bdsSampDistDetail.DataSource = _uSampleInputsEx.DistAssignDt;
		}
        /// <summary>
        /// Each binding uses formatting and OnPropertyChanged, so an edit is written to the record
        /// as soon as the control's property changes, not on validation. The last argument is what
        /// the control shows when the field is DBNull.
        /// </summary>
        private void BindAcceptInfo()
        {
			txtSampCode.DataBindings.Add("Text", bdsSampAccept, "SampCode", true, DataSourceUpdateMode.OnPropertyChanged, "");
			txtAcceptCode.DataBindings.Add("Text", bdsSampAccept, "AcceptCode", true, DataSourceUpdateMode.OnPropertyChanged, "");
			txtContractNo.DataBindings.Add("Text", bdsSampAccept, "ContractNo", true, DataSourceUpdateMode.OnPropertyChanged, "");
			// Null dates are shown as DateTime.MinValue in the three date pickers.
			dtpAcceptDT.DataBindings.Add("Value", bdsSampAccept, "AcceptDT", true, DataSourceUpdateMode.OnPropertyChanged, DateTime.MinValue);
			dtpRepDue.DataBindings.Add("Value", bdsSampAccept, "RepDue", true, DataSourceUpdateMode.OnPropertyChanged, DateTime.MinValue);
			dtpTestDue.DataBindings.Add("Value", bdsSampAccept, "TestDue", true, DataSourceUpdateMode.OnPropertyChanged, DateTime.MinValue);
			chkIsUrgent.DataBindings.Add("Checked", bdsSampAccept, "IsUrgent", true, DataSourceUpdateMode.OnPropertyChanged, false);
			chkIsQualityCtrl.DataBindings.Add("Checked", bdsSampAccept, "IsQualityCtrl", true, DataSourceUpdateMode.OnPropertyChanged, false);
			chkIsShowFei.DataBindings.Add("Checked", bdsSampAccept, "IsShowFei", true, DataSourceUpdateMode.OnPropertyChanged, false);
			simpDelegation.DataBindings.Add("Text", bdsSampAccept, "Delegation", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtDelegationLeader.DataBindings.Add("Text", bdsSampAccept, "DelegationLeader", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobAddr.DataBindings.Add("Text", bdsSampAccept, "Addr", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobPpl.DataBindings.Add("Text", bdsSampAccept, "Ppl", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtTel.DataBindings.Add("Text", bdsSampAccept, "Tel", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtFax.DataBindings.Add("Text", bdsSampAccept, "Fax", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtPostCode.DataBindings.Add("Text", bdsSampAccept, "PostCode", true, DataSourceUpdateMode.OnPropertyChanged,"");
			simpColFrom.DataBindings.Add("Text", bdsSampAccept, "ColFrom", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtCheckedLeader.DataBindings.Add("Text", bdsSampAccept, "CheckedLeader", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobCAddr.DataBindings.Add("Text", bdsSampAccept, "CAddr", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobCLinkman.DataBindings.Add("Text", bdsSampAccept, "CLinkman", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtCTel.DataBindings.Add("Text", bdsSampAccept, "CTel", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtCFax.DataBindings.Add("Text", bdsSampAccept, "CFax", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtCPostCode.DataBindings.Add("Text", bdsSampAccept, "CPostCode", true, DataSourceUpdateMode.OnPropertyChanged,"");
			// From here, the dictionary combos bind SelectedValue, so the record stores the item's
			// key rather than its display text.
			cobArea.DataBindings.Add("SelectedValue", bdsSampAccept, "Area", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobColMode.DataBindings.Add("SelectedValue", bdsSampAccept, "ColMode", true, DataSourceUpdateMode.OnPropertyChanged,true);
			cobDetermMode.DataBindings.Add("SelectedValue", bdsSampAccept, "DetermMode", true, DataSourceUpdateMode.OnPropertyChanged,0);
			cobTestCause.DataBindings.Add("SelectedValue", bdsSampAccept, "TestCause", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobFetchRep.DataBindings.Add("SelectedValue", bdsSampAccept, "FetchRep", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobTestFor.DataBindings.Add("SelectedValue", bdsSampAccept, "TestFor", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobIsEval.DataBindings.Add("SelectedValue", bdsSampAccept, "IsEval", true, DataSourceUpdateMode.OnPropertyChanged,false);
			cobStdType.DataBindings.Add("SelectedValue", bdsSampAccept, "StdType", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobIsSubcon.DataBindings.Add("SelectedValue", bdsSampAccept, "IsSubcon", true, DataSourceUpdateMode.OnPropertyChanged,false);
			txtClaim.DataBindings.Add("Text", bdsSampAccept, "Claim", true, DataSourceUpdateMode.OnPropertyChanged,"");
			// The charge combo is bound twice: its Text fills ChargeName and its SelectedValue
			// fills ChargeID. One choice therefore updates both columns, and a null ChargeID shows
			// as 0.
			cobChargeID.DataBindings.Add("Text", bdsSampAccept, "ChargeName", true, DataSourceUpdateMode.OnPropertyChanged, "");
			cobChargeID.DataBindings.Add("SelectedValue", bdsSampAccept, "ChargeID", true, DataSourceUpdateMode.OnPropertyChanged, 0);
            cobIsNonStandard.DataBindings.Add("SelectedValue", bdsSampAccept, "IsNonStandard", true, DataSourceUpdateMode.OnPropertyChanged, false);
			txtTempe1.DataBindings.Add("Text", bdsSampAccept, "Tempe", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtHumid.DataBindings.Add("Text", bdsSampAccept, "Humid", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobList1.DataBindings.Add("Text", bdsSampAccept, "Remark1", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobList2.DataBindings.Add("Text", bdsSampAccept, "Remark2", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobList3.DataBindings.Add("Text", bdsSampAccept, "Remark3", true, DataSourceUpdateMode.OnPropertyChanged,"");
			cobList4.DataBindings.Add("Text", bdsSampAccept, "Remark4", true, DataSourceUpdateMode.OnPropertyChanged,"");
			txtRemark1.DataBindings.Add("Text", bdsSampAccept, "Remark5", true, DataSourceUpdateMode.OnPropertyChanged,"");
			// An empty RegManName shows the current UserName.
			txtRegMan.DataBindings.Add("Text", bdsSampAccept, "RegManName", true, DataSourceUpdateMode.OnPropertyChanged, _uSampleInputsEx.UserName);
            // Defaults are applied only to a new record. An edited record keeps the values loaded
            // from its row.
            if (_uSampleInputsEx._isNew)
            {
                //委托性质                    
                DataView dvColMode = (DataView)cobColMode.DataSource;
                // Table.Select searches the view's whole underlying table, ignoring any RowFilter
                // on the view. If several rows are marked as default, the first in table order
                // wins.
                DataRow[] drsColMode = dvColMode.Table.Select("ParentDictID = '0305' and IsHaveDefault=1");
                // Setting Text selects the item whose display text matches. When no default row
                // exists, the combo is left as bound.
                if (drsColMode.Length > 0) cobColMode.Text = drsColMode[0]["DictName"].ToString();

                //出具报告 检验判定方式
                DataView dvDetermMode = (DataView)cobDetermMode.DataSource;
                DataRow[] drsDetermMode = dvDetermMode.Table.Select("ParentDictID = '0323' and IsHaveDefault=1");
                if (drsDetermMode.Length > 0) cobDetermMode.Text = drsDetermMode[0]["DictName"].ToString();

                //检验类别
                DataView dvTestCause = (DataView)cobTestCause.DataSource;
                DataRow[] drsTestCause = dvTestCause.Table.Select("ParentDictID = '0304' and IsHaveDefault=1");
                if (drsTestCause.Length > 0) cobTestCause.Text = drsTestCause[0]["DictName"].ToString();

                //报告领取
                DataView dvFetchRep = (DataView)cobFetchRep.DataSource;
                DataRow[] drsFetchRep = dvFetchRep.Table.Select("ParentDictID = '0307' and IsHaveDefault=1");
                if (drsFetchRep.Length > 0) cobFetchRep.Text = drsFetchRep[0]["DictName"].ToString();

                //报告种类
                DataView dvTestFor = (DataView)cobTestFor.DataSource;
                DataRow[] drsTestFor = dvTestFor.Table.Select("ParentDictID = '0303' and IsHaveDefault=1");
                if (drsTestFor.Length > 0) cobTestFor.Text = drsTestFor[0]["DictName"].ToString();

                //是否评价
                DataView dvIsEval = (DataView)cobIsEval.DataSource;
                DataRow[] drsIsEval = dvIsEval.Table.Select("ParentDictID = '0322' and IsHaveDefault=1");
                if (drsIsEval.Length > 0) cobIsEval.Text = drsIsEval[0]["DictName"].ToString();

                DataView dvStdType = (DataView)cobStdType.DataSource;
                DataRow[] drsStdType = dvStdType.Table.Select("ParentDictID = '0315' and IsHaveDefault=1");
                if (drsStdType.Length > 0) cobStdType.Text = drsStdType[0]["DictName"].ToString();

                //是否分包
                DataView dvIsSubcon = (DataView)cobIsSubcon.DataSource;
                DataRow[] drsIsSubcon = dvIsSubcon.Table.Select("ParentDictID = '0324' and IsHaveDefault=1");
                if (drsIsSubcon.Length > 0) cobIsSubcon.Text = drsIsSubcon[0]["DictName"].ToString();

                // The four remark lists take their default by key from the Value column through
                // SelectedValue, not by DictName text. Their bindings are on Text, mapping to
                // Remark1 to Remark4.
                DataView dvList1 = (DataView)cobList1.DataSource;
                DataRow[] drsList1 = dvList1.Table.Select("ParentDictID = '0336' and IsHaveDefault=1");
                if (drsList1.Length > 0) cobList1.SelectedValue = drsList1[0]["Value"];
                DataView dvList2 = (DataView)cobList2.DataSource;
                DataRow[] drsList2 = dvList2.Table.Select("ParentDictID = '0337' and IsHaveDefault=1");
                if (drsList2.Length > 0) cobList2.SelectedValue = drsList2[0]["Value"];
                DataView dvList3 = (DataView)cobList3.DataSource;
                DataRow[] drsList3 = dvList3.Table.Select("ParentDictID = '0338' and IsHaveDefault=1");
                if (drsList3.Length > 0) cobList3.SelectedValue = drsList3[0]["Value"];
                DataView dvList4 = (DataView)cobList4.DataSource;
                DataRow[] drsList4 = dvList4.Table.Select("ParentDictID = '0339' and IsHaveDefault=1");
                if (drsList4.Length > 0) cobList4.SelectedValue = drsList4[0]["Value"];

                // The non-standard flag follows the same pattern as the others: the first default
                // row's DictName is put into the combo's text.
                DataView dvIsNonStandard = (DataView)cobIsNonStandard.DataSource;
                DataRow[] drsIsNonStandard = dvIsNonStandard.Table.Select("ParentDictID = '31' and IsHaveDefault=1");
                if (drsIsNonStandard.Length > 0) cobIsNonStandard.Text = drsIsNonStandard[0]["DictName"].ToString();

            }
        }
	}	
}
