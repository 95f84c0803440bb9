/*
 * The modeless "ASE Surface Mgt." toolbar. On opening it loads the surface naming preferences and the
 * output surface type (top or datum) to set the active finished-grade surface name. Its buttons build
 * the FG surface from the breakline layers, choose the base (EG) surface for volumes and save it in
 * the data folder, and update the earthworks volumes; it shows both surface names and the
 * AseSurfaces.sVolumeResults* figures.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    /// <summary>
    /// Shows, in a small always-on-top tool window, the active finished-grade surface name, the
    /// base surface name and eight volume figures held in static AseSurfaces fields, all in
    /// read-only boxes. The load handler and each of the three button handlers first run one
    /// operation in AseSurfaces or AseCommandInterface and then call ShowSurfaceValues. The boxes
    /// are therefore refreshed from that shared static state after every action, and the form keeps
    /// no values of its own. Volumes are updated only when the saved base surface is found in the
    /// drawing.
    /// </summary>
    public class AseSurfacesToolBar : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblSurfaceActive;
        private System.Windows.Forms.TextBox tbxSurfaceActive;
        private System.Windows.Forms.Label lblSurfaceEG;
        private System.Windows.Forms.TextBox tbxSurfaceEG;
        private System.Windows.Forms.Label lblUnadjustedCut;
        private System.Windows.Forms.TextBox tbxUnadjustedCut;
        private System.Windows.Forms.Label lblUnadjustedFill;
        private System.Windows.Forms.TextBox tbxUnadjustedFill;
        private System.Windows.Forms.Label lblUnadjustedNet;
        private System.Windows.Forms.TextBox tbxUnadjustedNet;
        private System.Windows.Forms.Label lblFactorCut;
        private System.Windows.Forms.TextBox tbxFactorCut;
        private System.Windows.Forms.Label lblFactorFill;
        private System.Windows.Forms.TextBox tbxFactorFill;
        private System.Windows.Forms.Label lblAdjustedCut;
        private System.Windows.Forms.TextBox tbxAdjustedCut;
        private System.Windows.Forms.Label lblAdjustedFill;
        private System.Windows.Forms.TextBox tbxAdjustedFill;
        private System.Windows.Forms.Label lblAdjustedNet;
        private System.Windows.Forms.TextBox tbxAdjustedNet;
        private System.Windows.Forms.Button btnBuildFg;
        private System.Windows.Forms.Button btnBaseSurface;
        private System.Windows.Forms.Button btnVolumes;
        private System.ComponentModel.IContainer components = null;

        public AseSurfacesToolBar()
        {
            InitializeComponent();
        }

        private void AseSurfacesToolBar_Load(object sender, EventArgs e)
        {
            // Must run before ShowSurfaceValues; swapping the two would display the FG name from
            // before the surface type was read.
            AseCommandInterface.getRoadModelSurfaceType();
            ShowSurfaceValues();
        }

        private void btnBuildFg_Click(object sender, EventArgs e)
        {
            AseSurfaces.aseSurfaceFgBuild();
            ShowSurfaceValues();
        }

        private void btnBaseSurface_Click(object sender, EventArgs e)
        {
            // The refresh after this call is what puts the chosen base surface name into its box.
            AseCommandInterface.EgSurfaceModify();
            ShowSurfaceValues();
        }

        /// <summary>
        /// Takes the base surface saved in the data folder (or asks for one), then builds the FG
        /// surface, the volume surface and the volumes; without a base surface in the drawing it
        /// only says so.
        /// </summary>
        private void btnVolumes_Click(object sender, EventArgs e)
        {
            // Reloads sSurfaceEG from the data folder first, so the check below tests the saved
            // name rather than one left over from an earlier click.
            AseSurfaces.EgSurfaceLoadString(AseDesign.sDataPath);
            // When no such surface exists, the old volume strings are not touched, and the refresh
            // below shows them again unchanged.
            if (AseSurfaces.DoesSurfaceExist(AseSurfaces.sSurfaceEG))
                AseSurfaces.aseSurfaceVolumeUpdate();
            else
                MessageBox.Show("The \"Base Surface\" must be established before earthworks volumes can be calculated.");
            // Runs on both branches, after the message box is closed, since MessageBox.Show blocks
            // until then.
            ShowSurfaceValues();
        }

        /// <summary>
        /// Copies the ten static strings straight into the boxes with no formatting, and a null
        /// field shows as an empty box. The boxes are read-only, so nothing typed flows back into
        /// AseSurfaces.
        /// </summary>
        private void ShowSurfaceValues()
        {
            tbxSurfaceActive.Text = AseSurfaces.surfaceNameActive;
            tbxSurfaceEG.Text = AseSurfaces.sSurfaceEG;
            tbxUnadjustedCut.Text = AseSurfaces.sVolumeResultsUnadjustedCut;
            tbxUnadjustedFill.Text = AseSurfaces.sVolumeResultsUnadjustedFill;
            tbxUnadjustedNet.Text = AseSurfaces.sVolumeResultsUnadjustedNet;
            tbxFactorCut.Text = AseSurfaces.sVolumeResultsFactorCut;
            tbxFactorFill.Text = AseSurfaces.sVolumeResultsFactorFill;
            tbxAdjustedCut.Text = AseSurfaces.sVolumeResultsAdjustedCut;
            tbxAdjustedFill.Text = AseSurfaces.sVolumeResultsAdjustedFill;
            tbxAdjustedNet.Text = AseSurfaces.sVolumeResultsAdjustedNet;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the controls are released by base.Dispose through
            // the Controls collection.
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
            this.lblSurfaceActive = new System.Windows.Forms.Label();
            this.tbxSurfaceActive = new System.Windows.Forms.TextBox();
            this.lblSurfaceEG = new System.Windows.Forms.Label();
            this.tbxSurfaceEG = new System.Windows.Forms.TextBox();
            this.lblUnadjustedCut = new System.Windows.Forms.Label();
            this.tbxUnadjustedCut = new System.Windows.Forms.TextBox();
            this.lblUnadjustedFill = new System.Windows.Forms.Label();
            this.tbxUnadjustedFill = new System.Windows.Forms.TextBox();
            this.lblUnadjustedNet = new System.Windows.Forms.Label();
            this.tbxUnadjustedNet = new System.Windows.Forms.TextBox();
            this.lblFactorCut = new System.Windows.Forms.Label();
            this.tbxFactorCut = new System.Windows.Forms.TextBox();
            this.lblFactorFill = new System.Windows.Forms.Label();
            this.tbxFactorFill = new System.Windows.Forms.TextBox();
            this.lblAdjustedCut = new System.Windows.Forms.Label();
            this.tbxAdjustedCut = new System.Windows.Forms.TextBox();
            this.lblAdjustedFill = new System.Windows.Forms.Label();
            this.tbxAdjustedFill = new System.Windows.Forms.TextBox();
            this.lblAdjustedNet = new System.Windows.Forms.Label();
            this.tbxAdjustedNet = new System.Windows.Forms.TextBox();
            this.btnBuildFg = new System.Windows.Forms.Button();
            this.btnBaseSurface = new System.Windows.Forms.Button();
            this.btnVolumes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSurfaceActive
            // 
            this.lblSurfaceActive.AutoSize = true;
            this.lblSurfaceActive.Location = new System.Drawing.Point(12, 15);
            this.lblSurfaceActive.Name = "lblSurfaceActive";
            this.lblSurfaceActive.TabIndex = 0;
            this.lblSurfaceActive.Text = "FG surface:";
            // 
            // tbxSurfaceActive
            // 
            this.tbxSurfaceActive.Location = new System.Drawing.Point(142, 12);
            this.tbxSurfaceActive.Name = "tbxSurfaceActive";
            this.tbxSurfaceActive.Size = new System.Drawing.Size(180, 20);
            this.tbxSurfaceActive.TabIndex = 1;
            this.tbxSurfaceActive.ReadOnly = true;
            // 
            // lblSurfaceEG
            // 
            this.lblSurfaceEG.AutoSize = true;
            this.lblSurfaceEG.Location = new System.Drawing.Point(12, 41);
            this.lblSurfaceEG.Name = "lblSurfaceEG";
            this.lblSurfaceEG.TabIndex = 2;
            this.lblSurfaceEG.Text = "Base (EG) surface:";
            // 
            // tbxSurfaceEG
            // 
            this.tbxSurfaceEG.Location = new System.Drawing.Point(142, 38);
            this.tbxSurfaceEG.Name = "tbxSurfaceEG";
            this.tbxSurfaceEG.Size = new System.Drawing.Size(180, 20);
            this.tbxSurfaceEG.TabIndex = 3;
            this.tbxSurfaceEG.ReadOnly = true;
            // 
            // lblUnadjustedCut
            // 
            this.lblUnadjustedCut.AutoSize = true;
            this.lblUnadjustedCut.Location = new System.Drawing.Point(12, 67);
            this.lblUnadjustedCut.Name = "lblUnadjustedCut";
            this.lblUnadjustedCut.TabIndex = 4;
            this.lblUnadjustedCut.Text = "Cut (cu. yd.):";
            // 
            // tbxUnadjustedCut
            // 
            this.tbxUnadjustedCut.Location = new System.Drawing.Point(142, 64);
            this.tbxUnadjustedCut.Name = "tbxUnadjustedCut";
            this.tbxUnadjustedCut.Size = new System.Drawing.Size(180, 20);
            this.tbxUnadjustedCut.TabIndex = 5;
            this.tbxUnadjustedCut.ReadOnly = true;
            // 
            // lblUnadjustedFill
            // 
            this.lblUnadjustedFill.AutoSize = true;
            this.lblUnadjustedFill.Location = new System.Drawing.Point(12, 93);
            this.lblUnadjustedFill.Name = "lblUnadjustedFill";
            this.lblUnadjustedFill.TabIndex = 6;
            this.lblUnadjustedFill.Text = "Fill (cu. yd.):";
            // 
            // tbxUnadjustedFill
            // 
            this.tbxUnadjustedFill.Location = new System.Drawing.Point(142, 90);
            this.tbxUnadjustedFill.Name = "tbxUnadjustedFill";
            this.tbxUnadjustedFill.Size = new System.Drawing.Size(180, 20);
            this.tbxUnadjustedFill.TabIndex = 7;
            this.tbxUnadjustedFill.ReadOnly = true;
            // 
            // lblUnadjustedNet
            // 
            this.lblUnadjustedNet.AutoSize = true;
            this.lblUnadjustedNet.Location = new System.Drawing.Point(12, 119);
            this.lblUnadjustedNet.Name = "lblUnadjustedNet";
            this.lblUnadjustedNet.TabIndex = 8;
            this.lblUnadjustedNet.Text = "Net (cu. yd.):";
            // 
            // tbxUnadjustedNet
            // 
            this.tbxUnadjustedNet.Location = new System.Drawing.Point(142, 116);
            this.tbxUnadjustedNet.Name = "tbxUnadjustedNet";
            this.tbxUnadjustedNet.Size = new System.Drawing.Size(180, 20);
            this.tbxUnadjustedNet.TabIndex = 9;
            this.tbxUnadjustedNet.ReadOnly = true;
            // 
            // lblFactorCut
            // 
            this.lblFactorCut.AutoSize = true;
            this.lblFactorCut.Location = new System.Drawing.Point(12, 145);
            this.lblFactorCut.Name = "lblFactorCut";
            this.lblFactorCut.TabIndex = 10;
            this.lblFactorCut.Text = "Cut factor:";
            // 
            // tbxFactorCut
            // 
            this.tbxFactorCut.Location = new System.Drawing.Point(142, 142);
            this.tbxFactorCut.Name = "tbxFactorCut";
            this.tbxFactorCut.Size = new System.Drawing.Size(180, 20);
            this.tbxFactorCut.TabIndex = 11;
            this.tbxFactorCut.ReadOnly = true;
            // 
            // lblFactorFill
            // 
            this.lblFactorFill.AutoSize = true;
            this.lblFactorFill.Location = new System.Drawing.Point(12, 171);
            this.lblFactorFill.Name = "lblFactorFill";
            this.lblFactorFill.TabIndex = 12;
            this.lblFactorFill.Text = "Fill factor:";
            // 
            // tbxFactorFill
            // 
            this.tbxFactorFill.Location = new System.Drawing.Point(142, 168);
            this.tbxFactorFill.Name = "tbxFactorFill";
            this.tbxFactorFill.Size = new System.Drawing.Size(180, 20);
            this.tbxFactorFill.TabIndex = 13;
            this.tbxFactorFill.ReadOnly = true;
            // 
            // lblAdjustedCut
            // 
            this.lblAdjustedCut.AutoSize = true;
            this.lblAdjustedCut.Location = new System.Drawing.Point(12, 197);
            this.lblAdjustedCut.Name = "lblAdjustedCut";
            this.lblAdjustedCut.TabIndex = 14;
            this.lblAdjustedCut.Text = "Adjusted cut (cu. yd.):";
            // 
            // tbxAdjustedCut
            // 
            this.tbxAdjustedCut.Location = new System.Drawing.Point(142, 194);
            this.tbxAdjustedCut.Name = "tbxAdjustedCut";
            this.tbxAdjustedCut.Size = new System.Drawing.Size(180, 20);
            this.tbxAdjustedCut.TabIndex = 15;
            this.tbxAdjustedCut.ReadOnly = true;
            // 
            // lblAdjustedFill
            // 
            this.lblAdjustedFill.AutoSize = true;
            this.lblAdjustedFill.Location = new System.Drawing.Point(12, 223);
            this.lblAdjustedFill.Name = "lblAdjustedFill";
            this.lblAdjustedFill.TabIndex = 16;
            this.lblAdjustedFill.Text = "Adjusted fill (cu. yd.):";
            // 
            // tbxAdjustedFill
            // 
            this.tbxAdjustedFill.Location = new System.Drawing.Point(142, 220);
            this.tbxAdjustedFill.Name = "tbxAdjustedFill";
            this.tbxAdjustedFill.Size = new System.Drawing.Size(180, 20);
            this.tbxAdjustedFill.TabIndex = 17;
            this.tbxAdjustedFill.ReadOnly = true;
            // 
            // lblAdjustedNet
            // 
            this.lblAdjustedNet.AutoSize = true;
            this.lblAdjustedNet.Location = new System.Drawing.Point(12, 249);
            this.lblAdjustedNet.Name = "lblAdjustedNet";
            this.lblAdjustedNet.TabIndex = 18;
            this.lblAdjustedNet.Text = "Adjusted net (cu. yd.):";
            // 
            // tbxAdjustedNet
            // 
            this.tbxAdjustedNet.Location = new System.Drawing.Point(142, 246);
            this.tbxAdjustedNet.Name = "tbxAdjustedNet";
            this.tbxAdjustedNet.Size = new System.Drawing.Size(180, 20);
            this.tbxAdjustedNet.TabIndex = 19;
            this.tbxAdjustedNet.ReadOnly = true;
            // 
            // btnBuildFg
            // 
            this.btnBuildFg.Location = new System.Drawing.Point(12, 278);
            this.btnBuildFg.Name = "btnBuildFg";
            this.btnBuildFg.Size = new System.Drawing.Size(90, 23);
            this.btnBuildFg.TabIndex = 20;
            this.btnBuildFg.Text = "Build FG";
            this.btnBuildFg.UseVisualStyleBackColor = true;
            this.btnBuildFg.Click += new System.EventHandler(this.btnBuildFg_Click);
            // 
            // btnBaseSurface
            // 
            this.btnBaseSurface.Location = new System.Drawing.Point(110, 278);
            this.btnBaseSurface.Name = "btnBaseSurface";
            this.btnBaseSurface.Size = new System.Drawing.Size(100, 23);
            this.btnBaseSurface.TabIndex = 21;
            this.btnBaseSurface.Text = "Base Surface...";
            this.btnBaseSurface.UseVisualStyleBackColor = true;
            this.btnBaseSurface.Click += new System.EventHandler(this.btnBaseSurface_Click);
            // 
            // btnVolumes
            // 
            this.btnVolumes.Location = new System.Drawing.Point(218, 278);
            this.btnVolumes.Name = "btnVolumes";
            this.btnVolumes.Size = new System.Drawing.Size(90, 23);
            this.btnVolumes.TabIndex = 22;
            this.btnVolumes.Text = "Volumes";
            this.btnVolumes.UseVisualStyleBackColor = true;
            this.btnVolumes.Click += new System.EventHandler(this.btnVolumes_Click);
            // 
            // AseSurfacesToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 313);
            this.Controls.Add(this.btnVolumes);
            this.Controls.Add(this.btnBaseSurface);
            this.Controls.Add(this.btnBuildFg);
            this.Controls.Add(this.tbxAdjustedNet);
            this.Controls.Add(this.lblAdjustedNet);
            this.Controls.Add(this.tbxAdjustedFill);
            this.Controls.Add(this.lblAdjustedFill);
            this.Controls.Add(this.tbxAdjustedCut);
            this.Controls.Add(this.lblAdjustedCut);
            this.Controls.Add(this.tbxFactorFill);
            this.Controls.Add(this.lblFactorFill);
            this.Controls.Add(this.tbxFactorCut);
            this.Controls.Add(this.lblFactorCut);
            this.Controls.Add(this.tbxUnadjustedNet);
            this.Controls.Add(this.lblUnadjustedNet);
            this.Controls.Add(this.tbxUnadjustedFill);
            this.Controls.Add(this.lblUnadjustedFill);
            this.Controls.Add(this.tbxUnadjustedCut);
            this.Controls.Add(this.lblUnadjustedCut);
            this.Controls.Add(this.tbxSurfaceEG);
            this.Controls.Add(this.lblSurfaceEG);
            this.Controls.Add(this.tbxSurfaceActive);
            this.Controls.Add(this.lblSurfaceActive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AseSurfacesToolBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASE Surface Mgt.";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AseSurfacesToolBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
