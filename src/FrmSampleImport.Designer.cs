namespace ALSALIO.SampleInputsEx.App
{
    partial class FrmSampleImport
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new SmartFrame.UI.WinControls.Label();
            this.cobSampCate = new SmartFrame.UI.WinControls.SimpInput();
            this.lblDate = new SmartFrame.UI.WinControls.Label();
            this.txtManuf = new SmartFrame.UI.WinControls.SimpInput();
            this.lblSampCode = new SmartFrame.UI.WinControls.Label();
            this.panel4 = new SmartFrame.UI.WinControls.Panel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblSampCate = new SmartFrame.UI.WinControls.Label();
            this.panel3 = new SmartFrame.UI.WinControls.Panel();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lblDelegation = new SmartFrame.UI.WinControls.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnQuery = new SmartFrame.UI.WinControls.Button();
            this.btnOK = new SmartFrame.UI.WinControls.Button();
            this.lblManuf = new SmartFrame.UI.WinControls.Label();
            this.groupBox1 = new SmartFrame.UI.WinControls.GroupBox();
            this.lblSampName = new SmartFrame.UI.WinControls.Label();
            this.txtSampName = new SmartFrame.UI.WinControls.TextBox();
            this.txtSampCode = new SmartFrame.UI.WinControls.TextBox();
            this.txtDelegation = new SmartFrame.UI.WinControls.TextBox();
            this.dgSample = new SmartFrame.UI.WinControls.DataGrid();
            this.clmSampCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSubCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSampName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSampCate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDelegation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmColFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmManuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSample)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgSample);
            this.splitContainer1.Size = new System.Drawing.Size(865, 486);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblTitle);
            this.splitContainer2.Panel1MinSize = 28;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.cobSampCate);
            this.splitContainer2.Panel2.Controls.Add(this.lblDate);
            this.splitContainer2.Panel2.Controls.Add(this.txtManuf);
            this.splitContainer2.Panel2.Controls.Add(this.lblSampCode);
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Panel2.Controls.Add(this.lblSampCate);
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Panel2.Controls.Add(this.lblDelegation);
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer2.Panel2.Controls.Add(this.lblManuf);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.lblSampName);
            this.splitContainer2.Panel2.Controls.Add(this.txtSampName);
            this.splitContainer2.Panel2.Controls.Add(this.txtSampCode);
            this.splitContainer2.Panel2.Controls.Add(this.txtDelegation);
            this.splitContainer2.Size = new System.Drawing.Size(200, 486);
            this.splitContainer2.SplitterDistance = 28;
            this.splitContainer2.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblTitle.MyValue = "查询条件";
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(198, 26);
            this.lblTitle.StarMark = false;
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "查询条件";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cobSampCate
            // 
            this.cobSampCate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cobSampCate.Condition = "";
            this.cobSampCate.DataProvider = SmartFrame.UI.WinControls.SimpInput.emDataProvider.Datasource;
            this.cobSampCate.DisplayMember = "";
            this.cobSampCate.DLLPath = "";
            this.cobSampCate.FollowMode = SmartFrame.UI.WinControls.SimpInput.emFollowMode.ByNode;
            this.cobSampCate.FunctionName = "SInputProvider";
            this.cobSampCate.GradeFieldName = "";
            this.cobSampCate.InputTextValidate = false;
            this.cobSampCate.KeyPressChar = '\0';
            this.cobSampCate.ListCount = 0;
            this.cobSampCate.ListShowPosition = SmartFrame.UI.WinControls.SimpInput.emListShowPosition.Bottom;
            this.cobSampCate.ListWidth = 0;
            this.cobSampCate.Location = new System.Drawing.Point(69, 91);
            this.cobSampCate.MemoContainer = this.splitContainer2.Panel2;
            this.cobSampCate.MyMaxLength = 32767;
            this.cobSampCate.MyValue = "";
            this.cobSampCate.Name = "cobSampCate";
            this.cobSampCate.NodeFieldName = "";
            this.cobSampCate.PageLength = 9;
            this.cobSampCate.ParentNodeFieldName = "";
            this.cobSampCate.PopupOption = SmartFrame.UI.WinControls.SimpInput.emPopupOption.Page;
            this.cobSampCate.PrefixLength = 0;
            this.cobSampCate.SearchByFieldName = "";
            this.cobSampCate.SelectedValue = "";
            this.cobSampCate.SelNewAddText = false;
            this.cobSampCate.Size = new System.Drawing.Size(113, 21);
            this.cobSampCate.TabIndex = 19;
            this.cobSampCate.TableName = "sysusers";
            this.cobSampCate.TargetClass = "";
            this.cobSampCate.ValueMember = "";
            this.cobSampCate.WriteMode = SmartFrame.UI.WinControls.SimpInput.emWritMode.ByText;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(10, 10);
            this.lblDate.MyValue = "受理日期";
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(53, 21);
            this.lblDate.StarMark = false;
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "受理日期";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtManuf
            // 
            this.txtManuf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtManuf.Condition = "";
            this.txtManuf.DataProvider = SmartFrame.UI.WinControls.SimpInput.emDataProvider.Datasource;
            this.txtManuf.DisplayMember = "";
            this.txtManuf.DLLPath = "";
            this.txtManuf.FollowMode = SmartFrame.UI.WinControls.SimpInput.emFollowMode.ByNode;
            this.txtManuf.FunctionName = "SInputProvider";
            this.txtManuf.GradeFieldName = "";
            this.txtManuf.InputTextValidate = false;
            this.txtManuf.KeyPressChar = '\0';
            this.txtManuf.ListCount = 0;
            this.txtManuf.ListShowPosition = SmartFrame.UI.WinControls.SimpInput.emListShowPosition.Bottom;
            this.txtManuf.ListWidth = 0;
            this.txtManuf.Location = new System.Drawing.Point(69, 145);
            this.txtManuf.MemoContainer = this.splitContainer2.Panel2;
            this.txtManuf.MyMaxLength = 32767;
            this.txtManuf.MyValue = "";
            this.txtManuf.Name = "txtManuf";
            this.txtManuf.NodeFieldName = "";
            this.txtManuf.PageLength = 9;
            this.txtManuf.ParentNodeFieldName = "";
            this.txtManuf.PopupOption = SmartFrame.UI.WinControls.SimpInput.emPopupOption.Page;
            this.txtManuf.PrefixLength = 0;
            this.txtManuf.SearchByFieldName = "";
            this.txtManuf.SelectedValue = "";
            this.txtManuf.SelNewAddText = false;
            this.txtManuf.Size = new System.Drawing.Size(113, 21);
            this.txtManuf.TabIndex = 18;
            this.txtManuf.TableName = "sysusers";
            this.txtManuf.TargetClass = "";
            this.txtManuf.ValueMember = "";
            this.txtManuf.WriteMode = SmartFrame.UI.WinControls.SimpInput.emWritMode.ByText;
            // 
            // lblSampCode
            // 
            this.lblSampCode.Location = new System.Drawing.Point(10, 64);
            this.lblSampCode.MyValue = "样品编号";
            this.lblSampCode.Name = "lblSampCode";
            this.lblSampCode.Size = new System.Drawing.Size(53, 21);
            this.lblSampCode.StarMark = false;
            this.lblSampCode.TabIndex = 1;
            this.lblSampCode.Text = "样品编号";
            this.lblSampCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.dtpEnd);
            this.panel4.Location = new System.Drawing.Point(69, 37);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(113, 21);
            this.panel4.TabIndex = 12;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(-1, -1);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new System.Drawing.Size(113, 21);
            this.dtpEnd.TabIndex = 0;
            // 
            // lblSampCate
            // 
            this.lblSampCate.Location = new System.Drawing.Point(10, 91);
            this.lblSampCate.MyValue = "样品类别";
            this.lblSampCate.Name = "lblSampCate";
            this.lblSampCate.Size = new System.Drawing.Size(53, 21);
            this.lblSampCate.StarMark = false;
            this.lblSampCate.TabIndex = 2;
            this.lblSampCate.Text = "样品类别";
            this.lblSampCate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.dtpBegin);
            this.panel3.Location = new System.Drawing.Point(69, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(113, 21);
            this.panel3.TabIndex = 11;
            // 
            // dtpBegin
            // 
            this.dtpBegin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(-1, -1);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.ShowCheckBox = true;
            this.dtpBegin.Size = new System.Drawing.Size(113, 21);
            this.dtpBegin.TabIndex = 0;
            // 
            // lblDelegation
            // 
            this.lblDelegation.Location = new System.Drawing.Point(10, 118);
            this.lblDelegation.MyValue = "委托单位";
            this.lblDelegation.Name = "lblDelegation";
            this.lblDelegation.Size = new System.Drawing.Size(53, 21);
            this.lblDelegation.StarMark = false;
            this.lblDelegation.TabIndex = 3;
            this.lblDelegation.Text = "委托单位";
            this.lblDelegation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnQuery, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 207);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(170, 29);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnQuery.Location = new System.Drawing.Point(17, 3);
            this.btnQuery.MyValue = "查询";
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(65, 23);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(88, 3);
            this.btnOK.MyValue = "确定";
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblManuf
            // 
            this.lblManuf.Location = new System.Drawing.Point(10, 145);
            this.lblManuf.MyValue = "生产厂家";
            this.lblManuf.Name = "lblManuf";
            this.lblManuf.Size = new System.Drawing.Size(53, 21);
            this.lblManuf.StarMark = false;
            this.lblManuf.TabIndex = 4;
            this.lblManuf.Text = "生产厂家";
            this.lblManuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 199);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(176, 4);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // lblSampName
            // 
            this.lblSampName.Location = new System.Drawing.Point(10, 172);
            this.lblSampName.MyValue = "样品名称";
            this.lblSampName.Name = "lblSampName";
            this.lblSampName.Size = new System.Drawing.Size(53, 21);
            this.lblSampName.StarMark = false;
            this.lblSampName.TabIndex = 5;
            this.lblSampName.Text = "样品名称";
            this.lblSampName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSampName
            // 
            this.txtSampName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampName.Location = new System.Drawing.Point(69, 172);
            this.txtSampName.MyMaxLength = 32767;
            this.txtSampName.MyValue = "";
            this.txtSampName.Name = "txtSampName";
            this.txtSampName.Size = new System.Drawing.Size(113, 21);
            this.txtSampName.TabIndex = 10;
            // 
            // txtSampCode
            // 
            this.txtSampCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampCode.Location = new System.Drawing.Point(69, 64);
            this.txtSampCode.MyMaxLength = 32767;
            this.txtSampCode.MyValue = "";
            this.txtSampCode.Name = "txtSampCode";
            this.txtSampCode.Size = new System.Drawing.Size(113, 21);
            this.txtSampCode.TabIndex = 6;
            // 
            // txtDelegation
            // 
            this.txtDelegation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelegation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelegation.Location = new System.Drawing.Point(69, 118);
            this.txtDelegation.MyMaxLength = 32767;
            this.txtDelegation.MyValue = "";
            this.txtDelegation.Name = "txtDelegation";
            this.txtDelegation.Size = new System.Drawing.Size(113, 21);
            this.txtDelegation.TabIndex = 8;
            // 
            // dgSample
            // 
            this.dgSample.AllowUserToAddRows = false;
            this.dgSample.AllowUserToDeleteRows = false;
            this.dgSample.AllowUserToResizeRows = false;
            this.dgSample.AutoGenerateColumns = false;
            this.dgSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSample.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgSample.ColumnHeadersHeight = 28;
            this.dgSample.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSample.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSampCode,
            this.clmSubCode,
            this.clmSampName,
            this.clmSampCate,
            this.clmDelegation,
            this.clmColFrom,
            this.clmManuf});
            this.dgSample.DataSource = null;
            this.dgSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSample.EnableHeadersVisualStyles = false;
            this.dgSample.Location = new System.Drawing.Point(0, 0);
            this.dgSample.MultiSelect = false;
            this.dgSample.MyValue = null;
            this.dgSample.Name = "dgSample";
            this.dgSample.ReadOnly = true;
            this.dgSample.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgSample.RowHeadersWidth = 15;
            this.dgSample.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgSample.RowTemplate.Height = 23;
            this.dgSample.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSample.Size = new System.Drawing.Size(659, 484);
            this.dgSample.TabIndex = 0;
            this.dgSample.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSample_CellDoubleClick);
            // 
            // clmSampCode
            // 
            this.clmSampCode.DataPropertyName = "SampCode";
            this.clmSampCode.HeaderText = "样品编号";
            this.clmSampCode.Name = "clmSampCode";
            this.clmSampCode.ReadOnly = true;
            this.clmSampCode.Width = 80;
            // 
            // clmSubCode
            // 
            this.clmSubCode.DataPropertyName = "SubCode";
            this.clmSubCode.HeaderText = "子编号";
            this.clmSubCode.Name = "clmSubCode";
            this.clmSubCode.ReadOnly = true;
            this.clmSubCode.Width = 70;
            // 
            // clmSampName
            // 
            this.clmSampName.DataPropertyName = "SampName";
            this.clmSampName.HeaderText = "样品名称";
            this.clmSampName.Name = "clmSampName";
            this.clmSampName.ReadOnly = true;
            this.clmSampName.Width = 200;
            // 
            // clmSampCate
            // 
            this.clmSampCate.DataPropertyName = "CateNames";
            this.clmSampCate.HeaderText = "样品类别";
            this.clmSampCate.Name = "clmSampCate";
            this.clmSampCate.ReadOnly = true;
            this.clmSampCate.Width = 200;
            // 
            // clmDelegation
            // 
            this.clmDelegation.DataPropertyName = "Delegation";
            this.clmDelegation.HeaderText = "委托单位";
            this.clmDelegation.Name = "clmDelegation";
            this.clmDelegation.ReadOnly = true;
            this.clmDelegation.Width = 200;
            // 
            // clmColFrom
            // 
            this.clmColFrom.DataPropertyName = "ColFrom";
            this.clmColFrom.HeaderText = "受检单位";
            this.clmColFrom.Name = "clmColFrom";
            this.clmColFrom.ReadOnly = true;
            this.clmColFrom.Width = 200;
            // 
            // clmManuf
            // 
            this.clmManuf.DataPropertyName = "Manuf";
            this.clmManuf.HeaderText = "生产厂家";
            this.clmManuf.Name = "clmManuf";
            this.clmManuf.ReadOnly = true;
            this.clmManuf.Width = 200;
            // 
            // FrmSampleImport
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 486);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSampleImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "样品导入";
            this.Load += new System.EventHandler(this.FrmSampleImport_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSample)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;   
        private SmartFrame.UI.WinControls.DataGrid dgSample;
        private SmartFrame.UI.WinControls.Label lblTitle;         
        private SmartFrame.UI.WinControls.Label lblSampName;
        private SmartFrame.UI.WinControls.Label lblManuf;
        private SmartFrame.UI.WinControls.Label lblDelegation;
        private SmartFrame.UI.WinControls.Label lblSampCate;
        private SmartFrame.UI.WinControls.Label lblSampCode;
        private SmartFrame.UI.WinControls.Label lblDate;
        private SmartFrame.UI.WinControls.TextBox txtSampName;        
        private SmartFrame.UI.WinControls.TextBox txtDelegation;
        private SmartFrame.UI.WinControls.TextBox txtSampCode;
        private SmartFrame.UI.WinControls.GroupBox groupBox1;
        private SmartFrame.UI.WinControls.Button btnOK;
        private SmartFrame.UI.WinControls.Button btnQuery;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private SmartFrame.UI.WinControls.Panel panel4;
        private SmartFrame.UI.WinControls.Panel panel3;
        private SmartFrame.UI.WinControls.SimpInput txtManuf;
        private SmartFrame.UI.WinControls.SimpInput cobSampCate;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSampCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSubCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSampName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSampCate;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDelegation;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmColFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmManuf;
    }
}
