namespace ALSALIO.SampleInputsEx.App
{
    public partial class FrmMultiSampleInputDist : SmartFrame.UI.Core.BaseUIView
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMultiSampleInputDist));
            this.toolSampMode = new System.Windows.Forms.ToolTip(this.components);
            this.openExcelFile = new System.Windows.Forms.OpenFileDialog();
            this.cmsSampleItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmReelectMethod = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoreReelecMethod = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDel = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExcelInput = new System.Windows.Forms.ToolStripButton();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveAssign = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRealPrice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnConsign = new System.Windows.Forms.ToolStripButton();
            this.tsdrbConsign = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnSendExam = new System.Windows.Forms.ToolStripButton();
            this.tspbtnSendExam = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbPrintLesgin = new System.Windows.Forms.ToolStripButton();
            this.tspLegin = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnPrintPrice = new System.Windows.Forms.ToolStripButton();
            this.tspPrintRealPrice = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnLiuYangLe = new System.Windows.Forms.ToolStripButton();
            this.tsSbtnLiuYang = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSubmit = new System.Windows.Forms.ToolStripButton();
            this.cmsSubSample = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmContinueNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAddSubSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteSubSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopySubSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInsertSubSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrintLesgin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.txmCancelGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.bdsSampPub = new System.Windows.Forms.BindingSource(this.components);
            this.bdsSampAccept = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelProcess = new System.Windows.Forms.Panel();
            this.cobCodeRegulations = new SmartFrame.UI.WinControls.ComboBox();
            this.txtRegMan = new SmartFrame.UI.WinControls.TextBox();
            this.lblRegMan = new SmartFrame.UI.WinControls.Label();
            this.txtPaymentAmount = new SmartFrame.UI.WinControls.TextBox();
            this.lblPaymentAmount = new SmartFrame.UI.WinControls.Label();
            this.txtRemark1 = new SmartFrame.UI.WinControls.TextBox();
            this.lblCodeRegulations = new SmartFrame.UI.WinControls.Label();
            this.lblList4 = new SmartFrame.UI.WinControls.Label();
            this.lblList3 = new SmartFrame.UI.WinControls.Label();
            this.lblList2 = new SmartFrame.UI.WinControls.Label();
            this.lblList1 = new SmartFrame.UI.WinControls.Label();
            this.lblRemark1 = new SmartFrame.UI.WinControls.Label();
            this.cobList4 = new SmartFrame.UI.WinControls.ComboBox();
            this.cobList3 = new SmartFrame.UI.WinControls.ComboBox();
            this.cobList2 = new SmartFrame.UI.WinControls.ComboBox();
            this.cobList1 = new SmartFrame.UI.WinControls.ComboBox();
            this.cobIsNonStandard = new SmartFrame.UI.WinControls.ComboBox();
            this.lblIsNonStandard = new SmartFrame.UI.WinControls.Label();
            this.chkIsShowFei = new SmartFrame.UI.WinControls.CheckBox();
            this.lblRepDue = new SmartFrame.UI.WinControls.Label();
            this.chkIsQualityCtrl = new SmartFrame.UI.WinControls.CheckBox();
            this.chkIsUrgent = new SmartFrame.UI.WinControls.CheckBox();
            this.cobSampCode = new SmartFrame.UI.WinControls.ComboBox();
            this.dtpRepDue = new SmartFrame.UI.WinControls.DateTimePicker();
            this.simpColFrom = new SmartFrame.UI.WinControls.SimpInput();
            this.dtpTestDue = new SmartFrame.UI.WinControls.DateTimePicker();
            this.lblTestDue = new SmartFrame.UI.WinControls.Label();
            this.simpDelegation = new SmartFrame.UI.WinControls.SimpInput();
            this.dtpAcceptDT = new SmartFrame.UI.WinControls.DateTimePicker();
            this.lblAcceptDT = new SmartFrame.UI.WinControls.Label();
            this.lblChargeID = new SmartFrame.UI.WinControls.Label();
            this.txtSampCode = new SmartFrame.UI.WinControls.TextBox();
            this.cobChargeID = new SmartFrame.UI.WinControls.ComboBox();
            this.cobAcceptCode = new SmartFrame.UI.WinControls.ComboBox();
            this.lblIsSubcon = new SmartFrame.UI.WinControls.Label();
            this.cobIsSubcon = new SmartFrame.UI.WinControls.ComboBox();
            this.cobCLinkman = new SmartFrame.UI.WinControls.ComboBox();
            this.cobCAddr = new SmartFrame.UI.WinControls.ComboBox();
            this.cobPpl = new SmartFrame.UI.WinControls.ComboBox();
            this.cobAddr = new SmartFrame.UI.WinControls.ComboBox();
            this.txtClaim = new SmartFrame.UI.WinControls.TextBox();
            this.lblStdType = new SmartFrame.UI.WinControls.Label();
            this.cobStdType = new SmartFrame.UI.WinControls.ComboBox();
            this.lblFetchRep = new SmartFrame.UI.WinControls.Label();
            this.cobFetchRep = new SmartFrame.UI.WinControls.ComboBox();
            this.lblDetermMode = new SmartFrame.UI.WinControls.Label();
            this.cobDetermMode = new SmartFrame.UI.WinControls.ComboBox();
            this.lblIsEval = new SmartFrame.UI.WinControls.Label();
            this.cobIsEval = new SmartFrame.UI.WinControls.ComboBox();
            this.lblClaim = new SmartFrame.UI.WinControls.Label();
            this.lblColMode = new SmartFrame.UI.WinControls.Label();
            this.cobColMode = new SmartFrame.UI.WinControls.ComboBox();
            this.lblTestFor = new SmartFrame.UI.WinControls.Label();
            this.cobTestFor = new SmartFrame.UI.WinControls.ComboBox();
            this.lblTestCause = new SmartFrame.UI.WinControls.Label();
            this.cobTestCause = new SmartFrame.UI.WinControls.ComboBox();
            this.lblArea = new SmartFrame.UI.WinControls.Label();
            this.txtCheckedLeader = new SmartFrame.UI.WinControls.TextBox();
            this.lblCheckedLeader = new SmartFrame.UI.WinControls.Label();
            this.lblCLinkman = new SmartFrame.UI.WinControls.Label();
            this.txtTempe1 = new SmartFrame.UI.WinControls.TextBox();
            this.txtCPostCode = new SmartFrame.UI.WinControls.TextBox();
            this.lblTempe1 = new SmartFrame.UI.WinControls.Label();
            this.lblCPostCode = new SmartFrame.UI.WinControls.Label();
            this.lblColFrom = new SmartFrame.UI.WinControls.Label();
            this.lblCAddr = new SmartFrame.UI.WinControls.Label();
            this.txtCTel = new SmartFrame.UI.WinControls.TextBox();
            this.txtHumid = new SmartFrame.UI.WinControls.TextBox();
            this.lblCTel = new SmartFrame.UI.WinControls.Label();
            this.lblHumid = new SmartFrame.UI.WinControls.Label();
            this.txtCFax = new SmartFrame.UI.WinControls.TextBox();
            this.lblCFax = new SmartFrame.UI.WinControls.Label();
            this.txtDelegationLeader = new SmartFrame.UI.WinControls.TextBox();
            this.lblDelegationLeader = new SmartFrame.UI.WinControls.Label();
            this.lblPpl = new SmartFrame.UI.WinControls.Label();
            this.txtPostCode = new SmartFrame.UI.WinControls.TextBox();
            this.lblPostCode = new SmartFrame.UI.WinControls.Label();
            this.btnClearContractNo = new SmartFrame.UI.WinControls.Button();
            this.btnSelectContractNo = new SmartFrame.UI.WinControls.Button();
            this.btnClearAcceptCode = new SmartFrame.UI.WinControls.Button();
            this.btnSelectAcceptCode = new SmartFrame.UI.WinControls.Button();
            this.txtContractNo = new SmartFrame.UI.WinControls.TextBox();
            this.lblContractNo = new SmartFrame.UI.WinControls.Label();
            this.lblDelegation = new SmartFrame.UI.WinControls.Label();
            this.lblAddr = new SmartFrame.UI.WinControls.Label();
            this.txtTel = new SmartFrame.UI.WinControls.TextBox();
            this.lblTel = new SmartFrame.UI.WinControls.Label();
            this.txtFax = new SmartFrame.UI.WinControls.TextBox();
            this.lblFax = new SmartFrame.UI.WinControls.Label();
            this.cobArea = new SmartFrame.UI.WinControls.ComboBox();
            this.txtAcceptCode = new SmartFrame.UI.WinControls.TextBox();
            this.lblAcceptCode = new SmartFrame.UI.WinControls.Label();
            this.lblSampCode = new SmartFrame.UI.WinControls.Label();
            this.btnReserverNum = new SmartFrame.UI.WinControls.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelSub = new System.Windows.Forms.Panel();
            this.spcSubCodeDistDetail = new System.Windows.Forms.SplitContainer();
            this.dgSubSample = new System.Windows.Forms.DataGridView();
            this.clmSubCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSampName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSceneCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgDistDetail = new System.Windows.Forms.DataGridView();
            this.DistToDeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsDistDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmEditAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDele = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLegin = new System.Windows.Forms.ToolStripMenuItem();
            this.bdsSampDistDetail = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new SmartFrame.UI.WinControls.Panel();
            this.label1 = new SmartFrame.UI.WinControls.Label();
            this.btnDelSub = new SmartFrame.UI.WinControls.Button();
            this.txtNumbers = new SmartFrame.UI.WinControls.TextBoxInteger();
            this.btnBatch = new SmartFrame.UI.WinControls.Button();
            this.btnInsertSub = new SmartFrame.UI.WinControls.Button();
            this.btnCopySub = new SmartFrame.UI.WinControls.Button();
            this.btnAddSub = new SmartFrame.UI.WinControls.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlSubSample = new SmartFrame.UI.WinControls.Panel();
            this.cobColRely = new SmartFrame.UI.WinControls.UscMultiComboBox();
            this.cobColMan = new SmartFrame.UI.WinControls.UscMultiComboBox();
            this.lblCate = new SmartFrame.UI.WinControls.Label();
            this.lblColMan = new SmartFrame.UI.WinControls.Label();
            this.txtSendBy = new SmartFrame.UI.WinControls.TextBox();
            this.cobFromBy = new SmartFrame.UI.WinControls.ComboBox();
            this.lblSendBy = new SmartFrame.UI.WinControls.Label();
            this.lblFromBy = new SmartFrame.UI.WinControls.Label();
            this.lblColInstr = new SmartFrame.UI.WinControls.Label();
            this.lblColRely = new SmartFrame.UI.WinControls.Label();
            this.btnSendByCopy = new SmartFrame.UI.WinControls.Button();
            this.txtSampCate = new SmartFrame.UI.WinControls.SimpInput();
            this.btnColInstr = new System.Windows.Forms.Button();
            this.txtSendMan = new SmartFrame.UI.WinControls.TextBox();
            this.cobSendDept = new SmartFrame.UI.WinControls.ComboBox();
            this.txtColInstr = new SmartFrame.UI.WinControls.TextBox();
            this.lblSendDept = new SmartFrame.UI.WinControls.Label();
            this.lblSendMan = new SmartFrame.UI.WinControls.Label();
            this.lblRemark13 = new SmartFrame.UI.WinControls.Label();
            this.txtRemark13 = new SmartFrame.UI.WinControls.TextBox();
            this.cobList7 = new SmartFrame.UI.WinControls.ComboBox();
            this.cobList8 = new SmartFrame.UI.WinControls.ComboBox();
            this.cboSampSize = new SmartFrame.UI.WinControls.ComboBox();
            this.cobList6 = new SmartFrame.UI.WinControls.ComboBox();
            this.cobList5 = new SmartFrame.UI.WinControls.ComboBox();
            this.lblList8 = new SmartFrame.UI.WinControls.Label();
            this.lblSampSize = new SmartFrame.UI.WinControls.Label();
            this.lblList6 = new SmartFrame.UI.WinControls.Label();
            this.lblList7 = new SmartFrame.UI.WinControls.Label();
            this.lblList5 = new SmartFrame.UI.WinControls.Label();
            this.txtAge = new SmartFrame.UI.WinControls.TextBox();
            this.dtpSendDate = new SmartFrame.UI.WinControls.DateTimePicker();
            this.dtpColDate = new SmartFrame.UI.WinControls.DateTimePicker();
            this.cobUntread = new SmartFrame.UI.WinControls.ComboBox();
            this.lblUntread = new SmartFrame.UI.WinControls.Label();
            this.txtSampCodeBySample = new SmartFrame.UI.WinControls.TextBox();
            this.txtReserveTime = new SmartFrame.UI.WinControls.TextBox();
            this.lblSampCodeBySample = new SmartFrame.UI.WinControls.Label();
            this.lblReserveTime = new SmartFrame.UI.WinControls.Label();
            this.cobSex = new SmartFrame.UI.WinControls.ComboBox();
            this.lblAge = new SmartFrame.UI.WinControls.Label();
            this.lblSex = new SmartFrame.UI.WinControls.Label();
            this.txtPersonalName = new SmartFrame.UI.WinControls.TextBox();
            this.lblPersonalName = new SmartFrame.UI.WinControls.Label();
            this.txtColLiuLiang = new SmartFrame.UI.WinControls.TextBox();
            this.lblSendDate = new SmartFrame.UI.WinControls.Label();
            this.lblColDate = new SmartFrame.UI.WinControls.Label();
            this.lblColLiuLiang = new SmartFrame.UI.WinControls.Label();
            this.txtColPressure = new SmartFrame.UI.WinControls.TextBox();
            this.lblColPressure = new SmartFrame.UI.WinControls.Label();
            this.txtColTemp = new SmartFrame.UI.WinControls.TextBox();
            this.lblColTemp = new SmartFrame.UI.WinControls.Label();
            this.txtColLength = new SmartFrame.UI.WinControls.TextBox();
            this.label8 = new SmartFrame.UI.WinControls.Label();
            this.lblColLength = new SmartFrame.UI.WinControls.Label();
            this.txtDelegateNums = new SmartFrame.UI.WinControls.TextBox();
            this.cobSaveCondition = new SmartFrame.UI.WinControls.ComboBox();
            this.cobInitState = new SmartFrame.UI.WinControls.ComboBox();
            this.cobState = new SmartFrame.UI.WinControls.ComboBox();
            this.cobPack = new SmartFrame.UI.WinControls.ComboBox();
            this.cobKeepQualityTerm = new SmartFrame.UI.WinControls.ComboBox();
            this.cobSampColor = new SmartFrame.UI.WinControls.ComboBox();
            this.lblSampColor = new SmartFrame.UI.WinControls.Label();
            this.txtBrand = new SmartFrame.UI.WinControls.TextBox();
            this.lblBrand = new SmartFrame.UI.WinControls.Label();
            this.lblSaveCondition = new SmartFrame.UI.WinControls.Label();
            this.lblState = new SmartFrame.UI.WinControls.Label();
            this.txtSpec = new SmartFrame.UI.WinControls.TextBox();
            this.txtTempe = new SmartFrame.UI.WinControls.TextBox();
            this.lblTempe = new SmartFrame.UI.WinControls.Label();
            this.txtBatchNo = new SmartFrame.UI.WinControls.TextBox();
            this.lblBatchNo = new SmartFrame.UI.WinControls.Label();
            this.lblKeepQualityTerm = new SmartFrame.UI.WinControls.Label();
            this.lblInitState = new SmartFrame.UI.WinControls.Label();
            this.lblDelegateNums = new SmartFrame.UI.WinControls.Label();
            this.lblPack = new SmartFrame.UI.WinControls.Label();
            this.txtAmount = new SmartFrame.UI.WinControls.TextBoxDouble();
            this.txtSampNum = new SmartFrame.UI.WinControls.TextBox();
            this.cobColArea = new SmartFrame.UI.WinControls.ComboBox();
            this.cobColMethod = new SmartFrame.UI.WinControls.ComboBox();
            this.cobUserSampCate = new SmartFrame.UI.WinControls.ComboBox();
            this.cobUnit = new SmartFrame.UI.WinControls.ComboBox();
            this.txtColLocation = new SmartFrame.UI.WinControls.TextBox();
            this.lblColLocation = new SmartFrame.UI.WinControls.Label();
            this.lblManuf = new SmartFrame.UI.WinControls.Label();
            this.txtColPosi = new SmartFrame.UI.WinControls.TextBox();
            this.lblColPosi = new SmartFrame.UI.WinControls.Label();
            this.lblColMethod = new SmartFrame.UI.WinControls.Label();
            this.lblAmount = new SmartFrame.UI.WinControls.Label();
            this.lblUnit = new SmartFrame.UI.WinControls.Label();
            this.lblColArea = new SmartFrame.UI.WinControls.Label();
            this.lblSampNum = new SmartFrame.UI.WinControls.Label();
            this.lblSpec = new SmartFrame.UI.WinControls.Label();
            this.lblUserSampCate = new SmartFrame.UI.WinControls.Label();
            this.txtSceneCode = new SmartFrame.UI.WinControls.TextBox();
            this.txtSubCode = new SmartFrame.UI.WinControls.TextBox();
            this.lblSceneCode = new SmartFrame.UI.WinControls.Label();
            this.lblSubCode = new SmartFrame.UI.WinControls.Label();
            this.lblSampName = new SmartFrame.UI.WinControls.Label();
            this.txtSampName = new SmartFrame.UI.WinControls.ComboBox();
            this.cobManuf = new SmartFrame.UI.WinControls.ComboBox();
            this.btnFromByCopy = new SmartFrame.UI.WinControls.Button();
            this.panelItem = new System.Windows.Forms.Panel();
            this.trlSampItem = new DevExpress.XtraTreeList.TreeList();
            this.ItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.DeptName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.GBCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.GBValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Unit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ControlNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MethodName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MethodRuleGB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MethodRule = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.IsCANL = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.IsCMA = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefreshMethodAndStandard = new SmartFrame.UI.WinControls.Button();
            this.btnFetchItemByStd = new SmartFrame.UI.WinControls.Button();
            this.btnEditMode = new SmartFrame.UI.WinControls.Button();
            this.btnSaveModel = new SmartFrame.UI.WinControls.Button();
            this.btnEditItem = new SmartFrame.UI.WinControls.Button();
            this.txtColInstrCode = new System.Windows.Forms.TextBox();
            this.cmsSampleItem.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.cmsSubSample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSampPub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSampAccept)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelSub.SuspendLayout();
            this.spcSubCodeDistDetail.Panel1.SuspendLayout();
            this.spcSubCodeDistDetail.Panel2.SuspendLayout();
            this.spcSubCodeDistDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSubSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDistDetail)).BeginInit();
            this.cmsDistDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSampDistDetail)).BeginInit();
            ((System.Windows.Forms.Control)this.panel2).SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.Windows.Forms.Control)this.pnlSubSample).SuspendLayout();
            this.panelItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlSampItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openExcelFile
            // 
            this.openExcelFile.Filter = "Microsoft Office Excel 工作簿 (*.xls)|*.xls|所有文件(*.*)|*.*";
            // 
            // cmsSampleItem
            // 
            this.cmsSampleItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmReelectMethod,
            this.tsmiMoreReelecMethod,
            this.tsmDel});
            this.cmsSampleItem.Name = "cmsSampleItem";
            this.cmsSampleItem.Size = new System.Drawing.Size(143, 70);
            // 
            // tsmReelectMethod
            // 
            this.tsmReelectMethod.Name = "tsmReelectMethod";
            this.tsmReelectMethod.Size = new System.Drawing.Size(142, 22);
            this.tsmReelectMethod.Text = "重选方法";
            this.tsmReelectMethod.Click += new System.EventHandler(this.tsmReelectMethod_Click);
            // 
            // tsmiMoreReelecMethod
            // 
            this.tsmiMoreReelecMethod.Name = "tsmiMoreReelecMethod";
            this.tsmiMoreReelecMethod.Size = new System.Drawing.Size(142, 22);
            this.tsmiMoreReelecMethod.Text = "批量重选方法";
            this.tsmiMoreReelecMethod.Click += new System.EventHandler(this.tsmiMoreReelecMethod_Click);
            // 
            // tsmDel
            // 
            this.tsmDel.Name = "tsmDel";
            this.tsmDel.Size = new System.Drawing.Size(142, 22);
            this.tsmDel.Text = "删除";
            this.tsmDel.Click += new System.EventHandler(this.tsmDel_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExcelInput,
            this.tsbImport,
            this.toolStripSeparator2,
            this.tsbNew,
            this.tsbCopy,
            this.tsbSave,
            this.tsBtnSaveAssign,
            this.toolStripSeparator5,
            this.tsbRealPrice,
            this.toolStripSeparator6,
            this.tsbtnConsign,
            this.tsdrbConsign,
            this.tsbtnSendExam,
            this.tspbtnSendExam,
            this.tsbPrintLesgin,
            this.tspLegin,
            this.tsbtnPrintPrice,
            this.tspPrintRealPrice,
            this.tsbtnLiuYangLe,
            this.tsSbtnLiuYang,
            this.toolStripSeparator3,
            this.tsbSubmit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1076, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExcelInput
            // 
            this.tsbExcelInput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExcelInput.Image = ((System.Drawing.Image)(resources.GetObject("tsbExcelInput.Image")));
            this.tsbExcelInput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelInput.Name = "tsbExcelInput";
            this.tsbExcelInput.Size = new System.Drawing.Size(63, 22);
            this.tsbExcelInput.Text = "Excel导入";
            this.tsbExcelInput.Click += new System.EventHandler(this.tsbExcelInput_Click);
            // 
            // tsbImport
            // 
            this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbImport.Image = ((System.Drawing.Image)(resources.GetObject("tsbImport.Image")));
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(33, 22);
            this.tsbImport.Text = "导入";
            this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(33, 22);
            this.tsbNew.Text = "新建";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopy.Image")));
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(33, 22);
            this.tsbCopy.Text = "拷贝";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(33, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsBtnSaveAssign
            // 
            this.tsBtnSaveAssign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnSaveAssign.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSaveAssign.Image")));
            this.tsBtnSaveAssign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveAssign.Name = "tsBtnSaveAssign";
            this.tsBtnSaveAssign.Size = new System.Drawing.Size(69, 22);
            this.tsBtnSaveAssign.Text = "保存并分配";
            this.tsBtnSaveAssign.Click += new System.EventHandler(this.tsBtnSaveAssign_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRealPrice
            // 
            this.tsbRealPrice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRealPrice.Image = ((System.Drawing.Image)(resources.GetObject("tsbRealPrice.Image")));
            this.tsbRealPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRealPrice.Name = "tsbRealPrice";
            this.tsbRealPrice.Size = new System.Drawing.Size(33, 22);
            this.tsbRealPrice.Text = "划价";
            this.tsbRealPrice.Click += new System.EventHandler(this.tsbRealPrice_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnConsign
            // 
            this.tsbtnConsign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnConsign.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnConsign.Image")));
            this.tsbtnConsign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnConsign.Name = "tsbtnConsign";
            this.tsbtnConsign.Size = new System.Drawing.Size(69, 22);
            this.tsbtnConsign.Text = "预览协议书";
            this.tsbtnConsign.Click += new System.EventHandler(this.tsbtnConsign_Click);
            // 
            // tsdrbConsign
            // 
            this.tsdrbConsign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsdrbConsign.Image = ((System.Drawing.Image)(resources.GetObject("tsdrbConsign.Image")));
            this.tsdrbConsign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdrbConsign.Name = "tsdrbConsign";
            this.tsdrbConsign.Size = new System.Drawing.Size(13, 22);
            this.tsdrbConsign.ToolTipText = "协议书模板设置";
            this.tsdrbConsign.Click += new System.EventHandler(this.tsdrbConsign_Click);
            // 
            // tsbtnSendExam
            // 
            this.tsbtnSendExam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSendExam.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSendExam.Image")));
            this.tsbtnSendExam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSendExam.Name = "tsbtnSendExam";
            this.tsbtnSendExam.Size = new System.Drawing.Size(69, 22);
            this.tsbtnSendExam.Text = "预览送检单";
            this.tsbtnSendExam.Click += new System.EventHandler(this.tsbtnSendExam_Click);
            // 
            // tspbtnSendExam
            // 
            this.tspbtnSendExam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspbtnSendExam.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnSendExam.Image")));
            this.tspbtnSendExam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnSendExam.Name = "tspbtnSendExam";
            this.tspbtnSendExam.Size = new System.Drawing.Size(13, 22);
            this.tspbtnSendExam.Click += new System.EventHandler(this.tspbtnSendExam_Click);
            // 
            // tsbPrintLesgin
            // 
            this.tsbPrintLesgin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrintLesgin.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintLesgin.Image")));
            this.tsbPrintLesgin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintLesgin.Name = "tsbPrintLesgin";
            this.tsbPrintLesgin.Size = new System.Drawing.Size(57, 22);
            this.tsbPrintLesgin.Text = "预览标签";
            this.tsbPrintLesgin.Click += new System.EventHandler(this.tsbPrintLesgin_Click);
            // 
            // tspLegin
            // 
            this.tspLegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspLegin.Image = ((System.Drawing.Image)(resources.GetObject("tspLegin.Image")));
            this.tspLegin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspLegin.Name = "tspLegin";
            this.tspLegin.Size = new System.Drawing.Size(13, 22);
            this.tspLegin.ToolTipText = "打印标签模板设置";
            this.tspLegin.Click += new System.EventHandler(this.tspLegin_Click);
            // 
            // tsbtnPrintPrice
            // 
            this.tsbtnPrintPrice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnPrintPrice.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPrintPrice.Image")));
            this.tsbtnPrintPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPrintPrice.Name = "tsbtnPrintPrice";
            this.tsbtnPrintPrice.Size = new System.Drawing.Size(69, 22);
            this.tsbtnPrintPrice.Text = "预览划价单";
            this.tsbtnPrintPrice.Click += new System.EventHandler(this.tsbtnPrintPrice_Click);
            // 
            // tspPrintRealPrice
            // 
            this.tspPrintRealPrice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspPrintRealPrice.Image = ((System.Drawing.Image)(resources.GetObject("tspPrintRealPrice.Image")));
            this.tspPrintRealPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspPrintRealPrice.Name = "tspPrintRealPrice";
            this.tspPrintRealPrice.Size = new System.Drawing.Size(13, 22);
            this.tspPrintRealPrice.ToolTipText = "划价单模板设置";
            this.tspPrintRealPrice.Click += new System.EventHandler(this.tspPrintRealPrice_Click);
            // 
            // tsbtnLiuYangLe
            // 
            this.tsbtnLiuYangLe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnLiuYangLe.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnLiuYangLe.Image")));
            this.tsbtnLiuYangLe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLiuYangLe.Name = "tsbtnLiuYangLe";
            this.tsbtnLiuYangLe.Size = new System.Drawing.Size(81, 22);
            this.tsbtnLiuYangLe.Text = "预览留样标签";
            this.tsbtnLiuYangLe.Click += new System.EventHandler(this.tsbtnLiuYangLe_Click);
            // 
            // tsSbtnLiuYang
            // 
            this.tsSbtnLiuYang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSbtnLiuYang.Image = ((System.Drawing.Image)(resources.GetObject("tsSbtnLiuYang.Image")));
            this.tsSbtnLiuYang.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSbtnLiuYang.Name = "tsSbtnLiuYang";
            this.tsSbtnLiuYang.Size = new System.Drawing.Size(13, 22);
            this.tsSbtnLiuYang.Click += new System.EventHandler(this.tsSbtnLiuYang_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSubmit
            // 
            this.tsbSubmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubmit.Image")));
            this.tsbSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubmit.Name = "tsbSubmit";
            this.tsbSubmit.Size = new System.Drawing.Size(33, 22);
            this.tsbSubmit.Text = "提交";
            this.tsbSubmit.Click += new System.EventHandler(this.tsbSubmit_Click);
            // 
            // cmsSubSample
            // 
            this.cmsSubSample.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMoveUp,
            this.tsmMoveDown,
            this.tsmContinueNumber,
            this.toolStripSeparator1,
            this.tsmAddSubSample,
            this.tsmDeleteSubSample,
            this.tsmCopySubSample,
            this.tsmInsertSubSample,
            this.tsmPrintLesgin,
            this.tsmGroup,
            this.txmCancelGroup,
            this.tsmRefGroup});
            this.cmsSubSample.Name = "contextMenuStrip1";
            this.cmsSubSample.Size = new System.Drawing.Size(131, 252);
            this.cmsSubSample.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSubSample_Opening);
            // 
            // tsmMoveUp
            // 
            this.tsmMoveUp.Name = "tsmMoveUp";
            this.tsmMoveUp.Size = new System.Drawing.Size(130, 22);
            this.tsmMoveUp.Text = "上移";
            this.tsmMoveUp.Click += new System.EventHandler(this.tsmMoveUp_Click);
            // 
            // tsmMoveDown
            // 
            this.tsmMoveDown.Name = "tsmMoveDown";
            this.tsmMoveDown.Size = new System.Drawing.Size(130, 22);
            this.tsmMoveDown.Text = "下移";
            this.tsmMoveDown.Click += new System.EventHandler(this.tsmMoveDown_Click);
            // 
            // tsmContinueNumber
            // 
            this.tsmContinueNumber.Name = "tsmContinueNumber";
            this.tsmContinueNumber.Size = new System.Drawing.Size(130, 22);
            this.tsmContinueNumber.Text = "继续编号";
            this.tsmContinueNumber.Click += new System.EventHandler(this.tsmContinueNumber_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(127, 6);
            // 
            // tsmAddSubSample
            // 
            this.tsmAddSubSample.Name = "tsmAddSubSample";
            this.tsmAddSubSample.Size = new System.Drawing.Size(130, 22);
            this.tsmAddSubSample.Text = "增加";
            this.tsmAddSubSample.Click += new System.EventHandler(this.btnAddSub_Click);
            // 
            // tsmDeleteSubSample
            // 
            this.tsmDeleteSubSample.Name = "tsmDeleteSubSample";
            this.tsmDeleteSubSample.Size = new System.Drawing.Size(130, 22);
            this.tsmDeleteSubSample.Text = "删除";
            this.tsmDeleteSubSample.Click += new System.EventHandler(this.btnDelSub_Click);
            // 
            // tsmCopySubSample
            // 
            this.tsmCopySubSample.Name = "tsmCopySubSample";
            this.tsmCopySubSample.Size = new System.Drawing.Size(130, 22);
            this.tsmCopySubSample.Text = "复制";
            this.tsmCopySubSample.Click += new System.EventHandler(this.btnCopySub_Click);
            // 
            // tsmInsertSubSample
            // 
            this.tsmInsertSubSample.Name = "tsmInsertSubSample";
            this.tsmInsertSubSample.Size = new System.Drawing.Size(130, 22);
            this.tsmInsertSubSample.Text = "插入";
            this.tsmInsertSubSample.Click += new System.EventHandler(this.btnInsertSub_Click);
            // 
            // tsmPrintLesgin
            // 
            this.tsmPrintLesgin.Name = "tsmPrintLesgin";
            this.tsmPrintLesgin.Size = new System.Drawing.Size(130, 22);
            this.tsmPrintLesgin.Text = "打印标签";
            this.tsmPrintLesgin.Click += new System.EventHandler(this.tsbPrintLesgin_Click);
            // 
            // tsmGroup
            // 
            this.tsmGroup.Name = "tsmGroup";
            this.tsmGroup.Size = new System.Drawing.Size(130, 22);
            this.tsmGroup.Text = "分组";
            this.tsmGroup.Click += new System.EventHandler(this.tsmGroup_Click);
            // 
            // txmCancelGroup
            // 
            this.txmCancelGroup.Name = "txmCancelGroup";
            this.txmCancelGroup.Size = new System.Drawing.Size(130, 22);
            this.txmCancelGroup.Text = "取消分组";
            this.txmCancelGroup.Click += new System.EventHandler(this.txmCancelGroup_Click);
            // 
            // tsmRefGroup
            // 
            this.tsmRefGroup.Name = "tsmRefGroup";
            this.tsmRefGroup.Size = new System.Drawing.Size(130, 22);
            this.tsmRefGroup.Text = "刷新分组号";
            this.tsmRefGroup.Click += new System.EventHandler(this.tsmRefGroup_Click);
            // 
            // bdsSampPub
            // 
            this.bdsSampPub.DataMember = "LsSampPub";
            this.bdsSampPub.Sort = "";
            // 
            // bdsSampAccept
            // 
            this.bdsSampAccept.DataMember = "LsSampleAcceptInfo";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add((System.Windows.Forms.Control)(this.tabPage1));
            this.tabControl1.Controls.Add((System.Windows.Forms.Control)(this.tabPage2));
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1076, 721);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.panelProcess));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobCodeRegulations));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtRegMan));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblRegMan));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtPaymentAmount));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblPaymentAmount));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtRemark1));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCodeRegulations));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblList4));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblList3));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblList2));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblList1));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblRemark1));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobList4));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobList3));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobList2));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobList1));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobIsNonStandard));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblIsNonStandard));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.chkIsShowFei));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblRepDue));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.chkIsQualityCtrl));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.chkIsUrgent));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobSampCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.dtpRepDue));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.simpColFrom));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.dtpTestDue));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblTestDue));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.simpDelegation));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.dtpAcceptDT));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblAcceptDT));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblChargeID));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtSampCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobChargeID));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobAcceptCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblIsSubcon));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobIsSubcon));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobCLinkman));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobCAddr));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobPpl));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobAddr));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtClaim));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblStdType));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobStdType));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblFetchRep));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobFetchRep));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblDetermMode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobDetermMode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblIsEval));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobIsEval));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblClaim));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblColMode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobColMode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblTestFor));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobTestFor));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblTestCause));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobTestCause));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblArea));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtCheckedLeader));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCheckedLeader));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCLinkman));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtTempe1));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtCPostCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblTempe1));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCPostCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblColFrom));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCAddr));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtCTel));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtHumid));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCTel));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblHumid));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtCFax));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblCFax));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtDelegationLeader));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblDelegationLeader));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblPpl));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtPostCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblPostCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.btnClearContractNo));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.btnSelectContractNo));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.btnClearAcceptCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.btnSelectAcceptCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtContractNo));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblContractNo));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblDelegation));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblAddr));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtTel));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblTel));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtFax));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblFax));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.cobArea));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.txtAcceptCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblAcceptCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.lblSampCode));
            this.tabPage1.Controls.Add((System.Windows.Forms.Control)(this.btnReserverNum));
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1068, 696);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "受理信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelProcess
            // 
            this.panelProcess.BackColor = System.Drawing.Color.Transparent;
            this.panelProcess.Location = new System.Drawing.Point(358, 200);
            this.panelProcess.Name = "panelProcess";
            this.panelProcess.Size = new System.Drawing.Size(548, 86);
            this.panelProcess.TabIndex = 528;
            this.panelProcess.Visible = false;
            // 
            // cobCodeRegulations
            // 
            this.cobCodeRegulations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobCodeRegulations.FormattingEnabled = true;
            this.cobCodeRegulations.Items.AddRange(new object[] {
            "预约编号",
            "最大号开始"});
            ((System.Windows.Forms.Control)this.cobCodeRegulations).Location = new System.Drawing.Point(89, 390);
            this.cobCodeRegulations.MyValue = "";
            this.cobCodeRegulations.Name = "cobCodeRegulations";
            ((System.Windows.Forms.Control)this.cobCodeRegulations).Size = new System.Drawing.Size(133, 21);
            ((System.Windows.Forms.Control)this.cobCodeRegulations).TabIndex = 527;
            ((System.Windows.Forms.Control)this.cobCodeRegulations).Visible = false;
            this.cobCodeRegulations.SelectedIndexChanged += new System.EventHandler(this.cobCodeRegulations_SelectedIndexChanged);
            // 
            // txtRegMan
            // 
            this.txtRegMan.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRegMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegMan.ForeColor = System.Drawing.Color.Black;
            this.txtRegMan.Location = new System.Drawing.Point(488, 370);
            this.txtRegMan.MyMaxLength = 32767;
            this.txtRegMan.MyValue = "";
            this.txtRegMan.Name = "txtRegMan";
            this.txtRegMan.ReadOnly = true;
            ((System.Windows.Forms.Control)this.txtRegMan).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.txtRegMan).TabIndex = 526;
            this.txtRegMan.Tag = "";
            this.txtRegMan.Visible = false;
            // 
            // lblRegMan
            // 
            this.lblRegMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRegMan.Location = new System.Drawing.Point(434, 370);
            this.lblRegMan.MyValue = "记录人";
            this.lblRegMan.Name = "lblRegMan";
            ((System.Windows.Forms.Control)this.lblRegMan).Size = new System.Drawing.Size(55, 21);
            this.lblRegMan.StarMark = false;
            ((System.Windows.Forms.Control)this.lblRegMan).TabIndex = 525;
            this.lblRegMan.Tag = "";
            this.lblRegMan.Text = "记录人";
            this.lblRegMan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRegMan.Visible = false;
            // 
            // txtPaymentAmount
            // 
            this.txtPaymentAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPaymentAmount.Location = new System.Drawing.Point(275, 370);
            this.txtPaymentAmount.MyMaxLength = 32767;
            this.txtPaymentAmount.MyValue = "";
            this.txtPaymentAmount.Name = "txtPaymentAmount";
            ((System.Windows.Forms.Control)this.txtPaymentAmount).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.txtPaymentAmount).TabIndex = 524;
            this.txtPaymentAmount.Visible = false;
            // 
            // lblPaymentAmount
            // 
            this.lblPaymentAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPaymentAmount.Location = new System.Drawing.Point(221, 370);
            this.lblPaymentAmount.MyValue = "应收费用";
            this.lblPaymentAmount.Name = "lblPaymentAmount";
            ((System.Windows.Forms.Control)this.lblPaymentAmount).Size = new System.Drawing.Size(55, 21);
            this.lblPaymentAmount.StarMark = false;
            ((System.Windows.Forms.Control)this.lblPaymentAmount).TabIndex = 523;
            this.lblPaymentAmount.Tag = "";
            this.lblPaymentAmount.Text = "应收费用";
            this.lblPaymentAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaymentAmount.Visible = false;
            // 
            // txtRemark1
            // 
            this.txtRemark1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark1.Location = new System.Drawing.Point(62, 304);
            this.txtRemark1.Multiline = true;
            this.txtRemark1.MyMaxLength = 32767;
            this.txtRemark1.MyValue = "";
            this.txtRemark1.Name = "txtRemark1";
            ((System.Windows.Forms.Control)this.txtRemark1).Size = new System.Drawing.Size(586, 47);
            ((System.Windows.Forms.Control)this.txtRemark1).TabIndex = 433;
            this.txtRemark1.Tag = "";
            this.txtRemark1.Visible = false;
            // 
            // lblCodeRegulations
            // 
            this.lblCodeRegulations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCodeRegulations.Location = new System.Drawing.Point(8, 390);
            this.lblCodeRegulations.MyValue = "编号生成规则";
            this.lblCodeRegulations.Name = "lblCodeRegulations";
            ((System.Windows.Forms.Control)this.lblCodeRegulations).Size = new System.Drawing.Size(82, 21);
            this.lblCodeRegulations.StarMark = false;
            ((System.Windows.Forms.Control)this.lblCodeRegulations).TabIndex = 432;
            this.lblCodeRegulations.Tag = "";
            this.lblCodeRegulations.Text = "编号生成规则";
            this.lblCodeRegulations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCodeRegulations.Visible = false;
            // 
            // lblList4
            // 
            this.lblList4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblList4.Location = new System.Drawing.Point(8, 370);
            this.lblList4.MyValue = "列表4";
            this.lblList4.Name = "lblList4";
            ((System.Windows.Forms.Control)this.lblList4).Size = new System.Drawing.Size(55, 21);
            this.lblList4.StarMark = false;
            ((System.Windows.Forms.Control)this.lblList4).TabIndex = 432;
            this.lblList4.Tag = "";
            this.lblList4.Text = "列表4";
            this.lblList4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblList4.Visible = false;
            // 
            // lblList3
            // 
            this.lblList3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblList3.Location = new System.Drawing.Point(434, 350);
            this.lblList3.MyValue = "列表3";
            this.lblList3.Name = "lblList3";
            ((System.Windows.Forms.Control)this.lblList3).Size = new System.Drawing.Size(55, 21);
            this.lblList3.StarMark = false;
            ((System.Windows.Forms.Control)this.lblList3).TabIndex = 432;
            this.lblList3.Tag = "";
            this.lblList3.Text = "列表3";
            this.lblList3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblList3.Visible = false;
            // 
            // lblList2
            // 
            this.lblList2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblList2.Location = new System.Drawing.Point(221, 350);
            this.lblList2.MyValue = "列表2";
            this.lblList2.Name = "lblList2";
            ((System.Windows.Forms.Control)this.lblList2).Size = new System.Drawing.Size(55, 21);
            this.lblList2.StarMark = false;
            ((System.Windows.Forms.Control)this.lblList2).TabIndex = 432;
            this.lblList2.Tag = "";
            this.lblList2.Text = "列表2";
            this.lblList2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblList2.Visible = false;
            // 
            // lblList1
            // 
            this.lblList1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblList1.Location = new System.Drawing.Point(8, 350);
            this.lblList1.MyValue = "列表1";
            this.lblList1.Name = "lblList1";
            ((System.Windows.Forms.Control)this.lblList1).Size = new System.Drawing.Size(55, 21);
            this.lblList1.StarMark = false;
            ((System.Windows.Forms.Control)this.lblList1).TabIndex = 432;
            this.lblList1.Tag = "";
            this.lblList1.Text = "列表1";
            this.lblList1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblList1.Visible = false;
            // 
            // lblRemark1
            // 
            this.lblRemark1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRemark1.Location = new System.Drawing.Point(8, 304);
            this.lblRemark1.MyValue = "备注";
            this.lblRemark1.Name = "lblRemark1";
            ((System.Windows.Forms.Control)this.lblRemark1).Size = new System.Drawing.Size(55, 47);
            this.lblRemark1.StarMark = false;
            ((System.Windows.Forms.Control)this.lblRemark1).TabIndex = 432;
            this.lblRemark1.Tag = "";
            this.lblRemark1.Text = "备注";
            this.lblRemark1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemark1.Visible = false;
            // 
            // cobList4
            // 
            this.cobList4.DisplayMember = "DictName";
            this.cobList4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList4.FormattingEnabled = true;
            this.cobList4.Location = new System.Drawing.Point(62, 370);
            this.cobList4.MyValue = "";
            this.cobList4.Name = "cobList4";
            ((System.Windows.Forms.Control)this.cobList4).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.cobList4).TabIndex = 86;
            this.cobList4.Tag = "";
            this.cobList4.ValueMember = "Value";
            this.cobList4.Visible = false;
            // 
            // cobList3
            // 
            this.cobList3.DisplayMember = "DictName";
            this.cobList3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList3.FormattingEnabled = true;
            this.cobList3.Location = new System.Drawing.Point(488, 350);
            this.cobList3.MyValue = "";
            this.cobList3.Name = "cobList3";
            ((System.Windows.Forms.Control)this.cobList3).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.cobList3).TabIndex = 86;
            this.cobList3.Tag = "";
            this.cobList3.ValueMember = "Value";
            this.cobList3.Visible = false;
            // 
            // cobList2
            // 
            this.cobList2.DisplayMember = "DictName";
            this.cobList2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList2.FormattingEnabled = true;
            this.cobList2.Location = new System.Drawing.Point(275, 350);
            this.cobList2.MyValue = "";
            this.cobList2.Name = "cobList2";
            ((System.Windows.Forms.Control)this.cobList2).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.cobList2).TabIndex = 86;
            this.cobList2.Tag = "";
            this.cobList2.ValueMember = "Value";
            this.cobList2.Visible = false;
            // 
            // cobList1
            // 
            this.cobList1.DisplayMember = "DictName";
            this.cobList1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList1.FormattingEnabled = true;
            this.cobList1.Location = new System.Drawing.Point(62, 350);
            this.cobList1.MyValue = "";
            this.cobList1.Name = "cobList1";
            ((System.Windows.Forms.Control)this.cobList1).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.cobList1).TabIndex = 86;
            this.cobList1.Tag = "";
            this.cobList1.ValueMember = "Value";
            this.cobList1.Visible = false;
            // 
            // cobIsNonStandard
            // 
            this.cobIsNonStandard.DisplayMember = "DictName";
            this.cobIsNonStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobIsNonStandard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobIsNonStandard.FormattingEnabled = true;
            this.cobIsNonStandard.Location = new System.Drawing.Point(488, 284);
            this.cobIsNonStandard.MyValue = "";
            this.cobIsNonStandard.Name = "cobIsNonStandard";
            ((System.Windows.Forms.Control)this.cobIsNonStandard).Size = new System.Drawing.Size(160, 21);
            ((System.Windows.Forms.Control)this.cobIsNonStandard).TabIndex = 86;
            this.cobIsNonStandard.Tag = "";
            this.cobIsNonStandard.ValueMember = "Value";
            this.cobIsNonStandard.Visible = false;
            // 
            // lblIsNonStandard
            // 
            this.lblIsNonStandard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
