namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons {
    partial class MainMenuForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.selrivanPictureEdit1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPictureEdit();
            this.selrivanPanelControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            this.labelCopyright = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.labelVersion = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.labelVersionCaption = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.selrivanPictureEdit2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPictureEdit();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).BeginInit();
            this.selrivanPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPictureEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.selrivanPictureEdit1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // selrivanPictureEdit1
            // 
            resources.ApplyResources(this.selrivanPictureEdit1, "selrivanPictureEdit1");
            this.selrivanPictureEdit1.Name = "selrivanPictureEdit1";
            this.selrivanPictureEdit1.Properties.AccessibleDescription = resources.GetString("selrivanPictureEdit1.Properties.AccessibleDescription");
            this.selrivanPictureEdit1.Properties.AccessibleName = resources.GetString("selrivanPictureEdit1.Properties.AccessibleName");
            this.selrivanPictureEdit1.Properties.AllowFocused = false;
            this.selrivanPictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPictureEdit1.Properties.Appearance.BackColor")));
            this.selrivanPictureEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPictureEdit1.Properties.Appearance.GradientMode")));
            this.selrivanPictureEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPictureEdit1.Properties.Appearance.Image")));
            this.selrivanPictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.selrivanPictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanPictureEdit1.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.selrivanPictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // selrivanPanelControl1
            // 
            resources.ApplyResources(this.selrivanPanelControl1, "selrivanPanelControl1");
            this.selrivanPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanPanelControl1.Controls.Add(this.labelCopyright);
            this.selrivanPanelControl1.Controls.Add(this.labelVersion);
            this.selrivanPanelControl1.Controls.Add(this.labelVersionCaption);
            this.selrivanPanelControl1.Controls.Add(this.selrivanPictureEdit2);
            this.selrivanPanelControl1.Name = "selrivanPanelControl1";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelVersionCaption
            // 
            resources.ApplyResources(this.labelVersionCaption, "labelVersionCaption");
            this.labelVersionCaption.Name = "labelVersionCaption";
            // 
            // selrivanPictureEdit2
            // 
            resources.ApplyResources(this.selrivanPictureEdit2, "selrivanPictureEdit2");
            this.selrivanPictureEdit2.EditValue = global::SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Properties.Resources.SELRIVANRemoteDesktop;
            this.selrivanPictureEdit2.Name = "selrivanPictureEdit2";
            this.selrivanPictureEdit2.Properties.AccessibleDescription = resources.GetString("selrivanPictureEdit2.Properties.AccessibleDescription");
            this.selrivanPictureEdit2.Properties.AccessibleName = resources.GetString("selrivanPictureEdit2.Properties.AccessibleName");
            this.selrivanPictureEdit2.Properties.AllowFocused = false;
            this.selrivanPictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPictureEdit2.Properties.Appearance.BackColor")));
            this.selrivanPictureEdit2.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPictureEdit2.Properties.Appearance.GradientMode")));
            this.selrivanPictureEdit2.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPictureEdit2.Properties.Appearance.Image")));
            this.selrivanPictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.selrivanPictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanPictureEdit2.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.selrivanPictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Url = new System.Uri("http://www.vendor.example/erp/remotedesktop/", System.UriKind.Absolute);
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MainMenuForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).EndInit();
            this.selrivanPanelControl1.ResumeLayout(false);
            this.selrivanPanelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPictureEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPictureEdit selrivanPictureEdit1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPictureEdit selrivanPictureEdit2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelCopyright;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelVersion;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelVersionCaption;
    }
}
