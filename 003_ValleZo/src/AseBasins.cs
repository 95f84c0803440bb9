/*
 * Basin specifications: shows the basin values that the AseRegistry.GetBasin* getters read from the
 * application-variables key (seeding their defaults on first read), and OK writes each box back as
 * text under the same value name with RegKeyStoreString. Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    /// <summary>
    /// Editable form for eight basin settings kept as strings in the registry. Load copies each
    /// AseRegistry.GetBasin* result into its own text box. OK writes every box back under
    /// RegKeyApplicationVariables with RegKeyStoreString and then closes. Cancel, or Escape through
    /// CancelButton, closes without writing. Enter runs the same save path as OK because OK is the
    /// AcceptButton. Nothing is parsed or range-checked, so an empty box or a non-number in a
    /// numeric field is stored exactly as typed.
    /// </summary>
    public class AseBasins : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblBasinName;
        private System.Windows.Forms.TextBox tbxBasinName;
        private System.Windows.Forms.Label lblLowReferenceElevation;
        private System.Windows.Forms.TextBox tbxLowReferenceElevation;
        private System.Windows.Forms.Label lblSlopeLabelTopBankOffset;
        private System.Windows.Forms.TextBox tbxSlopeLabelTopBankOffset;
        private System.Windows.Forms.Label lblSlopeLabelHeight;
        private System.Windows.Forms.TextBox tbxSlopeLabelHeight;
        private System.Windows.Forms.Label lblSlopeLabelRotation;
        private System.Windows.Forms.TextBox tbxSlopeLabelRotation;
        private System.Windows.Forms.Label lblFreeBoard;
        private System.Windows.Forms.TextBox tbxFreeBoard;
        private System.Windows.Forms.Label lblBasinDepth;
        private System.Windows.Forms.TextBox tbxBasinDepth;
        private System.Windows.Forms.Label lblBasinSlope;
        private System.Windows.Forms.TextBox tbxBasinSlope;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AseBasins()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires once when the form is first shown. The boxes therefore hold the values current at
        /// that moment and are not refreshed while the form is open.
        /// </summary>
        private void AseBasins_Load(object sender, EventArgs e)
        {
            tbxBasinName.Text = AseRegistry.GetBasinName();
            tbxLowReferenceElevation.Text = AseRegistry.GetBasinlowReferenceElevation();
            tbxSlopeLabelTopBankOffset.Text = AseRegistry.GetBasinSlopeLabelTopBankOffset();
            tbxSlopeLabelHeight.Text = AseRegistry.GetBasinSlopeLabelHeight();
            tbxSlopeLabelRotation.Text = AseRegistry.GetBasinSlopeLabelRotation();
            tbxFreeBoard.Text = AseRegistry.GetBasinFreeBoard();
            tbxBasinDepth.Text = AseRegistry.GetBasinDepth();
            tbxBasinSlope.Text = AseRegistry.GetBasinSlope();
        }

        /// <summary>
        /// Writes the eight boxes one after another, then closes. There is no rollback: if one
        /// store call throws, the calls before it have already written their values, the later ones
        /// are skipped and Close is not reached.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each box is paired with its value name only by these literals, so a box's text is
            // stored under exactly that name. For example, the basin name box is stored as
            // sBasinId.
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "sBasinId", tbxBasinName.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "lowReferenceElevation", tbxLowReferenceElevation.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", tbxSlopeLabelTopBankOffset.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "BasinSlopeLabelHeight", tbxSlopeLabelHeight.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "BasinSlopeLabelRotation", tbxSlopeLabelRotation.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "freeBoard", tbxFreeBoard.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinDepth", tbxBasinDepth.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinSlope", tbxBasinSlope.Text);
            this.Close();
        }

        /// <summary>
        /// Closes without touching the registry, so every edit made since Load is dropped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the managed path and only when it is not null;
            // base.Dispose runs in every case.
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
            this.lblBasinName = new System.Windows.Forms.Label();
            this.tbxBasinName = new System.Windows.Forms.TextBox();
            this.lblLowReferenceElevation = new System.Windows.Forms.Label();
            this.tbxLowReferenceElevation = new System.Windows.Forms.TextBox();
            this.lblSlopeLabelTopBankOffset = new System.Windows.Forms.Label();
            this.tbxSlopeLabelTopBankOffset = new System.Windows.Forms.TextBox();
            this.lblSlopeLabelHeight = new System.Windows.Forms.Label();
            this.tbxSlopeLabelHeight = new System.Windows.Forms.TextBox();
            this.lblSlopeLabelRotation = new System.Windows.Forms.Label();
            this.tbxSlopeLabelRotation = new System.Windows.Forms.TextBox();
            this.lblFreeBoard = new System.Windows.Forms.Label();
            this.tbxFreeBoard = new System.Windows.Forms.TextBox();
            this.lblBasinDepth = new System.Windows.Forms.Label();
            this.tbxBasinDepth = new System.Windows.Forms.TextBox();
            this.lblBasinSlope = new System.Windows.Forms.Label();
            this.tbxBasinSlope = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBasinName
            // 
            this.lblBasinName.AutoSize = true;
            this.lblBasinName.Location = new System.Drawing.Point(12, 15);
            this.lblBasinName.Name = "lblBasinName";
            this.lblBasinName.TabIndex = 0;
            this.lblBasinName.Text = "Basin name:";
            // 
            // tbxBasinName
            // 
            this.tbxBasinName.Location = new System.Drawing.Point(192, 12);
            this.tbxBasinName.Name = "tbxBasinName";
            this.tbxBasinName.Size = new System.Drawing.Size(120, 20);
            this.tbxBasinName.TabIndex = 1;
            // 
            // lblLowReferenceElevation
            // 
            this.lblLowReferenceElevation.AutoSize = true;
            this.lblLowReferenceElevation.Location = new System.Drawing.Point(12, 41);
            this.lblLowReferenceElevation.Name = "lblLowReferenceElevation";
            this.lblLowReferenceElevation.TabIndex = 2;
            this.lblLowReferenceElevation.Text = "Low reference elevation:";
            // 
            // tbxLowReferenceElevation
            // 
            this.tbxLowReferenceElevation.Location = new System.Drawing.Point(192, 38);
            this.tbxLowReferenceElevation.Name = "tbxLowReferenceElevation";
            this.tbxLowReferenceElevation.Size = new System.Drawing.Size(120, 20);
            this.tbxLowReferenceElevation.TabIndex = 3;
            // 
            // lblSlopeLabelTopBankOffset
            // 
            this.lblSlopeLabelTopBankOffset.AutoSize = true;
            this.lblSlopeLabelTopBankOffset.Location = new System.Drawing.Point(12, 67);
            this.lblSlopeLabelTopBankOffset.Name = "lblSlopeLabelTopBankOffset";
            this.lblSlopeLabelTopBankOffset.TabIndex = 4;
            this.lblSlopeLabelTopBankOffset.Text = "Slope label offset (top of bank):";
            // 
            // tbxSlopeLabelTopBankOffset
            // 
            this.tbxSlopeLabelTopBankOffset.Location = new System.Drawing.Point(192, 64);
            this.tbxSlopeLabelTopBankOffset.Name = "tbxSlopeLabelTopBankOffset";
            this.tbxSlopeLabelTopBankOffset.Size = new System.Drawing.Size(120, 20);
            this.tbxSlopeLabelTopBankOffset.TabIndex = 5;
            // 
            // lblSlopeLabelHeight
            // 
            this.lblSlopeLabelHeight.AutoSize = true;
            this.lblSlopeLabelHeight.Location = new System.Drawing.Point(12, 93);
            this.lblSlopeLabelHeight.Name = "lblSlopeLabelHeight";
            this.lblSlopeLabelHeight.TabIndex = 6;
            this.lblSlopeLabelHeight.Text = "Slope label height:";
            // 
            // tbxSlopeLabelHeight
            // 
            this.tbxSlopeLabelHeight.Location = new System.Drawing.Point(192, 90);
            this.tbxSlopeLabelHeight.Name = "tbxSlopeLabelHeight";
            this.tbxSlopeLabelHeight.Size = new System.Drawing.Size(120, 20);
            this.tbxSlopeLabelHeight.TabIndex = 7;
            // 
            // lblSlopeLabelRotation
            // 
            this.lblSlopeLabelRotation.AutoSize = true;
            this.lblSlopeLabelRotation.Location = new System.Drawing.Point(12, 119);
            this.lblSlopeLabelRotation.Name = "lblSlopeLabelRotation";
            this.lblSlopeLabelRotation.TabIndex = 8;
            this.lblSlopeLabelRotation.Text = "Slope label rotation:";
            // 
            // tbxSlopeLabelRotation
            // 
            this.tbxSlopeLabelRotation.Location = new System.Drawing.Point(192, 116);
            this.tbxSlopeLabelRotation.Name = "tbxSlopeLabelRotation";
            this.tbxSlopeLabelRotation.Size = new System.Drawing.Size(120, 20);
            this.tbxSlopeLabelRotation.TabIndex = 9;
            // 
            // lblFreeBoard
            // 
            this.lblFreeBoard.AutoSize = true;
            this.lblFreeBoard.Location = new System.Drawing.Point(12, 145);
            this.lblFreeBoard.Name = "lblFreeBoard";
            this.lblFreeBoard.TabIndex = 10;
            this.lblFreeBoard.Text = "Freeboard:";
            // 
            // tbxFreeBoard
            // 
            this.tbxFreeBoard.Location = new System.Drawing.Point(192, 142);
            this.tbxFreeBoard.Name = "tbxFreeBoard";
            this.tbxFreeBoard.Size = new System.Drawing.Size(120, 20);
            this.tbxFreeBoard.TabIndex = 11;
            // 
            // lblBasinDepth
            // 
            this.lblBasinDepth.AutoSize = true;
            this.lblBasinDepth.Location = new System.Drawing.Point(12, 171);
            this.lblBasinDepth.Name = "lblBasinDepth";
            this.lblBasinDepth.TabIndex = 12;
            this.lblBasinDepth.Text = "Basin depth:";
            // 
            // tbxBasinDepth
            // 
            this.tbxBasinDepth.Location = new System.Drawing.Point(192, 168);
            this.tbxBasinDepth.Name = "tbxBasinDepth";
            this.tbxBasinDepth.Size = new System.Drawing.Size(120, 20);
            this.tbxBasinDepth.TabIndex = 13;
            // 
            // lblBasinSlope
            // 
            this.lblBasinSlope.AutoSize = true;
            this.lblBasinSlope.Location = new System.Drawing.Point(12, 197);
            this.lblBasinSlope.Name = "lblBasinSlope";
            this.lblBasinSlope.TabIndex = 14;
            this.lblBasinSlope.Text = "Basin slope (x:1):";
            // 
            // tbxBasinSlope
            // 
            this.tbxBasinSlope.Location = new System.Drawing.Point(192, 194);
            this.tbxBasinSlope.Name = "tbxBasinSlope";
            this.tbxBasinSlope.Size = new System.Drawing.Size(120, 20);
            this.tbxBasinSlope.TabIndex = 15;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AseBasins
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 261);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbxBasinSlope);
            this.Controls.Add(this.lblBasinSlope);
            this.Controls.Add(this.tbxBasinDepth);
            this.Controls.Add(this.lblBasinDepth);
            this.Controls.Add(this.tbxFreeBoard);
            this.Controls.Add(this.lblFreeBoard);
            this.Controls.Add(this.tbxSlopeLabelRotation);
            this.Controls.Add(this.lblSlopeLabelRotation);
            this.Controls.Add(this.tbxSlopeLabelHeight);
            this.Controls.Add(this.lblSlopeLabelHeight);
            this.Controls.Add(this.tbxSlopeLabelTopBankOffset);
            this.Controls.Add(this.lblSlopeLabelTopBankOffset);
            this.Controls.Add(this.tbxLowReferenceElevation);
            this.Controls.Add(this.lblLowReferenceElevation);
            this.Controls.Add(this.tbxBasinName);
            this.Controls.Add(this.lblBasinName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AseBasins";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASE Basin Specifications";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AseBasins_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
