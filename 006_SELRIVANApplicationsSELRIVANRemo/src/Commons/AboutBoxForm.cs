using System;
using System.Windows.Forms;

using SELRIVAN.Commons.BraveLix.Commons;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    public class AboutBoxForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix
    {
        private System.ComponentModel.IContainer components = null;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelCopyright;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelVersionCaption;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelVersion;
        private System.Windows.Forms.LinkLabel linkCompany;
        private System.Windows.Forms.PictureBox pictureLogo;

        public AboutBoxForm()
        {
            InitializeComponent();
            try
            {
                labelVersion.Text = SELRIVANFormCommon.AssemblyVersionDisplayValue;
                labelCopyright.Text = SELRIVANFormCommon.AssemblyCopyright;
            }
            catch (Exception exception)
            {
                ErrorMessageBox(this, exception);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void linkCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(this.linkCompany.Text);
            }
            catch (Exception exception)
            {
                ErrorMessageBox(this, exception);
            }
        }

        private void pictureLogo_Click(object sender, EventArgs e)
        {
            try
            {
            this.Close();
            }
            catch (Exception exception)
            {
                ErrorMessageBox(this, exception);
            }
        }

        private void AboutBoxForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // This fires wherever focus is, because InitializeComponent sets KeyPreview and
                // the form sees keys before its child controls.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception exception)
            {
                ErrorMessageBox(this, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logo is added last, which puts it at the back of the z-order so the transparent
        /// labels and link draw over the docked image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBoxForm));
            this.labelCopyright = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.labelVersionCaption = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.labelVersion = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.linkCompany = new System.Windows.Forms.LinkLabel();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCopyright
            // 
            this.labelCopyright.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.Location = new System.Drawing.Point(255, 282);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(323, 14);
            this.labelCopyright.TabIndex = 5;
            this.labelCopyright.Text = "Copyright © 2009-2010 Northwind Software Ltd.";
            // 
            // labelVersionCaption
            // 
            this.labelVersionCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelVersionCaption.Location = new System.Drawing.Point(255, 262);
            this.labelVersionCaption.Name = "labelVersionCaption";
            this.labelVersionCaption.Size = new System.Drawing.Size(40, 14);
            this.labelVersionCaption.TabIndex = 3;
            this.labelVersionCaption.Text = "Version";
            // 
            // labelVersion
            // 
            this.labelVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Location = new System.Drawing.Point(309, 262);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(29, 14);
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "0.0.0";
            // 
            // linkCompany
            // 
            this.linkCompany.AutoSize = true;
            this.linkCompany.BackColor = System.Drawing.Color.Transparent;
            this.linkCompany.Location = new System.Drawing.Point(252, 311);
            this.linkCompany.Name = "linkCompany";
            this.linkCompany.Size = new System.Drawing.Size(157, 14);
            this.linkCompany.TabIndex = 7;
            this.linkCompany.TabStop = true;
            this.linkCompany.Text = "http://www.vendor.example/";
            this.linkCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCompany_LinkClicked);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureLogo.Image")));
            this.pictureLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(590, 388);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureLogo.TabIndex = 9;
            this.pictureLogo.TabStop = false;
            this.pictureLogo.Click += new System.EventHandler(this.pictureLogo_Click);
            // 
            // AboutBoxForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(590, 388);
            this.Controls.Add(this.linkCompany);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersionCaption);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.pictureLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SELRIVAN Remote Desktop";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AboutBoxForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
