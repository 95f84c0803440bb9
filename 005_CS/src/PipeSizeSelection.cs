/*
 * Asks for a storm pipe diameter from a fixed drop-down of inch sizes and keeps the answer in the
 * static iPipeDiameter, which outlives each form instance, so every opening starts on the previous
 * choice. OK stores the selected size and closes; Cancel or Escape closes without storing
 * anything.
 */
#region Namespaces
using System;
using System.Windows.Forms;
#endregion //Namespaces

namespace CS
{
    // The storm pipe diameter (inches) that NetPipeDiameterSelect returns to LISP; Cancel keeps the last one.
    public class PipeSizeSelection : System.Windows.Forms.Form
    {
        public static short iPipeDiameter;

        private Label lblPipeDiameter;
        private ComboBox cbxPipeDiameter;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null; // Required by designer.

        public PipeSizeSelection() { //Constructor
            // Required by designer.
            InitializeComponent();
        }

        private void PipeSizeSelection_Load(object sender, EventArgs e) {
            // A value that is not in the list gives IndexOf -1, which is clamped to 0. For
            // example, the initial 0 preselects "12".
            cbxPipeDiameter.SelectedIndex = Math.Max(0, cbxPipeDiameter.Items.IndexOf(iPipeDiameter.ToString()));
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The DropDownList style and the selection made in Load mean SelectedItem is one of
            // the listed strings, such as "24", converted to 24.
            iPipeDiameter = Convert.ToInt16(cbxPipeDiameter.SelectedItem);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        #region Clean up any resources being used.
        // Clean up any resources being used.
        protected override void Dispose( bool disposing ) {
            if(disposing && components != null){
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion //Clean up any resources being used.

        #region Windows Form Designer generated code
            // Required method for Designer support - do not modify
            // the contents of this method with the code editor.
        private void InitializeComponent() {
            this.lblPipeDiameter = new System.Windows.Forms.Label();
            this.cbxPipeDiameter = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPipeDiameter
            // 
            this.lblPipeDiameter.AutoSize = true;
            this.lblPipeDiameter.Location = new System.Drawing.Point(12, 15);
            this.lblPipeDiameter.Name = "lblPipeDiameter";
            this.lblPipeDiameter.Size = new System.Drawing.Size(100, 13);
            this.lblPipeDiameter.TabIndex = 0;
            this.lblPipeDiameter.Text = "Pipe Diameter (in.):";
            // 
            // cbxPipeDiameter
            // 
            this.cbxPipeDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPipeDiameter.Items.AddRange(new object[] {
            "12", "15", "18", "24", "30", "36", "42", "48", "54", "60", "72"});
            this.cbxPipeDiameter.Location = new System.Drawing.Point(118, 12);
            this.cbxPipeDiameter.Name = "cbxPipeDiameter";
            this.cbxPipeDiameter.Size = new System.Drawing.Size(66, 21);
            this.cbxPipeDiameter.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(104, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PipeSizeSelection
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(196, 80);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbxPipeDiameter);
            this.Controls.Add(this.lblPipeDiameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PipeSizeSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Storm Pipe Diameter";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PipeSizeSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    } // end class
} // end namespace
