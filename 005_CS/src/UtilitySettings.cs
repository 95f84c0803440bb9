/*
 * A Windows Forms dialog for editing utility drafting settings, organised in Water, Sewer, General
 * and Storm Drain tabs. On Load it reads each stored value through CsRegistry into a control. Each
 * control's change handler writes its value back as a string under a fixed key, and the Close
 * button writes most of them again before closing. Because Load assigns control values, the change
 * handlers also fire during loading and store values straight back. The sewer tap offset's lower
 * bound depends on the offset-base radio option, and SewerTapOffsetAudit re-applies that bound
 * after the offset, the radio option or the water meter offset changes.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using System.Drawing;
using System.Collections.Generic;

namespace CS
{
    /// <summary>
    /// The form owns all of its controls; setting values, enabling and visibility happen here and
    /// in InitializeComponent, and storage goes through CsRegistry.RegKeyStoreString under
    /// CsRegistry.RegKeyCsUtilities.
    /// </summary>
    public class UtilitySettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// The File Version
        /// </summary>
        private System.String sVersion = "v"+DotNetInterface.CsGetLispVersion();

        #region Component Designer generated code

        private System.Windows.Forms.Label lblWaterLabelRank;
        private System.Windows.Forms.Label lblWaterLabelOffset;
        private System.Windows.Forms.Label lblMeterOffsetLateral;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblVersion;

        /// <summary>
        /// Container for designer components; released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabWater;
        private System.Windows.Forms.TabPage tabSewer;
        /// <summary>
        /// Range −50 to 50 in steps of 0.1; stored under "WaterServiceLineOffset".
        /// </summary>
        private System.Windows.Forms.NumericUpDown numWaterServiceLineOffset;
        private System.Windows.Forms.NumericUpDown numWaterLabelOffsetLongitudinal;
        private System.Windows.Forms.NumericUpDown numWaterLabelOffsetLateral;
        private System.Windows.Forms.NumericUpDown numWyeSizeLongitudinal;
        private System.Windows.Forms.NumericUpDown numWyeSizeLateral;
        private System.Windows.Forms.Label lblWyeSizeLateral;
        private System.Windows.Forms.Label lblWyeSizeLongitudinal;
        private System.Windows.Forms.NumericUpDown numWaterServiceLineLength;
        private System.Windows.Forms.Label lblWaterServiceLineLength;
        /// <summary>
        /// The designer range is −50 to 50, but SewerTapOffsetAudit raises the minimum to 1 while
        /// the lot property line option is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSewerTapOffset;
        private System.Windows.Forms.Label lblSewerTapOffset;
        private System.Windows.Forms.GroupBox grpWater;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMeterOffsetLongitudinal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabGeneral;
        /// <summary>
        /// Accepts 0 to 179 with one decimal place and is stored under the key
        /// "LabelFlipTolerance1".
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLabelFlipTolerance;
        private System.Windows.Forms.Label lblWaterLabelFlipTolerance;
        private System.Windows.Forms.NumericUpDown numWaterServiceLineAngle;
        private System.Windows.Forms.Label lblWaterServiceLineAngle;
        private System.Windows.Forms.GroupBox groupBox3;
        private TextBox tbxHelpGeneral;
        private Label lblFlipToleranceHelp;
        private GroupBox gbxSewer;
        private Panel panel1;
        private Label lblSewerServiceOffsetBase;
        /// <summary>
        /// The two radio buttons share panel1, so checking one unchecks the other; only the
        /// lot-line button has a CheckedChanged handler.
        /// </summary>
        private RadioButton radSewerOffsetBaseMiddle;
        private RadioButton radSewerOffsetBaseLotline;
        private TabPage tabStormDrain;
        /// <summary>
        /// Shows whole inches from 1 to 200, starting at 18; the stored value is this figure
        /// divided by 12.
        /// </summary>
        private NumericUpDown numStormPipeWidth;
        private Label label2;
        private Label label1;
        private ComboBox cbxStormPipeMaterial;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public UtilitySettings()
        {
            // Creates the controls and wires every event handler; it must run before Load touches
            // any control.
            InitializeComponent();
        }

        /// <summary>
        /// OnLoad Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UtilitySettings_Load(object sender, System.EventArgs e)
        {
            // Hide Controls begin with customized
            groupBox3.Visible = false;
            // The lateral WYE size stays hidden but is still loaded and stored, and it follows the
            // longitudinal size through numWyeSizeLongitudinal_ValueChanged.
            lblWyeSizeLateral.Visible = false;
            numWyeSizeLateral.Visible = false;
            
            // Overwrites the designer text "v1.0.0" with the version built from
            // DotNetInterface.CsGetLispVersion.
            lblVersion.Text = sVersion;
            // Each assignment throws ArgumentOutOfRangeException if the stored value lies outside
            // that control's Minimum and Maximum, and it raises the control's ValueChanged handler
            // when the value differs.
            numWaterLabelOffsetLateral.Value = Convert.ToDecimal(CsRegistry.GetWaterLabelOffsetLateral().ToString());
            numWaterLabelOffsetLongitudinal.Value = Convert.ToDecimal(CsRegistry.GetWaterLabelOffsetLongitudinal());
            numWaterServiceLineOffset.Value = Convert.ToDecimal(CsRegistry.GetWaterServiceLineOffset());
            numLabelFlipTolerance.Value = Convert.ToDecimal(CsRegistry.GetLabelFlipTolerance());
            numWaterServiceLineLength.Value = Convert.ToDecimal(CsRegistry.GetWaterServiceLineLength());
            numWyeSizeLongitudinal.Value = Convert.ToDecimal(CsRegistry.GetWyeSizeLongitudinal());
            numWyeSizeLateral.Value = Convert.ToDecimal(CsRegistry.GetWyeSizeLateral());
            // The audit runs right after the offset is loaded but before the radio option is set,
            // so at this point it sees the designer's unchecked state and leaves the minimum at
            // −50.
            numSewerTapOffset.Value = Convert.ToDecimal(CsRegistry.GetSewerTapOffset());
            SewerTapOffsetAudit();
            // Checking the lot-line option fires its CheckedChanged handler, which stores the flag
            // and re-audits the offset with the loaded option in force.
            radSewerOffsetBaseLotline.Checked = Convert.ToBoolean(CsRegistry.SewerOffsetBaseLotlineValueGet());
            // Kept as the exact opposite of the lot-line option, so exactly one of the two is
            // shown checked.
            radSewerOffsetBaseMiddle.Checked = !radSewerOffsetBaseLotline.Checked;
            // Converts the stored width into inches for display; for example, a stored 1.5 shows
            // as 18.
            numStormPipeWidth.Value = Convert.ToDecimal(CsRegistry.GetStormPipeWidth()) * 12;
        }

        /// <summary>
        /// Value Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numWyeSizeLateral_ValueChanged(object sender, System.EventArgs e)
        {
            // decimal.ToString uses the current culture, so the stored text follows the user's
            // decimal separator.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WyeSizeLateral", numWyeSizeLateral.Value.ToString());
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WaterLabelOffsetLateralSave(object sender, System.EventArgs e)
        {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterLabelOffsetLateral", numWaterLabelOffsetLateral.Value.ToString());
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WaterLabelOffsetLongitudinal_TextChanged(object sender, System.EventArgs e)
        {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", numWaterLabelOffsetLongitudinal.Value.ToString());
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numWyeSizeLongitudinal_ValueChanged(object sender, System.EventArgs e)
        {
            // Stores the longitudinal size, then copies it into the hidden lateral control; both
            // share the 0 to 10 range, so the copy cannot go out of range.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WyeSizeLongitudinal", numWyeSizeLongitudinal.Value.ToString());
            // If the value differs, this fires numWyeSizeLateral_ValueChanged, which stores
            // "WyeSizeLateral" as well.
            numWyeSizeLateral.Value = numWyeSizeLongitudinal.Value;
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numWaterServiceLineOffset_ValueChanged(object sender, System.EventArgs e)
        {
            // Re-applies the sewer tap offset bound; if this changes numSewerTapOffset, that
            // control's handler stores "SewerTapOffset".
            SewerTapOffsetAudit();
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterServiceLineOffset", numWaterServiceLineOffset.Value.ToString());
        }

        /// <summary>
        /// Option 'Right' Checked Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radRight_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// Option 'Left' Checked Change
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radLeft_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numFlipTolerance_ValueChanged(object sender, System.EventArgs e)
        {
            // Uses the same key that btnOK_Click writes.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "LabelFlipTolerance1", numLabelFlipTolerance.Value.ToString());
        }

        /// <summary>
        /// Enter Event for Label Flip Tolerance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numFlipTolerance_enter(object sender, System.EventArgs e)
        {
            // The help box shows this text only while the flip threshold control has focus.
            tbxHelpGeneral.Text = "Value indicates a degree measurement at which the label will flip from 'Middle-Left' justification to "+
                                  "'Middle-Right' justification with an orientation 180-degrees greater than the original value. For example,"+
                                  " if a label is originally created at an angle of 90 degrees and the 'Label Flip Threshold' is set to 91 degrees,"+
                                  " the label will stay at 90 degrees with 'Middle-Left' justification. However, if the 'Label Flip Threshold' is set to 89 degrees,"+
                                  " then the label will be rotated to 270 degrees with a 'Middle-Right' justification.\n\nThe results for label values ranging from"+
                                  " 180 degrees to 360 degrees are mirrored along the horizontal 'X-axis'.";                            
        }
        
        /// <summary>
        /// Leave Event for Label Flip Tolerance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numFlipTolerance_leave(object sender, System.EventArgs e)
        {
           // Clears the help text when focus leaves the flip threshold control.
           tbxHelpGeneral.Text = "";
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numWaterServiceLineLength_ValueChanged(object sender, System.EventArgs e)
        {
                CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterServiceLineLength", numWaterServiceLineLength.Value.ToString());
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numSewerTapOffset_ValueChanged(object sender, System.EventArgs e)
        {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "SewerTapOffset", numSewerTapOffset.Value.ToString());
        }

        /// <summary>
        /// Button 'Close' Click Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Writes the settings again from the current control values before closing. The radio
            // option is not in this list; only its CheckedChanged handler stores it.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WyeSizeLateral", numWyeSizeLateral.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterLabelOffsetLateral", numWaterLabelOffsetLateral.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterLabelOffsetLongitudinal", numWaterLabelOffsetLongitudinal.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WyeSizeLongitudinal", numWyeSizeLongitudinal.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterServiceLineOffset", numWaterServiceLineOffset.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "LabelFlipTolerance1", numLabelFlipTolerance.Value.ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "WaterServiceLineLength", numWaterServiceLineLength.Value.ToString());
            // Stores feet from the inch figure; for example, 18 is stored as 1.5.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "gdStormDrainPipeWidth", (numStormPipeWidth.Value / 12).ToString());
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "SewerTapOffset", numSewerTapOffset.Value.ToString());
            // Closes the form once every value has been written.
            Close();
        }

        /// <summary>
        /// Control Text Change Subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radSewerOffsetBaseLotline_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs both when the lot-line button is checked and when it is unchecked
            // because the user picked the center line, so the stored flag is always "True" or
            // "False".
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "SewerOffsetBaseLotline", radSewerOffsetBaseLotline.Checked.ToString());
            // The audit runs after the flag is stored, so it sees the new option.
            SewerTapOffsetAudit();
        }

        /// <summary>
        /// Control Sewer Tap Offset Values
        /// </summary>
        private void SewerTapOffsetAudit()
        {
            // Lot-line base: values below 0.1 are moved up to 1, and the minimum becomes 1.
            // Center-line base: the minimum is restored to −50 and the value is left unchanged.
            if (radSewerOffsetBaseLotline.Checked)
            {
                // For example, −3.0 becomes 1. A value such as 0.5 skips this branch, but the next
                // line still lifts it to 1, because raising Minimum above Value sets Value to the
                // new Minimum.
                if (numSewerTapOffset.Value < 0.1M)
                    numSewerTapOffset.Value = 1;
                numSewerTapOffset.Minimum = 1;
            }
            else
            {
                // Restores the designer's lower bound so negative offsets can be entered again.
                numSewerTapOffset.Minimum = -50.0M;
            }
        }

        /// <summary>
        /// Control Sewer Tap Offset Values
        /// </summary>
        private void SewerTapOffsetAudit_01()
        {
            // Same pattern as SewerTapOffsetAudit but with a floor of 10; for example, with the
            // lot-line option 4.5 becomes 10.
            if (radSewerOffsetBaseLotline.Checked)
            {
                if (numSewerTapOffset.Value < 10.0M)
                    numSewerTapOffset.Value = 10.0M;
                numSewerTapOffset.Minimum = 10.0M;
            }
            else
            {
                // The center-line case keeps the designer's −50 floor.
                numSewerTapOffset.Minimum = -50.0M;
            }
        }

        /// <summary>
        /// Control Value Change Subroutine
        /// </summary>
        private void numStormPipeWidth_ValueChanged(object sender, EventArgs e)
        {
            // Stores the width in feet on every change; the decimal division keeps the full
            // fraction, so 7 inches is stored as about 0.5833.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsUtilities, "gdStormDrainPipeWidth", (numStormPipeWidth.Value / 12).ToString());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only for an explicit dispose with a
            // container present, then lets the base Form release its controls.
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
            this.lblWaterLabelRank = new System.Windows.Forms.Label();
            this.lblWaterLabelOffset = new System.Windows.Forms.Label();
            this.lblMeterOffsetLateral = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabWater = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numWaterServiceLineAngle = new System.Windows.Forms.NumericUpDown();
            this.numWaterServiceLineLength = new System.Windows.Forms.NumericUpDown();
            this.lblWaterServiceLineAngle = new System.Windows.Forms.Label();
            this.lblWaterServiceLineLength = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMeterOffsetLongitudinal = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numWaterServiceLineOffset = new System.Windows.Forms.NumericUpDown();
            this.grpWater = new System.Windows.Forms.GroupBox();
            this.numWaterLabelOffsetLateral = new System.Windows.Forms.NumericUpDown();
            this.numWaterLabelOffsetLongitudinal = new System.Windows.Forms.NumericUpDown();
            this.tabSewer = new System.Windows.Forms.TabPage();
            this.gbxSewer = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSewerServiceOffsetBase = new System.Windows.Forms.Label();
            this.radSewerOffsetBaseMiddle = new System.Windows.Forms.RadioButton();
            this.radSewerOffsetBaseLotline = new System.Windows.Forms.RadioButton();
            this.numWyeSizeLongitudinal = new System.Windows.Forms.NumericUpDown();
            this.lblSewerTapOffset = new System.Windows.Forms.Label();
            this.lblWyeSizeLongitudinal = new System.Windows.Forms.Label();
            this.numSewerTapOffset = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblWyeSizeLateral = new System.Windows.Forms.Label();
            this.numWyeSizeLateral = new System.Windows.Forms.NumericUpDown();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tbxHelpGeneral = new System.Windows.Forms.TextBox();
            this.numLabelFlipTolerance = new System.Windows.Forms.NumericUpDown();
            this.lblFlipToleranceHelp = new System.Windows.Forms.Label();
            this.lblWaterLabelFlipTolerance = new System.Windows.Forms.Label();
            this.tabStormDrain = new System.Windows.Forms.TabPage();
            this.numStormPipeWidth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxStormPipeMaterial = new System.Windows.Forms.ComboBox();
            this.tabControl.SuspendLayout();
            this.tabWater.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterServiceLineAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterServiceLineLength)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterServiceLineOffset)).BeginInit();
            this.grpWater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterLabelOffsetLateral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterLabelOffsetLongitudinal)).BeginInit();
            this.tabSewer.SuspendLayout();
            this.gbxSewer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWyeSizeLongitudinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSewerTapOffset)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWyeSizeLateral)).BeginInit();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelFlipTolerance)).BeginInit();
            this.tabStormDrain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStormPipeWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWaterLabelRank
            // 
            this.lblWaterLabelRank.AutoSize = true;
            this.lblWaterLabelRank.Location = new System.Drawing.Point(21, 25);
            this.lblWaterLabelRank.Name = "lblWaterLabelRank";
            this.lblWaterLabelRank.Size = new System.Drawing.Size(69, 13);
            this.lblWaterLabelRank.TabIndex = 1;
            this.lblWaterLabelRank.Text = "Front to Rear";
            // 
            // lblWaterLabelOffset
            // 
            this.lblWaterLabelOffset.AutoSize = true;
            this.lblWaterLabelOffset.Location = new System.Drawing.Point(21, 51);
            this.lblWaterLabelOffset.Name = "lblWaterLabelOffset";
            this.lblWaterLabelOffset.Size = new System.Drawing.Size(67, 13);
            this.lblWaterLabelOffset.TabIndex = 1;
            this.lblWaterLabelOffset.Text = "Lateral (L/R)";
            // 
            // lblMeterOffsetLateral
            // 
            this.lblMeterOffsetLateral.AutoSize = true;
            this.lblMeterOffsetLateral.Location = new System.Drawing.Point(21, 56);
            this.lblMeterOffsetLateral.Name = "lblMeterOffsetLateral";
            this.lblMeterOffsetLateral.Size = new System.Drawing.Size(39, 13);
            this.lblMeterOffsetLateral.TabIndex = 1;
            this.lblMeterOffsetLateral.Text = "Lateral";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(117, 332);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Close";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(260, 337);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(37, 13);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "v1.0.0";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabWater);
            this.tabControl.Controls.Add(this.tabSewer);
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabStormDrain);
            this.tabControl.Location = new System.Drawing.Point(12, 7);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(290, 319);
            this.tabControl.TabIndex = 6;
            // 
            // tabWater
            // 
            this.tabWater.Controls.Add(this.groupBox2);
            this.tabWater.Controls.Add(this.groupBox1);
            this.tabWater.Controls.Add(this.grpWater);
            this.tabWater.Location = new System.Drawing.Point(4, 22);
            this.tabWater.Name = "tabWater";
            this.tabWater.Padding = new System.Windows.Forms.Padding(3);
            this.tabWater.Size = new System.Drawing.Size(282, 293);
            this.tabWater.TabIndex = 0;
            this.tabWater.Text = "Water";
            this.tabWater.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numWaterServiceLineAngle);
            this.groupBox2.Controls.Add(this.numWaterServiceLineLength);
            this.groupBox2.Controls.Add(this.lblWaterServiceLineAngle);
            this.groupBox2.Controls.Add(this.lblWaterServiceLineLength);
            this.groupBox2.Location = new System.Drawing.Point(9, 199);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(263, 81);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Service Line";
            // 
            // numWaterServiceLineAngle
            // 
            this.numWaterServiceLineAngle.Enabled = false;
            this.numWaterServiceLineAngle.Location = new System.Drawing.Point(190, 55);
            this.numWaterServiceLineAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numWaterServiceLineAngle.Name = "numWaterServiceLineAngle";
            this.numWaterServiceLineAngle.Size = new System.Drawing.Size(67, 20);
            this.numWaterServiceLineAngle.TabIndex = 4;
            this.numWaterServiceLineAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWaterServiceLineAngle.ValueChanged += new System.EventHandler(this.numWaterServiceLineLength_ValueChanged);
            // 
            // numWaterServiceLineLength
            // 
            this.numWaterServiceLineLength.DecimalPlaces = 2;
            this.numWaterServiceLineLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numWaterServiceLineLength.Location = new System.Drawing.Point(190, 29);
            this.numWaterServiceLineLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWaterServiceLineLength.Name = "numWaterServiceLineLength";
            this.numWaterServiceLineLength.Size = new System.Drawing.Size(67, 20);
            this.numWaterServiceLineLength.TabIndex = 4;
            this.numWaterServiceLineLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWaterServiceLineLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWaterServiceLineLength.ValueChanged += new System.EventHandler(this.numWaterServiceLineLength_ValueChanged);
            // 
            // lblWaterServiceLineAngle
            // 
            this.lblWaterServiceLineAngle.AutoSize = true;
            this.lblWaterServiceLineAngle.Enabled = false;
            this.lblWaterServiceLineAngle.Location = new System.Drawing.Point(21, 57);
            this.lblWaterServiceLineAngle.Name = "lblWaterServiceLineAngle";
            this.lblWaterServiceLineAngle.Size = new System.Drawing.Size(124, 13);
            this.lblWaterServiceLineAngle.TabIndex = 1;
            this.lblWaterServiceLineAngle.Text = "Additive Angle (Degrees)";
            // 
            // lblWaterServiceLineLength
            // 
            this.lblWaterServiceLineLength.AutoSize = true;
            this.lblWaterServiceLineLength.Location = new System.Drawing.Point(21, 31);
            this.lblWaterServiceLineLength.Name = "lblWaterServiceLineLength";
            this.lblWaterServiceLineLength.Size = new System.Drawing.Size(83, 13);
            this.lblWaterServiceLineLength.TabIndex = 1;
            this.lblWaterServiceLineLength.Text = "Length Override";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMeterOffsetLongitudinal);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.lblMeterOffsetLateral);
            this.groupBox1.Controls.Add(this.numWaterServiceLineOffset);
            this.groupBox1.Location = new System.Drawing.Point(9, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 81);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Meter Offsets";
            // 
            // lblMeterOffsetLongitudinal
            // 
            this.lblMeterOffsetLongitudinal.AutoSize = true;
            this.lblMeterOffsetLongitudinal.Enabled = false;
            this.lblMeterOffsetLongitudinal.Location = new System.Drawing.Point(21, 30);
            this.lblMeterOffsetLongitudinal.Name = "lblMeterOffsetLongitudinal";
            this.lblMeterOffsetLongitudinal.Size = new System.Drawing.Size(69, 13);
            this.lblMeterOffsetLongitudinal.TabIndex = 1;
            this.lblMeterOffsetLongitudinal.Text = "Front to Rear";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 1;
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown1.Location = new System.Drawing.Point(190, 28);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown1.TabIndex = 4;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numWaterServiceLineOffset_ValueChanged);
            // 
            // numWaterServiceLineOffset
            // 
            this.numWaterServiceLineOffset.DecimalPlaces = 1;
            this.numWaterServiceLineOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWaterServiceLineOffset.Location = new System.Drawing.Point(190, 54);
            this.numWaterServiceLineOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numWaterServiceLineOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numWaterServiceLineOffset.Name = "numWaterServiceLineOffset";
            this.numWaterServiceLineOffset.Size = new System.Drawing.Size(67, 20);
            this.numWaterServiceLineOffset.TabIndex = 4;
            this.numWaterServiceLineOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWaterServiceLineOffset.ValueChanged += new System.EventHandler(this.numWaterServiceLineOffset_ValueChanged);
            // 
            // grpWater
            // 
            this.grpWater.Controls.Add(this.lblWaterLabelRank);
            this.grpWater.Controls.Add(this.lblWaterLabelOffset);
            this.grpWater.Controls.Add(this.numWaterLabelOffsetLateral);
            this.grpWater.Controls.Add(this.numWaterLabelOffsetLongitudinal);
            this.grpWater.Location = new System.Drawing.Point(9, 10);
            this.grpWater.Name = "grpWater";
            this.grpWater.Size = new System.Drawing.Size(263, 81);
            this.grpWater.TabIndex = 5;
            this.grpWater.TabStop = false;
            this.grpWater.Text = "Label Offsets";
            // 
            // numWaterLabelOffsetLateral
            // 
            this.numWaterLabelOffsetLateral.DecimalPlaces = 1;
            this.numWaterLabelOffsetLateral.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWaterLabelOffsetLateral.Location = new System.Drawing.Point(190, 49);
            this.numWaterLabelOffsetLateral.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numWaterLabelOffsetLateral.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numWaterLabelOffsetLateral.Name = "numWaterLabelOffsetLateral";
            this.numWaterLabelOffsetLateral.Size = new System.Drawing.Size(67, 20);
            this.numWaterLabelOffsetLateral.TabIndex = 4;
            this.numWaterLabelOffsetLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWaterLabelOffsetLateral.ValueChanged += new System.EventHandler(this.WaterLabelOffsetLateralSave);
            // 
            // numWaterLabelOffsetLongitudinal
            // 
            this.numWaterLabelOffsetLongitudinal.DecimalPlaces = 1;
            this.numWaterLabelOffsetLongitudinal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWaterLabelOffsetLongitudinal.Location = new System.Drawing.Point(190, 23);
            this.numWaterLabelOffsetLongitudinal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWaterLabelOffsetLongitudinal.Name = "numWaterLabelOffsetLongitudinal";
            this.numWaterLabelOffsetLongitudinal.Size = new System.Drawing.Size(67, 20);
            this.numWaterLabelOffsetLongitudinal.TabIndex = 4;
            this.numWaterLabelOffsetLongitudinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWaterLabelOffsetLongitudinal.ValueChanged += new System.EventHandler(this.WaterLabelOffsetLongitudinal_TextChanged);
            // 
            // tabSewer
            // 
            this.tabSewer.Controls.Add(this.gbxSewer);
            this.tabSewer.Controls.Add(this.groupBox3);
            this.tabSewer.Location = new System.Drawing.Point(4, 22);
            this.tabSewer.Name = "tabSewer";
            this.tabSewer.Padding = new System.Windows.Forms.Padding(3);
            this.tabSewer.Size = new System.Drawing.Size(282, 293);
            this.tabSewer.TabIndex = 1;
            this.tabSewer.Text = "Sewer";
            this.tabSewer.UseVisualStyleBackColor = true;
            // 
            // gbxSewer
            // 
            this.gbxSewer.Controls.Add(this.panel1);
            this.gbxSewer.Controls.Add(this.numWyeSizeLongitudinal);
            this.gbxSewer.Controls.Add(this.lblSewerTapOffset);
            this.gbxSewer.Controls.Add(this.lblWyeSizeLongitudinal);
            this.gbxSewer.Controls.Add(this.numSewerTapOffset);
            this.gbxSewer.Location = new System.Drawing.Point(4, 6);
            this.gbxSewer.Name = "gbxSewer";
            this.gbxSewer.Size = new System.Drawing.Size(272, 163);
            this.gbxSewer.TabIndex = 11;
            this.gbxSewer.TabStop = false;
            this.gbxSewer.Text = "Sewer Services";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblSewerServiceOffsetBase);
            this.panel1.Controls.Add(this.radSewerOffsetBaseMiddle);
            this.panel1.Controls.Add(this.radSewerOffsetBaseLotline);
            this.panel1.Location = new System.Drawing.Point(10, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(256, 52);
            this.panel1.TabIndex = 14;
            // 
            // lblSewerServiceOffsetBase
            // 
            this.lblSewerServiceOffsetBase.AutoSize = true;
            this.lblSewerServiceOffsetBase.Location = new System.Drawing.Point(3, 18);
            this.lblSewerServiceOffsetBase.Name = "lblSewerServiceOffsetBase";
            this.lblSewerServiceOffsetBase.Size = new System.Drawing.Size(65, 13);
            this.lblSewerServiceOffsetBase.TabIndex = 9;
            this.lblSewerServiceOffsetBase.Text = "Offset Base:";
            // 
            // radSewerOffsetBaseMiddle
            // 
            this.radSewerOffsetBaseMiddle.AutoSize = true;
            this.radSewerOffsetBaseMiddle.Location = new System.Drawing.Point(147, 30);
            this.radSewerOffsetBaseMiddle.Name = "radSewerOffsetBaseMiddle";
            this.radSewerOffsetBaseMiddle.Size = new System.Drawing.Size(97, 17);
            this.radSewerOffsetBaseMiddle.TabIndex = 13;
            this.radSewerOffsetBaseMiddle.TabStop = true;
            this.radSewerOffsetBaseMiddle.Text = "Lot Center Line";
            this.radSewerOffsetBaseMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radSewerOffsetBaseMiddle.UseVisualStyleBackColor = true;
            // 
            // radSewerOffsetBaseLotline
            // 
            this.radSewerOffsetBaseLotline.AutoSize = true;
            this.radSewerOffsetBaseLotline.Location = new System.Drawing.Point(147, 8);
            this.radSewerOffsetBaseLotline.Name = "radSewerOffsetBaseLotline";
            this.radSewerOffsetBaseLotline.Size = new System.Drawing.Size(105, 17);
            this.radSewerOffsetBaseLotline.TabIndex = 13;
            this.radSewerOffsetBaseLotline.TabStop = true;
            this.radSewerOffsetBaseLotline.Text = "Lot Property Line";
            this.radSewerOffsetBaseLotline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radSewerOffsetBaseLotline.UseVisualStyleBackColor = true;
            this.radSewerOffsetBaseLotline.CheckedChanged += new System.EventHandler(this.radSewerOffsetBaseLotline_CheckedChanged);
            // 
            // numWyeSizeLongitudinal
            // 
            this.numWyeSizeLongitudinal.DecimalPlaces = 1;
            this.numWyeSizeLongitudinal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWyeSizeLongitudinal.Location = new System.Drawing.Point(214, 127);
            this.numWyeSizeLongitudinal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWyeSizeLongitudinal.Name = "numWyeSizeLongitudinal";
            this.numWyeSizeLongitudinal.Size = new System.Drawing.Size(49, 20);
            this.numWyeSizeLongitudinal.TabIndex = 7;
            this.numWyeSizeLongitudinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWyeSizeLongitudinal.ValueChanged += new System.EventHandler(this.numWyeSizeLongitudinal_ValueChanged);
            // 
            // lblSewerTapOffset
            // 
            this.lblSewerTapOffset.AutoSize = true;
            this.lblSewerTapOffset.Location = new System.Drawing.Point(14, 23);
            this.lblSewerTapOffset.Name = "lblSewerTapOffset";
            this.lblSewerTapOffset.Size = new System.Drawing.Size(81, 13);
            this.lblSewerTapOffset.TabIndex = 9;
            this.lblSewerTapOffset.Text = "Offset distance:";
            // 
            // lblWyeSizeLongitudinal
            // 
            this.lblWyeSizeLongitudinal.AutoSize = true;
            this.lblWyeSizeLongitudinal.Location = new System.Drawing.Point(14, 129);
            this.lblWyeSizeLongitudinal.Name = "lblWyeSizeLongitudinal";
            this.lblWyeSizeLongitudinal.Size = new System.Drawing.Size(59, 13);
            this.lblWyeSizeLongitudinal.TabIndex = 6;
            this.lblWyeSizeLongitudinal.Text = "\'WYE\' Size";
            // 
            // numSewerTapOffset
            // 
            this.numSewerTapOffset.DecimalPlaces = 1;
            this.numSewerTapOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSewerTapOffset.Location = new System.Drawing.Point(214, 21);
            this.numSewerTapOffset.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numSewerTapOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numSewerTapOffset.Name = "numSewerTapOffset";
            this.numSewerTapOffset.Size = new System.Drawing.Size(49, 20);
            this.numSewerTapOffset.TabIndex = 10;
            this.numSewerTapOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSewerTapOffset.ValueChanged += new System.EventHandler(this.numSewerTapOffset_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblWyeSizeLateral);
            this.groupBox3.Controls.Add(this.numWyeSizeLateral);
            this.groupBox3.Location = new System.Drawing.Point(6, 243);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(270, 44);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "WYE Size";
            // 
            // lblWyeSizeLateral
            // 
            this.lblWyeSizeLateral.AutoSize = true;
            this.lblWyeSizeLateral.Location = new System.Drawing.Point(131, 20);
            this.lblWyeSizeLateral.Name = "lblWyeSizeLateral";
            this.lblWyeSizeLateral.Size = new System.Drawing.Size(39, 13);
            this.lblWyeSizeLateral.TabIndex = 5;
            this.lblWyeSizeLateral.Text = "Lateral";
            // 
            // numWyeSizeLateral
            // 
            this.numWyeSizeLateral.DecimalPlaces = 1;
            this.numWyeSizeLateral.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWyeSizeLateral.Location = new System.Drawing.Point(71, 18);
            this.numWyeSizeLateral.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWyeSizeLateral.Name = "numWyeSizeLateral";
            this.numWyeSizeLateral.Size = new System.Drawing.Size(49, 20);
            this.numWyeSizeLateral.TabIndex = 8;
            this.numWyeSizeLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWyeSizeLateral.ValueChanged += new System.EventHandler(this.numWyeSizeLateral_ValueChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tbxHelpGeneral);
            this.tabGeneral.Controls.Add(this.numLabelFlipTolerance);
            this.tabGeneral.Controls.Add(this.lblFlipToleranceHelp);
            this.tabGeneral.Controls.Add(this.lblWaterLabelFlipTolerance);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(282, 293);
            this.tabGeneral.TabIndex = 2;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tbxHelpGeneral
            // 
            this.tbxHelpGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHelpGeneral.Location = new System.Drawing.Point(0, 203);
            this.tbxHelpGeneral.Multiline = true;
            this.tbxHelpGeneral.Name = "tbxHelpGeneral";
            this.tbxHelpGeneral.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxHelpGeneral.Size = new System.Drawing.Size(282, 90);
            this.tbxHelpGeneral.TabIndex = 7;
            // 
            // numLabelFlipTolerance
            // 
            this.numLabelFlipTolerance.DecimalPlaces = 1;
            this.numLabelFlipTolerance.Location = new System.Drawing.Point(192, 14);
            this.numLabelFlipTolerance.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.numLabelFlipTolerance.Name = "numLabelFlipTolerance";
            this.numLabelFlipTolerance.Size = new System.Drawing.Size(67, 20);
            this.numLabelFlipTolerance.TabIndex = 6;
            this.numLabelFlipTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLabelFlipTolerance.ValueChanged += new System.EventHandler(this.numFlipTolerance_ValueChanged);
            this.numLabelFlipTolerance.Enter += new System.EventHandler(this.numFlipTolerance_enter);
            this.numLabelFlipTolerance.Leave += new System.EventHandler(this.numFlipTolerance_leave);
            // 
            // lblFlipToleranceHelp
            // 
            this.lblFlipToleranceHelp.AutoSize = true;
            this.lblFlipToleranceHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlipToleranceHelp.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblFlipToleranceHelp.Location = new System.Drawing.Point(175, 11);
            this.lblFlipToleranceHelp.Name = "lblFlipToleranceHelp";
            this.lblFlipToleranceHelp.Size = new System.Drawing.Size(102, 25);
            this.lblFlipToleranceHelp.TabIndex = 5;
            this.lblFlipToleranceHelp.Text = ".             .";
            this.lblFlipToleranceHelp.Visible = false;
            // 
            // lblWaterLabelFlipTolerance
            // 
            this.lblWaterLabelFlipTolerance.AutoSize = true;
            this.lblWaterLabelFlipTolerance.Location = new System.Drawing.Point(9, 16);
            this.lblWaterLabelFlipTolerance.Name = "lblWaterLabelFlipTolerance";
            this.lblWaterLabelFlipTolerance.Size = new System.Drawing.Size(151, 13);
            this.lblWaterLabelFlipTolerance.TabIndex = 5;
            this.lblWaterLabelFlipTolerance.Text = "Label Flip Threshold (Degrees)";
            // 
            // tabStormDrain
            // 
            this.tabStormDrain.Controls.Add(this.cbxStormPipeMaterial);
            this.tabStormDrain.Controls.Add(this.numStormPipeWidth);
            this.tabStormDrain.Controls.Add(this.label2);
            this.tabStormDrain.Controls.Add(this.label1);
            this.tabStormDrain.Location = new System.Drawing.Point(4, 22);
            this.tabStormDrain.Name = "tabStormDrain";
            this.tabStormDrain.Padding = new System.Windows.Forms.Padding(3);
            this.tabStormDrain.Size = new System.Drawing.Size(282, 293);
            this.tabStormDrain.TabIndex = 3;
            this.tabStormDrain.Text = "Storm Drain";
            this.tabStormDrain.UseVisualStyleBackColor = true;
            // 
            // numStormPipeWidth
            // 
            this.numStormPipeWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numStormPipeWidth.Location = new System.Drawing.Point(211, 19);
            this.numStormPipeWidth.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numStormPipeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStormPipeWidth.Name = "numStormPipeWidth";
            this.numStormPipeWidth.Size = new System.Drawing.Size(49, 20);
            this.numStormPipeWidth.TabIndex = 9;
            this.numStormPipeWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStormPipeWidth.Value = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.numStormPipeWidth.ValueChanged += new System.EventHandler(this.numStormPipeWidth_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Pipe Width (inches)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Pipe Material";
            // 
            // cbxStormPipeMaterial
            // 
            this.cbxStormPipeMaterial.FormattingEnabled = true;
            this.cbxStormPipeMaterial.Items.AddRange(new object[] {
            "CIP",
            "CMP",
            "RCP",
            "RGRCP",
            "PVC",
            "SRPE"});
            this.cbxStormPipeMaterial.Location = new System.Drawing.Point(139, 53);
            this.cbxStormPipeMaterial.Name = "cbxStormPipeMaterial";
            this.cbxStormPipeMaterial.Size = new System.Drawing.Size(121, 21);
            this.cbxStormPipeMaterial.TabIndex = 10;
            // 
            // UtilitySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 363);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "UtilitySettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "UtilitySettings";
            this.Load += new System.EventHandler(this.UtilitySettings_Load);
            this.tabControl.ResumeLayout(false);
            this.tabWater.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterServiceLineAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterServiceLineLength)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterServiceLineOffset)).EndInit();
            this.grpWater.ResumeLayout(false);
            this.grpWater.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterLabelOffsetLateral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaterLabelOffsetLongitudinal)).EndInit();
            this.tabSewer.ResumeLayout(false);
            this.gbxSewer.ResumeLayout(false);
            this.gbxSewer.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWyeSizeLongitudinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSewerTapOffset)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWyeSizeLateral)).EndInit();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelFlipTolerance)).EndInit();
            this.tabStormDrain.ResumeLayout(false);
            this.tabStormDrain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStormPipeWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
