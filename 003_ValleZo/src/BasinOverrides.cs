/*
 * Basin overrides: shows the slope and radius overrides that AseRegistry.GetBasinSlopeOverride and
 * GetBasinRadiusOverride read (basinOverrideSlope, basinOverrideRadius), and OK writes both boxes
 * back as text with RegKeyStoreString. Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    /// <summary>
    /// Lets the user edit two basin override values as plain text in a fixed, always-on-top dialog.
    /// Load fills both boxes from AseRegistry, and OK stores both strings exactly as typed under
    /// RegKeyApplicationVariables before closing. Enter and Escape trigger OK and Cancel through
    /// AcceptButton and CancelButton.
    /// </summary>
    public class BasinOverrides : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblSlopeOverride;
        private System.Windows.Forms.TextBox tbxSlopeOverride;
        private System.Windows.Forms.Label lblRadiusOverride;
        private System.Windows.Forms.TextBox tbxRadiusOverride;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public BasinOverrides()
        {
            InitializeComponent();
        }

        private void BasinOverrides_Load(object sender, EventArgs e)
        {
            // The boxes are filled on Load, so pressing OK without edits writes back whatever
            // these getters returned.
            tbxSlopeOverride.Text = AseRegistry.GetBasinSlopeOverride();
            tbxRadiusOverride.Text = AseRegistry.GetBasinRadiusOverride();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both writes come before Close, so if either call throws, the dialog stays open.
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinOverrideSlope", tbxSlopeOverride.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinOverrideRadius", tbxRadiusOverride.Text);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape also lands here through CancelButton, and nothing is written.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the child controls go with base.Dispose.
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
            this.lblSlopeOverride = new System.Windows.Forms.Label();
            this.tbxSlopeOverride = new System.Windows.Forms.TextBox();
            this.lblRadiusOverride = new System.Windows.Forms.Label();
            this.tbxRadiusOverride = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSlopeOverride
            // 
            this.lblSlopeOverride.AutoSize = true;
            this.lblSlopeOverride.Location = new System.Drawing.Point(12, 15);
            this.lblSlopeOverride.Name = "lblSlopeOverride";
            this.lblSlopeOverride.TabIndex = 0;
            this.lblSlopeOverride.Text = "Slope override (x:1):";
            // 
            // tbxSlopeOverride
            // 
            this.tbxSlopeOverride.Location = new System.Drawing.Point(142, 12);
            this.tbxSlopeOverride.Name = "tbxSlopeOverride";
            this.tbxSlopeOverride.Size = new System.Drawing.Size(80, 20);
            this.tbxSlopeOverride.TabIndex = 1;
            // 
            // lblRadiusOverride
            // 
            this.lblRadiusOverride.AutoSize = true;
            this.lblRadiusOverride.Location = new System.Drawing.Point(12, 41);
            this.lblRadiusOverride.Name = "lblRadiusOverride";
            this.lblRadiusOverride.TabIndex = 2;
            this.lblRadiusOverride.Text = "Radius override:";
            // 
            // tbxRadiusOverride
            // 
            this.tbxRadiusOverride.Location = new System.Drawing.Point(142, 38);
            this.tbxRadiusOverride.Name = "tbxRadiusOverride";
            this.tbxRadiusOverride.Size = new System.Drawing.Size(80, 20);
            this.tbxRadiusOverride.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BasinOverrides
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(234, 105);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbxRadiusOverride);
            this.Controls.Add(this.lblRadiusOverride);
            this.Controls.Add(this.tbxSlopeOverride);
            this.Controls.Add(this.lblSlopeOverride);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasinOverrides";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASE Basin Overrides";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.BasinOverrides_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
