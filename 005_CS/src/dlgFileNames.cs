/*
 * Builds a drawing file name from four parts chosen in this dialog, then either copies it to the
 * clipboard or passes it, with a folder and a template, to CsFoldersAndFiles.CsCreateDrawing. The
 * load handler disables the later inputs, restores the specification history from the registry and
 * fills the template list. Picking an origin button sets the department letter, enables the lists
 * and loads that department's application descriptions from a text file. Choosing an application
 * sets a code and a classification letter, and typing a specification sets a dotted suffix; each
 * change writes one of the four shared name fields and calls FileNameUpdate to rebuild the shown
 * name. A 250 ms timer flashes two buttons, and closing through either action button writes a
 * registry flag that later loads read to keep the timer off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace CS
{
    public partial class dlgFileNames : Form
    {
        /// <summary>
        /// Only builds the controls and wires their handlers. The four name fields already hold
        /// their placeholder values from their initializers, and all setup that reads the registry
        /// or the disk waits for dlgFileNames_Load.
        /// </summary>
        public dlgFileNames()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads. The order matters: the history list is filled before the first
        /// name is drawn, and the template list is filled last so that its automatic selection of
        /// index 0 can fill the template text box.
        /// </summary>
        private void dlgFileNames_Load(object sender, EventArgs e)
        {
            // SpecificationsStore writes "0" under Timer01 on both closing paths. If
            // GetTimer01Status returns that stored value, later openings start with the flashing
            // turned off.
            if (CsRegistry.GetTimer01Status() == "0")
            {
                timer1.Enabled = false;
            }


            // The classification buttons are disabled here and no handler in this form enables
            // them again, so the user cannot click them. The classification letter is set instead
            // by lstApplication_SelectedIndexChanged.
            radClassBaseMap.Enabled = false;
            radClassSheet.Enabled   = false;

            // The application list, the history list and the specification box stay disabled and
            // grey until DepartmentUpdate enables them. This keeps an application from being
            // chosen before a department letter exists.
            lstApplication.Enabled           = false;
            lstApplication.BackColor         = System.Drawing.Color.LightGray;
            lstSpecification.Enabled         = false;
            lstSpecification.BackColor       = System.Drawing.Color.LightGray;
            tbxSpecification.Enabled         = false;

            // An explicit Color.Black is needed because timer1_Tick compares ForeColor against
            // Color.Black. Color equality also compares the named colour, so the button's default
            // system text colour would not equal it.
            btnBrowseFolders.ForeColor      = System.Drawing.Color.Black;
            // Create Drawing stays off until FileNameUpdate finds department, classification and
            // application all changed from their placeholders. No code in this form turns it off
            // again after that.
            btnCreateDrawing.Enabled        = false;
            
            // sVersion is built when the field is initialised: a "v" prefix joined to the string
            // returned by DotNetInterface.CsGetLispVersion.
            lblVersion.Text        = sVersion;

            // History is loaded before the first FileNameUpdate. With every field still at its
            // placeholder, the name shows as <origin><mode>.<application>.<user spec>.dwg.
            SpecificationsLoad();
            FileNameUpdate();

            // The folder defaults to the path DotNetInterface reports for the active drawing. The
            // box is read-only, so only btnBrowseFolders_Click can change it afterwards.
            tbxDrawingPath.Text = DotNetInterface.ActiveDwgGetPath();

            // Runs last. Selecting index 0 inside it raises lbxTemplate_SelectedIndexChanged,
            // which copies that entry into tbxTemplateSelected.
            CsDwtTemplatesList();
        }

        /// <summary>
        /// Holds the lines last read by ApplicationsLoad, in sorted order. The field is static, so
        /// every instance of the form shares the same list and each load replaces it.
        /// </summary>
        public static ArrayList arlApplications;
        /// <summary>
        /// Gathers .dwt entries from two fixed folders into lbxTemplate, then moves the default and
        /// the alternate template to the top and selects the first entry.
        /// </summary>
        private void CsDwtTemplatesList()
        {
            string sPath = "C:\\Program Files\\PrideRa14\\Support";
            string sExtension = "dwt";

            // Entries go in exactly as CsDirectoryFilesList returns them. The later Contains
            // checks only match if an entry is the same string as the full paths held in
            // sTemplateDefault and sTemplateAlternate.
            string[] sFiles = CsFoldersAndFiles.CsDirectoryFilesList(sPath, sExtension);

            // The counter advances in step with the foreach, so sFiles[i] is always the same
            // element as sValue.
            int i = 0;
            foreach (string sValue in sFiles)
            {
                lbxTemplate.Items.Add(sFiles[i]);
                i = i + 1;
            }

            // The second folder's entries are appended after those of the first. A ListBox accepts
            // duplicates, so equal strings returned from both folders would be listed twice.
            sPath = "C:\\Program Files\\Autodesk\\Autodesk AutoCAD Civil 3D 2014\\UserDataCache\\Template\\Plan Production";
            sExtension = "dwt";

            sFiles = CsFoldersAndFiles.CsDirectoryFilesList(sPath, sExtension);

            i = 0;
            foreach (string sValue in sFiles)
            {
                lbxTemplate.Items.Add(sFiles[i]);
                i = i + 1;
            }

            // Remove drops only the first equal entry. Reinserting it at index 0 makes the default
            // lead the list.
            if (lbxTemplate.Items.Contains(sTemplateDefault))
            {
                lbxTemplate.Items.Remove(sTemplateDefault);
                lbxTemplate.Items.Insert(0, sTemplateDefault);
            }

            // This check runs after the default one, so when both strings are found the alternate
            // ends at index 0 and the default at index 1. With equal strings, the same single
            // entry is simply moved to the top a second time.
            if (lbxTemplate.Items.Contains(sTemplateAlternate))
            {
                lbxTemplate.Items.Remove(sTemplateAlternate);
                lbxTemplate.Items.Insert(0, sTemplateAlternate);
            }
            
            // Guarded because setting SelectedIndex to 0 on an empty list throws. When both
            // folders yield nothing, tbxTemplateSelected stays blank until the user types or
            // browses.
            if (lbxTemplate.Items.Count > 0)
                lbxTemplate.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the shown name from the four shared fields. Every handler that changes a field
        /// ends by calling this method.
        /// </summary>
        private void FileNameUpdate()
        {
            // Example: department "C", classification "B", application "02" and specification
            // ".LOT5" give CB.02.LOT5.dwg. The specification carries its own leading dot, while
            // the dot before the application is added here. Because ".dwg" is always appended, the
            // text is never empty.
            tbxFileNameResult.Text = this.sDepartment + this.sClassification + "." + this.sApplication + this.sSpecification + ".dwg";

            // Only department, classification and application are checked; the specification may
            // be empty or still its placeholder. The "?" classification set by many applications
            // also passes this check, since it differs from "<mode>".
            if (this.sDepartment != sDepartment0 && this.sClassification != sClassification0 && this.sApplication != sApplication0)
            {
                btnCreateDrawing.Enabled = true;
            }
        }

        private void FileNameUpdate1()
        {
            if (this.sApplication == "<application>" || this.sApplication.Contains("<") || this.sApplication == "" || this.sApplication == " ")
            {
                this.sApplication = "";
            }
            else if (this.sApplication.Substring(0, 1) != ".")
            {
                this.sApplication = "." + this.sApplication;
            }

            tbxFileNameResult.Text = this.sDepartment + this.sClassification + this.sApplication + this.sSpecification + ".dwg";

            if (this.sDepartment != sDepartment0 && this.sClassification != sClassification0 && this.sApplication != sApplication0)
            {
                btnCreateDrawing.Enabled = true;
            }
        }

        /// <summary>
        /// Appends each registry history string in the order CsRegistry returns it.
        /// SpecificationsStore saves the list top-first, so that order carries over to the next
        /// load.
        /// </summary>
        private void SpecificationsLoad()
        {
            string[] arrResult = CsRegistry.SpecificationsHistoryLoad();

            foreach (string sValue in arrResult)
            {
                lstSpecification.Items.Add(sValue);
            }
        }

        /// <summary>
        /// Called on both closing paths before the form closes. It saves the history list and the
        /// timer flag to the CsFileNaming registry key.
        /// </summary>
        private void SpecificationsStore()
        {
            // Only a non-empty typed specification that is not yet in the list is added, and it
            // goes at the top. Contains compares exact text, so "Lot5" and "lot5" are kept as two
            // entries. The full typed text is stored, not the dotted 15-character suffix used in
            // the name.
            if (tbxSpecification.Text.Length > 0)
            {
                if (!lstSpecification.Items.Contains(tbxSpecification.Text))
                    lstSpecification.Items.Insert(0, tbxSpecification.Text);
            }

            // The array is sized to the list, and each item is placed at the index the list
            // reports for it, so the registry copy keeps the on-screen order.
            string[] saSpecifications = new string[lstSpecification.Items.Count];
            foreach (string item in lstSpecification.Items)
            {
                saSpecifications[lstSpecification.Items.IndexOf(item)] = lstSpecification.Items[lstSpecification.Items.IndexOf(item)].ToString();
            }
            // Writes the whole list as the "Specifications" value. SpecificationsLoad reads it
            // back on the next open.
            CsRegistry.RegKeyStoreStringArray(CsRegistry.RegKeyCsFileNaming, "Specifications", saSpecifications);
            // Writing "0" here is what turns the flashing off for later openings, through the
            // check at the top of dlgFileNames_Load.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsFileNaming, "Timer01", "0");
        }

        /// <summary>
        /// Shared Click handler of all nine origin buttons. It reads which button is checked rather
        /// than using the sender, and the first checked button in the chain wins.
        /// </summary>
        private void DepartmentUpdate(object sender, System.EventArgs e)
        {
            // Each department is one letter. Storm Water is "S" and Survey is "V"; this "S" fills
            // the department slot and is separate from the sheet classification "S", so Storm
            // Water with a sheet gives SS.
            if (radDeptCogo.Checked)
            {
                this.sDepartment = "C";
            }
            else if (radStormWaterManagement.Checked)
            {
                this.sDepartment = "S";
            }
            else if (radDeptEnvironmental.Checked)
            {
                this.sDepartment = "E";
            }
            else if (radDeptLandDevt.Checked)
            {
                this.sDepartment = "D";
            }
            else if (radDeptLandscape.Checked)
            {
                this.sDepartment = "L";
            }
            else if (radDeptOcon.Checked)
            {
                this.sDepartment = "O";
            }
            else if (radDeptPlanning.Checked)
            {
                this.sDepartment = "P";
            }
            else if (radDeptSurvey.Checked)
            {
                this.sDepartment = "V";
            }
            else if (radDeptWater.Checked)
            {
                this.sDepartment = "W";
            }

            // Choosing any department unlocks the application list, the history list and the
            // specification box, and turns the lists white.
            lstApplication.Enabled = true;
            lstApplication.BackColor = System.Drawing.Color.White;
            lstSpecification.Enabled = true;
            lstSpecification.BackColor = System.Drawing.Color.White;
            tbxSpecification.Enabled = true;

            // ApplicationsLoad runs before FileNameUpdate. sApplication is not reset when the
            // department changes, so the name keeps the earlier code until another application is
            // chosen.
            ApplicationsLoad(this.sDepartment);
            FileNameUpdate();
        }

        /// <summary>
        /// Created, placed and wired in InitializeComponent. The Click of each button runs
        /// DepartmentUpdate.
        /// </summary>
        private System.Windows.Forms.RadioButton radDeptWater;
        private System.Windows.Forms.RadioButton radDeptSurvey;
        private System.Windows.Forms.RadioButton radStormWaterManagement;
        private System.Windows.Forms.RadioButton radDeptPlanning;
        private System.Windows.Forms.RadioButton radDeptOcon;
        private System.Windows.Forms.RadioButton radDeptLandscape;
        private System.Windows.Forms.RadioButton radDeptLandDevt;
        private System.Windows.Forms.RadioButton radDeptEnvironmental;
        private System.Windows.Forms.RadioButton radDeptCogo;

        /// <summary>
        /// Turns a department letter into the name of its applications file and refills
        /// lstApplication with that file's lines.
        /// </summary>
        private void ApplicationsLoad(string sAppId)
        {
            string sFileName;

            // Any letter other than the eight tested falls to the WaterResources file, which
            // covers "W". The base name and the "txt" extension are passed to CsFileReadLines
            // separately.
            if (sAppId == "C")
                sFileName = "Applications.Cogo";
            else if (sAppId == "E")
                sFileName = "Applications.Environmental";
            else if (sAppId == "D")
                sFileName = "Applications.LandDevelopment";
            else if (sAppId == "L")
                sFileName = "Applications.Landscape"; 
            else if (sAppId == "O")
                sFileName = "Applications.OutsideConsultant";
            else if (sAppId == "P")
                sFileName = "Applications.Planning";
            else if (sAppId == "S")
                sFileName = "Applications.StormWaterManagement";
            else if (sAppId == "V")
                sFileName = "Applications.Survey";
            else
                sFileName = "Applications.WaterResources";

            // Clearing drops the current selection. If that raises SelectedIndexChanged, the
            // handler sees a null SelectedItem and returns without changing sApplication.
            lstApplication.Items.Clear();
            // Lines come from a text file in the fixed support folder. Each line should be a
            // description that lstApplication_SelectedIndexChanged knows; any other line maps to
            // "____".
            arlApplications = CsFoldersAndFiles.CsFileReadLines("C:\\Program Files\\PrideRa14\\Support", sFileName, "txt");
            // The ListBox also has Sorted set in the designer, so the list is shown in the order
            // of its own sort whatever order the ArrayList holds.
            arlApplications.Sort();
            foreach (string sValue in arlApplications)
            {
                lstApplication.Items.Add(sValue);
            }
        }

        /// <summary>
        /// Wired to both CheckedChanged and Click of the two mode buttons, so one user click can
        /// run it twice; the second run only assigns the same letter again. If neither button is
        /// checked, sClassification keeps its current value.
        /// </summary>
        private void ClassificationUpdate(object sender, System.EventArgs e)
        {
            if (radClassBaseMap.Checked)
            {
                this.sClassification = "B";
            }
            else if (radClassSheet.Checked)
            {
                this.sClassification = "S";
            }
            FileNameUpdate();
        }

        /// <summary>
        /// Maps the exact text of the chosen description to an application code and a
        /// classification letter, then rebuilds the name.
        /// </summary>
        private void lstApplication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection happens while the list is cleared or empty. Returning early leaves
            // every name field as it was.
            if (lstApplication.SelectedItem == null)
                return;

            // Matching is exact and case-sensitive, so a line in the applications file must equal
            // a case label character for character, including the trailing space in "Custom
            // details ". A line that matches no label gets the code "____".
            switch (lstApplication.SelectedItem.ToString())
            {
                // Most cases set a numeric code with the classification "?", then call Select on
                // both mode buttons, which dlgFileNames_Load disabled. Example: with department
                // "C" and an empty specification, this line gives C?.01.dwg.
                case "Topo survey from aerial photogrammetry (control by ASE)":
                    this.sApplication = "01";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Cogo file for an ALTA survey":
                    this.sApplication = "02";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "ALTA survey plan master":
                    this.sApplication = "03";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "ALTA survey sheet file":
                    this.sApplication = "04";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Staking plan sheet file for ASE survey only":
                    this.sApplication = "05";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading coordinate point plan master":
                    this.sApplication = "06";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Cogo file for a results of survey":
                    this.sApplication = "07";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Results of survey sheet file":
                    this.sApplication = "08";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Topo survey by ASE survey dept. (correct Z values)":
                    this.sApplication = "09";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Topo survey by ASE survey dept. (incorrect Z values)":
                    this.sApplication = "10";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Conceptual landscape plan cover sheet":
                    this.sApplication = "11";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Topo file drawn with unverified information":
                    this.sApplication = "12";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Final site plan cover sheet":
                    this.sApplication = "13";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Final site plan sheet file":
                    this.sApplication = "14";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary site layout and annotation plan master":
                    this.sApplication = "15";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary grading plan master":
                    this.sApplication = "16";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary adjacent parcel or subdivision":
                    this.sApplication = "17";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary landscape plan master":
                    this.sApplication = "18";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary cadd file from an outside consultant":
                    this.sApplication = "19";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary plat cover sheet":
                    this.sApplication = "20";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary plat sheet file":
                    this.sApplication = "21";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary plat clip file":
                    this.sApplication = "22";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary site plan cover sheet":
                    this.sApplication = "23";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary site plan sheet file":
                    this.sApplication = "24";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary storm drain plan master":
                    this.sApplication = "25";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Preliminary water and sewer plan master":
                    this.sApplication = "26";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                // These fixed cases set a letter code with a definite classification: "B" with the
                // base map button or "S" with the sheet button. Example: with department "L" and
                // no specification, this line gives LB.EH-LG.dwg.
                case "Exhibit to accompany legal description":
                    this.sApplication = "EH-LG";
                    this.sClassification = "B";
                    this.radClassBaseMap.Select();
                    break;
                case "COGO file site development":
                    this.sApplication = "MATH";
                    this.sClassification = "B";
                    this.radClassBaseMap.Select();
                    break;
                case "Computational sheet file":
                    this.sApplication = "COMPLT";
                    this.sClassification = "S";
                    this.radClassSheet.Select();
                    break;
                case "Offsite drainage plan master for drainage maps":
                    this.sApplication = "27";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Onsite drainage plan master for drainage maps":
                    this.sApplication = "28";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm drain plans cover sheet":
                    this.sApplication = "29";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm drain plans sheet file":
                    this.sApplication = "30";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm drain plans clip file":
                    this.sApplication = "31";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm drain exhibits for drainage reports":
                    this.sApplication = "32";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Drainage map for drainage reports":
                    this.sApplication = "33";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm drain profile master":
                    this.sApplication = "34";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm drain plan master":
                    this.sApplication = "35";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Storm water pollution prevention plan":
                    this.sApplication = "36";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Key Map":
                    this.sApplication = "KEYMAP";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Vicinity Map":
                    this.sApplication = "VICMAP";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading plans cover sheet":
                    this.sApplication = "37";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading plans detail sheet":
                    this.sApplication = "38";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading plans sheet file":
                    this.sApplication = "39";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading plans clip file":
                    this.sApplication = "40";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading design file for use with PrideRa only":
                    this.sApplication = "41";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Grading plan master":
                    this.sApplication = "42";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Improvement plans cover sheet":
                    this.sApplication = "43";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Improvement plans detail sheet":
                    this.sApplication = "44";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Improvement plans sheet file":
                    this.sApplication = "45";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Improvement plans clip file":
                    this.sApplication = "46";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Mass grading design file for use with PrideRa":
                    this.sApplication = "47";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Outside consultants cadd file unverified":
                    this.sApplication = "48";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Paving plans cover sheet":
                    this.sApplication = "49";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Paving plans detail sheet":
                    this.sApplication = "50";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Paving plans sheet file":
                    this.sApplication = "51";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Paving plans clip file":
                    this.sApplication = "52";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                // This description and the next one share the code 53, and two master plans
                // further down share 92. A code therefore cannot be mapped back to one
                // description.
                case "Paving profile master":
                    this.sApplication = "53";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Paving profile for use with PrideRa":
                    this.sApplication = "53";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Paving plan master":
                    this.sApplication = "54";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Plat cover sheet":
                    this.sApplication = "55";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Plat sheet file":
                    this.sApplication = "56";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Plat clip file":
                    this.sApplication = "57";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Plat plan master":
                    this.sApplication = "58";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Design file for use with PrideRa only":
                    this.sApplication = "59";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Water plans cover sheet":
                    this.sApplication = "60";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Water plans detail sheet":
                    this.sApplication = "61";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Water plans sheet file":
                    this.sApplication = "62";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Water plans clip file":
                    this.sApplication = "63";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Water and sewer plan master":
                    this.sApplication = "64";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Water and sewer profile master":
                    this.sApplication = "65";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Sewer plans cover sheet":
                    this.sApplication = "66";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Sewer plans detail sheet":
                    this.sApplication = "67";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Sewer plans sheet file":
                    this.sApplication = "68";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Sewer plans clip file":
                    this.sApplication = "69";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Irrigation plans cover sheet":
                    this.sApplication = "70";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Irrigation plans detail sheet":
                    this.sApplication = "71";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Irrigation plans sheet file":
                    this.sApplication = "72";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Irrigation plans legend file":
                    this.sApplication = "73";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Irrigation plan master":
                    this.sApplication = "74";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape base map master":
                    this.sApplication = "75";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape plans cover sheet":
                    this.sApplication = "76";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape plans detail sheet":
                    this.sApplication = "77";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape plans sheet file":
                    this.sApplication = "78";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape plans clip file":
                    this.sApplication = "79";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape and irrigation sheet key map":
                    this.sApplication = "80";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape plans legend file":
                    this.sApplication = "81";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape plan master":
                    this.sApplication = "82";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Native tree inventory plans":
                    this.sApplication = "83";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Tree salvage plans":
                    this.sApplication = "84";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Concept level plans landscape plans":
                    this.sApplication = "85";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Landscape hardscape":
                    this.sApplication = "86";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Tree, shrub, groundcover, plant material":
                    this.sApplication = "87";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Irrigation plans":
                    this.sApplication = "88";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                case "Custom details ":
                    this.sApplication = "89";
                    this.sClassification = "?";
                    this.radClassBaseMap.Select();
                    this.radClassSheet.Select();
                    break;
                // The six offsite sewer or pump station entries split by kind. Cover, detail and
                // sheet files get "S" with the sheet button; clip files and plan or profile
                // masters get "B" with the base map button.
                case "Offsite sewer or pump station plans cover sheet":
                    this.sApplication = "EVCOV";
                    this.sClassification = "S";
                    this.radClassSheet.Select();
                    break;
                case "Offsite sewer or pump station plans detail sheet":
                    this.sApplication = "EVDET";
                    this.sClassification = "S";
                    this.radClassSheet.Select();
                    break;
                case "Offsite sewer or pump station plans sheet file":
                    this.sApplication = "EVSHT";
                    this.sClassification = "S";
                    this.radClassSheet.Select();
                    break;
                case "Offsite sewer or pump station plans clip file":
                    this.sApplication = "EVCLP";
                    this.sClassification = "B";
                    this.radClassBaseMap.Select();
                    break;
                case "Offsite sewer or pump station plan master":
                    this.sApplication = "EVPL";
                    this.sClassification = "B";
                    this.radClassBaseMap.Select();
                    break;
                case "Offsite sewer or pump station profile master":
                    this.sApplication = "EVPF";
                    this.sClassification = "B";
                    this.radClassBaseMap.Select();
                    break;
                // From here to the sewer or pump station master plan, the two Select calls run in
                // the opposite order to the earlier cases: sheet button first, base map button
                // second. Codes here run from 90 to 111.
                case "Base file":
                    this.sApplication = "90";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Site layout":
                    this.sApplication = "91";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Grading master plan":
                    this.sApplication = "92";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Survey master plan":
                    this.sApplication = "92";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Topo survey":
                    this.sApplication = "93";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Topo survey from aerial photo":
                    this.sApplication = "94";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Coordinate points master plan":
                    this.sApplication = "95";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "COGO file":
                    this.sApplication = "96";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Grading coordinates master plan":
                    this.sApplication = "97";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Final site layout":
                    this.sApplication = "98";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Preliminary site layout":
                    this.sApplication = "99";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Landscape master plan":
                    this.sApplication = "100";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Miscellaneous cadd file":
                    this.sApplication = "101";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Drainage master plan":
                    this.sApplication = "102";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Design file":
                    this.sApplication = "103";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Profile master plan":
                    this.sApplication = "104";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Paving master plan":
                    this.sApplication = "105";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Plat master plan":
                    this.sApplication = "106";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Water master plan":
                    this.sApplication = "107";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Sewer master plan":
                    this.sApplication = "108";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Water and sewer master plan":
                    this.sApplication = "109";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Irrigation master plan":
                    this.sApplication = "110";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                case "Sewer or pump station master plan":
                    this.sApplication = "111";
                    this.sClassification = "?";
                    this.radClassSheet.Select();
                    this.radClassBaseMap.Select();
                    break;
                // sClassification is left unchanged here, so an unknown description keeps the
                // letter from the previous choice. "____" also differs from the placeholder, so it
                // counts as chosen for enabling Create Drawing.
                default:
                    this.sApplication = "____";
                    break;
            }
            // The name is rebuilt after the switch so the new code and letter appear together in
            // one update.
            FileNameUpdate();
        }

        /// <summary>
        /// Also wired to tbxTemplateSelected.TextChanged and called from lstApplication_MouseClick,
        /// but it always reads tbxSpecification, so those callers just rebuild the name from the
        /// current specification. An empty box gives an empty suffix, which also replaces the
        /// initial ".&lt;user spec&gt;" placeholder.
        /// </summary>
        private void tbxSpecificationTextChanged(object sender, System.EventArgs e)
        {
            string sResult = tbxSpecification.Text.ToString();
            if (sResult.Length > 0)
            {
                // A dot is added only when missing, so "LOT5" and ".LOT5" both become ".LOT5". The
                // dot counts toward the 15-character limit below.
                if (sResult.Substring(0, 1) != ".")
                    sResult = "." + sResult;
                // Remove(15) cuts the string to exactly 15 characters, so the loop body runs at
                // most once. Example: "Lot12PhaseTwoNorth" becomes ".Lot12PhaseTwoNorth" (19
                // characters), then ".Lot12PhaseTwoN".
                while (sResult.Length > 15)
                    sResult = sResult.Remove(15);
                this.sSpecification = sResult;
            }
            else
                this.sSpecification = "";

            FileNameUpdate();
        }

        /// <summary>
        /// Clipboard.SetText rejects an empty string, but the name always ends in ".dwg". The
        /// clipboard is written first, then the history and timer flag are stored, then the form
        /// closes.
        /// </summary>
        private void btnAcceptClick(object sender, System.EventArgs e)
        {
            Clipboard.SetText(tbxFileNameResult.Text);
            SpecificationsStore();
            this.Close();
        }

        /// <summary>
        /// Any result except Cancel is taken as a choice. The chosen path goes into the read-only
        /// folder box that btnCreateDrawing_Click reads.
        /// </summary>
        private void btnBrowseFolders_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select New Drawing Folder:";

            if (!(dialog.ShowDialog() == DialogResult.Cancel))
            {
                tbxDrawingPath.Text = dialog.SelectedPath;
            }
        }

        private void btnDrawingClick(object sender, System.EventArgs e)
        {
            SpecificationsStore();
            this.Close();
        }

        /// <summary>
        /// History and the timer flag are stored before the drawing is created, so they are already
        /// saved if CsCreateDrawing throws. The arguments are the folder box text, the shown name
        /// exactly as displayed (including any "?" or "____"), and the template box text.
        /// </summary>
        private void btnCreateDrawing_Click(object sender, EventArgs e)
        {
            SpecificationsStore();
            CsFoldersAndFiles.CsCreateDrawing(
                tbxDrawingPath.Text, tbxFileNameResult.Text, tbxTemplateSelected.Text);
            this.Close();
        }

        /// <summary>
        /// Wired to the list's Click, not to SelectedIndexChanged. A click on an empty list leaves
        /// SelectedIndex at -1, which the guard skips. Setting the text raises
        /// tbxSpecificationTextChanged, so the chosen history entry is dotted, trimmed and put into
        /// the name.
        /// </summary>
        private void lstSpecification_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSpecification.SelectedIndex < 0)
                return;

            tbxSpecification.Text = lstSpecification.Items[lstSpecification.SelectedIndex].ToString();
        }

        /// <summary>
        /// A ListBox normally changes its selection on the mouse press and raises MouseClick after
        /// release. This handler therefore runs after the new code is set, and it replaces a
        /// still-placeholder specification with the box's current value.
        /// </summary>
        private void lstApplication_MouseClick(object sender, MouseEventArgs e)
        {
            tbxSpecificationTextChanged(sender, e);
        }

        /// <summary>
        /// Runs every 250 ms while the timer is enabled, flipping the folder button between black
        /// and red.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (btnBrowseFolders.ForeColor == System.Drawing.Color.Black)
            {
                btnBrowseFolders.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                btnBrowseFolders.ForeColor = System.Drawing.Color.Black;
            }

            // Create Drawing flashes only once it is enabled. Its default system text colour does
            // not equal Color.Black, so the first tick sets it black and the next tick sets it
            // red.
            if (btnCreateDrawing.Enabled)
            {
                if (btnCreateDrawing.ForeColor == System.Drawing.Color.Black)
                {
                    btnCreateDrawing.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    btnCreateDrawing.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Copies the chosen entry into the editable template box. Typing in the box or using
        /// either browse button overwrites it, and btnCreateDrawing_Click uses whatever the box
        /// holds at that moment.
        /// </summary>
        private void lbxTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbxTemplateSelected.Text = lbxTemplate.SelectedItem.ToString();
        }

        /// <summary>
        /// Shares csOpenFileDialog with btnBrowseForTemplate_Click, so the title, file name and
        /// filter are reset on each call to drop the other handler's settings. A .dwg picked here
        /// is passed on as the template.
        /// </summary>
        private void btnBrowseForDrawing_Click(object sender, EventArgs e)
        {
            csOpenFileDialog.Title = "Select a DWG File to use as a Template:";
            // Clearing FileName drops the designer default "openFileDialog1" and any earlier pick,
            // so the dialog opens with an empty name box.
            csOpenFileDialog.FileName = "";
            csOpenFileDialog.Filter = "AutoCAD DWG Files|*.dwg";
            csOpenFileDialog.FilterIndex = 1;

            if (!(csOpenFileDialog.ShowDialog() == DialogResult.Cancel))
            {
                tbxTemplateSelected.Text = csOpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// Same steps as btnBrowseForDrawing_Click, but filtered to .dwt files. A picked file goes
        /// straight into tbxTemplateSelected and does not add a row to lbxTemplate.
        /// </summary>
        private void btnBrowseForTemplate_Click(object sender, EventArgs e)
        {
            csOpenFileDialog.Title = "Select a DWT Template:";
            csOpenFileDialog.FileName = "";
            csOpenFileDialog.Filter = "AutoCAD DWT Files|*.dwt";
            csOpenFileDialog.FilterIndex = 1;

            if (!(csOpenFileDialog.ShowDialog() == DialogResult.Cancel))
            {
                tbxTemplateSelected.Text = csOpenFileDialog.FileName;
            }
        }
    }
}
