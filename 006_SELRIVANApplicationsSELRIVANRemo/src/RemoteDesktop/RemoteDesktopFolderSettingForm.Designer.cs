namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop
{
    partial class RemoteDesktopFolderSettingForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteDesktopFolderSettingForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.selrivanLayoutControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Layout.SELRIVANLayoutControl();
            this.selrivanButtonEdit1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
            this.bindingSourceSelected = new System.Windows.Forms.BindingSource();
            this.dataSetSelected = new SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet();
            this.dataName = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bindingSourceColor = new System.Windows.Forms.BindingSource();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.selrivanPanelControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            this.buttonTemporary = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.buttonCancel = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.buttonOK = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.selrivanPanelControl2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.selrivanPanelControl3 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanLayoutControl1)).BeginInit();
            this.selrivanLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanButtonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceColor)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).BeginInit();
            this.selrivanPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl2)).BeginInit();
            this.selrivanPanelControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl3)).BeginInit();
            this.selrivanPanelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // selrivanLayoutControl1
            // 
            resources.ApplyResources(this.selrivanLayoutControl1, "selrivanLayoutControl1");
            this.selrivanLayoutControl1.AllowCustomizationMenu = false;
            this.selrivanLayoutControl1.Controls.Add(this.selrivanButtonEdit1);
            this.selrivanLayoutControl1.Controls.Add(this.dataName);
            this.selrivanLayoutControl1.Name = "selrivanLayoutControl1";
            this.selrivanLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(927, 210, 250, 350);
            this.selrivanLayoutControl1.OptionsFocus.AllowFocusGroups = false;
            this.selrivanLayoutControl1.OptionsFocus.AllowFocusTabbedGroups = false;
            this.selrivanLayoutControl1.Root = this.layoutControlGroup1;
            // 
            // selrivanButtonEdit1
            // 
            resources.ApplyResources(this.selrivanButtonEdit1, "selrivanButtonEdit1");
            this.selrivanButtonEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SortOrder", true));
            this.selrivanButtonEdit1.Name = "selrivanButtonEdit1";
            this.selrivanButtonEdit1.Properties.AccessibleDescription = resources.GetString("selrivanButtonEdit1.Properties.AccessibleDescription");
            this.selrivanButtonEdit1.Properties.AccessibleName = resources.GetString("selrivanButtonEdit1.Properties.AccessibleName");
            this.selrivanButtonEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.AutoHeight")));
            this.selrivanButtonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selrivanButtonEdit1.Properties.Buttons"))))});
            this.selrivanButtonEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.AutoComplete")));
            this.selrivanButtonEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.BeepOnError")));
            this.selrivanButtonEdit1.Properties.Mask.EditMask = resources.GetString("selrivanButtonEdit1.Properties.Mask.EditMask");
            this.selrivanButtonEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.selrivanButtonEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.MaskType")));
            this.selrivanButtonEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.PlaceHolder")));
            this.selrivanButtonEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.SaveLiteral")));
            this.selrivanButtonEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.ShowPlaceHolders")));
            this.selrivanButtonEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.selrivanButtonEdit1.Properties.NullValuePrompt = resources.GetString("selrivanButtonEdit1.Properties.NullValuePrompt");
            this.selrivanButtonEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("selrivanButtonEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.selrivanButtonEdit1.StyleController = this.selrivanLayoutControl1;
            // 
            // bindingSourceSelected
            // 
            this.bindingSourceSelected.DataMember = "RemoteDesktopTable";
            this.bindingSourceSelected.DataSource = this.dataSetSelected;
            // 
            // dataSetSelected
            // 
            this.dataSetSelected.DataSetName = "SELRIVANRemoteDesktopDataSet";
            this.dataSetSelected.EnforceConstraints = false;
            this.dataSetSelected.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataName
            // 
            resources.ApplyResources(this.dataName, "dataName");
            this.dataName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Name", true));
            this.dataName.Name = "dataName";
            this.dataName.Properties.AccessibleDescription = resources.GetString("dataName.Properties.AccessibleDescription");
            this.dataName.Properties.AccessibleName = resources.GetString("dataName.Properties.AccessibleName");
            this.dataName.Properties.AutoHeight = ((bool)(resources.GetObject("dataName.Properties.AutoHeight")));
            this.dataName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataName.Properties.Mask.AutoComplete")));
            this.dataName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataName.Properties.Mask.BeepOnError")));
            this.dataName.Properties.Mask.EditMask = resources.GetString("dataName.Properties.Mask.EditMask");
            this.dataName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataName.Properties.Mask.IgnoreMaskBlank")));
            this.dataName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataName.Properties.Mask.MaskType")));
            this.dataName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataName.Properties.Mask.PlaceHolder")));
            this.dataName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataName.Properties.Mask.SaveLiteral")));
            this.dataName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataName.Properties.Mask.ShowPlaceHolders")));
            this.dataName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataName.Properties.NullValuePrompt = resources.GetString("dataName.Properties.NullValuePrompt");
            this.dataName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataName.Properties.NullValuePromptShowForEmptyValue")));
            this.dataName.StyleController = this.selrivanLayoutControl1;
            // 
            // toolTipTitleItem1
            // 
            resources.ApplyResources(toolTipTitleItem1, "toolTipTitleItem1");
            // 
            // toolTipItem1
            // 
            resources.ApplyResources(toolTipItem1, "toolTipItem1");
            toolTipItem1.LeftIndent = 6;
            // 
            // superToolTip1
            // 
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.dataName.SuperTip = superToolTip1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            // 
            // layoutControlGroup1.GroupBordersVisible を false に設定すると、
            // レイアウト コントロールの各アイテム周辺に境界線は表示されません。
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(378, 56);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dataName;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(376, 25);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(36, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(188, 25);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(188, 29);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.selrivanButtonEdit1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(188, 29);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(36, 14);
            // 
            // bindingSourceColor
            // 
            this.bindingSourceColor.DataMember = "SettingTable";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // selrivanPanelControl1
            // 
            resources.ApplyResources(this.selrivanPanelControl1, "selrivanPanelControl1");
            this.selrivanPanelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl1.Appearance.BackColor")));
            this.selrivanPanelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPanelControl1.Appearance.GradientMode")));
            this.selrivanPanelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPanelControl1.Appearance.Image")));
            this.selrivanPanelControl1.Appearance.Options.UseBackColor = true;
            this.selrivanPanelControl1.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("selrivanPanelControl1.BorderStyle")));
            this.selrivanPanelControl1.Controls.Add(this.buttonTemporary);
            this.selrivanPanelControl1.Controls.Add(this.buttonCancel);
            this.selrivanPanelControl1.Controls.Add(this.buttonOK);
            this.selrivanPanelControl1.Name = "selrivanPanelControl1";
            // 
            // buttonTemporary
            // 
            resources.ApplyResources(this.buttonTemporary, "buttonTemporary");
            this.buttonTemporary.Name = "buttonTemporary";
            this.buttonTemporary.Click += new System.EventHandler(this.buttonTemporary_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // selrivanPanelControl2
            // 
            resources.ApplyResources(this.selrivanPanelControl2, "selrivanPanelControl2");
            this.selrivanPanelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl2.Appearance.BackColor")));
            this.selrivanPanelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPanelControl2.Appearance.GradientMode")));
            this.selrivanPanelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPanelControl2.Appearance.Image")));
            this.selrivanPanelControl2.Appearance.Options.UseBackColor = true;
            this.selrivanPanelControl2.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("selrivanPanelControl2.BorderStyle")));
            this.selrivanPanelControl2.Controls.Add(this.tableLayoutPanel2);
            this.selrivanPanelControl2.Name = "selrivanPanelControl2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // selrivanPanelControl3
            // 
            resources.ApplyResources(this.selrivanPanelControl3, "selrivanPanelControl3");
            this.selrivanPanelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl3.Appearance.BackColor")));
            this.selrivanPanelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPanelControl3.Appearance.GradientMode")));
            this.selrivanPanelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPanelControl3.Appearance.Image")));
            this.selrivanPanelControl3.Appearance.Options.UseBackColor = true;
            this.selrivanPanelControl3.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(resources.GetObject("selrivanPanelControl3.BorderStyle")));
            this.selrivanPanelControl3.Controls.Add(this.selrivanLayoutControl1);
            this.selrivanPanelControl3.Name = "selrivanPanelControl3";
            // 
            // RemoteDesktopFolderSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RemoteDesktopFolderSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.selrivanLayoutControl1)).EndInit();
            this.selrivanLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selrivanButtonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceColor)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).EndInit();
            this.selrivanPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl2)).EndInit();
            this.selrivanPanelControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl3)).EndInit();
            this.selrivanPanelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SELRIVAN.Commons.BrilaNor.Windows.Layout.SELRIVANLayoutControl selrivanLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet dataSetSelected;
        private System.Windows.Forms.BindingSource bindingSourceSelected;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonOK;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl3;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonCancel;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonTemporary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.BindingSource bindingSourceColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit selrivanButtonEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        #region IRemoteDesktopSettingForm メンバ
        System.Windows.Forms.DialogResult SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.IRemoteDesktopSettingForm.ShowDialog()
        {
            return this.ShowDialog();
        }
        #endregion
    }
}
