/*
 * About box of the ASE tools: shows the values kept under the AboutASE registry key through the
 * AseRegistry.GetAbout* getters (each seeds its placeholder on first read). OK closes it.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    /// <summary>
    /// Read-only window listing nine values fetched through AseRegistry getters. Construction only
    /// builds the controls. The Load event, wired at the end of InitializeComponent, fills each
    /// text box once, so the window shows the values present when it first appears and does not
    /// refresh them while it stays open. The boxes are ReadOnly, and OK is both the AcceptButton
    /// and the CancelButton, so Enter, Escape and a click on OK all end in the same Close call.
    /// </summary>
    public class AboutAse14 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblBuild;
        private System.Windows.Forms.TextBox tbxBuild;
        private System.Windows.Forms.Label lblPlatform;
        private System.Windows.Forms.TextBox tbxPlatform;
        private System.Windows.Forms.Label lblClientName;
        private System.Windows.Forms.TextBox tbxClientName;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox tbxLocation;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox tbxSerialNumber;
        private System.Windows.Forms.Label lblAuthorized;
        private System.Windows.Forms.TextBox tbxAuthorized;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.TextBox tbxActive;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.TextBox tbxTimeOut;
        private System.Windows.Forms.Label lblInstallId;
        private System.Windows.Forms.TextBox tbxInstallId;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Stays null here because InitializeComponent never assigns it, so the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no registry value is read until Load fires.
        /// </summary>
        public AboutAse14()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, just before the form first appears. Each getter's string goes straight into
        /// its box with no parsing or formatting, so the text is shown exactly as the getter
        /// returns it.
        /// </summary>
        private void AboutAse14_Load(object sender, EventArgs e)
        {
            tbxBuild.Text = AseRegistry.GetAboutBuild();
            tbxPlatform.Text = AseRegistry.GetAboutPlatform();
            tbxClientName.Text = AseRegistry.GetAboutClientName();
            tbxLocation.Text = AseRegistry.GetAboutLocation();
            tbxSerialNumber.Text = AseRegistry.GetAboutSerialNumber();
            tbxAuthorized.Text = AseRegistry.GetAboutAuthorized();
            tbxActive.Text = AseRegistry.GetAboutActive();
            tbxTimeOut.Text = AseRegistry.GetAboutTimeOut();
            tbxInstallId.Text = AseRegistry.GetAboutInstallId();
        }

        /// <summary>
        /// Reached by a click, by Enter through AcceptButton and by Escape through CancelButton.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the managed path, and only when it exists;
            // base.Dispose runs in every case so the form and its controls are still released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBuild = new System.Windows.Forms.Label();
            this.tbxBuild = new System.Windows.Forms.TextBox();
            this.lblPlatform = new System.Windows.Forms.Label();
            this.tbxPlatform = new System.Windows.Forms.TextBox();
            this.lblClientName = new System.Windows.Forms.Label();
            this.tbxClientName = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.tbxLocation = new System.Windows.Forms.TextBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.tbxSerialNumber = new System.Windows.Forms.TextBox();
            this.lblAuthorized = new System.Windows.Forms.Label();
            this.tbxAuthorized = new System.Windows.Forms.TextBox();
            this.lblActive = new System.Windows.Forms.Label();
            this.tbxActive = new System.Windows.Forms.TextBox();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.tbxTimeOut = new System.Windows.Forms.TextBox();
            this.lblInstallId = new System.Windows.Forms.Label();
            this.tbxInstallId = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBuild
            // 
            this.lblBuild.AutoSize = true;
            this.lblBuild.Location = new System.Drawing.Point(12, 15);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.TabIndex = 0;
            this.lblBuild.Text = "Build:";
            // 
            // tbxBuild
            // 
            this.tbxBuild.Location = new System.Drawing.Point(132, 12);
            this.tbxBuild.Name = "tbxBuild";
            this.tbxBuild.Size = new System.Drawing.Size(180, 20);
            this.tbxBuild.TabIndex = 1;
            this.tbxBuild.ReadOnly = true;
            // 
            // lblPlatform
            // 
            this.lblPlatform.AutoSize = true;
            this.lblPlatform.Location = new System.Drawing.Point(12, 41);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.TabIndex = 2;
            this.lblPlatform.Text = "Platform:";
            // 
            // tbxPlatform
            // 
            this.tbxPlatform.Location = new System.Drawing.Point(132, 38);
            this.tbxPlatform.Name = "tbxPlatform";
            this.tbxPlatform.Size = new System.Drawing.Size(180, 20);
            this.tbxPlatform.TabIndex = 3;
            this.tbxPlatform.ReadOnly = true;
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Location = new System.Drawing.Point(12, 67);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.TabIndex = 4;
            this.lblClientName.Text = "Client:";
            // 
            // tbxClientName
            // 
            this.tbxClientName.Location = new System.Drawing.Point(132, 64);
            this.tbxClientName.Name = "tbxClientName";
            this.tbxClientName.Size = new System.Drawing.Size(180, 20);
            this.tbxClientName.TabIndex = 5;
            this.tbxClientName.ReadOnly = true;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 93);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Text = "Location:";
            // 
            // tbxLocation
            // 
            this.tbxLocation.Location = new System.Drawing.Point(132, 90);
            this.tbxLocation.Name = "tbxLocation";
            this.tbxLocation.Size = new System.Drawing.Size(180, 20);
            this.tbxLocation.TabIndex = 7;
            this.tbxLocation.ReadOnly = true;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(12, 119);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.TabIndex = 8;
            this.lblSerialNumber.Text = "Serial number:";
            // 
            // tbxSerialNumber
            // 
            this.tbxSerialNumber.Location = new System.Drawing.Point(132, 116);
            this.tbxSerialNumber.Name = "tbxSerialNumber";
            this.tbxSerialNumber.Size = new System.Drawing.Size(180, 20);
            this.tbxSerialNumber.TabIndex = 9;
            this.tbxSerialNumber.ReadOnly = true;
            // 
            // lblAuthorized
            // 
            this.lblAuthorized.AutoSize = true;
            this.lblAuthorized.Location = new System.Drawing.Point(12, 145);
            this.lblAuthorized.Name = "lblAuthorized";
            this.lblAuthorized.TabIndex = 10;
            this.lblAuthorized.Text = "Licenses purchased:";
            // 
            // tbxAuthorized
            // 
            this.tbxAuthorized.Location = new System.Drawing.Point(132, 142);
            this.tbxAuthorized.Name = "tbxAuthorized";
            this.tbxAuthorized.Size = new System.Drawing.Size(180, 20);
            this.tbxAuthorized.TabIndex = 11;
            this.tbxAuthorized.ReadOnly = true;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(12, 171);
            this.lblActive.Name = "lblActive";
            this.lblActive.TabIndex = 12;
            this.lblActive.Text = "Licenses in use:";
            // 
            // tbxActive
            // 
            this.tbxActive.Location = new System.Drawing.Point(132, 168);
            this.tbxActive.Name = "tbxActive";
            this.tbxActive.Size = new System.Drawing.Size(180, 20);
            this.tbxActive.TabIndex = 13;
            this.tbxActive.ReadOnly = true;
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Location = new System.Drawing.Point(12, 197);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.TabIndex = 14;
            this.lblTimeOut.Text = "Time out:";
            // 
            // tbxTimeOut
            // 
            this.tbxTimeOut.Location = new System.Drawing.Point(132, 194);
            this.tbxTimeOut.Name = "tbxTimeOut";
            this.tbxTimeOut.Size = new System.Drawing.Size(180, 20);
            this.tbxTimeOut.TabIndex = 15;
            this.tbxTimeOut.ReadOnly = true;
            // 
            // lblInstallId
            // 
            this.lblInstallId.AutoSize = true;
            this.lblInstallId.Location = new System.Drawing.Point(12, 223);
            this.lblInstallId.Name = "lblInstallId";
            this.lblInstallId.TabIndex = 16;
            this.lblInstallId.Text = "Install id:";
            // 
            // tbxInstallId
            // 
            this.tbxInstallId.Location = new System.Drawing.Point(132, 220);
            this.tbxInstallId.Name = "tbxInstallId";
            this.tbxInstallId.Size = new System.Drawing.Size(180, 20);
            this.tbxInstallId.TabIndex = 17;
            this.tbxInstallId.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AboutAse14
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 287);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbxInstallId);
            this.Controls.Add(this.lblInstallId);
            this.Controls.Add(this.tbxTimeOut);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.tbxActive);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tbxAuthorized);
            this.Controls.Add(this.lblAuthorized);
            this.Controls.Add(this.tbxSerialNumber);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.tbxLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.tbxClientName);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.tbxPlatform);
            this.Controls.Add(this.lblPlatform);
            this.Controls.Add(this.tbxBuild);
            this.Controls.Add(this.lblBuild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutAse14";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About ASE";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AboutAse14_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
