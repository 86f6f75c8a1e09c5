/*
 * Sets up a sample entry form with sub-sample, test-item and distribution grids, and turns its
 * toolbar, code-selection, print and editing controls on or off by a view mode that it shares with
 * a USampleInputsAssignEx helper. Every constructor chains to the parameterless one, which creates
 * the helper and applies the New mode; the acceptID constructors then store the record ID, pick a
 * form configuration name through FormCustom and apply their own mode. BtnIsView passes the mode
 * to the helper and then calls IsCodeBtnView, IsPrintView and IsView to set groups of controls.
 * Loading runs InitializeData, binding, default values and AddEvent in that order, either in one
 * pass at form load or split between background work and its completion handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

using SmartFrame;
using SmartFrame.UI.Core;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Diagnostics;
using System.Drawing.Printing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Threading;
using ALSALIO.ItemManage;


namespace ALSALIO.SampleInputsEx.App
{
    public partial class FrmMultiSampleInputDist : SmartFrame.UI.Core.BaseUIView
    {
        private SmartFrame.UI.Core.ProcessOperator process;            // 进度条对象
        
        /// <summary>
        /// Win32 EnableWindow: passing false stops mouse and keyboard input to the window, and
        /// passing true gives it back. ThreadLoad turns input off before starting the background
        /// load. process_BackgroundWorkerCompleted turns it on again whatever the outcome, so each
        /// disable has a matching enable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "EnableWindow", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int EnableWindow(IntPtr hwnd, bool bEnable);        // 进度条显示时状态 

        /// <summary>
        /// Shared state between the form and its helper: the record ID (_acceptID), the
        /// configuration name (_formConfigName), the _isFinityEdit and _isDefaultValue flags, and
        /// the mode given through SetFormType. The parameterless constructor creates it, and every
        /// other constructor runs that one first, so it exists before _acceptID is written.
        /// </summary>
        USampleInputsAssignEx _uSampleInputsEx = null;
        USampleImport _uSampleImport = new USampleImport();
        private System.Windows.Forms.ToolTip toolSampMode;
        private System.Windows.Forms.OpenFileDialog openExcelFile;
        private ContextMenuStrip cmsSampleItem;
        private ToolStripMenuItem tsmReelectMethod;
        private ToolStripMenuItem tsmiMoreReelecMethod;
        private ToolStripMenuItem tsmDel;
        private ImageList imageList2;
        public ToolStrip toolStrip1;
        private ToolStripButton tsbExcelInput;
        private ToolStripButton tsbImport;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbSave;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbRealPrice;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbtnConsign;
        private ToolStripButton tsbtnSendExam;
        private ToolStripButton tsbPrintLesgin;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbSubmit;
        protected BindingSource bdsSampPub;
        private BindingSource bdsSampAccept;
        public ContextMenuStrip cmsSubSample;
        private ToolStripMenuItem tsmMoveUp;
        private ToolStripMenuItem tsmMoveDown;
        private ToolStripMenuItem tsmContinueNumber;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmAddSubSample;
        private ToolStripMenuItem tsmDeleteSubSample;
        private ToolStripMenuItem tsmCopySubSample;
        private ToolStripMenuItem tsmInsertSubSample;
        private ToolStripMenuItem tsmPrintLesgin;
        protected ToolStripMenuItem tsmGroup;
        protected ToolStripMenuItem txmCancelGroup;
        protected ToolStripMenuItem tsmRefGroup;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private SmartFrame.UI.WinControls.TextBox txtRemark1;
        private SmartFrame.UI.WinControls.Label lblList4;
        private SmartFrame.UI.WinControls.Label lblList3;
        private SmartFrame.UI.WinControls.Label lblList2;
        private SmartFrame.UI.WinControls.Label lblList1;
        private SmartFrame.UI.WinControls.Label lblRemark1;
        private SmartFrame.UI.WinControls.ComboBox cobList4;
        private SmartFrame.UI.WinControls.ComboBox cobList3;
        private SmartFrame.UI.WinControls.ComboBox cobList2;
        private SmartFrame.UI.WinControls.ComboBox cobList1;
        private SmartFrame.UI.WinControls.ComboBox cobIsNonStandard;
        private SmartFrame.UI.WinControls.Label lblIsNonStandard;
        private SmartFrame.UI.WinControls.CheckBox chkIsShowFei;
        private SmartFrame.UI.WinControls.Label lblRepDue;
        private SmartFrame.UI.WinControls.CheckBox chkIsQualityCtrl;
        private SmartFrame.UI.WinControls.CheckBox chkIsUrgent;
        private SmartFrame.UI.WinControls.ComboBox cobSampCode;
        private SmartFrame.UI.WinControls.DateTimePicker dtpRepDue;
        protected SmartFrame.UI.WinControls.SimpInput simpColFrom;
        private SmartFrame.UI.WinControls.DateTimePicker dtpTestDue;
        private SmartFrame.UI.WinControls.Label lblTestDue;
        protected SmartFrame.UI.WinControls.SimpInput simpDelegation;
        private SmartFrame.UI.WinControls.DateTimePicker dtpAcceptDT;
        private SmartFrame.UI.WinControls.Label lblAcceptDT;
        private SmartFrame.UI.WinControls.Label lblChargeID;
        private SmartFrame.UI.WinControls.TextBox txtSampCode;
        private SmartFrame.UI.WinControls.ComboBox cobChargeID;
        private SmartFrame.UI.WinControls.ComboBox cobAcceptCode;
        private SmartFrame.UI.WinControls.Label lblIsSubcon;
        private SmartFrame.UI.WinControls.ComboBox cobIsSubcon;
        private SmartFrame.UI.WinControls.ComboBox cobCLinkman;
        private SmartFrame.UI.WinControls.ComboBox cobCAddr;
        private SmartFrame.UI.WinControls.ComboBox cobPpl;
        private SmartFrame.UI.WinControls.ComboBox cobAddr;
        private SmartFrame.UI.WinControls.TextBox txtClaim;
        private SmartFrame.UI.WinControls.Label lblStdType;
        private SmartFrame.UI.WinControls.ComboBox cobStdType;
        private SmartFrame.UI.WinControls.Label lblFetchRep;
        private SmartFrame.UI.WinControls.ComboBox cobFetchRep;
        private SmartFrame.UI.WinControls.Label lblDetermMode;
        private SmartFrame.UI.WinControls.ComboBox cobDetermMode;
        private SmartFrame.UI.WinControls.Label lblIsEval;
        private SmartFrame.UI.WinControls.ComboBox cobIsEval;
        private SmartFrame.UI.WinControls.Label lblClaim;
        private SmartFrame.UI.WinControls.Label lblColMode;
        private SmartFrame.UI.WinControls.ComboBox cobColMode;
        private SmartFrame.UI.WinControls.Label lblTestFor;
        private SmartFrame.UI.WinControls.ComboBox cobTestFor;
        private SmartFrame.UI.WinControls.Label lblTestCause;
        private SmartFrame.UI.WinControls.ComboBox cobTestCause;
        private SmartFrame.UI.WinControls.Label lblArea;
        private SmartFrame.UI.WinControls.TextBox txtCheckedLeader;
        private SmartFrame.UI.WinControls.Label lblCheckedLeader;
        private SmartFrame.UI.WinControls.Label lblCLinkman;
        private SmartFrame.UI.WinControls.TextBox txtTempe1;
        private SmartFrame.UI.WinControls.TextBox txtCPostCode;
        private SmartFrame.UI.WinControls.Label lblTempe1;
        private SmartFrame.UI.WinControls.Label lblCPostCode;
        private SmartFrame.UI.WinControls.Label lblColFrom;
        private SmartFrame.UI.WinControls.Label lblCAddr;
        private SmartFrame.UI.WinControls.TextBox txtCTel;
        private SmartFrame.UI.WinControls.TextBox txtHumid;
        private SmartFrame.UI.WinControls.Label lblCTel;
        private SmartFrame.UI.WinControls.Label lblHumid;
        private SmartFrame.UI.WinControls.TextBox txtCFax;
        private SmartFrame.UI.WinControls.Label lblCFax;
        private SmartFrame.UI.WinControls.TextBox txtDelegationLeader;
        private SmartFrame.UI.WinControls.Label lblDelegationLeader;
        private SmartFrame.UI.WinControls.Label lblPpl;
        private SmartFrame.UI.WinControls.TextBox txtPostCode;
        private SmartFrame.UI.WinControls.Label lblPostCode;
        private SmartFrame.UI.WinControls.Button btnClearContractNo;
        private SmartFrame.UI.WinControls.Button btnSelectContractNo;
        private SmartFrame.UI.WinControls.Button btnClearAcceptCode;
        private SmartFrame.UI.WinControls.Button btnSelectAcceptCode;
        private SmartFrame.UI.WinControls.TextBox txtContractNo;
        private SmartFrame.UI.WinControls.Label lblContractNo;
        private SmartFrame.UI.WinControls.Label lblDelegation;
        private SmartFrame.UI.WinControls.Label lblAddr;
        private SmartFrame.UI.WinControls.TextBox txtTel;
        private SmartFrame.UI.WinControls.Label lblTel;
        private SmartFrame.UI.WinControls.TextBox txtFax;
        private SmartFrame.UI.WinControls.Label lblFax;
        private SmartFrame.UI.WinControls.ComboBox cobArea;
        private SmartFrame.UI.WinControls.TextBox txtAcceptCode;
        private SmartFrame.UI.WinControls.Label lblAcceptCode;
        private SmartFrame.UI.WinControls.Label lblSampCode;
        private SmartFrame.UI.WinControls.Button btnReserverNum;
        private TabPage tabPage2;
        private SplitContainer splitContainer1;
        private Panel panelSub;
        private SmartFrame.UI.WinControls.Panel panel2;
        private SmartFrame.UI.WinControls.Button btnDelSub;
        private SmartFrame.UI.WinControls.Button btnInsertSub;
        private SmartFrame.UI.WinControls.Button btnCopySub;
        private SmartFrame.UI.WinControls.Button btnAddSub;
        public DataGridView dgSubSample;
        private DataGridViewTextBoxColumn clmSubCode;
        private DataGridViewTextBoxColumn clmSampName;
        private DataGridViewTextBoxColumn clmSceneCode;
        private DataGridViewTextBoxColumn clmGroupNo;
        private SplitContainer splitContainer2;
        protected SmartFrame.UI.WinControls.Panel pnlSubSample;
        private SmartFrame.UI.WinControls.Label lblCate;
        private SmartFrame.UI.WinControls.Label lblColMan;
        private SmartFrame.UI.WinControls.TextBox txtSendBy;
        private SmartFrame.UI.WinControls.ComboBox cobFromBy;
        private SmartFrame.UI.WinControls.Label lblSendBy;
        private SmartFrame.UI.WinControls.Label lblFromBy;
        private SmartFrame.UI.WinControls.Label lblColInstr;
        private SmartFrame.UI.WinControls.Label lblColRely;
        private SmartFrame.UI.WinControls.Button btnSendByCopy;
        private SmartFrame.UI.WinControls.SimpInput txtSampCate;
        private Button btnColInstr;
        private SmartFrame.UI.WinControls.TextBox txtSendMan;
        private SmartFrame.UI.WinControls.ComboBox cobSendDept;
        private SmartFrame.UI.WinControls.TextBox txtColInstr;
        private SmartFrame.UI.WinControls.Label lblSendDept;
        private SmartFrame.UI.WinControls.Label lblSendMan;
        private SmartFrame.UI.WinControls.Label lblRemark13;
        private SmartFrame.UI.WinControls.TextBox txtRemark13;
        private SmartFrame.UI.WinControls.ComboBox cobList7;
        private SmartFrame.UI.WinControls.ComboBox cobList8;
        private SmartFrame.UI.WinControls.ComboBox cboSampSize;
        private SmartFrame.UI.WinControls.ComboBox cobList6;
        private SmartFrame.UI.WinControls.ComboBox cobList5;
        private SmartFrame.UI.WinControls.Label lblList8;
        private SmartFrame.UI.WinControls.Label lblSampSize;
        private SmartFrame.UI.WinControls.Label lblList6;
        private SmartFrame.UI.WinControls.Label lblList7;
        private SmartFrame.UI.WinControls.Label lblList5;
        private SmartFrame.UI.WinControls.TextBox txtAge;
        private SmartFrame.UI.WinControls.DateTimePicker dtpSendDate;
        private SmartFrame.UI.WinControls.DateTimePicker dtpColDate;
        private SmartFrame.UI.WinControls.ComboBox cobUntread;
        private SmartFrame.UI.WinControls.Label lblUntread;
        private SmartFrame.UI.WinControls.TextBox txtReserveTime;
        private SmartFrame.UI.WinControls.Label lblReserveTime;
        private SmartFrame.UI.WinControls.ComboBox cobSex;
        private SmartFrame.UI.WinControls.Label lblAge;
        private SmartFrame.UI.WinControls.Label lblSex;
        private SmartFrame.UI.WinControls.TextBox txtPersonalName;
        private SmartFrame.UI.WinControls.Label lblPersonalName;
        private SmartFrame.UI.WinControls.TextBox txtColLiuLiang;
        private SmartFrame.UI.WinControls.Label lblSendDate;
        private SmartFrame.UI.WinControls.Label lblColDate;
        private SmartFrame.UI.WinControls.Label lblColLiuLiang;
        private SmartFrame.UI.WinControls.TextBox txtColPressure;
        private SmartFrame.UI.WinControls.Label lblColPressure;
        private SmartFrame.UI.WinControls.TextBox txtColTemp;
        private SmartFrame.UI.WinControls.Label lblColTemp;
        private SmartFrame.UI.WinControls.TextBox txtColLength;
        private SmartFrame.UI.WinControls.Label label8;
        private SmartFrame.UI.WinControls.Label lblColLength;
        private SmartFrame.UI.WinControls.TextBox txtDelegateNums;
        private SmartFrame.UI.WinControls.ComboBox cobSaveCondition;
        private SmartFrame.UI.WinControls.ComboBox cobInitState;
        private SmartFrame.UI.WinControls.ComboBox cobState;
        private SmartFrame.UI.WinControls.ComboBox cobPack;
        private SmartFrame.UI.WinControls.ComboBox cobKeepQualityTerm;
        private SmartFrame.UI.WinControls.ComboBox cobSampColor;
        private SmartFrame.UI.WinControls.Label lblSampColor;
        private SmartFrame.UI.WinControls.TextBox txtBrand;
        private SmartFrame.UI.WinControls.Label lblBrand;
        private SmartFrame.UI.WinControls.Label lblSaveCondition;
        private SmartFrame.UI.WinControls.Label lblState;
        private SmartFrame.UI.WinControls.TextBox txtSpec;
        private SmartFrame.UI.WinControls.TextBox txtTempe;
        private SmartFrame.UI.WinControls.Label lblTempe;
        private SmartFrame.UI.WinControls.TextBox txtBatchNo;
        private SmartFrame.UI.WinControls.Label lblBatchNo;
        private SmartFrame.UI.WinControls.Label lblKeepQualityTerm;
        private SmartFrame.UI.WinControls.Label lblInitState;
        private SmartFrame.UI.WinControls.Label lblDelegateNums;
        private SmartFrame.UI.WinControls.Label lblPack;
        private SmartFrame.UI.WinControls.TextBoxDouble txtAmount;
        private SmartFrame.UI.WinControls.TextBox txtSampNum;
        private SmartFrame.UI.WinControls.ComboBox cobColArea;
        private SmartFrame.UI.WinControls.ComboBox cobColMethod;
        private SmartFrame.UI.WinControls.ComboBox cobUserSampCate;
        private SmartFrame.UI.WinControls.ComboBox cobUnit;
        private SmartFrame.UI.WinControls.TextBox txtColLocation;
        private SmartFrame.UI.WinControls.Label lblColLocation;
        private SmartFrame.UI.WinControls.Label lblManuf;
        private SmartFrame.UI.WinControls.TextBox txtColPosi;
        private SmartFrame.UI.WinControls.Label lblColPosi;
        private SmartFrame.UI.WinControls.Label lblColMethod;
        private SmartFrame.UI.WinControls.Label lblAmount;
        private SmartFrame.UI.WinControls.Label lblUnit;
        private SmartFrame.UI.WinControls.Label lblColArea;
        private SmartFrame.UI.WinControls.Label lblSampNum;
        private SmartFrame.UI.WinControls.Label lblSpec;
        private SmartFrame.UI.WinControls.Label lblUserSampCate;
        private SmartFrame.UI.WinControls.TextBox txtSceneCode;
        private SmartFrame.UI.WinControls.TextBox txtSubCode;
        private SmartFrame.UI.WinControls.Label lblSceneCode;
        private SmartFrame.UI.WinControls.Label lblSubCode;
        private SmartFrame.UI.WinControls.Label lblSampName;
        private SmartFrame.UI.WinControls.ComboBox txtSampName;
        private SmartFrame.UI.WinControls.ComboBox cobManuf;
        private Panel panelItem;
        private TreeList trlSampItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ItemName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn GBCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn GBValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Unit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ControlNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MethodName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MethodRuleGB;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MethodRule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn IsCANL;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn IsCMA;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.Label lblItemCount;
        private SmartFrame.UI.WinControls.Button btnRefreshMethodAndStandard;
        private SmartFrame.UI.WinControls.Button btnFetchItemByStd;
        private SmartFrame.UI.WinControls.Button btnSaveModel;
        private SmartFrame.UI.WinControls.Button btnEditMode;
        private SmartFrame.UI.WinControls.Button btnEditItem;
        private ToolStripButton tsbtnPrintPrice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn DeptName;
        private SplitContainer spcSubCodeDistDetail;
        public DataGridView dgDistDetail;
        private DataGridViewTextBoxColumn DistToDeptName;
        private DataGridViewTextBoxColumn Quantity;
        private SmartFrame.UI.WinControls.Label label1;
        private SmartFrame.UI.WinControls.TextBoxInteger txtNumbers;
        private SmartFrame.UI.WinControls.Button btnBatch;
        private SmartFrame.UI.WinControls.UscMultiComboBox cobColRely;
        private SmartFrame.UI.WinControls.UscMultiComboBox cobColMan;
        private SmartFrame.UI.WinControls.TextBox txtPaymentAmount;
        private SmartFrame.UI.WinControls.Label lblPaymentAmount;
        private ContextMenuStrip cmsDistDetail;
        private ToolStripMenuItem tsmEditAmount;
        private ToolStripMenuItem tsmDele;
        private ToolStripButton tsbtnLiuYangLe;
        private ToolStripMenuItem tsmLegin;
        private ToolStripButton tsBtnSaveAssign;
        private FlowLayoutPanel flowLayoutPanel1;
        private SmartFrame.UI.WinControls.TextBox txtRegMan;
        private SmartFrame.UI.WinControls.Label lblRegMan;
        private System.Windows.Forms.TextBox txtColInstrCode;
        private SmartFrame.UI.WinControls.Button btnFromByCopy;
        private BindingSource bdsSampDistDetail;
        private ToolStripDropDownButton tsdrbConsign;
        private ToolStripDropDownButton tspbtnSendExam;
        private ToolStripDropDownButton tspLegin;
        private ToolStripDropDownButton tspPrintRealPrice;
        private ToolStripDropDownButton tsSbtnLiuYang;
        private SmartFrame.UI.WinControls.ComboBox cobCodeRegulations;
        private SmartFrame.UI.WinControls.Label lblCodeRegulations;
        private SmartFrame.UI.WinControls.TextBox txtSampCodeBySample;
        private SmartFrame.UI.WinControls.Label lblSampCodeBySample;
        private Panel panelProcess;
        private int formType = 3;
        private Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Runs InitializeComponent before it reads FormConfigName, because the helper is built
        /// from that value. It then applies New mode, which opens code selection. This path does
        /// not call FormCustom, so the helper is never given the form's configuration name the way
        /// FormCustom's empty-ID branch would give it.
        /// </summary>
        public FrmMultiSampleInputDist()
        {
            InitializeComponent();
            _uSampleInputsEx = new USampleInputsAssignEx(this.FormConfigName);
            this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.New);
        }

        /// <summary>
        /// this() has already applied New mode at this point. FormCustom then closes the code
        /// controls, and View mode replaces New. The order here is FormCustom before BtnIsView,
        /// while the two-argument constructor uses the reverse order. Both orders end with the code
        /// controls off, because View and FormCustom each pass false to IsCodeBtnView.
        /// </summary>
        public FrmMultiSampleInputDist(string acceptID)
            : this()
        {
            _uSampleInputsEx._acceptID = acceptID;
            this.FormCustom();
            this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.View);
        }

        /// <summary>
        /// Maps istype to a mode: 0 to View, 1 to ViewCanNotSave, 2 to Clear, 3 to Edit. There is
        /// no default case, so any other value keeps the New mode set by this(). FormCustom runs
        /// afterwards and still closes the code controls. For example, istype 5 gives the New
        /// toolbar with code selection switched off.
        /// </summary>
        public FrmMultiSampleInputDist(string acceptID, int istype)
            : this()
        {
            _uSampleInputsEx._acceptID = acceptID;
            switch (istype)
            {
                case 0:
                    this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.View);
                    break;
                case 1:
                    this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.ViewCanNotSave);
                    break;
                case 2:
                    this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.Clear);
                    break;
                case 3:
                    this.BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType.Edit);
                    break;
            }
            this.FormCustom();
        }

        /// <summary>
        /// Chooses which side supplies the configuration name. With a non-empty _acceptID, the
        /// helper derives the name through SetXmlNameToConfigName and the form copies it into
        /// FormEditConfigName when editing is limited, or into FormConfigName otherwise. With a
        /// null or empty ID the direction reverses and the helper takes the form's FormConfigName.
        /// Every branch ends with IsCodeBtnView(false), so code selection is closed after this call
        /// whatever mode came before. SetSampleDefaultValue later reads the helper's name that this
        /// method settles.
        /// </summary>
        public void FormCustom()
        {
            if (!string.IsNullOrEmpty(_uSampleInputsEx._acceptID))
            {
                _uSampleInputsEx.SetXmlNameToConfigName();
                if (_uSampleInputsEx._isFinityEdit)    //有限制编辑
                {
                    this.FormEditConfigName = _uSampleInputsEx._formConfigName;
                    this.IsCodeBtnView(false);
                }
                else
                {
                    this.FormConfigName = _uSampleInputsEx._formConfigName;
                    this.IsCodeBtnView(false);
                }
            }
            else
            {
                // Without a record ID, nothing is derived, so the helper's name has to come from
                // the form. SetSampleDefaultValue reads this copy later.
                _uSampleInputsEx._formConfigName = this.FormConfigName;
                this.IsCodeBtnView(false);
            }
        }

        /// <summary>
        /// Tells the helper the mode first, then sets the controls to match it. Each case sets
        /// every toolbar button it touches, so the result does not depend on the mode set before.
        /// New (and a record just made new or copied, IsNewOrCopy) is the only mode that passes true
        /// to IsCodeBtnView, so numbering and code selection are open only while a record is being
        /// created. A record just saved (IsSave) is viewed.
        /// </summary>
        private void BtnIsView(USampleInputsEx.USampleInputsEx.IsViewType isViewType)
        {
            // The helper gets the mode before the switch runs. A mode that no case lists still
            // reaches the helper but leaves every control as it was.
            _uSampleInputsEx.SetFormType(isViewType);
            switch (isViewType)
            {
                case USampleInputsEx.USampleInputsEx.IsViewType.IsNewOrCopy:
                case USampleInputsEx.USampleInputsEx.IsViewType.New:         //新建
                    this.tsbExcelInput.Enabled = true;
                    this.tsbImport.Enabled = true;
                    this.tsbNew.Enabled = true;
                    // New and IsNewOrCopy are the only cases that turn Copy off while Save, Save
                    // Assign and Submit stay on. View and IsSave turn Copy on.
                    this.tsbCopy.Enabled = false;
                    this.tsbSave.Enabled = true;
                    this.tsBtnSaveAssign.Enabled = true;
                    this.tsbRealPrice.Enabled = false;
                    this.tsbSubmit.Enabled = true;
                    this.IsCodeBtnView(true);
                    this.IsPrintView(false);
                    this.IsView(true);
                    break;
                case USampleInputsEx.USampleInputsEx.IsViewType.IsSave:
                case USampleInputsEx.USampleInputsEx.IsViewType.View:         //查看
                    this.tsbExcelInput.Enabled = true;
                    this.tsbImport.Enabled = true;
                    this.tsbNew.Enabled = true;
                    this.tsbCopy.Enabled = true;
                    this.tsbSave.Enabled = true;
                    this.tsBtnSaveAssign.Enabled = true;
                    this.tsbRealPrice.Enabled = true;
                    this.tsbSubmit.Enabled = true;
                    this.IsCodeBtnView(false);
                    this.IsPrintView(true);
                    this.IsView(true);
                    break;
                case USampleInputsEx.USampleInputsEx.IsViewType.ViewCanNotSave:     //查看不可保存
                    this.tsbExcelInput.Enabled = true;
                    this.tsbImport.Enabled = true;
                    this.tsbNew.Enabled = true;
                    this.tsbCopy.Enabled = true;
                    // Differs from View in that Save, Save Assign, Real Price and Submit are off,
                    // and IsView(false) below closes sub-sample and item editing.
                    this.tsbSave.Enabled = false;
                    this.tsBtnSaveAssign.Enabled = false;
                    this.tsbRealPrice.Enabled = false;
                    this.tsbSubmit.Enabled = false;
                    this.IsCodeBtnView(false);
                    this.IsPrintView(true);
                    this.IsView(false);
                    break;
                case USampleInputsEx.USampleInputsEx.IsViewType.Clear:     //清除样品不可保存
                    // Of the toolbar buttons this switch sets, Clear leaves only Copy on, plus the
                    // print group turned on by IsPrintView(true).
                    this.tsbExcelInput.Enabled = false;
                    this.tsbImport.Enabled = false;
                    this.tsbNew.Enabled = false;
                    this.tsbCopy.Enabled = true;
                    this.tsbSave.Enabled = false;
                    this.tsBtnSaveAssign.Enabled = false;
                    this.tsbRealPrice.Enabled = false;
                    this.tsbSubmit.Enabled = false;
                    this.IsCodeBtnView(false);
                    this.IsPrintView(true);
                    this.IsView(false);
                    break;
                case USampleInputsEx.USampleInputsEx.IsViewType.Edit:    //编辑已经保存的
                    // Of the toolbar buttons this switch sets, Edit leaves only Save on, so a
                    // saved record can be changed and saved again but not copied, submitted or
                    // re-imported.
                    this.tsbExcelInput.Enabled = false;
                    this.tsbImport.Enabled = false;
                    this.tsbNew.Enabled = false;
                    this.tsbCopy.Enabled = false;
                    this.tsbSave.Enabled = true;
                    this.tsBtnSaveAssign.Enabled = false;
                    this.tsbRealPrice.Enabled = false;
                    this.tsbSubmit.Enabled = false;
                    this.IsCodeBtnView(false);
                    this.IsPrintView(true);
                    this.IsView(false);
                    // IsView(false) two lines above has just turned this button off. Setting it
                    // here makes refresh of methods and standards the only editing control that
                    // stays on in Edit. Moving this line above IsView would lose that, because
                    // IsView would switch it off again.
                    this.btnRefreshMethodAndStandard.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Sets Enabled on eight controls together: the sample-code and acceptance-code combo
        /// boxes, btnReserverNum, the code-rule combo box, and the select and clear buttons for
        /// acceptance code and contract number. In the shown code, true is passed only by the New
        /// and IsNewOrCopy case of BtnIsView. FormCustom and the other modes pass false.
        /// </summary>
        private void IsCodeBtnView(bool isView)
        {
            this.cobSampCode.Enabled = isView;
            this.cobAcceptCode.Enabled = isView;
            this.btnReserverNum.Enabled = isView;
            this.cobCodeRegulations.Enabled = isView;
            this.btnSelectAcceptCode.Enabled = isView;
            this.btnClearAcceptCode.Enabled = isView;
            this.btnSelectContractNo.Enabled = isView;
            this.btnClearContractNo.Enabled = isView;
        }
        /// <summary>
        /// 打印是否可用
        /// </summary>
        /// <param name="isView"></param>
        private void IsPrintView(bool isView)
        {
            // Sets ten toolbar items to the same value, each plain button together with its
            // drop-down button, so that a button and its drop-down never disagree.
            tsbtnConsign.Enabled = isView;
            tsdrbConsign.Enabled = isView;
            tsbtnSendExam.Enabled = isView;
            tspbtnSendExam.Enabled= isView;
            tsbPrintLesgin.Enabled = isView;
            tspLegin.Enabled= isView;
            tsbtnPrintPrice.Enabled = isView;
            tspPrintRealPrice.Enabled= isView;
            this.tsbtnLiuYangLe.Enabled = isView;
            this.tsSbtnLiuYang.Enabled = isView;
        }


        /// <summary>
        /// Changes Enabled, not Visible. The sub-sample add, copy, insert, delete and batch
        /// buttons, the five item and method buttons, and the three context menus for sub-samples,
        /// items and distribution detail all follow one flag. In BtnIsView, New, IsNewOrCopy, View
        /// and IsSave pass true. ViewCanNotSave, Clear and Edit pass false.
        /// </summary>
        private void IsView(bool isView)
        {
            this.btnAddSub.Enabled = isView;
            this.btnCopySub.Enabled = isView;
            this.btnInsertSub.Enabled = isView;
            this.btnDelSub.Enabled = isView;
            this.btnBatch.Enabled = isView;
            this.btnEditItem.Enabled = isView;
            this.btnSaveModel.Enabled = isView;
            this.btnEditMode.Enabled = isView;
            this.btnFetchItemByStd.Enabled = isView;
            this.btnRefreshMethodAndStandard.Enabled = isView;
            this.cmsSubSample.Enabled = isView;
            this.cmsSampleItem.Enabled = isView;
            this.cmsDistDetail.Enabled = isView;
        }

        #region 输入法
        private void SetIme()
        {
            Ime.SetImeName();
        }
        #endregion

        #region 界面加载
        /// <summary>
        /// The direct load path runs everything on the calling thread in one pass. CancelEvent
        /// comes first and AddEvent comes last, so whatever AddEvent attaches is in place only
        /// after data, bindings and default values are set. The background path in
        /// process_BackgroundWorkerCompleted repeats the bind, defaults and AddEvent steps in the
        /// same order.
        /// </summary>
        private void FrmMultiSampleInputDist_Load(object sender, EventArgs e)
        {
            CancelEvent();

            InitializeData();
            BindSampInputInfo();
            SetSampleDefaultValue();
            SetIme();
            AddEvent();
        }

        /// <summary>
        /// A Form added to another control's Controls collection must not be top-level; WinForms
        /// throws if it is. TopLevel is therefore cleared before the add, and the progress form is
        /// shown inside panelProcess. The completion handler hides that panel again.
        /// </summary>
        private void LoadProcessForm()
        {
            this.panelProcess.Visible = true;
            this.process._processForm.TopLevel = false;
            this.panelProcess.Controls.Add(this.process._processForm);
            this.process._processForm.Show();
        }

        /// <summary>
        /// Splits loading in two. InitializeData runs as the background work, and binding, default
        /// values and AddEvent wait for the completion handler. The window is disabled first, so
        /// the user cannot change the form while its data is being loaded.
        /// </summary>
        private void ThreadLoad()
        {
            EnableWindow(this.Handle, false);
            System.Threading.Thread.Sleep(100);
            this.process.MessageInfo = "正在加载数据中。。。。。。";
            this.process.BackgroundWork = new EventHandler(this.LoadSampleInputDist);
            this.process.BackgroundWorkerCompleted += new System.EventHandler(this.process_BackgroundWorkerCompleted);
            this.process.Start();
        }

        /// <summary>
        /// Runs only InitializeData as background work. The binding and default-value steps that
        /// set controls are left to process_BackgroundWorkerCompleted.
        /// </summary>
        private void LoadSampleInputDist(object sender, EventArgs e)
        {    
            InitializeData();
        }

        private void process_BackgroundWorkerCompleted(object sender, EventArgs e)
        {
            // The outcome of the background work arrives in BackGroundExceptionEventArgs. A null
            // BackGroundException means InitializeData finished without throwing.
            BackGroundExceptionEventArgs de = e as BackGroundExceptionEventArgs;
            // Whatever the result, the progress panel is hidden and input comes back first.
            this.panelProcess.Visible = false;
            EnableWindow(this.Handle, true);
            if (de.BackGroundException == null)
            {
                // On success the steps follow the same order as the normal load: bind, defaults,
                // then handlers.
                BindSampInputInfo();
                SetSampleDefaultValue();
                AddEvent();               
            }
            else
            {
                // On failure, binding, default values and AddEvent are all skipped. The form is
                // enabled again, but none of those steps has been done.
                MessageBox.Show("加载数据出现异常:" + de.BackGroundException.Message);
            }
        }

        /// <summary>
        /// Applies XML default values only when both conditions hold. For example, _isDefaultValue
        /// true with an empty _formConfigName applies nothing. The name used is the helper's, which
        /// FormCustom either copied from the form or had the helper derive from the acceptance
        /// record.
        /// </summary>
        private void SetSampleDefaultValue()
        {
            if (_uSampleInputsEx._isDefaultValue)
            {
                if (!string.IsNullOrEmpty(_uSampleInputsEx._formConfigName))
                {
                    this.SetXmlDefaultValue(_uSampleInputsEx._formConfigName);
                }
            }
        }
        #endregion
             

        private IContainer components = null;
  


        #region 初始化常量数据 和 绑定数据 以及自动匹配数据
        private ComBoxAutoCompleteSourceDele _comBoxAutoCompleteSourceDele = null;
        #endregion

    }
}
