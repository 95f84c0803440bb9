using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValleZo
{
    public class corridorModelPreferences_Site : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public corridorModelPreferences_Site()
        {
            this.InitializeComponent();
        }

        private void corridorModelPreferences_Site_Load(object sender, EventArgs e)
        {
            loadValues();
        }

        private void loadValues()
        {
            load_assemblies();
            load_rebuild2DControl();
            load_assemblyDividedOffset();
            load_assemblyDividedMedian();
            load_assemblyDividedReturn();

            load_assemblyLocalOffset();
            load_assemblyLocalReturn();

            load_surfaceType();
            load_autoGenerate();
            load_autoDelete();
            load_pavementThicknessDivided();
            load_pavementThicknessLocal();
            load_incrementLinearNormal();
            load_incrementLinearMinimum();
            load_incrementCurvedMinimum();
            load_incrementCurvedNormal();
            load_curbControlReference();

            setupCorridorElements();
            assemblyDisplayAuditLocal();
            assemblyDisplayAuditDivided();
            schematicAudit();
        }

        #region Assembly Selection Tab
        private void setupCorridorElements()
        {
            this.cmb_LocalCorridorElements.SelectedIndex = 0;
            this.cmb_DividedCorridorElements.SelectedIndex = 0;
        }
  
        private void schematicAudit()
        {

            string ds = "C:\\Program Files\\PrideRa14\\Support\\schematic_";
            Image oldImage = this.pbx_schematic.Image;

            if (this.rad_backOfCurb.Checked && this.rad_top.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "top_boc" + ".JPG");
            else if (this.rad_topFaceOfCurb.Checked && this.rad_top.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "top_foc" + ".JPG");
            else if (this.rad_flowline.Checked && this.rad_top.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "top_fl" + ".JPG");
            else if (this.rad_edgeOfPavement.Checked && this.rad_top.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "top_eop" + ".JPG");

            else if (this.rad_backOfCurb.Checked && this.rad_datum.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "dat_boc" + ".JPG");
            else if (this.rad_topFaceOfCurb.Checked && this.rad_datum.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "dat_foc" + ".JPG");
            else if (this.rad_flowline.Checked && this.rad_datum.Checked)
                this.pbx_schematic.Image = Image.FromFile(ds + "dat_fl" + ".JPG");
            else this.pbx_schematic.Image = Image.FromFile(ds + "dat_eop" + ".JPG");
            if (oldImage != null) oldImage.Dispose();
        }
        #endregion


        #region Input Load Methods
        private void load_assemblies()
        {
            foreach (string assemblyName in AseCommandInterface.arr_assemblies)
            {
                if (assemblyName != null && assemblyName.Length > 1)
                {
                    this.lstLocalAssemblyLibrary.Items.Add(assemblyName);
                    this.lstDividedAssemblyLibrary.Items.Add(assemblyName);
                }
            }
        }

        private void load_rebuild2DControl()
        {
            if (AseCommandInterface.int_rebuild2DControl == 1)
                this.cbx_rebuild2DControl.Checked = true;
        }
        private void load_assemblyDividedOffset()
        {
            
            if (this.lstDividedAssemblyLibrary.Items.Contains(AseCommandInterface.str_assemblyDividedOffset) == false)
                AseCommandInterface.str_assemblyDividedOffset = "1130_ASElongVerticalCurbGutter";
        }
        private void load_assemblyDividedMedian()
        {
            if (this.lstDividedAssemblyLibrary.Items.Contains(AseCommandInterface.str_assemblyDividedMedian) == false)
                AseCommandInterface.str_assemblyDividedMedian = "1120_ASElongMedianCurb";
        }
        private void load_assemblyDividedReturn()
        {
            if (this.lstDividedAssemblyLibrary.Items.Contains(AseCommandInterface.str_assemblyDividedReturn) == false)
                AseCommandInterface.str_assemblyDividedReturn = "1100_ASEcurbReturn";
        }

        private void load_assemblyLocalOffset()
        {
            if (this.lstLocalAssemblyLibrary.Items.Contains(AseCommandInterface.str_assemblyLocalOffset) == false)
                AseCommandInterface.str_assemblyLocalOffset = "1130_ASElongVerticalCurbGutter";
        }
        private void load_assemblyLocalReturn()
        {
            if (this.lstLocalAssemblyLibrary.Items.Contains(AseCommandInterface.str_assemblyLocalReturn) == false)
                AseCommandInterface.str_assemblyLocalReturn = "1100_ASEcurbReturn";
        }

        private void load_surfaceType()
        {
            if (AseCommandInterface.int_surfaceType == 1)
                this.rad_top.Checked = true;
            else this.rad_datum.Checked = true;
        }
        private void load_autoGenerate()
        {
            if (AseCommandInterface.int_autoGenerate == 1)
                this.ckb_autoGenerate.Checked = true;
        }
        private void load_autoDelete()
        {
            if (AseCommandInterface.int_autoDelete == 1)
                this.ckb_autoDelete.Checked = true;
        }
        private void load_pavementThicknessDivided()
        {
            this.num_pavementThicknessDivided.Value = AseCommandInterface.dbl_pavementThicknessDivided;
        }
        private void load_pavementThicknessLocal()
        {
            this.num_pavementThicknessLocal.Value = AseCommandInterface.dbl_pavementThicknessLocal;
        }

        private void load_incrementLinearNormal()
        {
            this.num_incrementLinearNormal.Value = AseCommandInterface.int_incrementLinearNormal;
        }
        private void load_incrementLinearMinimum()
        {
            this.num_incrementLinearMinimum.Value = AseCommandInterface.int_incrementLinearMinimum;
        }

        private void load_incrementCurvedMinimum()
        {
            this.num_incrementCurvedMinimum.Value = AseCommandInterface.int_incrementCurvedMinimum;
        }
        private void load_incrementCurvedNormal()
        {
            this.num_incrementCurvedNormal.Value = AseCommandInterface.int_incrementCurvedNormal;
        }

        private void load_curbControlReference()
        {
            switch (AseCommandInterface.int_curbControlReference)
            {
                case 0:
                    this.rad_backOfCurb.Checked = true;
                    break;
                case 1:
                    this.rad_topFaceOfCurb.Checked = true;
                    break;
                case 2:
                    this.rad_flowline.Checked = true;
                    break;
                case 3:
                    this.rad_edgeOfPavement.Checked = true;
                    break;
            }
        }

        #endregion


        private void btnOK_Click(object sender, EventArgs e)
        {
            AseCommandInterface.dialogCanceled = false;
            readValues();
            this.Close();
        }

        #region Output Read Methods
        private void readValues()
        {
            read_rebuild2DControl();
            read_rebuildAfterDialog();
            read_surfaceType();
            read_autoGenerate();
            read_autoDelete();
            read_pavementThicknessDivided();
            read_pavementThicknessLocal();


            read_incrementLinearNormal();
            read_incrementLinearMinimum();
            read_incrementCurvedMinimum();
            read_incrementCurvedNormal();
            read_curbControlReference();
        }

        private void read_rebuild2DControl()
        {
            if (this.cbx_rebuild2DControl.Checked)
                AseCommandInterface.int_rebuild2DControl = 1;
            else AseCommandInterface.int_rebuild2DControl = 0;
        }
        private void read_rebuildAfterDialog()
        {
            if (this.cbx_rebuildAfterDialog.Checked)
                AseCommandInterface.int_rebuildAfterDialog = 1;
            else AseCommandInterface.int_rebuildAfterDialog = 0;
        }

        private void read_surfaceType()
        {
            if (this.rad_top.Checked)
                AseCommandInterface.int_surfaceType = 1;
            else AseCommandInterface.int_surfaceType = 0;
        }

        private void read_autoGenerate()
        {
            if (this.ckb_autoGenerate.Checked)
                AseCommandInterface.int_autoGenerate = 1;
            else AseCommandInterface.int_autoGenerate = 0;
        }

        private void read_autoDelete()
        {
            if (this.ckb_autoDelete.Checked)
                AseCommandInterface.int_autoDelete = 1;
            else AseCommandInterface.int_autoDelete = 0;
        }

        private void read_pavementThicknessDivided()
        {
            AseCommandInterface.dbl_pavementThicknessDivided = this.num_pavementThicknessDivided.Value;
        }
        private void read_pavementThicknessLocal()
        {
            AseCommandInterface.dbl_pavementThicknessLocal = this.num_pavementThicknessLocal.Value;
        }
        private void read_incrementLinearNormal()
        {
            AseCommandInterface.int_incrementLinearNormal = (short)this.num_incrementLinearNormal.Value;
        }
        private void read_incrementLinearMinimum()
        {
            AseCommandInterface.int_incrementLinearMinimum = (short)this.num_incrementLinearMinimum.Value;
        }

        private void read_incrementCurvedMinimum()
        {
            AseCommandInterface.int_incrementCurvedMinimum = (short)this.num_incrementCurvedMinimum.Value;
        }
        private void read_incrementCurvedNormal()
        {
            AseCommandInterface.int_incrementCurvedNormal = (short)this.num_incrementCurvedNormal.Value;
        }

        private void read_curbControlReference()
        {
            AseCommandInterface.int_curbControlReference = getCurbControlReferenceIndex();
        }

        private short getCurbControlReferenceIndex()
        {
            if (this.rad_backOfCurb.Checked)
                return 0;
            else if (this.rad_topFaceOfCurb.Checked)
                return 1;
            else if (this.rad_flowline.Checked)
                return 2;
            else if (this.rad_edgeOfPavement.Checked)
                return 3;
            else return 0;
        }

        #endregion


        private void cmb_LocalCorridorElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            assemblyDisplayAuditLocal();
        }

        private void assemblyDisplayAuditLocal()
        {
            if(this.cmb_LocalCorridorElements.SelectedItem.ToString().Contains("Offset"))
                this.lstLocalAssemblyLibrary.SelectedIndex = this.lstLocalAssemblyLibrary.Items.IndexOf(AseCommandInterface.str_assemblyLocalOffset);
            else
                try { 
                    this.lstLocalAssemblyLibrary.SelectedIndex = this.lstLocalAssemblyLibrary.Items.IndexOf(AseCommandInterface.str_assemblyLocalReturn);
                }
                catch(Exception ed) {
                    MessageBox.Show("Error: " + ed.Message.ToString());
                }
        }

        private void cmb_DividedCorridorElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            assemblyDisplayAuditDivided();
        }

        private void assemblyDisplayAuditDivided()
        {
            if (this.cmb_DividedCorridorElements.SelectedItem.ToString().Contains("Offset"))
                this.lstDividedAssemblyLibrary.SelectedIndex = this.lstDividedAssemblyLibrary.Items.IndexOf(AseCommandInterface.str_assemblyDividedOffset);
            else if(this.cmb_DividedCorridorElements.SelectedItem.ToString().Contains("Return"))
                this.lstDividedAssemblyLibrary.SelectedIndex = this.lstDividedAssemblyLibrary.Items.IndexOf(AseCommandInterface.str_assemblyDividedReturn);
            else
                this.lstDividedAssemblyLibrary.SelectedIndex = this.lstDividedAssemblyLibrary.Items.IndexOf(AseCommandInterface.str_assemblyDividedMedian);
        }

        private void updateAssemblyAssignmentLocal()
        {
            if (this.lstLocalAssemblyLibrary.SelectedItem == null) return;
            if (this.cmb_LocalCorridorElements.SelectedItem.ToString().Contains("Offset"))
            {
                AseCommandInterface.str_assemblyLocalOffset = this.lstLocalAssemblyLibrary.SelectedItem.ToString();
                if (chkMatchOffsetsReturnsLocal.Checked)
                    AseCommandInterface.str_assemblyLocalReturn = AseCommandInterface.str_assemblyLocalOffset;
            }
            else
            {
                AseCommandInterface.str_assemblyLocalReturn = this.lstLocalAssemblyLibrary.SelectedItem.ToString();
                if (chkMatchOffsetsReturnsLocal.Checked)
                    AseCommandInterface.str_assemblyLocalOffset = AseCommandInterface.str_assemblyLocalReturn;
            }
        }
        private void updateAssemblyAssignmentDivided()
        {
            if (this.lstDividedAssemblyLibrary.SelectedItem == null) return;
            if (this.cmb_DividedCorridorElements.SelectedItem.ToString().Contains("Offset"))
            {
                AseCommandInterface.str_assemblyDividedOffset = this.lstDividedAssemblyLibrary.SelectedItem.ToString();
                if (chkMatchOffsetsReturnsDivided.Checked)
                    AseCommandInterface.str_assemblyDividedReturn = AseCommandInterface.str_assemblyDividedOffset;
            }
            else if (this.cmb_DividedCorridorElements.SelectedItem.ToString().Contains("Return"))
            {
                AseCommandInterface.str_assemblyDividedReturn = this.lstDividedAssemblyLibrary.SelectedItem.ToString();
                if (chkMatchOffsetsReturnsDivided.Checked)
                    AseCommandInterface.str_assemblyDividedOffset = AseCommandInterface.str_assemblyDividedReturn;
            }
            else AseCommandInterface.str_assemblyDividedMedian = this.lstDividedAssemblyLibrary.SelectedItem.ToString();
        }

        private Image assemblyImageNameBuilder(short index)
        {
            if (index == 1)
                return Image.FromFile("C:\\Program Files\\PrideRa14\\Support\\assembly_" + this.lstLocalAssemblyLibrary.SelectedItem.ToString().Substring(0, 4) + ".JPG");
            else return Image.FromFile("C:\\Program Files\\PrideRa14\\Support\\assembly_" + this.lstDividedAssemblyLibrary.SelectedItem.ToString().Substring(0, 4) + ".JPG");
        }

        private void lstLocalAssemblyLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            Image oldImage = this.pbx_LocalAssemblySelected.Image;
            this.pbx_LocalAssemblySelected.Image = this.lstLocalAssemblyLibrary.SelectedItem == null ? null : assemblyImageNameBuilder(1);
            if (oldImage != null) oldImage.Dispose();
        }

        private void lstLocalAssemblyLibrary_MouseClick(object sender, MouseEventArgs e)
        {
            updateAssemblyAssignmentLocal();
        }

        private void lstDividedAssemblyLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            Image oldImage = this.pbx_DividedAssemblySelected.Image;
            this.pbx_DividedAssemblySelected.Image = this.lstDividedAssemblyLibrary.SelectedItem == null ? null : assemblyImageNameBuilder(2);
            if (oldImage != null) oldImage.Dispose();
        }

        private void lstDividedAssemblyLibrary_MouseClick(object sender, MouseEventArgs e)
        {
            updateAssemblyAssignmentDivided();
        }

        private void rad_backOfCurb_CheckedChanged(object sender, EventArgs e)
        {
            schematicAudit();
        }

        private void rad_topFaceOfCurb_CheckedChanged(object sender, EventArgs e)
        {
            schematicAudit();
        }

        private void rad_flowline_CheckedChanged(object sender, EventArgs e)
        {
            schematicAudit();
        }

        private void rad_edgeOfPavement_CheckedChanged(object sender, EventArgs e)
        {
            schematicAudit();
        }

        private void rad_top_CheckedChanged(object sender, EventArgs e)
        {
            schematicAudit();
        }

        private void rad_datum_CheckedChanged(object sender, EventArgs e)
        {
            schematicAudit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AseCommandInterface.dialogCanceled = true;
            this.Close();
        }

        private void chkMatchOffsetsReturnsLocal_Click(object sender, EventArgs e)
        {
            assemblyDisplayAuditLocal();
            updateAssemblyAssignmentLocal();
        }

        private void chkMatchOffsetsReturnsLocal_MouseClick(object sender, MouseEventArgs e)
        {
            assemblyDisplayAuditLocal();
            updateAssemblyAssignmentLocal();
        }

        private void chkMatchOffsetsReturnsDivided_Click(object sender, EventArgs e)
        {
            assemblyDisplayAuditDivided();
            updateAssemblyAssignmentDivided();
        }

        private void chkMatchOffsetsReturnsDivided_MouseClick(object sender, MouseEventArgs e)
        {
            assemblyDisplayAuditDivided();
            updateAssemblyAssignmentDivided();
        }

        #region Help Event Handlers and Logic


        private void grpCurbControl_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Curb Conrtol: Select a horizontal (2-D) location to be used as the curb control line of the road design assembly. The location will serve as the "
                + "lateral reference for inserting the curb and gutter assembly which was selected to corridor modeling. Various curb control "
                + "locations can be set on a 'per-alignment' " 
                + " basis and may even vary from one component to the next (such as L1, R2, etc) within a single alignment. "
                + "The values specified here represent the defaults to be "
                + "applied to all alignments globally on the site until alignment-specific selections "
                + "have been explicitely set by the designer.";
        }

        private void ckb_autoGenerate_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Generate/Update Rds.: Specifies whether ASE corridor models are created and/or updated when paving data is exported for the associated road alignment. "
                + "Clearing this box will prevent ASE corridor models from being created or refreshed when paving design data is created or updated.";
        }

        private void ckb_autoDelete_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Delete Expired Models: Checking this box will ensure that existing ASE corridor model objects are removed before any refreshed/updated objects "
                + "are created as a result of newly-exported paving design data.";
        }

        private void grpOutputSurface_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Output Surface: Selecting one of the options provided to force ASE to generate the associated corridor geometry either above "
                + "the road asphalt surface and assembly (top) or below the roadway base course region and the area underneath the selected curb assembly (datum)."
                + " Note that this selection will always apply to all corridors on the entire site globally. Also keep in mind that the option selected also directly controls"
                + " which Civil 3D FG surface is created when invoking the option to build the FG surface in the ASE Surface Mgt. toolbar.";
        }

        private void grpPavementThickness_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Pavement Thickness: Enter a value for either local or divided roads that controls how deep the asphalt roadway datum surface of the corridor model extends "
                + "below the top surface of the driving lanes. The values entered do not have any affect on the curb/gutter/sidewalk assembly portion of the corridor "
                + "model. These values only affect how thick the actual pavement section is in decimal feet units of measure.";
        }

        private void cbx_rebuild2DControl_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Rebuild Horizontal Control: Checking this box will force ASE to reload and recalculate the Base Map Control data used for each "
                + "roadway's corridor model output. This information is usually loaded once, then stored indefinitely within the drawing's dictionary "
                + "memory for each alignment. However, when changes occur to the site layout and the associated Base Map Control data is regenerated, "
                + "the horizontal control components of each alignment should also be refreshed to ensure accuracy in the final corrdor model so that it "
                + "matches the chnges made to the site layout. This option is always unchecked when the dialog is initially opened. If checked, it only "
                + "applies to the current life-span of the visible dialog instance. Note that this option may often be uneccessary since subsequent "
                + "enhancements to the corridor modeling algorithms will automatically detect when new Base Map Control data has been created and will "
                + "automatically force rebuilding of horizontal control information.";
        }

        private void cbx_rebuildAfterDialog_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Rebuild All Corridor Models on Close: When this option is enabled, after the dialog is closed, all corridor models on the site will "
                + "automatically be regenerated, whether any changes occured to the associated alignment or not. This option is always unchecked when the dialog is "
                + "initially opened. If checked, it only applies to the current life-span of the visible dialog instance. If this option is left unchecked,"
                + " updates to any alignments that could have been affected by adjustments to "
                + "values in the dialog will need to be applied by selecting the 'Refresh' option in the "
                + "alignment preferences version of the ASE corridor modeling command panel or menu flyout.";
        }



        private void label1_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text="Lines: Typical Sample Distance: Specify the spacing (in feet) to be used in linear regions of the corridor model";
        }
        private void label2_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Lines: Minimum Number of Samples: Specify the minimum number of segments (sections along the linear length) to divide each linear region of the corridor model into. The entred value must be greater than 1";
        }
        private void label4_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Curves: Typical Sample distance: Specify the spacing (in feet) to be used in curved regions of the corridor model";
        }
        private void label3_MouseHover(object sender, EventArgs e)
        {
            this.tbx_helpGeneral.Text = "Curves: Minimum Number of Samples: Specify the minimum number of segments (sections along the curved length) to divide each curved region of the corridor model into. The entred value must be greater than 1.";
        }

        private void tbxLocalAssemblyDescription_MouseHover(object sender, EventArgs e)
        {
            this.tbxLocalAssemblyDescription.Text = "Corridor Element: Select the region of the corridor model to apply a specific assembly configuration to.";
        }

        private void chkMatchOffsetsReturnsLocal_MouseHover(object sender, EventArgs e)
        {
            this.tbxLocalAssemblyDescription.Text = descriptionMatchOffsetsReturnsCheckBox();
        }

        private void cmb_DividedCorridorElements_MouseHover(object sender, EventArgs e)
        {
            this.tbxDividedAssemblyDescription.Text = descriptionCorridorElementsComboBox();
        }

        private string descriptionCorridorElementsComboBox()
        {
            return "Corridor Element: Select the region of the corridor model to apply a specific assembly configuration to.";
        }
        
        private string descriptionMatchOffsetsReturnsCheckBox()
        {
            return "Match Offsets and Curb Returns: When this box is checked, explicit selections from the assembly library which are applied to the offset curb regions will also be assigned to the curb returns and vice-versa. Essentially, selection of this option controls assignment to two corridor regions simultaneously. This option is always unchecked when the dialog is initially opened. If checked, it only applies to the current life-span of the visible dialog instance.";
        }


        private void label7_MouseHover(object sender, EventArgs e)
        {
            this.tbxLocalAssemblyDescription.Text = descriptionCorridorElementsComboBox();
        }

        private void cmb_LocalCorridorElements_MouseHover(object sender, EventArgs e)
        {
            this.tbxLocalAssemblyDescription.Text = descriptionCorridorElementsComboBox();
        }

        private void label12_MouseHover(object sender, EventArgs e)
        {
            this.tbxDividedAssemblyDescription.Text = descriptionCorridorElementsComboBox();
        }

        private void chkMatchOffsetsReturnsDivided_MouseHover(object sender, EventArgs e)
        {
            this.tbxDividedAssemblyDescription.Text = descriptionMatchOffsetsReturnsCheckBox();
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(corridorModelPreferences_Site));
            this.tab_CorridorPreferences_Site = new System.Windows.Forms.TabControl();
            this.tabCorridorGeneral = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.tbx_helpGeneral = new System.Windows.Forms.TextBox();
            this.grpCurbControl = new System.Windows.Forms.GroupBox();
            this.rad_edgeOfPavement = new System.Windows.Forms.RadioButton();
            this.rad_flowline = new System.Windows.Forms.RadioButton();
            this.rad_topFaceOfCurb = new System.Windows.Forms.RadioButton();
            this.rad_backOfCurb = new System.Windows.Forms.RadioButton();
            this.grpSurfaceResolution = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.num_incrementCurvedMinimum = new System.Windows.Forms.NumericUpDown();
            this.num_incrementCurvedNormal = new System.Windows.Forms.NumericUpDown();
            this.num_incrementLinearMinimum = new System.Windows.Forms.NumericUpDown();
            this.num_incrementLinearNormal = new System.Windows.Forms.NumericUpDown();
            this.grpRefreshDepth = new System.Windows.Forms.GroupBox();
            this.cbx_rebuildAfterDialog = new System.Windows.Forms.CheckBox();
            this.cbx_rebuild2DControl = new System.Windows.Forms.CheckBox();
            this.grpPavementThickness = new System.Windows.Forms.GroupBox();
            this.num_pavementThicknessDivided = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.num_pavementThicknessLocal = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.grpExportReactionProtocol = new System.Windows.Forms.GroupBox();
            this.ckb_autoDelete = new System.Windows.Forms.CheckBox();
            this.ckb_autoGenerate = new System.Windows.Forms.CheckBox();
            this.grpHelp = new System.Windows.Forms.GroupBox();
            this.pbx_schematic = new System.Windows.Forms.PictureBox();
            this.grpOutputSurface = new System.Windows.Forms.GroupBox();
            this.rad_datum = new System.Windows.Forms.RadioButton();
            this.rad_top = new System.Windows.Forms.RadioButton();
            this.tabCorridorLocal = new System.Windows.Forms.TabPage();
            this.chkMatchOffsetsReturnsLocal = new System.Windows.Forms.CheckBox();
            this.cmb_LocalCorridorElements = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxLocalAssemblyDescription = new System.Windows.Forms.TextBox();
            this.lstLocalAssemblyLibrary = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pbx_LocalAssemblySelected = new System.Windows.Forms.PictureBox();
            this.tabCorridorDivided = new System.Windows.Forms.TabPage();
            this.chkMatchOffsetsReturnsDivided = new System.Windows.Forms.CheckBox();
            this.cmb_DividedCorridorElements = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxDividedAssemblyDescription = new System.Windows.Forms.TextBox();
            this.lstDividedAssemblyLibrary = new System.Windows.Forms.ListBox();
            this.pbx_DividedAssemblySelected = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tab_CorridorPreferences_Site.SuspendLayout();
            this.tabCorridorGeneral.SuspendLayout();
            this.grpCurbControl.SuspendLayout();
            this.grpSurfaceResolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementCurvedMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementCurvedNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementLinearMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementLinearNormal)).BeginInit();
            this.grpRefreshDepth.SuspendLayout();
            this.grpPavementThickness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_pavementThicknessDivided)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pavementThicknessLocal)).BeginInit();
            this.grpExportReactionProtocol.SuspendLayout();
            this.grpHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_schematic)).BeginInit();
            this.grpOutputSurface.SuspendLayout();
            this.tabCorridorLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_LocalAssemblySelected)).BeginInit();
            this.tabCorridorDivided.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_DividedAssemblySelected)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_CorridorPreferences_Site
            // 
            this.tab_CorridorPreferences_Site.Controls.Add(this.tabCorridorGeneral);
            this.tab_CorridorPreferences_Site.Controls.Add(this.tabCorridorLocal);
            this.tab_CorridorPreferences_Site.Controls.Add(this.tabCorridorDivided);
            this.tab_CorridorPreferences_Site.Location = new System.Drawing.Point(12, 12);
            this.tab_CorridorPreferences_Site.Multiline = true;
            this.tab_CorridorPreferences_Site.Name = "tab_CorridorPreferences_Site";
            this.tab_CorridorPreferences_Site.SelectedIndex = 0;
            this.tab_CorridorPreferences_Site.Size = new System.Drawing.Size(928, 368);
            this.tab_CorridorPreferences_Site.TabIndex = 0;
            // 
            // tabCorridorGeneral
            // 
            this.tabCorridorGeneral.Controls.Add(this.label13);
            this.tabCorridorGeneral.Controls.Add(this.tbx_helpGeneral);
            this.tabCorridorGeneral.Controls.Add(this.grpCurbControl);
            this.tabCorridorGeneral.Controls.Add(this.grpSurfaceResolution);
            this.tabCorridorGeneral.Controls.Add(this.grpRefreshDepth);
            this.tabCorridorGeneral.Controls.Add(this.grpPavementThickness);
            this.tabCorridorGeneral.Controls.Add(this.grpExportReactionProtocol);
            this.tabCorridorGeneral.Controls.Add(this.grpHelp);
            this.tabCorridorGeneral.Controls.Add(this.grpOutputSurface);
            this.tabCorridorGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabCorridorGeneral.Name = "tabCorridorGeneral";
            this.tabCorridorGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabCorridorGeneral.Size = new System.Drawing.Size(920, 342);
            this.tabCorridorGeneral.TabIndex = 0;
            this.tabCorridorGeneral.Text = "General Settings";
            this.tabCorridorGeneral.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(666, 205);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Description:";
            // 
            // tbx_helpGeneral
            // 
            this.tbx_helpGeneral.BackColor = System.Drawing.Color.DimGray;
            this.tbx_helpGeneral.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbx_helpGeneral.Location = new System.Drawing.Point(668, 224);
            this.tbx_helpGeneral.Multiline = true;
            this.tbx_helpGeneral.Name = "tbx_helpGeneral";
            this.tbx_helpGeneral.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbx_helpGeneral.Size = new System.Drawing.Size(249, 115);
            this.tbx_helpGeneral.TabIndex = 6;
            this.tbx_helpGeneral.Text = "Hover over a control to see information about each item...";
            // 
            // grpCurbControl
            // 
            this.grpCurbControl.Controls.Add(this.rad_edgeOfPavement);
            this.grpCurbControl.Controls.Add(this.rad_flowline);
            this.grpCurbControl.Controls.Add(this.rad_topFaceOfCurb);
            this.grpCurbControl.Controls.Add(this.rad_backOfCurb);
            this.grpCurbControl.Location = new System.Drawing.Point(503, 6);
            this.grpCurbControl.Name = "grpCurbControl";
            this.grpCurbControl.Size = new System.Drawing.Size(156, 98);
            this.grpCurbControl.TabIndex = 0;
            this.grpCurbControl.TabStop = false;
            this.grpCurbControl.Text = "Curb Control";
            this.grpCurbControl.MouseHover += new System.EventHandler(this.grpCurbControl_MouseHover);
            // 
            // rad_edgeOfPavement
            // 
            this.rad_edgeOfPavement.AutoSize = true;
            this.rad_edgeOfPavement.Location = new System.Drawing.Point(17, 76);
            this.rad_edgeOfPavement.Name = "rad_edgeOfPavement";
            this.rad_edgeOfPavement.Size = new System.Drawing.Size(113, 17);
            this.rad_edgeOfPavement.TabIndex = 1;
            this.rad_edgeOfPavement.TabStop = true;
            this.rad_edgeOfPavement.Text = "Edge-of-Pavement";
            this.rad_edgeOfPavement.UseVisualStyleBackColor = true;
            this.rad_edgeOfPavement.CheckedChanged += new System.EventHandler(this.rad_edgeOfPavement_CheckedChanged);
            // 
            // rad_flowline
            // 
            this.rad_flowline.AutoSize = true;
            this.rad_flowline.Location = new System.Drawing.Point(17, 57);
            this.rad_flowline.Name = "rad_flowline";
            this.rad_flowline.Size = new System.Drawing.Size(63, 17);
            this.rad_flowline.TabIndex = 1;
            this.rad_flowline.TabStop = true;
            this.rad_flowline.Text = "Flowline";
            this.rad_flowline.UseVisualStyleBackColor = true;
            this.rad_flowline.CheckedChanged += new System.EventHandler(this.rad_flowline_CheckedChanged);
            // 
            // rad_topFaceOfCurb
            // 
            this.rad_topFaceOfCurb.AutoSize = true;
            this.rad_topFaceOfCurb.Location = new System.Drawing.Point(17, 38);
            this.rad_topFaceOfCurb.Name = "rad_topFaceOfCurb";
            this.rad_topFaceOfCurb.Size = new System.Drawing.Size(108, 17);
            this.rad_topFaceOfCurb.TabIndex = 1;
            this.rad_topFaceOfCurb.TabStop = true;
            this.rad_topFaceOfCurb.Text = "Top-Face-of-Curb";
            this.rad_topFaceOfCurb.UseVisualStyleBackColor = true;
            this.rad_topFaceOfCurb.CheckedChanged += new System.EventHandler(this.rad_topFaceOfCurb_CheckedChanged);
            // 
            // rad_backOfCurb
            // 
            this.rad_backOfCurb.AutoSize = true;
            this.rad_backOfCurb.Location = new System.Drawing.Point(17, 19);
            this.rad_backOfCurb.Name = "rad_backOfCurb";
            this.rad_backOfCurb.Size = new System.Drawing.Size(87, 17);
            this.rad_backOfCurb.TabIndex = 0;
            this.rad_backOfCurb.TabStop = true;
            this.rad_backOfCurb.Text = "Back-of-Curb";
            this.rad_backOfCurb.UseVisualStyleBackColor = true;
            this.rad_backOfCurb.CheckedChanged += new System.EventHandler(this.rad_backOfCurb_CheckedChanged);
            // 
            // grpSurfaceResolution
            // 
            this.grpSurfaceResolution.Controls.Add(this.label3);
            this.grpSurfaceResolution.Controls.Add(this.label2);
            this.grpSurfaceResolution.Controls.Add(this.label4);
            this.grpSurfaceResolution.Controls.Add(this.label1);
            this.grpSurfaceResolution.Controls.Add(this.num_incrementCurvedMinimum);
            this.grpSurfaceResolution.Controls.Add(this.num_incrementCurvedNormal);
            this.grpSurfaceResolution.Controls.Add(this.num_incrementLinearMinimum);
            this.grpSurfaceResolution.Controls.Add(this.num_incrementLinearNormal);
            this.grpSurfaceResolution.Location = new System.Drawing.Point(668, 67);
            this.grpSurfaceResolution.Name = "grpSurfaceResolution";
            this.grpSurfaceResolution.Size = new System.Drawing.Size(249, 129);
            this.grpSurfaceResolution.TabIndex = 0;
            this.grpSurfaceResolution.TabStop = false;
            this.grpSurfaceResolution.Text = "Surface Resolution";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(182, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Curves: Minimum Number of Samples";
            this.label3.MouseHover += new System.EventHandler(this.label3_MouseHover);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Lines: Minimum Number of Samples";
            this.label2.MouseHover += new System.EventHandler(this.label2_MouseHover);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(161, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Curves: Typical Sample distance";
            this.label4.MouseHover += new System.EventHandler(this.label4_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Lines: Typical Sample distance";
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // num_incrementCurvedMinimum
            // 
            this.num_incrementCurvedMinimum.Location = new System.Drawing.Point(13, 97);
            this.num_incrementCurvedMinimum.Name = "num_incrementCurvedMinimum";
            this.num_incrementCurvedMinimum.Size = new System.Drawing.Size(42, 20);
            this.num_incrementCurvedMinimum.TabIndex = 0;
            this.num_incrementCurvedMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_incrementCurvedMinimum.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // num_incrementCurvedNormal
            // 
            this.num_incrementCurvedNormal.Location = new System.Drawing.Point(13, 71);
            this.num_incrementCurvedNormal.Name = "num_incrementCurvedNormal";
            this.num_incrementCurvedNormal.Size = new System.Drawing.Size(42, 20);
            this.num_incrementCurvedNormal.TabIndex = 0;
            this.num_incrementCurvedNormal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_incrementCurvedNormal.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // num_incrementLinearMinimum
            // 
            this.num_incrementLinearMinimum.Location = new System.Drawing.Point(13, 45);
            this.num_incrementLinearMinimum.Name = "num_incrementLinearMinimum";
            this.num_incrementLinearMinimum.Size = new System.Drawing.Size(42, 20);
            this.num_incrementLinearMinimum.TabIndex = 0;
            this.num_incrementLinearMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_incrementLinearMinimum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // num_incrementLinearNormal
            // 
            this.num_incrementLinearNormal.Location = new System.Drawing.Point(13, 19);
            this.num_incrementLinearNormal.Name = "num_incrementLinearNormal";
            this.num_incrementLinearNormal.Size = new System.Drawing.Size(42, 20);
            this.num_incrementLinearNormal.TabIndex = 0;
            this.num_incrementLinearNormal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_incrementLinearNormal.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // grpRefreshDepth
            // 
            this.grpRefreshDepth.Controls.Add(this.cbx_rebuildAfterDialog);
            this.grpRefreshDepth.Controls.Add(this.cbx_rebuild2DControl);
            this.grpRefreshDepth.Location = new System.Drawing.Point(668, 6);
            this.grpRefreshDepth.Name = "grpRefreshDepth";
            this.grpRefreshDepth.Size = new System.Drawing.Size(249, 55);
            this.grpRefreshDepth.TabIndex = 0;
            this.grpRefreshDepth.TabStop = false;
            this.grpRefreshDepth.Text = "Refresh Depth";
            // 
            // cbx_rebuildAfterDialog
            // 
            this.cbx_rebuildAfterDialog.AutoSize = true;
            this.cbx_rebuildAfterDialog.Location = new System.Drawing.Point(10, 34);
            this.cbx_rebuildAfterDialog.Name = "cbx_rebuildAfterDialog";
            this.cbx_rebuildAfterDialog.Size = new System.Drawing.Size(196, 17);
            this.cbx_rebuildAfterDialog.TabIndex = 0;
            this.cbx_rebuildAfterDialog.Text = "Rebuild All Corridor Models on Close";
            this.cbx_rebuildAfterDialog.UseVisualStyleBackColor = true;
            this.cbx_rebuildAfterDialog.MouseHover += new System.EventHandler(this.cbx_rebuildAfterDialog_MouseHover);
            // 
            // cbx_rebuild2DControl
            // 
            this.cbx_rebuild2DControl.AutoSize = true;
            this.cbx_rebuild2DControl.Location = new System.Drawing.Point(10, 19);
            this.cbx_rebuild2DControl.Name = "cbx_rebuild2DControl";
            this.cbx_rebuild2DControl.Size = new System.Drawing.Size(148, 17);
            this.cbx_rebuild2DControl.TabIndex = 0;
            this.cbx_rebuild2DControl.Text = "Rebuild Horizontal Control";
            this.cbx_rebuild2DControl.UseVisualStyleBackColor = true;
            this.cbx_rebuild2DControl.MouseHover += new System.EventHandler(this.cbx_rebuild2DControl_MouseHover);
            // 
            // grpPavementThickness
            // 
            this.grpPavementThickness.Controls.Add(this.num_pavementThicknessDivided);
            this.grpPavementThickness.Controls.Add(this.label6);
            this.grpPavementThickness.Controls.Add(this.num_pavementThicknessLocal);
            this.grpPavementThickness.Controls.Add(this.label5);
            this.grpPavementThickness.Location = new System.Drawing.Point(503, 256);
            this.grpPavementThickness.Name = "grpPavementThickness";
            this.grpPavementThickness.Size = new System.Drawing.Size(159, 83);
            this.grpPavementThickness.TabIndex = 0;
            this.grpPavementThickness.TabStop = false;
            this.grpPavementThickness.Text = "Pavement Thickness (Feet)";
            this.grpPavementThickness.MouseHover += new System.EventHandler(this.grpPavementThickness_MouseHover);
            // 
            // num_pavementThicknessDivided
            // 
            this.num_pavementThicknessDivided.DecimalPlaces = 2;
            this.num_pavementThicknessDivided.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_pavementThicknessDivided.Location = new System.Drawing.Point(6, 55);
            this.num_pavementThicknessDivided.Name = "num_pavementThicknessDivided";
            this.num_pavementThicknessDivided.Size = new System.Drawing.Size(54, 20);
            this.num_pavementThicknessDivided.TabIndex = 0;
            this.num_pavementThicknessDivided.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_pavementThicknessDivided.Value = new decimal(new int[] {
            150,
            0,
            0,
            131072});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(66, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Divided Roads";
            // 
            // num_pavementThicknessLocal
            // 
            this.num_pavementThicknessLocal.DecimalPlaces = 2;
            this.num_pavementThicknessLocal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_pavementThicknessLocal.Location = new System.Drawing.Point(6, 24);
            this.num_pavementThicknessLocal.Name = "num_pavementThicknessLocal";
            this.num_pavementThicknessLocal.Size = new System.Drawing.Size(54, 20);
            this.num_pavementThicknessLocal.TabIndex = 0;
            this.num_pavementThicknessLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_pavementThicknessLocal.Value = new decimal(new int[] {
            75,
            0,
            0,
            131072});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Local Roads";
            // 
            // grpExportReactionProtocol
            // 
            this.grpExportReactionProtocol.Controls.Add(this.ckb_autoDelete);
            this.grpExportReactionProtocol.Controls.Add(this.ckb_autoGenerate);
            this.grpExportReactionProtocol.Location = new System.Drawing.Point(503, 110);
            this.grpExportReactionProtocol.Name = "grpExportReactionProtocol";
            this.grpExportReactionProtocol.Size = new System.Drawing.Size(156, 69);
            this.grpExportReactionProtocol.TabIndex = 0;
            this.grpExportReactionProtocol.TabStop = false;
            this.grpExportReactionProtocol.Text = "Export Reaction Protocol";
            // 
            // ckb_autoDelete
            // 
            this.ckb_autoDelete.AutoSize = true;
            this.ckb_autoDelete.Location = new System.Drawing.Point(15, 41);
            this.ckb_autoDelete.Name = "ckb_autoDelete";
            this.ckb_autoDelete.Size = new System.Drawing.Size(132, 17);
            this.ckb_autoDelete.TabIndex = 0;
            this.ckb_autoDelete.Text = "Delete Expired Models";
            this.ckb_autoDelete.UseVisualStyleBackColor = true;
            this.ckb_autoDelete.MouseHover += new System.EventHandler(this.ckb_autoDelete_MouseHover);
            // 
            // ckb_autoGenerate
            // 
            this.ckb_autoGenerate.AutoSize = true;
            this.ckb_autoGenerate.Location = new System.Drawing.Point(15, 18);
            this.ckb_autoGenerate.Name = "ckb_autoGenerate";
            this.ckb_autoGenerate.Size = new System.Drawing.Size(135, 17);
            this.ckb_autoGenerate.TabIndex = 0;
            this.ckb_autoGenerate.Text = "Generate/Update Rds.";
            this.ckb_autoGenerate.UseVisualStyleBackColor = true;
            this.ckb_autoGenerate.MouseHover += new System.EventHandler(this.ckb_autoGenerate_MouseHover);
            // 
            // grpHelp
            // 
            this.grpHelp.Controls.Add(this.pbx_schematic);
            this.grpHelp.Location = new System.Drawing.Point(6, 9);
            this.grpHelp.Name = "grpHelp";
            this.grpHelp.Size = new System.Drawing.Size(491, 327);
            this.grpHelp.TabIndex = 0;
            this.grpHelp.TabStop = false;
            this.grpHelp.Text = "Assembly Schematic";
            // 
            // pbx_schematic
            // 
            this.pbx_schematic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbx_schematic.Location = new System.Drawing.Point(7, 29);
            this.pbx_schematic.Name = "pbx_schematic";
            this.pbx_schematic.Size = new System.Drawing.Size(478, 287);
            this.pbx_schematic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbx_schematic.TabIndex = 0;
            this.pbx_schematic.TabStop = false;
            // 
            // grpOutputSurface
            // 
            this.grpOutputSurface.Controls.Add(this.rad_datum);
            this.grpOutputSurface.Controls.Add(this.rad_top);
            this.grpOutputSurface.Location = new System.Drawing.Point(503, 185);
            this.grpOutputSurface.Name = "grpOutputSurface";
            this.grpOutputSurface.Size = new System.Drawing.Size(156, 65);
            this.grpOutputSurface.TabIndex = 0;
            this.grpOutputSurface.TabStop = false;
            this.grpOutputSurface.Text = "Output Surface";
            this.grpOutputSurface.MouseHover += new System.EventHandler(this.grpOutputSurface_MouseHover);
            // 
            // rad_datum
            // 
            this.rad_datum.AutoSize = true;
            this.rad_datum.Location = new System.Drawing.Point(17, 42);
            this.rad_datum.Name = "rad_datum";
            this.rad_datum.Size = new System.Drawing.Size(56, 17);
            this.rad_datum.TabIndex = 1;
            this.rad_datum.TabStop = true;
            this.rad_datum.Text = "Datum";
            this.rad_datum.UseVisualStyleBackColor = true;
            this.rad_datum.CheckedChanged += new System.EventHandler(this.rad_datum_CheckedChanged);
            // 
            // rad_top
            // 
            this.rad_top.AutoSize = true;
            this.rad_top.Location = new System.Drawing.Point(17, 19);
            this.rad_top.Name = "rad_top";
            this.rad_top.Size = new System.Drawing.Size(44, 17);
            this.rad_top.TabIndex = 0;
            this.rad_top.TabStop = true;
            this.rad_top.Text = "Top";
            this.rad_top.UseVisualStyleBackColor = true;
            this.rad_top.CheckedChanged += new System.EventHandler(this.rad_top_CheckedChanged);
            // 
            // tabCorridorLocal
            // 
            this.tabCorridorLocal.Controls.Add(this.chkMatchOffsetsReturnsLocal);
            this.tabCorridorLocal.Controls.Add(this.cmb_LocalCorridorElements);
            this.tabCorridorLocal.Controls.Add(this.label9);
            this.tabCorridorLocal.Controls.Add(this.label8);
            this.tabCorridorLocal.Controls.Add(this.tbxLocalAssemblyDescription);
            this.tabCorridorLocal.Controls.Add(this.lstLocalAssemblyLibrary);
            this.tabCorridorLocal.Controls.Add(this.label7);
            this.tabCorridorLocal.Controls.Add(this.pbx_LocalAssemblySelected);
            this.tabCorridorLocal.Location = new System.Drawing.Point(4, 22);
            this.tabCorridorLocal.Name = "tabCorridorLocal";
            this.tabCorridorLocal.Padding = new System.Windows.Forms.Padding(3);
            this.tabCorridorLocal.Size = new System.Drawing.Size(920, 342);
            this.tabCorridorLocal.TabIndex = 1;
            this.tabCorridorLocal.Text = "Local Assembly Defaults";
            this.tabCorridorLocal.UseVisualStyleBackColor = true;
            // 
            // chkMatchOffsetsReturnsLocal
            // 
            this.chkMatchOffsetsReturnsLocal.AutoSize = true;
            this.chkMatchOffsetsReturnsLocal.Location = new System.Drawing.Point(300, 7);
            this.chkMatchOffsetsReturnsLocal.Name = "chkMatchOffsetsReturnsLocal";
            this.chkMatchOffsetsReturnsLocal.Size = new System.Drawing.Size(178, 17);
            this.chkMatchOffsetsReturnsLocal.TabIndex = 16;
            this.chkMatchOffsetsReturnsLocal.Text = "Match Offsets and Curb Returns";
            this.chkMatchOffsetsReturnsLocal.UseVisualStyleBackColor = true;
            this.chkMatchOffsetsReturnsLocal.Click += new System.EventHandler(this.chkMatchOffsetsReturnsLocal_Click);
            this.chkMatchOffsetsReturnsLocal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkMatchOffsetsReturnsLocal_MouseClick);
            this.chkMatchOffsetsReturnsLocal.MouseHover += new System.EventHandler(this.chkMatchOffsetsReturnsLocal_MouseHover);
            // 
            // cmb_LocalCorridorElements
            // 
            this.cmb_LocalCorridorElements.FormattingEnabled = true;
            this.cmb_LocalCorridorElements.Items.AddRange(new object[] {
            "Offset Curbs",
            "Curb Returns"});
            this.cmb_LocalCorridorElements.Location = new System.Drawing.Point(97, 4);
            this.cmb_LocalCorridorElements.Name = "cmb_LocalCorridorElements";
            this.cmb_LocalCorridorElements.Size = new System.Drawing.Size(121, 21);
            this.cmb_LocalCorridorElements.TabIndex = 7;
            this.cmb_LocalCorridorElements.SelectedIndexChanged += new System.EventHandler(this.cmb_LocalCorridorElements_SelectedIndexChanged);
            this.cmb_LocalCorridorElements.MouseHover += new System.EventHandler(this.cmb_LocalCorridorElements_MouseHover);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(551, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Library:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(551, 241);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Description:";
            // 
            // tbxLocalAssemblyDescription
            // 
            this.tbxLocalAssemblyDescription.BackColor = System.Drawing.Color.DimGray;
            this.tbxLocalAssemblyDescription.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbxLocalAssemblyDescription.Location = new System.Drawing.Point(551, 262);
            this.tbxLocalAssemblyDescription.Multiline = true;
            this.tbxLocalAssemblyDescription.Name = "tbxLocalAssemblyDescription";
            this.tbxLocalAssemblyDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxLocalAssemblyDescription.Size = new System.Drawing.Size(363, 72);
            this.tbxLocalAssemblyDescription.TabIndex = 4;
            this.tbxLocalAssemblyDescription.Text = "Hover over a control to see information about each item...";
            this.tbxLocalAssemblyDescription.MouseHover += new System.EventHandler(this.tbxLocalAssemblyDescription_MouseHover);
            // 
            // lstLocalAssemblyLibrary
            // 
            this.lstLocalAssemblyLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lstLocalAssemblyLibrary.FormattingEnabled = true;
            this.lstLocalAssemblyLibrary.HorizontalScrollbar = true;
            this.lstLocalAssemblyLibrary.Location = new System.Drawing.Point(551, 29);
            this.lstLocalAssemblyLibrary.Name = "lstLocalAssemblyLibrary";
            this.lstLocalAssemblyLibrary.ScrollAlwaysVisible = true;
            this.lstLocalAssemblyLibrary.Size = new System.Drawing.Size(363, 199);
            this.lstLocalAssemblyLibrary.Sorted = true;
            this.lstLocalAssemblyLibrary.TabIndex = 3;
            this.lstLocalAssemblyLibrary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstLocalAssemblyLibrary_MouseClick);
            this.lstLocalAssemblyLibrary.SelectedIndexChanged += new System.EventHandler(this.lstLocalAssemblyLibrary_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Corridor Element:";
            this.label7.MouseHover += new System.EventHandler(this.label7_MouseHover);
            // 
            // pbx_LocalAssemblySelected
            // 
            this.pbx_LocalAssemblySelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbx_LocalAssemblySelected.Location = new System.Drawing.Point(3, 29);
            this.pbx_LocalAssemblySelected.MaximumSize = new System.Drawing.Size(542, 305);
            this.pbx_LocalAssemblySelected.MinimumSize = new System.Drawing.Size(542, 305);
            this.pbx_LocalAssemblySelected.Name = "pbx_LocalAssemblySelected";
            this.pbx_LocalAssemblySelected.Size = new System.Drawing.Size(542, 305);
            this.pbx_LocalAssemblySelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbx_LocalAssemblySelected.TabIndex = 0;
            this.pbx_LocalAssemblySelected.TabStop = false;
            // 
            // tabCorridorDivided
            // 
            this.tabCorridorDivided.Controls.Add(this.chkMatchOffsetsReturnsDivided);
            this.tabCorridorDivided.Controls.Add(this.cmb_DividedCorridorElements);
            this.tabCorridorDivided.Controls.Add(this.label12);
            this.tabCorridorDivided.Controls.Add(this.label10);
            this.tabCorridorDivided.Controls.Add(this.label11);
            this.tabCorridorDivided.Controls.Add(this.tbxDividedAssemblyDescription);
            this.tabCorridorDivided.Controls.Add(this.lstDividedAssemblyLibrary);
            this.tabCorridorDivided.Controls.Add(this.pbx_DividedAssemblySelected);
            this.tabCorridorDivided.Location = new System.Drawing.Point(4, 22);
            this.tabCorridorDivided.Name = "tabCorridorDivided";
            this.tabCorridorDivided.Size = new System.Drawing.Size(920, 342);
            this.tabCorridorDivided.TabIndex = 2;
            this.tabCorridorDivided.Text = "Divided Assembly Defaults";
            this.tabCorridorDivided.UseVisualStyleBackColor = true;
            // 
            // chkMatchOffsetsReturnsDivided
            // 
            this.chkMatchOffsetsReturnsDivided.AutoSize = true;
            this.chkMatchOffsetsReturnsDivided.Location = new System.Drawing.Point(284, 6);
            this.chkMatchOffsetsReturnsDivided.Name = "chkMatchOffsetsReturnsDivided";
            this.chkMatchOffsetsReturnsDivided.Size = new System.Drawing.Size(178, 17);
            this.chkMatchOffsetsReturnsDivided.TabIndex = 15;
            this.chkMatchOffsetsReturnsDivided.Text = "Match Offsets and Curb Returns";
            this.chkMatchOffsetsReturnsDivided.UseVisualStyleBackColor = true;
            this.chkMatchOffsetsReturnsDivided.Click += new System.EventHandler(this.chkMatchOffsetsReturnsDivided_Click);
            this.chkMatchOffsetsReturnsDivided.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkMatchOffsetsReturnsDivided_MouseClick);
            this.chkMatchOffsetsReturnsDivided.MouseHover += new System.EventHandler(this.chkMatchOffsetsReturnsDivided_MouseHover);
            // 
            // cmb_DividedCorridorElements
            // 
            this.cmb_DividedCorridorElements.FormattingEnabled = true;
            this.cmb_DividedCorridorElements.Items.AddRange(new object[] {
            "Offset Curbs",
            "Curb Returns",
            "Medians"});
            this.cmb_DividedCorridorElements.Location = new System.Drawing.Point(97, 4);
            this.cmb_DividedCorridorElements.Name = "cmb_DividedCorridorElements";
            this.cmb_DividedCorridorElements.Size = new System.Drawing.Size(121, 21);
            this.cmb_DividedCorridorElements.TabIndex = 14;
            this.cmb_DividedCorridorElements.SelectedIndexChanged += new System.EventHandler(this.cmb_DividedCorridorElements_SelectedIndexChanged);
            this.cmb_DividedCorridorElements.MouseHover += new System.EventHandler(this.cmb_DividedCorridorElements_MouseHover);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Corridor Element:";
            this.label12.MouseHover += new System.EventHandler(this.label12_MouseHover);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(553, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Library:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(550, 241);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Description:";
            // 
            // tbxDividedAssemblyDescription
            // 
            this.tbxDividedAssemblyDescription.BackColor = System.Drawing.Color.DimGray;
            this.tbxDividedAssemblyDescription.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbxDividedAssemblyDescription.Location = new System.Drawing.Point(553, 262);
            this.tbxDividedAssemblyDescription.Multiline = true;
            this.tbxDividedAssemblyDescription.Name = "tbxDividedAssemblyDescription";
            this.tbxDividedAssemblyDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxDividedAssemblyDescription.Size = new System.Drawing.Size(364, 72);
            this.tbxDividedAssemblyDescription.TabIndex = 10;
            this.tbxDividedAssemblyDescription.Text = "Hover over a control to see information about each item...";
            // 
            // lstDividedAssemblyLibrary
            // 
            this.lstDividedAssemblyLibrary.BackColor = System.Drawing.Color.PowderBlue;
            this.lstDividedAssemblyLibrary.FormattingEnabled = true;
            this.lstDividedAssemblyLibrary.HorizontalScrollbar = true;
            this.lstDividedAssemblyLibrary.Location = new System.Drawing.Point(553, 29);
            this.lstDividedAssemblyLibrary.Name = "lstDividedAssemblyLibrary";
            this.lstDividedAssemblyLibrary.ScrollAlwaysVisible = true;
            this.lstDividedAssemblyLibrary.Size = new System.Drawing.Size(364, 199);
            this.lstDividedAssemblyLibrary.TabIndex = 9;
            this.lstDividedAssemblyLibrary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstDividedAssemblyLibrary_MouseClick);
            this.lstDividedAssemblyLibrary.SelectedIndexChanged += new System.EventHandler(this.lstDividedAssemblyLibrary_SelectedIndexChanged);
            // 
            // pbx_DividedAssemblySelected
            // 
            this.pbx_DividedAssemblySelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbx_DividedAssemblySelected.Location = new System.Drawing.Point(5, 29);
            this.pbx_DividedAssemblySelected.MaximumSize = new System.Drawing.Size(542, 305);
            this.pbx_DividedAssemblySelected.MinimumSize = new System.Drawing.Size(542, 305);
            this.pbx_DividedAssemblySelected.Name = "pbx_DividedAssemblySelected";
            this.pbx_DividedAssemblySelected.Size = new System.Drawing.Size(542, 305);
            this.pbx_DividedAssemblySelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbx_DividedAssemblySelected.TabIndex = 6;
            this.pbx_DividedAssemblySelected.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(380, 412);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Save/Close";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(504, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // corridorModelPreferences_Site
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 464);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tab_CorridorPreferences_Site);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(100, 100);
            this.Name = "corridorModelPreferences_Site";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ASE Corridor Modeling: Site Preferences";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.corridorModelPreferences_Site_Load);
            this.tab_CorridorPreferences_Site.ResumeLayout(false);
            this.tabCorridorGeneral.ResumeLayout(false);
            this.tabCorridorGeneral.PerformLayout();
            this.grpCurbControl.ResumeLayout(false);
            this.grpCurbControl.PerformLayout();
            this.grpSurfaceResolution.ResumeLayout(false);
            this.grpSurfaceResolution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementCurvedMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementCurvedNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementLinearMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_incrementLinearNormal)).EndInit();
            this.grpRefreshDepth.ResumeLayout(false);
            this.grpRefreshDepth.PerformLayout();
            this.grpPavementThickness.ResumeLayout(false);
            this.grpPavementThickness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_pavementThicknessDivided)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pavementThicknessLocal)).EndInit();
            this.grpExportReactionProtocol.ResumeLayout(false);
            this.grpExportReactionProtocol.PerformLayout();
            this.grpHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbx_schematic)).EndInit();
            this.grpOutputSurface.ResumeLayout(false);
            this.grpOutputSurface.PerformLayout();
            this.tabCorridorLocal.ResumeLayout(false);
            this.tabCorridorLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_LocalAssemblySelected)).EndInit();
            this.tabCorridorDivided.ResumeLayout(false);
            this.tabCorridorDivided.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_DividedAssemblySelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tab_CorridorPreferences_Site;
        private System.Windows.Forms.TabPage tabCorridorGeneral;
        private System.Windows.Forms.TabPage tabCorridorLocal;
        private System.Windows.Forms.TabPage tabCorridorDivided;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpOutputSurface;
        private System.Windows.Forms.RadioButton rad_datum;
        private System.Windows.Forms.RadioButton rad_top;
        private System.Windows.Forms.GroupBox grpCurbControl;
        private System.Windows.Forms.RadioButton rad_edgeOfPavement;
        private System.Windows.Forms.RadioButton rad_flowline;
        private System.Windows.Forms.RadioButton rad_topFaceOfCurb;
        private System.Windows.Forms.RadioButton rad_backOfCurb;
        private System.Windows.Forms.GroupBox grpRefreshDepth;
        private System.Windows.Forms.CheckBox cbx_rebuildAfterDialog;
        private System.Windows.Forms.CheckBox cbx_rebuild2DControl;
        private System.Windows.Forms.GroupBox grpExportReactionProtocol;
        private System.Windows.Forms.CheckBox ckb_autoDelete;
        private System.Windows.Forms.CheckBox ckb_autoGenerate;
        private System.Windows.Forms.GroupBox grpSurfaceResolution;
        private System.Windows.Forms.NumericUpDown num_incrementLinearMinimum;
        private System.Windows.Forms.NumericUpDown num_incrementLinearNormal;
        private System.Windows.Forms.NumericUpDown num_incrementCurvedMinimum;
        private System.Windows.Forms.NumericUpDown num_incrementCurvedNormal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpPavementThickness;
        private System.Windows.Forms.NumericUpDown num_pavementThicknessDivided;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown num_pavementThicknessLocal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpHelp;
        private System.Windows.Forms.PictureBox pbx_LocalAssemblySelected;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbxLocalAssemblyDescription;
        private System.Windows.Forms.ListBox lstLocalAssemblyLibrary;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbxDividedAssemblyDescription;
        private System.Windows.Forms.ListBox lstDividedAssemblyLibrary;
        private System.Windows.Forms.PictureBox pbx_DividedAssemblySelected;
        private System.Windows.Forms.ComboBox cmb_LocalCorridorElements;
        private System.Windows.Forms.ComboBox cmb_DividedCorridorElements;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pbx_schematic;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbx_helpGeneral;
        private System.Windows.Forms.CheckBox chkMatchOffsetsReturnsLocal;
        private System.Windows.Forms.CheckBox chkMatchOffsetsReturnsDivided;
    }
}
