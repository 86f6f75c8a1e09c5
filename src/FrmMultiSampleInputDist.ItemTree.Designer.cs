namespace ALSALIO.SampleInputsEx.App
{
    public partial class FrmMultiSampleInputDist:SmartFrame.UI.Core.BaseUIView
    {
        private void InitializeComponentPart5()
        {
            this.lblSceneCode.Name = "lblSceneCode";
            this.lblSceneCode.Size = new System.Drawing.Size(91, 21);
            this.lblSceneCode.StarMark = false;
            this.lblSceneCode.TabIndex = 474;
            this.lblSceneCode.Tag = "";
            this.lblSceneCode.Text = "现场采样编号";
            this.lblSceneCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSceneCode.Visible = false;
            // 
            // lblSubCode
            // 
            this.lblSubCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubCode.Location = new System.Drawing.Point(233, 136);
            this.lblSubCode.MyValue = "子编号";
            this.lblSubCode.Name = "lblSubCode";
            this.lblSubCode.Size = new System.Drawing.Size(91, 21);
            this.lblSubCode.StarMark = false;
            this.lblSubCode.TabIndex = 472;
            this.lblSubCode.Tag = "";
            this.lblSubCode.Text = "子编号";
            this.lblSubCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubCode.Visible = false;
            // 
            // lblSampName
            // 
            this.lblSampName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSampName.Location = new System.Drawing.Point(14, 136);
            this.lblSampName.MyValue = "样品名称";
            this.lblSampName.Name = "lblSampName";
            this.lblSampName.Size = new System.Drawing.Size(91, 21);
            this.lblSampName.StarMark = false;
            this.lblSampName.TabIndex = 468;
            this.lblSampName.Tag = "";
            this.lblSampName.Text = "样品名称";
            this.lblSampName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSampName.Visible = false;
            // 
            // txtSampName
            // 
            this.txtSampName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSampName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtSampName.DisplayMember = "SampName";
            this.txtSampName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtSampName.FormattingEnabled = true;
            this.txtSampName.Location = new System.Drawing.Point(104, 136);
            this.txtSampName.MyValue = "";
            this.txtSampName.Name = "txtSampName";
            this.txtSampName.Size = new System.Drawing.Size(130, 21);
            this.txtSampName.TabIndex = 495;
            this.txtSampName.ValueMember = "SampNo";
            this.txtSampName.Visible = false;
            this.txtSampName.Leave += new System.EventHandler(this.txtSampName_Leave);
            this.txtSampName.Enter += new System.EventHandler(this.txtSampName_Enter);
            this.txtSampName.TextChanged += new System.EventHandler(this.txtSampName_TextChanged);
            // 
            // cobManuf
            // 
            this.cobManuf.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cobManuf.DisplayMember = "ClientName";
            this.cobManuf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cobManuf.FormattingEnabled = true;
            this.cobManuf.Location = new System.Drawing.Point(104, 116);
            this.cobManuf.MyValue = "";
            this.cobManuf.Name = "cobManuf";
            this.cobManuf.Size = new System.Drawing.Size(568, 21);
            this.cobManuf.TabIndex = 482;
            this.cobManuf.Tag = "";
            this.cobManuf.ValueMember = "ClientName";
            this.cobManuf.Leave += new System.EventHandler(this.cobManuf_Leave);
            this.cobManuf.Enter += new System.EventHandler(this.cobManuf_Enter);
            // 
            // btnFromByCopy
            // 
            this.btnFromByCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFromByCopy.Location = new System.Drawing.Point(412, 195);
            this.btnFromByCopy.MyValue = "复制";
            this.btnFromByCopy.Name = "btnFromByCopy";
            this.btnFromByCopy.Size = new System.Drawing.Size(42, 23);
            this.btnFromByCopy.TabIndex = 552;
            this.btnFromByCopy.Text = "复制";
            this.btnFromByCopy.UseVisualStyleBackColor = true;
            this.btnFromByCopy.Visible = false;
            this.btnFromByCopy.Click += new System.EventHandler(this.btnFromByCopy_Click);
            // 
            // panelItem
            // 
            this.panelItem.Controls.Add(this.trlSampItem);
            this.panelItem.Controls.Add(this.lblItemCount);
            this.panelItem.Controls.Add(this.flowLayoutPanel1);
            this.panelItem.Controls.Add(this.txtColInstrCode);
            this.panelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItem.Location = new System.Drawing.Point(0, 0);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(852, 235);
            this.panelItem.TabIndex = 0;
            // 
            // trlSampItem
            // 
            this.trlSampItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.trlSampItem.ColumnPanelRowHeight = 28;
            this.trlSampItem.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ItemName,
            this.DeptName,
            this.GBCode,
            this.GBValue,
            this.Unit,
            this.ControlNo,
            this.MethodName,
            this.MethodRuleGB,
            this.MethodRule,
            this.IsCANL,
            this.IsCMA});
            this.trlSampItem.ContextMenuStrip = this.cmsSampleItem;
            this.trlSampItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trlSampItem.KeyFieldName = "ItemCode";
            this.trlSampItem.Location = new System.Drawing.Point(0, 23);
            this.trlSampItem.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.trlSampItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.trlSampItem.Name = "trlSampItem";
            this.trlSampItem.OptionsMenu.EnableColumnMenu = false;
            this.trlSampItem.OptionsView.AutoWidth = false;
            this.trlSampItem.ParentFieldName = "ParentItemCode";
            this.trlSampItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.trlSampItem.RootValue = "0";
            this.trlSampItem.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.trlSampItem.Size = new System.Drawing.Size(852, 179);
            this.trlSampItem.StateImageList = this.imageList2;
            this.trlSampItem.TabIndex = 68;
            this.trlSampItem.Tag = "fixed";
            this.trlSampItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trlSampItem_MouseDown);
            this.trlSampItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trlSampItem_KeyDown);
            this.trlSampItem.SelectionChanged += new System.EventHandler(this.trlSampItem_SelectionChanged);
            this.trlSampItem.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.trlSampItem_GetStateImage);
            this.trlSampItem.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.trlSampItem_NodeChanged);
            // 
            // ItemName
            // 
            this.ItemName.Caption = "项目名称";
            this.ItemName.FieldName = "ItemName";
            this.ItemName.MinWidth = 27;
            this.ItemName.Name = "ItemName";
            this.ItemName.OptionsColumn.AllowEdit = false;
            this.ItemName.OptionsColumn.AllowMove = false;
            this.ItemName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.ItemName.OptionsColumn.ReadOnly = true;
            this.ItemName.Visible = true;
            this.ItemName.VisibleIndex = 0;
            this.ItemName.Width = 102;
            // 
            // DeptName
            // 
            this.DeptName.Caption = "分配科室";
            this.DeptName.FieldName = "DeptName";
            this.DeptName.Name = "DeptName";
            this.DeptName.OptionsColumn.AllowEdit = false;
            this.DeptName.OptionsColumn.AllowMove = false;
            this.DeptName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.DeptName.OptionsColumn.ReadOnly = true;
            this.DeptName.Visible = true;
            this.DeptName.VisibleIndex = 1;
            this.DeptName.Width = 92;
            // 
            // GBCode
            // 
            this.GBCode.Caption = "评价标准";
            this.GBCode.FieldName = "GBCode";
            this.GBCode.Name = "GBCode";
            this.GBCode.OptionsColumn.AllowEdit = false;
            this.GBCode.OptionsColumn.AllowMove = false;
            this.GBCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.GBCode.OptionsColumn.ReadOnly = true;
            this.GBCode.Visible = true;
            this.GBCode.VisibleIndex = 2;
            this.GBCode.Width = 80;
            // 
            // GBValue
            // 
            this.GBValue.Caption = "标准值";
            this.GBValue.FieldName = "GBValue";
            this.GBValue.Name = "GBValue";
            this.GBValue.OptionsColumn.AllowEdit = false;
            this.GBValue.OptionsColumn.AllowMove = false;
            this.GBValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.GBValue.OptionsColumn.ReadOnly = true;
            this.GBValue.Visible = true;
            this.GBValue.VisibleIndex = 3;
            this.GBValue.Width = 70;
            // 
            // Unit
            // 
            this.Unit.Caption = "标准单位";
            this.Unit.FieldName = "Unit";
            this.Unit.Name = "Unit";
            this.Unit.OptionsColumn.AllowEdit = false;
            this.Unit.OptionsColumn.AllowMove = false;
            this.Unit.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.Unit.OptionsColumn.ReadOnly = true;
            this.Unit.Visible = true;
            this.Unit.VisibleIndex = 4;
            this.Unit.Width = 80;
            // 
            // ControlNo
            // 
            this.ControlNo.Caption = "受控号";
            this.ControlNo.FieldName = "ControlNo";
            this.ControlNo.Name = "ControlNo";
            this.ControlNo.OptionsColumn.AllowEdit = false;
            this.ControlNo.OptionsColumn.AllowMove = false;
            this.ControlNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.ControlNo.OptionsColumn.ReadOnly = true;
            this.ControlNo.Visible = true;
            this.ControlNo.VisibleIndex = 5;
            this.ControlNo.Width = 66;
            // 
            // MethodName
            // 
            this.MethodName.Caption = "检验方法";
            this.MethodName.FieldName = "MethodName";
            this.MethodName.Name = "MethodName";
            this.MethodName.OptionsColumn.AllowEdit = false;
            this.MethodName.OptionsColumn.AllowMove = false;
            this.MethodName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.MethodName.OptionsColumn.ReadOnly = true;
            this.MethodName.Visible = true;
            this.MethodName.VisibleIndex = 6;
            this.MethodName.Width = 102;
            // 
            // MethodRuleGB
            // 
            this.MethodRuleGB.Caption = "检验依据编号";
            this.MethodRuleGB.FieldName = "MethodRuleGB";
            this.MethodRuleGB.Name = "MethodRuleGB";
            this.MethodRuleGB.OptionsColumn.AllowEdit = false;
            this.MethodRuleGB.OptionsColumn.AllowMove = false;
            this.MethodRuleGB.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.MethodRuleGB.OptionsColumn.ReadOnly = true;
            this.MethodRuleGB.Visible = true;
            this.MethodRuleGB.VisibleIndex = 7;
            this.MethodRuleGB.Width = 102;
            // 
            // MethodRule
            // 
            this.MethodRule.Caption = "检验依据名称";
            this.MethodRule.FieldName = "MethodRule";
            this.MethodRule.Name = "MethodRule";
            this.MethodRule.OptionsColumn.AllowEdit = false;
            this.MethodRule.OptionsColumn.AllowMove = false;
            this.MethodRule.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.MethodRule.OptionsColumn.ReadOnly = true;
            this.MethodRule.Visible = true;
            this.MethodRule.VisibleIndex = 8;
            this.MethodRule.Width = 102;
            // 
            // IsCANL
            // 
            this.IsCANL.Caption = "CNAS";
            this.IsCANL.ColumnEdit = this.repositoryItemCheckEdit1;
            this.IsCANL.FieldName = "IsCANL";
            this.IsCANL.Name = "IsCANL";
            this.IsCANL.OptionsColumn.AllowEdit = false;
            this.IsCANL.OptionsColumn.AllowMove = false;
            this.IsCANL.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.IsCANL.OptionsColumn.ReadOnly = true;
            this.IsCANL.Visible = true;
            this.IsCANL.VisibleIndex = 9;
            this.IsCANL.Width = 54;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // IsCMA
            // 
            this.IsCMA.Caption = "CMA";
            this.IsCMA.ColumnEdit = this.repositoryItemCheckEdit2;
            this.IsCMA.FieldName = "IsCMA";
            this.IsCMA.Name = "IsCMA";
            this.IsCMA.OptionsColumn.AllowEdit = false;
            this.IsCMA.OptionsColumn.AllowMove = false;
            this.IsCMA.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.IsCMA.OptionsColumn.ReadOnly = true;
            this.IsCMA.Visible = true;
            this.IsCMA.VisibleIndex = 10;
            this.IsCMA.Width = 54;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // lblItemCount
            // 
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblItemCount.Location = new System.Drawing.Point(0, 0);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(852, 23);
            this.lblItemCount.TabIndex = 67;
            this.lblItemCount.Tag = "fixed";
            this.lblItemCount.Text = "项目的数量为：";
            this.lblItemCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnRefreshMethodAndStandard);
            this.flowLayoutPanel1.Controls.Add(this.btnFetchItemByStd);
            this.flowLayoutPanel1.Controls.Add(this.btnEditMode);
            this.flowLayoutPanel1.Controls.Add(this.btnSaveModel);
            this.flowLayoutPanel1.Controls.Add(this.btnEditItem);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 202);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(852, 33);
            this.flowLayoutPanel1.TabIndex = 69;
            // 
            // btnRefreshMethodAndStandard
            // 
            this.btnRefreshMethodAndStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshMethodAndStandard.Location = new System.Drawing.Point(752, 3);
            this.btnRefreshMethodAndStandard.MyValue = "刷新方法和标准";
            this.btnRefreshMethodAndStandard.Name = "btnRefreshMethodAndStandard";
            this.btnRefreshMethodAndStandard.Size = new System.Drawing.Size(97, 23);
            this.btnRefreshMethodAndStandard.TabIndex = 66;
            this.btnRefreshMethodAndStandard.Tag = "fixed";
            this.btnRefreshMethodAndStandard.Text = "刷新方法和标准";
            this.btnRefreshMethodAndStandard.UseVisualStyleBackColor = true;
            this.btnRefreshMethodAndStandard.Click += new System.EventHandler(this.btnRefreshMethodAndStandard_Click);
            // 
            // btnFetchItemByStd
            // 
            this.btnFetchItemByStd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFetchItemByStd.Location = new System.Drawing.Point(661, 3);
            this.btnFetchItemByStd.MyValue = "按标准取项目";
            this.btnFetchItemByStd.Name = "btnFetchItemByStd";
            this.btnFetchItemByStd.Size = new System.Drawing.Size(85, 23);
            this.btnFetchItemByStd.TabIndex = 65;
            this.btnFetchItemByStd.Tag = "fixed";
            this.btnFetchItemByStd.Text = "按标准取项目";
            this.btnFetchItemByStd.UseVisualStyleBackColor = true;
            this.btnFetchItemByStd.Click += new System.EventHandler(this.btnFetchItemByStd_Click);
            // 
            // btnEditMode
            // 
            this.btnEditMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditMode.Location = new System.Drawing.Point(580, 3);
            this.btnEditMode.MyValue = "模板维护";
            this.btnEditMode.Name = "btnEditMode";
            this.btnEditMode.Size = new System.Drawing.Size(75, 23);
            this.btnEditMode.TabIndex = 64;
            this.btnEditMode.Tag = "fixed";
            this.btnEditMode.Text = "模板维护";
            this.btnEditMode.UseVisualStyleBackColor = true;
            this.btnEditMode.Click += new System.EventHandler(this.btnEditMode_Click);
            // 
            // btnSaveModel
            // 
            this.btnSaveModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveModel.Location = new System.Drawing.Point(499, 3);
            this.btnSaveModel.MyValue = "保存成模板";
            this.btnSaveModel.Name = "btnSaveModel";
            this.btnSaveModel.Size = new System.Drawing.Size(75, 23);
            this.btnSaveModel.TabIndex = 64;
            this.btnSaveModel.Tag = "fixed";
            this.btnSaveModel.Text = "保存成模板";
            this.btnSaveModel.UseVisualStyleBackColor = true;
            this.btnSaveModel.Click += new System.EventHandler(this.btnSaveModel_Click);
            // 
            // btnEditItem
            // 
            this.btnEditItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditItem.Location = new System.Drawing.Point(418, 3);
            this.btnEditItem.MyValue = "编辑项目";
            this.btnEditItem.Name = "btnEditItem";
            this.btnEditItem.Size = new System.Drawing.Size(75, 23);
            this.btnEditItem.TabIndex = 63;
            this.btnEditItem.Tag = "fixed";
            this.btnEditItem.Text = "编辑项目";
            this.btnEditItem.UseVisualStyleBackColor = true;
            this.btnEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            // 
            // txtColInstrCode
            // 
            this.txtColInstrCode.Location = new System.Drawing.Point(145, 6);
            this.txtColInstrCode.Name = "txtColInstrCode";
            this.txtColInstrCode.Size = new System.Drawing.Size(100, 21);
            this.txtColInstrCode.TabIndex = 557;
            this.txtColInstrCode.Tag = "fixed";
            // 
            // FrmMultiSampleInputDist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1076, 746);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmMultiSampleInputDist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "样品登记";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMultiSampleInputDist_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMultiSampleInputDist_FormClosing);
            this.cmsSampleItem.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmsSubSample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsSampPub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSampAccept)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelSub.ResumeLayout(false);
            this.spcSubCodeDistDetail.Panel1.ResumeLayout(false);
            this.spcSubCodeDistDetail.Panel2.ResumeLayout(false);
            this.spcSubCodeDistDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSubSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDistDetail)).EndInit();
            this.cmsDistDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsSampDistDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnlSubSample.ResumeLayout(false);
            this.pnlSubSample.PerformLayout();
            this.panelItem.ResumeLayout(false);
            this.panelItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlSampItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
