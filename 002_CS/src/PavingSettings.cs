/*
 * Shows ten left and right offsets in paired spinners and writes them back to the paving settings.
 * The Load handler fills each spinner from its CsRegistry getter before the form first appears.
 * The user then edits the values, and the OK handler writes all ten as text under RegKeyCsPaving
 * and closes the form. Values persist only through OK, so closing by the title bar discards any
 * edits. The designer code lays out the rows and wires up both handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CS
{
    public class PavingSettings : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblEdgeOfPavement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFaceOfCurb;
        private System.Windows.Forms.Label lblBackOfCurb;
        private System.Windows.Forms.Label lblFaceOfWalk;
        private System.Windows.Forms.Label lblBackOfWalk;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Each row has a left and a right spinner. Each shows two decimal places and keeps the
        /// default range of 0 to 100, because the designer sets no Minimum or Maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numEdgeOfPavementLeft;
        private System.Windows.Forms.NumericUpDown numEdgeOfPavementRight;
        private System.Windows.Forms.NumericUpDown numFaceOfCurbLeft;
        private System.Windows.Forms.NumericUpDown numFaceOfCurbRight;
        private System.Windows.Forms.NumericUpDown numBackOfCurbLeft;
        private System.Windows.Forms.NumericUpDown numBackOfCurbRight;
        private System.Windows.Forms.NumericUpDown numFaceOfWalkLeft;
        private System.Windows.Forms.NumericUpDown numFaceOfWalkRight;
        private System.Windows.Forms.NumericUpDown numBackOfWalkLeft;
        private System.Windows.Forms.NumericUpDown numBackOfWalkRight;

        private System.ComponentModel.IContainer components = null;

        public PavingSettings()
        {
            // InitializeComponent must run first. It creates every spinner and hooks up Load, and
            // without it the Load handler would find null fields.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, before the form is first shown, so the spinners show the stored offsets
        /// rather than zero.
        /// </summary>
        private void PavingSettings_Load(object sender, EventArgs e)
        {
            // Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException. A
            // stored offset such as 120 or -2 would stop loading at that row, and the rows below
            // it would stay at zero.
            numEdgeOfPavementLeft.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingLeftCurbEdge());
            numEdgeOfPavementRight.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingRightCurbEdge());

            numFaceOfCurbLeft.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingLeftCurbFace());
            numFaceOfCurbRight.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingRightCurbFace());

            numBackOfCurbLeft.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingLeftCurbBack());
            numBackOfCurbRight.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingRightCurbBack());

            numFaceOfWalkLeft.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingLeftWalkFace());
            numFaceOfWalkRight.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingRightWalkFace());

            numBackOfWalkLeft.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingLeftWalkBack());
            numBackOfWalkRight.Value = Convert.ToDecimal(CsRegistry.GetOffsetPavingRightWalkBack());
        }

        /// <summary>
        /// Writes the rows in the same order they appear on the form. decimal.ToString follows the
        /// current culture, so 12.5 is stored as "12.5" under a period separator and as "12,5"
        /// under a comma separator.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetLeftCurbEdge", numEdgeOfPavementLeft.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetRightCurbEdge", numEdgeOfPavementRight.Value.ToString());

            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetLeftCurbFace", numFaceOfCurbLeft.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetRightCurbFace", numFaceOfCurbRight.Value.ToString());

            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetLeftCurbBack", numBackOfCurbLeft.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetRightCurbBack", numBackOfCurbRight.Value.ToString());

            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetLeftWalkFace", numFaceOfWalkLeft.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetRightWalkFace", numFaceOfWalkRight.Value.ToString());

            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetLeftWalkBack", numBackOfWalkLeft.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingOffsetRightWalkBack", numBackOfWalkRight.Value.ToString());

            // Close runs only after all ten writes. If any write throws, the form stays open and
            // the values after that write are not stored.
            Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be 
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer.
            // The base call runs in both cases so the form's own resources are still freed.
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
            this.lblEdgeOfPavement = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFaceOfCurb = new System.Windows.Forms.Label();
            this.lblBackOfCurb = new System.Windows.Forms.Label();
            this.lblFaceOfWalk = new System.Windows.Forms.Label();
            this.lblBackOfWalk = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.numEdgeOfPavementLeft = new System.Windows.Forms.NumericUpDown();
            this.numEdgeOfPavementRight = new System.Windows.Forms.NumericUpDown();
            this.numFaceOfCurbLeft = new System.Windows.Forms.NumericUpDown();
            this.numFaceOfCurbRight = new System.Windows.Forms.NumericUpDown();
            this.numBackOfCurbLeft = new System.Windows.Forms.NumericUpDown();
            this.numBackOfCurbRight = new System.Windows.Forms.NumericUpDown();
            this.numFaceOfWalkLeft = new System.Windows.Forms.NumericUpDown();
            this.numFaceOfWalkRight = new System.Windows.Forms.NumericUpDown();
            this.numBackOfWalkLeft = new System.Windows.Forms.NumericUpDown();
            this.numBackOfWalkRight = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numEdgeOfPavementLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEdgeOfPavementRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfCurbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfCurbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfCurbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfCurbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfWalkLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfWalkRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfWalkLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfWalkRight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEdgeOfPavement
            // 
            this.lblEdgeOfPavement.AutoSize = true;
            this.lblEdgeOfPavement.Location = new System.Drawing.Point(104, 52);
            this.lblEdgeOfPavement.Name = "lblEdgeOfPavement";
            this.lblEdgeOfPavement.Size = new System.Drawing.Size(95, 13);
            this.lblEdgeOfPavement.TabIndex = 0;
            this.lblEdgeOfPavement.Text = "Edge of Pavement";
            this.lblEdgeOfPavement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Left";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(235, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Right";
            // 
            // lblFaceOfCurb
            // 
            this.lblFaceOfCurb.AutoSize = true;
            this.lblFaceOfCurb.Location = new System.Drawing.Point(117, 87);
            this.lblFaceOfCurb.Name = "lblFaceOfCurb";
            this.lblFaceOfCurb.Size = new System.Drawing.Size(68, 13);
            this.lblFaceOfCurb.TabIndex = 0;
            this.lblFaceOfCurb.Text = "Face of Curb";
            this.lblFaceOfCurb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBackOfCurb
            // 
            this.lblBackOfCurb.AutoSize = true;
            this.lblBackOfCurb.Location = new System.Drawing.Point(117, 122);
            this.lblBackOfCurb.Name = "lblBackOfCurb";
            this.lblBackOfCurb.Size = new System.Drawing.Size(69, 13);
            this.lblBackOfCurb.TabIndex = 0;
            this.lblBackOfCurb.Text = "Back of Curb";
            this.lblBackOfCurb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFaceOfWalk
            // 
            this.lblFaceOfWalk.AutoSize = true;
            this.lblFaceOfWalk.Location = new System.Drawing.Point(116, 157);
            this.lblFaceOfWalk.Name = "lblFaceOfWalk";
            this.lblFaceOfWalk.Size = new System.Drawing.Size(71, 13);
            this.lblFaceOfWalk.TabIndex = 0;
            this.lblFaceOfWalk.Text = "Face of Walk";
            this.lblFaceOfWalk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBackOfWalk
            // 
            this.lblBackOfWalk.AutoSize = true;
            this.lblBackOfWalk.Location = new System.Drawing.Point(115, 192);
            this.lblBackOfWalk.Name = "lblBackOfWalk";
            this.lblBackOfWalk.Size = new System.Drawing.Size(72, 13);
            this.lblBackOfWalk.TabIndex = 0;
            this.lblBackOfWalk.Text = "Back of Walk";
            this.lblBackOfWalk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 237);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // numEdgeOfPavementLeft
            // 
            this.numEdgeOfPavementLeft.DecimalPlaces = 2;
            this.numEdgeOfPavementLeft.Location = new System.Drawing.Point(21, 50);
            this.numEdgeOfPavementLeft.Name = "numEdgeOfPavementLeft";
            this.numEdgeOfPavementLeft.Size = new System.Drawing.Size(60, 20);
            this.numEdgeOfPavementLeft.TabIndex = 3;
            this.numEdgeOfPavementLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numEdgeOfPavementRight
            // 
            this.numEdgeOfPavementRight.DecimalPlaces = 2;
            this.numEdgeOfPavementRight.Location = new System.Drawing.Point(222, 50);
            this.numEdgeOfPavementRight.Name = "numEdgeOfPavementRight";
            this.numEdgeOfPavementRight.Size = new System.Drawing.Size(60, 20);
            this.numEdgeOfPavementRight.TabIndex = 3;
            this.numEdgeOfPavementRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numFaceOfCurbLeft
            // 
            this.numFaceOfCurbLeft.DecimalPlaces = 2;
            this.numFaceOfCurbLeft.Location = new System.Drawing.Point(21, 85);
            this.numFaceOfCurbLeft.Name = "numFaceOfCurbLeft";
            this.numFaceOfCurbLeft.Size = new System.Drawing.Size(60, 20);
            this.numFaceOfCurbLeft.TabIndex = 3;
            this.numFaceOfCurbLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numFaceOfCurbRight
            // 
            this.numFaceOfCurbRight.DecimalPlaces = 2;
            this.numFaceOfCurbRight.Location = new System.Drawing.Point(222, 85);
            this.numFaceOfCurbRight.Name = "numFaceOfCurbRight";
            this.numFaceOfCurbRight.Size = new System.Drawing.Size(60, 20);
            this.numFaceOfCurbRight.TabIndex = 3;
            this.numFaceOfCurbRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numBackOfCurbLeft
            // 
            this.numBackOfCurbLeft.DecimalPlaces = 2;
            this.numBackOfCurbLeft.Location = new System.Drawing.Point(21, 120);
            this.numBackOfCurbLeft.Name = "numBackOfCurbLeft";
            this.numBackOfCurbLeft.Size = new System.Drawing.Size(60, 20);
            this.numBackOfCurbLeft.TabIndex = 3;
            this.numBackOfCurbLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numBackOfCurbRight
            // 
            this.numBackOfCurbRight.DecimalPlaces = 2;
            this.numBackOfCurbRight.Location = new System.Drawing.Point(222, 120);
            this.numBackOfCurbRight.Name = "numBackOfCurbRight";
            this.numBackOfCurbRight.Size = new System.Drawing.Size(60, 20);
            this.numBackOfCurbRight.TabIndex = 3;
            this.numBackOfCurbRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numFaceOfWalkLeft
            // 
            this.numFaceOfWalkLeft.DecimalPlaces = 2;
            this.numFaceOfWalkLeft.Location = new System.Drawing.Point(21, 155);
            this.numFaceOfWalkLeft.Name = "numFaceOfWalkLeft";
            this.numFaceOfWalkLeft.Size = new System.Drawing.Size(60, 20);
            this.numFaceOfWalkLeft.TabIndex = 3;
            this.numFaceOfWalkLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numFaceOfWalkRight
            // 
            this.numFaceOfWalkRight.DecimalPlaces = 2;
            this.numFaceOfWalkRight.Location = new System.Drawing.Point(222, 155);
            this.numFaceOfWalkRight.Name = "numFaceOfWalkRight";
            this.numFaceOfWalkRight.Size = new System.Drawing.Size(60, 20);
            this.numFaceOfWalkRight.TabIndex = 3;
            this.numFaceOfWalkRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numBackOfWalkLeft
            // 
            this.numBackOfWalkLeft.DecimalPlaces = 2;
            this.numBackOfWalkLeft.Location = new System.Drawing.Point(21, 190);
            this.numBackOfWalkLeft.Name = "numBackOfWalkLeft";
            this.numBackOfWalkLeft.Size = new System.Drawing.Size(60, 20);
            this.numBackOfWalkLeft.TabIndex = 3;
            this.numBackOfWalkLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numBackOfWalkRight
            // 
            this.numBackOfWalkRight.DecimalPlaces = 2;
            this.numBackOfWalkRight.Location = new System.Drawing.Point(222, 190);
            this.numBackOfWalkRight.Name = "numBackOfWalkRight";
            this.numBackOfWalkRight.Size = new System.Drawing.Size(60, 20);
            this.numBackOfWalkRight.TabIndex = 3;
            this.numBackOfWalkRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PavingSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 281);
            this.Controls.Add(this.numBackOfWalkRight);
            this.Controls.Add(this.numFaceOfWalkRight);
            this.Controls.Add(this.numBackOfCurbRight);
            this.Controls.Add(this.numFaceOfCurbRight);
            this.Controls.Add(this.numBackOfWalkLeft);
            this.Controls.Add(this.numFaceOfWalkLeft);
            this.Controls.Add(this.numBackOfCurbLeft);
            this.Controls.Add(this.numEdgeOfPavementRight);
            this.Controls.Add(this.numFaceOfCurbLeft);
            this.Controls.Add(this.numEdgeOfPavementLeft);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblBackOfWalk);
            this.Controls.Add(this.lblFaceOfWalk);
            this.Controls.Add(this.lblBackOfCurb);
            this.Controls.Add(this.lblFaceOfCurb);
            this.Controls.Add(this.lblEdgeOfPavement);
            this.Name = "PavingSettings";
            this.Text = "PavingSettings";
            this.Load += new System.EventHandler(this.PavingSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numEdgeOfPavementLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEdgeOfPavementRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfCurbLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfCurbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfCurbLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfCurbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfWalkLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFaceOfWalkRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfWalkLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBackOfWalkRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
