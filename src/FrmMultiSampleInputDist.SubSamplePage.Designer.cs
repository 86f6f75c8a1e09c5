namespace ALSALIO.SampleInputsEx.App
{
    partial class FrmMultiSampleInputDist
    {
        #region 组件设计器生成的代码

        private void InitializeComponentPart3()
        {
            this.lblDelegation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDelegation.Location = new System.Drawing.Point(8, 72);
            this.lblDelegation.MyValue = "委托单位";
            this.lblDelegation.Name = "lblDelegation";
            this.lblDelegation.Size = new System.Drawing.Size(55, 21);
            this.lblDelegation.StarMark = false;
            this.lblDelegation.TabIndex = 9;
            this.lblDelegation.Tag = "";
            this.lblDelegation.Text = "委托单位";
            this.lblDelegation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelegation.Visible = false;
            // 
            // lblAddr
            // 
            this.lblAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddr.Location = new System.Drawing.Point(8, 92);
            this.lblAddr.MyValue = "地    址";
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(55, 21);
            this.lblAddr.StarMark = false;
            this.lblAddr.TabIndex = 7;
            this.lblAddr.Tag = "";
            this.lblAddr.Text = "地    址";
            this.lblAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddr.Visible = false;
            // 
            // txtTel
            // 
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTel.Location = new System.Drawing.Point(275, 112);
            this.txtTel.MyMaxLength = 32767;
            this.txtTel.MyValue = "";
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(160, 21);
            this.txtTel.TabIndex = 21;
            this.txtTel.Tag = "";
            this.txtTel.Visible = false;
            // 
            // lblTel
            // 
            this.lblTel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTel.Location = new System.Drawing.Point(221, 112);
            this.lblTel.MyValue = "联系电话";
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(55, 21);
            this.lblTel.StarMark = false;
            this.lblTel.TabIndex = 5;
            this.lblTel.Tag = "";
            this.lblTel.Text = "联系电话";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTel.Visible = false;
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFax.Location = new System.Drawing.Point(488, 112);
            this.txtFax.MyMaxLength = 32767;
            this.txtFax.MyValue = "";
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(160, 21);
            this.txtFax.TabIndex = 22;
            this.txtFax.Tag = "";
            this.txtFax.Visible = false;
            // 
            // lblFax
            // 
            this.lblFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFax.Location = new System.Drawing.Point(434, 112);
            this.lblFax.MyValue = "传    真";
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(55, 21);
            this.lblFax.StarMark = false;
            this.lblFax.TabIndex = 3;
            this.lblFax.Tag = "";
            this.lblFax.Text = "传    真";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFax.Visible = false;
            // 
            // cobArea
            // 
            this.cobArea.DisplayMember = "AeaName";
            this.cobArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobArea.FormattingEnabled = true;
            this.cobArea.Location = new System.Drawing.Point(62, 200);
            this.cobArea.MyValue = "";
            this.cobArea.Name = "cobArea";
            this.cobArea.Size = new System.Drawing.Size(160, 21);
            this.cobArea.TabIndex = 30;
            this.cobArea.Tag = "";
            this.cobArea.ValueMember = "AeaName";
            this.cobArea.Visible = false;
            // 
            // txtAcceptCode
            // 
            this.txtAcceptCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAcceptCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAcceptCode.ForeColor = System.Drawing.Color.Black;
            this.txtAcceptCode.Location = new System.Drawing.Point(175, 28);
            this.txtAcceptCode.MyMaxLength = 32767;
            this.txtAcceptCode.MyValue = "";
            this.txtAcceptCode.Name = "txtAcceptCode";
            this.txtAcceptCode.ReadOnly = true;
            this.txtAcceptCode.Size = new System.Drawing.Size(104, 22);
            this.txtAcceptCode.TabIndex = 6;
            this.txtAcceptCode.Tag = "";
            this.txtAcceptCode.Visible = false;
            // 
            // lblAcceptCode
            // 
            this.lblAcceptCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAcceptCode.Location = new System.Drawing.Point(8, 28);
            this.lblAcceptCode.MyValue = "受理编号";
            this.lblAcceptCode.Name = "lblAcceptCode";
            this.lblAcceptCode.Size = new System.Drawing.Size(55, 21);
            this.lblAcceptCode.StarMark = false;
            this.lblAcceptCode.TabIndex = 0;
            this.lblAcceptCode.Tag = "";
            this.lblAcceptCode.Text = "受理编号";
            this.lblAcceptCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcceptCode.Visible = false;
            // 
            // lblSampCode
            // 
            this.lblSampCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSampCode.Location = new System.Drawing.Point(8, 8);
            this.lblSampCode.MyValue = "样品编号";
            this.lblSampCode.Name = "lblSampCode";
            this.lblSampCode.Size = new System.Drawing.Size(55, 21);
            this.lblSampCode.StarMark = false;
            this.lblSampCode.TabIndex = 75;
            this.lblSampCode.Tag = "";
            this.lblSampCode.Text = "样品编号";
            this.lblSampCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSampCode.Visible = false;
            // 
            // btnReserverNum
            // 
            this.btnReserverNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReserverNum.Location = new System.Drawing.Point(316, 8);
            this.btnReserverNum.MyValue = "...";
            this.btnReserverNum.Name = "btnReserverNum";
            this.btnReserverNum.Size = new System.Drawing.Size(39, 21);
            this.btnReserverNum.TabIndex = 80;
            this.btnReserverNum.Tag = "";
            this.btnReserverNum.Text = "...";
            this.btnReserverNum.UseVisualStyleBackColor = true;
            this.btnReserverNum.Visible = false;
            this.btnReserverNum.Click += new System.EventHandler(this.btnReserverNum_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1068, 696);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "样品信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelSub);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1062, 690);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelSub
            // 
            this.panelSub.Controls.Add(this.spcSubCodeDistDetail);
            this.panelSub.Controls.Add(this.panel2);
            this.panelSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSub.Location = new System.Drawing.Point(0, 0);
            this.panelSub.Name = "panelSub";
            this.panelSub.Size = new System.Drawing.Size(202, 688);
            this.panelSub.TabIndex = 0;
            // 
            // spcSubCodeDistDetail
            // 
            this.spcSubCodeDistDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcSubCodeDistDetail.Location = new System.Drawing.Point(0, 0);
            this.spcSubCodeDistDetail.Name = "spcSubCodeDistDetail";
            this.spcSubCodeDistDetail.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcSubCodeDistDetail.Panel1
            // 
            this.spcSubCodeDistDetail.Panel1.Controls.Add(this.dgSubSample);
            // 
            // spcSubCodeDistDetail.Panel2
            // 
            this.spcSubCodeDistDetail.Panel2.Controls.Add(this.dgDistDetail);
            this.spcSubCodeDistDetail.Size = new System.Drawing.Size(202, 600);
            this.spcSubCodeDistDetail.SplitterDistance = 438;
            this.spcSubCodeDistDetail.TabIndex = 3;
            // 
            // dgSubSample
            // 
            this.dgSubSample.AllowUserToAddRows = false;
            this.dgSubSample.AllowUserToDeleteRows = false;
            this.dgSubSample.AllowUserToResizeRows = false;
            this.dgSubSample.AutoGenerateColumns = false;
            this.dgSubSample.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSubSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgSubSample.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgSubSample.ColumnHeadersHeight = 28;
            this.dgSubSample.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSubSample.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSubCode,
            this.clmSampName,
            this.clmSceneCode,
            this.clmGroupNo});
            this.dgSubSample.ContextMenuStrip = this.cmsSubSample;
            this.dgSubSample.DataSource = this.bdsSampPub;
            this.dgSubSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSubSample.EnableHeadersVisualStyles = false;
            this.dgSubSample.Location = new System.Drawing.Point(0, 0);
            this.dgSubSample.Margin = new System.Windows.Forms.Padding(0);
            this.dgSubSample.Name = "dgSubSample";
            this.dgSubSample.ReadOnly = true;
            this.dgSubSample.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgSubSample.RowHeadersVisible = false;
            this.dgSubSample.RowHeadersWidth = 15;
            this.dgSubSample.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgSubSample.RowTemplate.Height = 23;
            this.dgSubSample.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSubSample.Size = new System.Drawing.Size(202, 438);
            this.dgSubSample.TabIndex = 2;
            this.dgSubSample.Tag = "fixed";
            this.dgSubSample.CurrentCellChanged += new System.EventHandler(this.dgSubSample_CurrentCellChanged);
            this.dgSubSample.SelectionChanged += new System.EventHandler(this.dgSubSample_SelectionChanged);
            // 
            // clmSubCode
            // 
            this.clmSubCode.DataPropertyName = "SubCode";
            this.clmSubCode.HeaderText = "子编号";
            this.clmSubCode.Name = "clmSubCode";
            this.clmSubCode.ReadOnly = true;
            this.clmSubCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmSubCode.Width = 50;
            // 
            // clmSampName
            // 
            this.clmSampName.DataPropertyName = "SampName";
            this.clmSampName.HeaderText = "样品名称";
            this.clmSampName.Name = "clmSampName";
            this.clmSampName.ReadOnly = true;
            this.clmSampName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmSampName.Width = 60;
            // 
            // clmSceneCode
            // 
            this.clmSceneCode.DataPropertyName = "SceneCode";
            this.clmSceneCode.HeaderText = "现场采样编号";
            this.clmSceneCode.Name = "clmSceneCode";
            this.clmSceneCode.ReadOnly = true;
            this.clmSceneCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmSceneCode.Width = 50;
            // 
            // clmGroupNo
            // 
            this.clmGroupNo.DataPropertyName = "GroupNo";
            this.clmGroupNo.HeaderText = "分组编号";
            this.clmGroupNo.Name = "clmGroupNo";
            this.clmGroupNo.ReadOnly = true;
            this.clmGroupNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmGroupNo.Width = 40;
            // 
            // dgDistDetail
            // 
            this.dgDistDetail.AllowUserToAddRows = false;
            this.dgDistDetail.AllowUserToDeleteRows = false;
            this.dgDistDetail.AllowUserToResizeRows = false;
            this.dgDistDetail.AutoGenerateColumns = false;
            this.dgDistDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDistDetail.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDistDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgDistDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgDistDetail.ColumnHeadersHeight = 28;
            this.dgDistDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDistDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DistToDeptName,
            this.Quantity});
            this.dgDistDetail.ContextMenuStrip = this.cmsDistDetail;
            this.dgDistDetail.DataSource = this.bdsSampDistDetail;
            this.dgDistDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDistDetail.EnableHeadersVisualStyles = false;
            this.dgDistDetail.Location = new System.Drawing.Point(0, 0);
            this.dgDistDetail.Margin = new System.Windows.Forms.Padding(0);
            this.dgDistDetail.Name = "dgDistDetail";
            this.dgDistDetail.ReadOnly = true;
            this.dgDistDetail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgDistDetail.RowHeadersVisible = false;
            this.dgDistDetail.RowHeadersWidth = 15;
            this.dgDistDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgDistDetail.RowTemplate.Height = 23;
            this.dgDistDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDistDetail.Size = new System.Drawing.Size(202, 158);
            this.dgDistDetail.TabIndex = 3;
            this.dgDistDetail.Tag = "fixed";
            // 
            // DistToDeptName
            // 
            this.DistToDeptName.DataPropertyName = "DeptName";
            this.DistToDeptName.HeaderText = "分配对象";
            this.DistToDeptName.Name = "DistToDeptName";
            this.DistToDeptName.ReadOnly = true;
            this.DistToDeptName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            this.Quantity.HeaderText = "数量";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmsDistDetail
            // 
            this.cmsDistDetail.AccessibleName = "";
            this.cmsDistDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEditAmount,
            this.tsmDele,
            this.tsmLegin});
            this.cmsDistDetail.Name = "cmsDistDetail";
            this.cmsDistDetail.Size = new System.Drawing.Size(119, 70);
            // 
            // tsmEditAmount
            // 
            this.tsmEditAmount.Name = "tsmEditAmount";
            this.tsmEditAmount.Size = new System.Drawing.Size(118, 22);
            this.tsmEditAmount.Text = "编辑数量";
            this.tsmEditAmount.Click += new System.EventHandler(this.tsmEditAmount_Click);
            // 
            // tsmDele
            // 
            this.tsmDele.Name = "tsmDele";
            this.tsmDele.Size = new System.Drawing.Size(118, 22);
            this.tsmDele.Text = "删除";
            // 
            // tsmLegin
            // 
            this.tsmLegin.Name = "tsmLegin";
            this.tsmLegin.Size = new System.Drawing.Size(118, 22);
            this.tsmLegin.Text = "打印标签";
            this.tsmLegin.Click += new System.EventHandler(this.tsbtnLiuYangLe_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnDelSub);
            this.panel2.Controls.Add(this.txtNumbers);
            this.panel2.Controls.Add(this.btnBatch);
            this.panel2.Controls.Add(this.btnInsertSub);
            this.panel2.Controls.Add(this.btnCopySub);
            this.panel2.Controls.Add(this.btnAddSub);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 600);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(202, 88);
            this.panel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(156, 59);
            this.label1.MyValue = "份";
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 21);
            this.label1.StarMark = false;
            this.label1.TabIndex = 495;
            this.label1.Text = "份";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelSub
            // 
            this.btnDelSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelSub.Location = new System.Drawing.Point(104, 33);
            this.btnDelSub.MyValue = "删除";
            this.btnDelSub.Name = "btnDelSub";
            this.btnDelSub.Size = new System.Drawing.Size(83, 23);
            this.btnDelSub.TabIndex = 57;
            this.btnDelSub.Tag = "fixed";
            this.btnDelSub.Text = "删除";
            this.btnDelSub.UseVisualStyleBackColor = true;
            this.btnDelSub.Click += new System.EventHandler(this.btnDelSub_Click);
            // 
            // txtNumbers
            // 
            this.txtNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumbers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumbers.Location = new System.Drawing.Point(104, 59);
            this.txtNumbers.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtNumbers.MyMaxLength = 32767;
            this.txtNumbers.MyValue = "";
            this.txtNumbers.Name = "txtNumbers";
            this.txtNumbers.Size = new System.Drawing.Size(56, 21);
            this.txtNumbers.TabIndex = 494;
            // 
            // btnBatch
            // 
            this.btnBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatch.Location = new System.Drawing.Point(15, 58);
            this.btnBatch.MyValue = "批量生成";
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(83, 23);
            this.btnBatch.TabIndex = 493;
            this.btnBatch.Text = "批量生成";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // btnInsertSub
            // 
            this.btnInsertSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInsertSub.Location = new System.Drawing.Point(15, 31);
            this.btnInsertSub.MyValue = "插入";
            this.btnInsertSub.Name = "btnInsertSub";
            this.btnInsertSub.Size = new System.Drawing.Size(83, 23);
            this.btnInsertSub.TabIndex = 56;
            this.btnInsertSub.Tag = "fixed";
            this.btnInsertSub.Text = "插入";
            this.btnInsertSub.UseVisualStyleBackColor = true;
            this.btnInsertSub.Click += new System.EventHandler(this.btnInsertSub_Click);
            // 
            // btnCopySub
            // 
            this.btnCopySub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopySub.Location = new System.Drawing.Point(104, 7);
            this.btnCopySub.MyValue = "复制";
            this.btnCopySub.Name = "btnCopySub";
            this.btnCopySub.Size = new System.Drawing.Size(83, 23);
            this.btnCopySub.TabIndex = 55;
            this.btnCopySub.Tag = "fixed";
            this.btnCopySub.Text = "复制";
            this.btnCopySub.UseVisualStyleBackColor = true;
            this.btnCopySub.Click += new System.EventHandler(this.btnCopySub_Click);
            // 
            // btnAddSub
            // 
            this.btnAddSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSub.Location = new System.Drawing.Point(15, 7);
            this.btnAddSub.MyValue = "增加";
            this.btnAddSub.Name = "btnAddSub";
            this.btnAddSub.Size = new System.Drawing.Size(83, 23);
            this.btnAddSub.TabIndex = 54;
            this.btnAddSub.Tag = "fixed";
            this.btnAddSub.Text = "增加";
            this.btnAddSub.UseVisualStyleBackColor = true;
            this.btnAddSub.Click += new System.EventHandler(this.btnAddSub_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnlSubSample);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelItem);
            this.splitContainer2.Size = new System.Drawing.Size(854, 690);
            this.splitContainer2.SplitterDistance = 449;
            this.splitContainer2.TabIndex = 0;
            // 
            // pnlSubSample
            // 
            this.pnlSubSample.AutoScroll = true;
            this.pnlSubSample.Controls.Add(this.cobColRely);
            this.pnlSubSample.Controls.Add(this.cobColMan);
            this.pnlSubSample.Controls.Add(this.lblCate);
            this.pnlSubSample.Controls.Add(this.lblColMan);
            this.pnlSubSample.Controls.Add(this.txtSendBy);
            this.pnlSubSample.Controls.Add(this.cobFromBy);
            this.pnlSubSample.Controls.Add(this.lblSendBy);
            this.pnlSubSample.Controls.Add(this.lblFromBy);
            this.pnlSubSample.Controls.Add(this.lblColInstr);
            this.pnlSubSample.Controls.Add(this.lblColRely);
            this.pnlSubSample.Controls.Add(this.btnSendByCopy);
            this.pnlSubSample.Controls.Add(this.txtSampCate);
            this.pnlSubSample.Controls.Add(this.btnColInstr);
            this.pnlSubSample.Controls.Add(this.txtSendMan);
            this.pnlSubSample.Controls.Add(this.cobSendDept);
            this.pnlSubSample.Controls.Add(this.txtColInstr);
            this.pnlSubSample.Controls.Add(this.lblSendDept);
            this.pnlSubSample.Controls.Add(this.lblSendMan);
            this.pnlSubSample.Controls.Add(this.lblRemark13);
            this.pnlSubSample.Controls.Add(this.txtRemark13);
            this.pnlSubSample.Controls.Add(this.cobList7);
            this.pnlSubSample.Controls.Add(this.cobList8);
            this.pnlSubSample.Controls.Add(this.cboSampSize);
            this.pnlSubSample.Controls.Add(this.cobList6);
            this.pnlSubSample.Controls.Add(this.cobList5);
            this.pnlSubSample.Controls.Add(this.lblList8);
            this.pnlSubSample.Controls.Add(this.lblSampSize);
            this.pnlSubSample.Controls.Add(this.lblList6);
            this.pnlSubSample.Controls.Add(this.lblList7);
            this.pnlSubSample.Controls.Add(this.lblList5);
            this.pnlSubSample.Controls.Add(this.txtAge);
            this.pnlSubSample.Controls.Add(this.dtpSendDate);
            this.pnlSubSample.Controls.Add(this.dtpColDate);
            this.pnlSubSample.Controls.Add(this.cobUntread);
            this.pnlSubSample.Controls.Add(this.lblUntread);
            this.pnlSubSample.Controls.Add(this.txtSampCodeBySample);
            this.pnlSubSample.Controls.Add(this.txtReserveTime);
            this.pnlSubSample.Controls.Add(this.lblSampCodeBySample);
            this.pnlSubSample.Controls.Add(this.lblReserveTime);
            this.pnlSubSample.Controls.Add(this.cobSex);
            this.pnlSubSample.Controls.Add(this.lblAge);
            this.pnlSubSample.Controls.Add(this.lblSex);
            this.pnlSubSample.Controls.Add(this.txtPersonalName);
            this.pnlSubSample.Controls.Add(this.lblPersonalName);
            this.pnlSubSample.Controls.Add(this.txtColLiuLiang);
            this.pnlSubSample.Controls.Add(this.lblSendDate);
            this.pnlSubSample.Controls.Add(this.lblColDate);
            this.pnlSubSample.Controls.Add(this.lblColLiuLiang);
            this.pnlSubSample.Controls.Add(this.txtColPressure);
            this.pnlSubSample.Controls.Add(this.lblColPressure);
            this.pnlSubSample.Controls.Add(this.txtColTemp);
            this.pnlSubSample.Controls.Add(this.lblColTemp);
            this.pnlSubSample.Controls.Add(this.txtColLength);
            this.pnlSubSample.Controls.Add(this.label8);
            this.pnlSubSample.Controls.Add(this.lblColLength);
            this.pnlSubSample.Controls.Add(this.txtDelegateNums);
            this.pnlSubSample.Controls.Add(this.cobSaveCondition);
            this.pnlSubSample.Controls.Add(this.cobInitState);
            this.pnlSubSample.Controls.Add(this.cobState);
            this.pnlSubSample.Controls.Add(this.cobPack);
            this.pnlSubSample.Controls.Add(this.cobKeepQualityTerm);
            this.pnlSubSample.Controls.Add(this.cobSampColor);
            this.pnlSubSample.Controls.Add(this.lblSampColor);
            this.pnlSubSample.Controls.Add(this.txtBrand);
            this.pnlSubSample.Controls.Add(this.lblBrand);
            this.pnlSubSample.Controls.Add(this.lblSaveCondition);
            this.pnlSubSample.Controls.Add(this.lblState);
            this.pnlSubSample.Controls.Add(this.txtSpec);
            this.pnlSubSample.Controls.Add(this.txtTempe);
            this.pnlSubSample.Controls.Add(this.lblTempe);
            this.pnlSubSample.Controls.Add(this.txtBatchNo);
            this.pnlSubSample.Controls.Add(this.lblBatchNo);
            this.pnlSubSample.Controls.Add(this.lblKeepQualityTerm);
            this.pnlSubSample.Controls.Add(this.lblInitState);
            this.pnlSubSample.Controls.Add(this.lblDelegateNums);
            this.pnlSubSample.Controls.Add(this.lblPack);
            this.pnlSubSample.Controls.Add(this.txtAmount);
            this.pnlSubSample.Controls.Add(this.txtSampNum);
            this.pnlSubSample.Controls.Add(this.cobColArea);
            this.pnlSubSample.Controls.Add(this.cobColMethod);
            this.pnlSubSample.Controls.Add(this.cobUserSampCate);
            this.pnlSubSample.Controls.Add(this.cobUnit);
            this.pnlSubSample.Controls.Add(this.txtColLocation);
            this.pnlSubSample.Controls.Add(this.lblColLocation);
            this.pnlSubSample.Controls.Add(this.lblManuf);
            this.pnlSubSample.Controls.Add(this.txtColPosi);
            this.pnlSubSample.Controls.Add(this.lblColPosi);
            this.pnlSubSample.Controls.Add(this.lblColMethod);
            this.pnlSubSample.Controls.Add(this.lblAmount);
            this.pnlSubSample.Controls.Add(this.lblUnit);
            this.pnlSubSample.Controls.Add(this.lblColArea);
            this.pnlSubSample.Controls.Add(this.lblSampNum);
            this.pnlSubSample.Controls.Add(this.lblSpec);
            this.pnlSubSample.Controls.Add(this.lblUserSampCate);
            this.pnlSubSample.Controls.Add(this.txtSceneCode);
            this.pnlSubSample.Controls.Add(this.txtSubCode);
            this.pnlSubSample.Controls.Add(this.lblSceneCode);
            this.pnlSubSample.Controls.Add(this.lblSubCode);
            this.pnlSubSample.Controls.Add(this.lblSampName);
            this.pnlSubSample.Controls.Add(this.txtSampName);
            this.pnlSubSample.Controls.Add(this.cobManuf);
            this.pnlSubSample.Controls.Add(this.btnFromByCopy);
            this.pnlSubSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubSample.Location = new System.Drawing.Point(0, 0);
            this.pnlSubSample.Name = "pnlSubSample";
            this.pnlSubSample.Size = new System.Drawing.Size(852, 447);
            this.pnlSubSample.TabIndex = 0;
            // 
            // cobColRely
            // 
            this.cobColRely.DataSource = null;
            this.cobColRely.DisplayMember = "";
            this.cobColRely.Location = new System.Drawing.Point(104, 49);
            this.cobColRely.Name = "cobColRely";
            this.cobColRely.Size = new System.Drawing.Size(350, 21);
            this.cobColRely.TabIndex = 556;
            this.cobColRely.ValueMember = "";
            this.cobColRely.Visible = false;
            // 
            // cobColMan
            // 
            this.cobColMan.DataSource = null;
            this.cobColMan.DisplayMember = "ColManName";
            this.cobColMan.Location = new System.Drawing.Point(542, 9);
            this.cobColMan.Name = "cobColMan";
            this.cobColMan.Size = new System.Drawing.Size(130, 21);
            this.cobColMan.TabIndex = 555;
            this.cobColMan.ValueMember = "ColManName";
            this.cobColMan.Visible = false;
            // 
            // lblCate
            // 
            this.lblCate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCate.Location = new System.Drawing.Point(14, 96);
            this.lblCate.MyValue = "标准样品类别";
            this.lblCate.Name = "lblCate";
            this.lblCate.Size = new System.Drawing.Size(91, 21);
            this.lblCate.StarMark = false;
            this.lblCate.TabIndex = 475;
            this.lblCate.Tag = "";
            this.lblCate.Text = "标准样品类别";
            this.lblCate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCate.Visible = false;
            // 
            // lblColMan
            // 
            this.lblColMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColMan.Location = new System.Drawing.Point(452, 9);
            this.lblColMan.MyValue = "采样人";
            this.lblColMan.Name = "lblColMan";
            this.lblColMan.Size = new System.Drawing.Size(91, 21);
            this.lblColMan.StarMark = false;
            this.lblColMan.TabIndex = 448;
            this.lblColMan.Tag = "";
            this.lblColMan.Text = "采样人";
            this.lblColMan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblColMan.Visible = false;
            // 
            // txtSendBy
            // 
            this.txtSendBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSendBy.Location = new System.Drawing.Point(104, 29);
            this.txtSendBy.MyMaxLength = 32767;
            this.txtSendBy.MyValue = "";
            this.txtSendBy.Name = "txtSendBy";
            this.txtSendBy.Size = new System.Drawing.Size(310, 21);
            this.txtSendBy.TabIndex = 440;
            this.txtSendBy.Tag = "";
            this.txtSendBy.Visible = false;
            // 
            // cobFromBy
            // 
            this.cobFromBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cobFromBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cobFromBy.DisplayMember = "DictName";
            this.cobFromBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobFromBy.FormattingEnabled = true;
            this.cobFromBy.Location = new System.Drawing.Point(104, 9);
            this.cobFromBy.MyValue = "";
            this.cobFromBy.Name = "cobFromBy";
            this.cobFromBy.Size = new System.Drawing.Size(349, 21);
            this.cobFromBy.TabIndex = 439;
            this.cobFromBy.Tag = "";
            this.cobFromBy.ValueMember = "DictName";
            this.cobFromBy.Visible = false;
            // 
            // lblSendBy
            // 
            this.lblSendBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSendBy.Location = new System.Drawing.Point(14, 29);
            this.lblSendBy.MyValue = "送样单位";
            this.lblSendBy.Name = "lblSendBy";
            this.lblSendBy.Size = new System.Drawing.Size(91, 21);
            this.lblSendBy.StarMark = false;
            this.lblSendBy.TabIndex = 450;
            this.lblSendBy.Tag = "";
            this.lblSendBy.Text = "送样单位";
            this.lblSendBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSendBy.Visible = false;
            // 
            // lblFromBy
            // 
            this.lblFromBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFromBy.Location = new System.Drawing.Point(14, 9);
            this.lblFromBy.MyValue = "采样单位";
            this.lblFromBy.Name = "lblFromBy";
            this.lblFromBy.Size = new System.Drawing.Size(91, 21);
            this.lblFromBy.StarMark = false;
            this.lblFromBy.TabIndex = 449;
            this.lblFromBy.Tag = "";
            this.lblFromBy.Text = "采样单位";
            this.lblFromBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFromBy.Visible = false;
            // 
            // lblColInstr
            // 
            this.lblColInstr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColInstr.Location = new System.Drawing.Point(14, 69);
            this.lblColInstr.MyValue = "采样仪器";
            this.lblColInstr.Name = "lblColInstr";
            this.lblColInstr.Size = new System.Drawing.Size(91, 21);
            this.lblColInstr.StarMark = false;
            this.lblColInstr.TabIndex = 447;
            this.lblColInstr.Tag = "";
            this.lblColInstr.Text = "采样仪器";
            this.lblColInstr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblColInstr.Visible = false;
            // 
            // lblColRely
            // 
            this.lblColRely.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColRely.Location = new System.Drawing.Point(14, 49);
            this.lblColRely.MyValue = "采样依据";
            this.lblColRely.Name = "lblColRely";
            this.lblColRely.Size = new System.Drawing.Size(91, 21);
            this.lblColRely.StarMark = false;
            this.lblColRely.TabIndex = 442;
            this.lblColRely.Tag = "";
            this.lblColRely.Text = "采样依据";
            this.lblColRely.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblColRely.Visible = false;
            // 
            // btnSendByCopy
            // 
            this.btnSendByCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSendByCopy.Location = new System.Drawing.Point(412, 28);
            this.btnSendByCopy.MyValue = "复制";
            this.btnSendByCopy.Name = "btnSendByCopy";
            this.btnSendByCopy.Size = new System.Drawing.Size(42, 23);
            this.btnSendByCopy.TabIndex = 552;
            this.btnSendByCopy.Text = "复制";
            this.btnSendByCopy.UseVisualStyleBackColor = true;
            this.btnSendByCopy.Visible = false;
            this.btnSendByCopy.Click += new System.EventHandler(this.btnSendByCopy_Click);
            // 
            // txtSampCate
            // 
            this.txtSampCate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampCate.Condition = "";
            this.txtSampCate.DataProvider = SmartFrame.UI.WinControls.SimpInput.emDataProvider.BizLogic;
            this.txtSampCate.DisplayMember = "";
            this.txtSampCate.DLLPath = "";
            this.txtSampCate.FollowMode = SmartFrame.UI.WinControls.SimpInput.emFollowMode.Normal;
            this.txtSampCate.FunctionName = "SInputProvider";
            this.txtSampCate.GradeFieldName = "";
            this.txtSampCate.InputTextValidate = false;
            this.txtSampCate.KeyPressChar = ((char)(0));
            this.txtSampCate.ListCount = 0;
            this.txtSampCate.ListShowPosition = SmartFrame.UI.WinControls.SimpInput.emListShowPosition.BelowTextBox;
            this.txtSampCate.ListWidth = 0;
            this.txtSampCate.Location = new System.Drawing.Point(104, 96);
            this.txtSampCate.MemoContainer = this;
            this.txtSampCate.MyMaxLength = 32767;
            this.txtSampCate.MyValue = "";
            this.txtSampCate.Name = "txtSampCate";
            this.txtSampCate.NodeFieldName = "";
            this.txtSampCate.PageLength = 9;
            this.txtSampCate.ParentNodeFieldName = "";
            this.txtSampCate.PopupOption = SmartFrame.UI.WinControls.SimpInput.emPopupOption.List;
            this.txtSampCate.PrefixLength = 2;
            this.txtSampCate.SearchByFieldName = "";
            this.txtSampCate.SelectedValue = "";
            this.txtSampCate.SelNewAddText = false;
            this.txtSampCate.Size = new System.Drawing.Size(568, 21);
            this.txtSampCate.TabIndex = 496;
            this.txtSampCate.TableName = "sysusers";
            this.txtSampCate.Tag = "";
            this.txtSampCate.TargetClass = "";
            this.txtSampCate.ValueMember = "";
            this.txtSampCate.Visible = false;
            this.txtSampCate.WriteMode = SmartFrame.UI.WinControls.SimpInput.emWritMode.ReturnID;
            this.txtSampCate.Leave += new System.EventHandler(this.txtSampCate_Leave);
            this.txtSampCate.Enter += new System.EventHandler(this.txtSampCate_Enter);
            // 
            // btnColInstr
            // 
            this.btnColInstr.BackColor = System.Drawing.SystemColors.Window;
            this.btnColInstr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColInstr.Location = new System.Drawing.Point(630, 69);
            this.btnColInstr.Name = "btnColInstr";
            this.btnColInstr.Size = new System.Drawing.Size(42, 21);
            this.btnColInstr.TabIndex = 453;
            this.btnColInstr.Tag = "";
            this.btnColInstr.Text = "...";
            this.btnColInstr.UseVisualStyleBackColor = false;
            this.btnColInstr.Visible = false;
            this.btnColInstr.Click += new System.EventHandler(this.btnColInstr_Click);
            // 
            // txtSendMan
            // 
            this.txtSendMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSendMan.Location = new System.Drawing.Point(542, 29);
            this.txtSendMan.MyMaxLength = 32767;
            this.txtSendMan.MyValue = "";
            this.txtSendMan.Name = "txtSendMan";
            this.txtSendMan.Size = new System.Drawing.Size(130, 21);
            this.txtSendMan.TabIndex = 441;
            this.txtSendMan.Tag = "";
            this.txtSendMan.Visible = false;
            // 
            // cobSendDept
            // 
            this.cobSendDept.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cobSendDept.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cobSendDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobSendDept.FormattingEnabled = true;
            this.cobSendDept.Location = new System.Drawing.Point(542, 49);
            this.cobSendDept.MyValue = "";
            this.cobSendDept.Name = "cobSendDept";
            this.cobSendDept.Size = new System.Drawing.Size(130, 21);
            this.cobSendDept.TabIndex = 443;
            this.cobSendDept.Tag = "";
            this.cobSendDept.Visible = false;
            // 
            // txtColInstr
            // 
            this.txtColInstr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtColInstr.Location = new System.Drawing.Point(104, 69);
            this.txtColInstr.MyMaxLength = 32767;
            this.txtColInstr.MyValue = "";
            this.txtColInstr.Name = "txtColInstr";
            this.txtColInstr.Size = new System.Drawing.Size(527, 21);
            this.txtColInstr.TabIndex = 445;
            this.txtColInstr.Tag = "";
            this.txtColInstr.Visible = false;
            // 
            // lblSendDept
            // 
            this.lblSendDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSendDept.Location = new System.Drawing.Point(452, 49);
            this.lblSendDept.MyValue = "送检科室";
            this.lblSendDept.Name = "lblSendDept";
            this.lblSendDept.Size = new System.Drawing.Size(91, 21);
            this.lblSendDept.StarMark = false;
            this.lblSendDept.TabIndex = 446;
            this.lblSendDept.Tag = "";
            this.lblSendDept.Text = "送检科室";
            this.lblSendDept.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSendDept.Visible = false;
            // 
            // lblSendMan
            // 
            this.lblSendMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSendMan.Location = new System.Drawing.Point(452, 29);
            this.lblSendMan.MyValue = "送样人";
            this.lblSendMan.Name = "lblSendMan";
            this.lblSendMan.Size = new System.Drawing.Size(91, 21);
            this.lblSendMan.StarMark = false;
            this.lblSendMan.TabIndex = 444;
            this.lblSendMan.Tag = "";
            this.lblSendMan.Text = "送样人";
            this.lblSendMan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSendMan.Visible = false;
            // 
            // lblRemark13
            // 
            this.lblRemark13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRemark13.Location = new System.Drawing.Point(14, 396);
            this.lblRemark13.MyValue = "备注";
            this.lblRemark13.Name = "lblRemark13";
            this.lblRemark13.Size = new System.Drawing.Size(91, 42);
            this.lblRemark13.StarMark = false;
            this.lblRemark13.TabIndex = 554;
            this.lblRemark13.Text = "备注";
            this.lblRemark13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemark13.Visible = false;
            // 
            // txtRemark13
            // 
            this.txtRemark13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark13.Location = new System.Drawing.Point(104, 396);
            this.txtRemark13.Multiline = true;
            this.txtRemark13.MyMaxLength = 32767;
            this.txtRemark13.MyValue = "";
            this.txtRemark13.Name = "txtRemark13";
            this.txtRemark13.Size = new System.Drawing.Size(568, 42);
            this.txtRemark13.TabIndex = 553;
            this.txtRemark13.Tag = "";
            this.txtRemark13.Visible = false;
            // 
            // cobList7
            // 
            this.cobList7.DisplayMember = "DictName";
            this.cobList7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList7.FormattingEnabled = true;
            this.cobList7.Location = new System.Drawing.Point(104, 376);
            this.cobList7.MyValue = "";
            this.cobList7.Name = "cobList7";
            this.cobList7.Size = new System.Drawing.Size(130, 21);
            this.cobList7.TabIndex = 548;
            this.cobList7.ValueMember = "Value";
            this.cobList7.Visible = false;
            // 
            // cobList8
            // 
            this.cobList8.DisplayMember = "DictName";
            this.cobList8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList8.FormattingEnabled = true;
            this.cobList8.Location = new System.Drawing.Point(323, 376);
            this.cobList8.MyValue = "";
            this.cobList8.Name = "cobList8";
            this.cobList8.Size = new System.Drawing.Size(130, 21);
            this.cobList8.TabIndex = 547;
            this.cobList8.ValueMember = "Value";
            this.cobList8.Visible = false;
            // 
            // cboSampSize
            // 
            this.cboSampSize.DisplayMember = "DictName";
            this.cboSampSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboSampSize.FormattingEnabled = true;
            this.cboSampSize.Location = new System.Drawing.Point(542, 376);
            this.cboSampSize.MyValue = "";
            this.cboSampSize.Name = "cboSampSize";
            this.cboSampSize.Size = new System.Drawing.Size(130, 21);
            this.cboSampSize.TabIndex = 549;
            this.cboSampSize.ValueMember = "Value";
            this.cboSampSize.Visible = false;
            // 
            // cobList6
            // 
            this.cobList6.DisplayMember = "DictName";
            this.cobList6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList6.FormattingEnabled = true;
            this.cobList6.Location = new System.Drawing.Point(542, 356);
            this.cobList6.MyValue = "";
            this.cobList6.Name = "cobList6";
            this.cobList6.Size = new System.Drawing.Size(130, 21);
            this.cobList6.TabIndex = 551;
            this.cobList6.ValueMember = "Value";
            this.cobList6.Visible = false;
            // 
            // cobList5
            // 
            this.cobList5.DisplayMember = "DictName";
            this.cobList5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobList5.FormattingEnabled = true;
            this.cobList5.Location = new System.Drawing.Point(323, 356);
            this.cobList5.MyValue = "";
            this.cobList5.Name = "cobList5";
            this.cobList5.Size = new System.Drawing.Size(130, 21);
            this.cobList5.TabIndex = 550;
            this.cobList5.ValueMember = "Value";
            this.cobList5.Visible = false;
            // 
            // lblList8
            // 
            this.lblList8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblList8.Location = new System.Drawing.Point(233, 376);
            this.lblList8.MyValue = "列表8";
            this.lblList8.Name = "lblList8";
            this.lblList8.Size = new System.Drawing.Size(91, 21);
            this.lblList8.StarMark = false;
            this.lblList8.TabIndex = 544;
            this.lblList8.Text = "列表8";
            this.lblList8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblList8.Visible = false;
            // 
            // lblSampSize
            // 
            this.lblSampSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSampSize.Location = new System.Drawing.Point(452, 376);
            this.lblSampSize.MyValue = "样品规格";
        }

        #endregion
    }
}
