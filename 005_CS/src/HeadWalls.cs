/*
 * A dialog for choosing a headwall type and a pipe diameter. It then hands placement off to
 * CsGrading. Choosing a type swaps the preview image, and each diameter change is written to the
 * registry immediately. The Place button copies the chosen type into the static
 * CsGrading.headWallType field, hides the dialog, runs CsGrading.HeadwallCreate and closes
 * afterwards. The registry entry is the only way the diameter leaves this form.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Microsoft.Win32;
#endregion // Namespaces

namespace CS {
    public class HeadWalls : System.Windows.Forms.Form
    {
        private ComboBox cbxHeadwallType;
        private Label label1;
        private Label label2;
        private NumericUpDown numHeadwallPipeSize;
        private Button btnPlaceHeadwall;
        private Panel pnlHeadwallImages;
        private System.ComponentModel.IContainer components = null; // Required by designer.

        public HeadWalls() {
            // Required by designer.
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's section image with a photo until the user picks a type.
        /// </summary>
        private void HeadWalls_Load(object sender, EventArgs e) {
            // load default headwall image
            pnlHeadwallImages.BackgroundImage = CS.Properties.Resources.Headwall_Photo_02;
        }

        /// <summary>
        /// The text comparisons must match the four strings added to Items in InitializeComponent
        /// exactly. Any other text leaves the current image in place.
        /// </summary>
        private void cbxHeadwallType_SelectedIndexChanged(object sender, EventArgs e) {
            // select the appropriate headwall image
            if (cbxHeadwallType.SelectedItem.ToString() == "Straight") {
                pnlHeadwallImages.BackgroundImage = CS.Properties.Resources.HeadWall_Straight_Top;
            } else if (cbxHeadwallType.SelectedItem.ToString() == "'L' Type") {
                pnlHeadwallImages.BackgroundImage = CS.Properties.Resources.HeadWall_L_Top;
            } else if (cbxHeadwallType.SelectedItem.ToString() == "'U' Type") {
                pnlHeadwallImages.BackgroundImage = CS.Properties.Resources.HeadWall_U_Top;
            } else if (cbxHeadwallType.SelectedItem.ToString() == "Double") {
                pnlHeadwallImages.BackgroundImage = CS.Properties.Resources.HeadWall_Double_Section;
            }
            // The designer sets Stretch; after any type selection, the image is centered at its
            // natural size instead.
            pnlHeadwallImages.BackgroundImageLayout = ImageLayout.Center;
        }

        private void numHeadwallPipeSize_ValueChanged(object sender, EventArgs e) {
            // The designer limits Value to 12–42, so the stored text looks like "24". ValueChanged
            // fires only on a change, so if the user keeps the initial 12, this form writes
            // nothing to the registry.
            CS.CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "HeadwallPipeSize", numHeadwallPipeSize.Value.ToString());
        }

        private void btnPlaceHeadwall_Click(object sender, EventArgs e) {
            // Convert.ToString turns a null SelectedItem into an empty string, so headWallType is
            // "" when no type was picked.
            CsGrading.headWallType = Convert.ToString(cbxHeadwallType.SelectedItem);
            // The form is hidden rather than closed while HeadwallCreate runs, and it is closed
            // only after that call returns.
            this.Hide();
            CsGrading.HeadwallCreate();
            this.Close();
        }

        #region Clean up any resources being used.
        // Clean up any resources being used.
        protected override void Dispose( bool disposing ) {
            // Disposes the designer's container when Dispose is called explicitly.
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
            this.cbxHeadwallType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numHeadwallPipeSize = new System.Windows.Forms.NumericUpDown();
            this.btnPlaceHeadwall = new System.Windows.Forms.Button();
            this.pnlHeadwallImages = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numHeadwallPipeSize)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxHeadwallType
            // 
            this.cbxHeadwallType.FormattingEnabled = true;
            this.cbxHeadwallType.Items.AddRange(new object[] {"Straight", "'L' Type", "'U' Type", "Double"});
            this.cbxHeadwallType.Location = new System.Drawing.Point(217, 12);
            this.cbxHeadwallType.Name = "cbxHeadwallType";
            this.cbxHeadwallType.Size = new System.Drawing.Size(80, 21);
            this.cbxHeadwallType.TabIndex = 0;
            this.cbxHeadwallType.SelectedIndexChanged += new System.EventHandler(this.cbxHeadwallType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(89, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Headwall Type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Pipe Dia.(in.):";
            // 
            // numHeadwallPipeSize
            // 
            this.numHeadwallPipeSize.Location = new System.Drawing.Point(217, 56);
            this.numHeadwallPipeSize.Maximum = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.numHeadwallPipeSize.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numHeadwallPipeSize.Name = "numHeadwallPipeSize";
            this.numHeadwallPipeSize.Size = new System.Drawing.Size(65, 20);
            this.numHeadwallPipeSize.TabIndex = 2;
            this.numHeadwallPipeSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numHeadwallPipeSize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numHeadwallPipeSize.ValueChanged += new System.EventHandler(this.numHeadwallPipeSize_ValueChanged);
            // 
            // btnPlaceHeadwall
            // 
            this.btnPlaceHeadwall.Location = new System.Drawing.Point(137, 322);
            this.btnPlaceHeadwall.MaximumSize = new System.Drawing.Size(112, 23);
            this.btnPlaceHeadwall.MinimumSize = new System.Drawing.Size(112, 23);
            this.btnPlaceHeadwall.Name = "btnPlaceHeadwall";
            this.btnPlaceHeadwall.Size = new System.Drawing.Size(112, 23);
            this.btnPlaceHeadwall.TabIndex = 3;
            this.btnPlaceHeadwall.Text = "Place Headwall>>";
            this.btnPlaceHeadwall.UseVisualStyleBackColor = true;
            this.btnPlaceHeadwall.Click += new System.EventHandler(this.btnPlaceHeadwall_Click);
            // 
            // pnlHeadwallImages
            // 
            this.pnlHeadwallImages.BackgroundImage = global::CS.Properties.Resources.HeadWall_Double_Section;
            this.pnlHeadwallImages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeadwallImages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlHeadwallImages.Location = new System.Drawing.Point(9, 91);
            this.pnlHeadwallImages.Name = "pnlHeadwallImages";
            this.pnlHeadwallImages.Size = new System.Drawing.Size(368, 207);
            this.pnlHeadwallImages.TabIndex = 4;
            // 
            // HeadWalls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 357);
            this.Controls.Add(this.pnlHeadwallImages);
            this.Controls.Add(this.btnPlaceHeadwall);
            this.Controls.Add(this.numHeadwallPipeSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxHeadwallType);
            this.Name = "HeadWalls";
            this.Text = "HeadWalls";
            this.Load += new System.EventHandler(this.HeadWalls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numHeadwallPipeSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    } // end class
} // end namespace
