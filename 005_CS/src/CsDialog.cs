/*
 * Shows and adjusts the standards system's operating mode for the active drawing. On load it fills
 * the controls from support text files, registry values and the shared static state in
 * VisualLispInterface, CivilDotNet and DotNetInterface. It then clears its change flags, because
 * setting the checkboxes and the plan-type combo during loading fires their change handlers. Each
 * user action applies its effect at once (registry value, support file, per-drawing .txt file or
 * shared status) and raises a flag. OK turns each raised flag into a utilization log call; Cancel
 * only restores the shared status value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace CS
{
    public partial class CsDialog : System.Windows.Forms.Form
    {
        #region Global_Variables_and_Objects
        /// <summary>
        /// Built once, when the form is constructed; shown in the version label on load.
        /// </summary>
        string sVersion = "v" + DotNetInterface.CsGetLispVersion();
        /// <summary>
        /// Set to true only by ExemptionsSetup for matching logon names; tbxExemptFocus_TextChanged
        /// does nothing unless it is true.
        /// </summary>
        bool StandardsManager = false; //[false] preset - standards code-filer...
        string sLoginName = DotNetInterface.sWindowsLogonName.Substring(DotNetInterface.sWindowsLogonName.IndexOf("\\") + 1);

        /// <summary>
        /// Layer names read from the AseLayers support file; only those not already exempt go into
        /// cbxNorbelorLayersList.
        /// </summary>
        ArrayList arLayerNames;

        /// <summary>
        /// Raised by cbxPlanTypeOverride_SelectedIndexChanged; btnAccept_Click checks it together
        /// with bPlanType.
        /// </summary>
        bool bPlanTypeChanged = false; 
        /// <summary>
        /// Raw content of the drawing's side-car .txt file, compared against the combo items in
        /// PlanTypeLoad.
        /// </summary>
        string sPlanTypeFromFile;
        /// <summary>
        /// Captured when the form is constructed, before any override made in this session changes
        /// VisualLispInterface.sPlanType.
        /// </summary>
        string sPlanTypeInitial = VisualLispInterface.sPlanType; //Plan-Type passed in, restored when the override is reset

        /// <summary>
        /// Change flags: each is raised by one handler and read by btnAccept_Click to pick which
        /// log calls run; CsDialog_NullifyFields resets them after loading.
        /// </summary>
        bool bResetColors = false;
        bool bMessages = false;
        bool bSave = false;
        bool bPlanType = false;

        bool bStatus = false;
        bool bExemptAdd = false;
        bool bExemptRemove = false;
        bool bUserComment = false;
        bool bPassive = false;

        private bool bSafeMode = false;
        /// <summary>
        /// Raised by the quarantine checkbox handler, reset by CsDialog_NullifyFields and logged on
        /// OK.
        /// </summary>
        private bool bQuarantine = false;

        #endregion


        #region Init
        /// <summary>
        /// The field initializers above run before this body, so the version, logon name and
        /// initial plan type are read when the form is created, not when it is shown.
        /// </summary>
        public CsDialog()
        {
            InitializeComponent();
        }
        #endregion

        // ASE Dialog formatting and layout is done in the '*.Designer.cs' file

        // ++++++++++++++++++++++
        // LOAD - DIALOG BOX FORM
        #region CsDialog_Load
        public void CsDialog_Load(object sender, System.EventArgs e)
        {
            // Sets StandardsManager and fills the exemption lists; the focus-box logic depends on
            // both.
            ExemptionsSetup();

            lblVersion.Text = sVersion;

            // Refreshes the alignment, site and surface counts shown on the Status tab.
            Civil3dCollectionsInfoLoad();
            // Besides coloring the status box, this writes the matching label into
            // VisualLispInterface.sStatus.
            StatusWindowUpdate(); //set ASE Status Messaging window colors and Case.	
            // PlanTypeLoad below may replace this text through the combo handler when an override
            // is selected.
            lblPlanType.Text = VisualLispInterface.sPlanType; //get Plan-Type on Load
            StatusInfoUpdate(); //set ASE Status Info Center notes.	

            // A change in Checked fires the CheckedChanged handlers, which write the same value
            // back to the registry and raise bSave, bMessages or bPassive.
            SaveTimeProtocolLoad();
            SilentProtocolLoad();
            PassiveProtocolLoad();

            // Loaded apart from the others because it also sets Enabled: an unset quarantine
            // leaves the box unchecked and disabled, so it cannot be turned on here.
            QuarantineProtocolLoad();
            
            UserFeedbackLoad();

            // Setting SelectedIndex fires cbxPlanTypeOverride_SelectedIndexChanged, which rewrites
            // or deletes the drawing's .txt file and raises bPlanTypeChanged.
            PlanTypeLoad(); //sets the dropdown index

            // Must stay last so the flags raised by handlers fired during loading are cleared, and
            // OK logs only what the user changed.
            CsDialog_NullifyFields();
        }
        #endregion




        #region Clear Variables
        public void CsDialog_NullifyFields()
        {
            bPlanTypeChanged = false;

            bResetColors = false;
            bMessages = false;
            bSave = false;
            bPlanType = false;

            bStatus = false;
            bExemptAdd = false;
            bExemptRemove = false;
            bUserComment = false;
            bPassive = false;
            bQuarantine = false;
        }
        #endregion




        #region PlanType Loading For Operating Status Report and Plat Type Override
        /// <summary>
        /// The override file sits in the drawing's folder, named like the drawing, with a "txt"
        /// extension.
        /// </summary>
        private void PlanTypeLoad()
        {
            string sPath = DotNetInterface.ActiveDwgGetPath();
            string sDwg = DotNetInterface.ActiveDwgGetName();

            sPlanTypeFromFile = CsFoldersAndFiles.CsFileReadToEOF(sPath, sDwg, "txt");

            // Items.Contains matches the whole item text exactly, so content such as "paving" does
            // not match "Paving".
            if(cbxPlanTypeOverride.Items.Contains(sPlanTypeFromFile))
            {
                cbxPlanTypeOverride.SelectedIndex = cbxPlanTypeOverride.Items.IndexOf(sPlanTypeFromFile);
            }
            else
            {
                // Any other content falls back to the first item in sorted order; through the
                // combo handler this deletes the drawing's .txt file if it exists.
                cbxPlanTypeOverride.SelectedIndex = 0;
            }            
        }
        #endregion




        #region Exemption Setup For Layers and Project Types
        /// <summary>
        /// Manager rights come from a substring match on the uppercased logon name, so any name
        /// containing one of the tokens qualifies; for example, "xadmin10" uppercases to
        /// "XADMIN10", which contains "ADMIN1".
        /// </summary>
        private void ExemptionsSetup()
        {
            //get gs-standards code-filer names above...
            if(sLoginName.ToUpper().Contains("ADMIN1") || 
               sLoginName.ToUpper().Contains("ADMIN2") || 
               sLoginName.ToUpper().Contains("ADMIN3") || 
               sLoginName.ToUpper().Contains("ADMIN4") || 
               sLoginName.ToUpper().Contains("ADMIN5") || 
               sLoginName.ToUpper().Contains("ADMIN6"))
            {
                StandardsManager = true;
            }
            else
            {
                // Add and Remove are otherwise only enabled from tbxExemptFocus_TextChanged, which
                // checks StandardsManager, or from the layer combo, disabled below. They therefore
                // stay off for this user.
                btnExemptAdd.Enabled = false;
                btnExemptRemove.Enabled = false;
                tbxExemptionsInfo.Text = DotNetInterface.sWindowsLogonName.Substring(DotNetInterface.sWindowsLogonName.IndexOf("\\") + 1) + ": You do not have permission to manage ASE standardization exemptions. " +
                    "Please seek assistance from one of the following individuals:" +
                    "\r\n-Admin1" +
                    "\r\n-Admin2" +
                    "\r\n-Admin3" +
                    "\r\n-Admin4" +
                    "\r\n-Admin5";
                // Red text marks the permission notice, which replaces the help box content.
                tbxExemptionsInfo.ForeColor = Color.Red;
                lblNorbelorLayers.Enabled = false;
                cbxNorbelorLayersList.Enabled = false;
            }

            //Filenames...
            ArrayList arProjectNames = CsFoldersAndFiles.CsFileReadLines("C:\\Program Files\\AseCivil14\\Support", "Exemption.Projects", "txt");
            ArrayList arLayerNamesExempt = CsFoldersAndFiles.CsFileReadLines("C:\\Program Files\\AseCivil14\\Support", "Exemption.Layers", "txt");

            // The list boxes are Sorted as well, so display order does not depend on these sorts.
            arProjectNames.Sort();
            arLayerNamesExempt.Sort();

            foreach(string s in arProjectNames)
            {
                lbxExemptProjects.Items.Add(s);
            }            
            foreach(string s in arLayerNamesExempt)
            {
                lbxExemptLayers.Items.Add(s);
            }

            //Layer names...
            arLayerNames = CsFoldersAndFiles.CsFileReadLines("C:\\Program Files\\AseCivil14\\Support", "AseLayers", "txt");

            arLayerNames.Sort();

            // Offers only layers that are not already exempt. With AseLayers {A, B, C} and exempt
            // {B}, the combo gets {A, C}.
            foreach(string s in arLayerNames)
            {
                // Runs after lbxExemptLayers is filled above; reordering the two would let exempt
                // layers into the combo.
                if(!lbxExemptLayers.Items.Contains(s))
                {
                    cbxNorbelorLayersList.Items.Add(s);
                }
            }
        }
        #endregion




        #region User Forum Feedback Loading
        private void UserFeedbackLoad()
        {
            // The whole history file goes into this box; btnFeedbackSubmit_Click puts new entries
            // in front of this text.
            tbxCurrentFeedback.Text = CsFoldersAndFiles.CsFileReadToEOF("C:\\Program Files\\AseCivil14\\Support", "UserFeedback", "txt");
        }
        #endregion




        #region StatusValueCycle
        /// <summary>
        /// Steps giStatus 0→1→2→3→0. A value outside 0–3 is left as it is, so Adjust then changes
        /// nothing.
        /// </summary>
        private void StatusValueCycle()
        {
            if(VisualLispInterface.giStatus == 0)
            {
                VisualLispInterface.giStatus = 1;
            }
            else if(VisualLispInterface.giStatus == 1)
            {
                VisualLispInterface.giStatus = 2;
            }
            else if(VisualLispInterface.giStatus == 2)
            {
                VisualLispInterface.giStatus = 3;
            }
            else if(VisualLispInterface.giStatus == 3)
            {
                VisualLispInterface.giStatus = 0;
            }
        }
        #endregion




        #region StatusWindowUpdate
        /// <summary>
        /// Maps giStatus to a label and a color pair. For a value outside 0–3 no branch runs, and
        /// the box shows whatever sStatus already held.
        /// </summary>
        private void StatusWindowUpdate()
        {
            if(VisualLispInterface.giStatus == 0)
            {
                VisualLispInterface.sStatus = "Inactive";
                tbxStatus.BackColor = System.Drawing.Color.Red;
                tbxStatus.ForeColor = System.Drawing.Color.Yellow;
            }
            else if(VisualLispInterface.giStatus == 1)
            {
                VisualLispInterface.sStatus = "Ready...";
                tbxStatus.BackColor = System.Drawing.Color.Yellow;
                tbxStatus.ForeColor = System.Drawing.Color.Black;

            }
            else if(VisualLispInterface.giStatus == 2)
            {
                VisualLispInterface.sStatus = "Transient";
                tbxStatus.BackColor = System.Drawing.Color.Orange;
                tbxStatus.ForeColor = System.Drawing.Color.Black;
            }
            else if(VisualLispInterface.giStatus == 3)
            {
                VisualLispInterface.sStatus = "Active";
                tbxStatus.BackColor = System.Drawing.Color.LawnGreen;
                tbxStatus.ForeColor = System.Drawing.Color.White;
            }

            tbxStatus.Text = VisualLispInterface.sStatus;
        }
        #endregion




        #region StatusInfoUpdate
        /// <summary>
        /// Rebuilds the help text for the current giStatus; every branch replaces earlier text, so
        /// repeated calls do not accumulate.
        /// </summary>
        private void StatusInfoUpdate()
        {
            string sN = "";
            string sSeparator = "";

            if(VisualLispInterface.giStatus == 0) //INACTIVE CASE
            {
                tbxStatusInfo.Text = "";

                sN = "No standardization will occur for one of the following reasons:" +
                    "    \n\r" +
                    "1) The drawing name or path is 'ineligible'." +
                    "   \n\r" +
                    "2) Standardization was manually disabled." +
                    "   \n\r" +
                    "3) Administrative exemption.";
                sSeparator = "\n\r";
                // The split runs on '\n' and '\r' as separate characters and drops empty pieces.
                // Each "\n\r" therefore yields no extra entry, and sN gives exactly four pieces,
                // the heading and three reasons; the arN[0..3] reads below rely on that count.
                string[] arN = sN.Split(sSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // AppendText adds no line breaks, so the pieces run together, separated only by
                // their trailing spaces.
                tbxStatusInfo.AppendText(arN[0]);
                tbxStatusInfo.AppendText(arN[1]);
                tbxStatusInfo.AppendText(arN[2]);
                tbxStatusInfo.AppendText(arN[3]);
            }

            else if(VisualLispInterface.giStatus == 1) //READY CASE
            {
                tbxStatusInfo.Text = "";

                sN = "No standardization will occur for one of the following reasons:" +
                    "    \n\r" +
                    "1) The drawing name or path is 'ineligible'." +
                    "   \n\r" +
                    "2) Standardization was manually disabled." +
                    "   \n\r" +
                    "3) Administrative exemption.";
                sSeparator = "\n\r";
                string[] arN = sN.Split(sSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                tbxStatusInfo.AppendText(arN[0]);
                tbxStatusInfo.AppendText(arN[1]);
                tbxStatusInfo.AppendText(arN[2]);
                tbxStatusInfo.AppendText(arN[3]);

                // Assigning Text here replaces the reasons appended just above, so only this
                // paragraph is shown in the ready case.
                tbxStatusInfo.Text = "ASE has determined that the current drawing should be standardized " +
                    "in accordance with NORBELOR's corporate CAD policy, however the drawing has not yet been saved. " +
                    "Saving a drawing is the minimum requirement before any standardization can take place. " +
                    "This gives the user an opportunity to explore the drawing or access its objects without interruption.";
            }

            else if(VisualLispInterface.giStatus == 2) //CYCLE CASE
            {
                tbxStatusInfo.Text = "<removed>.";
            }

            else if(VisualLispInterface.giStatus == 3) //ACTIVE CASE
            {
                tbxStatusInfo.Text = "ASE is actively monitoring the drawing to ensure that standard layers " +
                    "maintain specific, preset properties at all times, regardless of user activity.";
            }
            else //DEFAULT CASE
            {
                // Reached for any giStatus outside 0–3.
                tbxStatusInfo.Text = "<removed>.";
            }
        }
        #endregion




        // ++++++++++++++++++++++
        // DIALOG - USER CONTROLS
        #region Controls :: 'ADJUST STATUS'
        private void btnStatus_Click(object sender, System.EventArgs e)
        {
            // Order matters: the cycle sets the new value, the window update writes sStatus and
            // the colors, and the info text then reads the new giStatus.
            StatusValueCycle();
            StatusWindowUpdate();
            StatusInfoUpdate();

            bStatus = true;
        }
        #endregion




        #region Controls :: 'OK' / 'CANCEL' BUTTONS
        /// <summary>
        /// Settings were already applied by their handlers; OK writes no settings and only logs one
        /// utilization entry per raised flag before closing.
        /// </summary>
        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            // Either plan-type flag leads to one log call, not two.
            if(bPlanTypeChanged || bPlanType)
            {
                DotNetInterface.CsUtilizationLog_PlanTypeChanged();
            }

            if(bPassive)
            {
                DotNetInterface.CsUtilizationLog_Passive();
            }

            if(bQuarantine)
            {
                DotNetInterface.CsUtilizationLog_Quarantine();
            }
            
            if(bResetColors) //Layers Synergy...
            {
                DotNetInterface.CsUtilizationLog_ResetColors();
            }
            if(bMessages) //Productivity Synergy...
            {
                DotNetInterface.CsUtilizationLog_Messages();
            }
            if(bSave) //Productivity Synergy...
            {
                DotNetInterface.CsUtilizationLog_Save();
            }
            if(bStatus) //Productivity Synergy...
            {
                DotNetInterface.CsUtilizationLog_Status();
            }

            if(bExemptAdd) //Commentary Synergy...
            {
                DotNetInterface.CsUtilizationLog_ExemptAdd();
            }
            if(bExemptRemove) //Commentary Synergy...
            {
                DotNetInterface.CsUtilizationLog_ExemptRemove();
            }
            if(bUserComment) //Acceptance Synergy...
            {
                DotNetInterface.CsUtilizationLog_UserComment();
            }
            Close();
        }
        /// <summary>
        /// Restores only giStatus from giStatusInitial. Registry values, exemption files, feedback
        /// and plan-type files already written by handlers stay as they are.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            VisualLispInterface.giStatus = VisualLispInterface.giStatusInitial;
            Close();
        }
        #endregion




        #region SaveTime (Registry) Loading To Control System Variables
        private void SaveTimeProtocolLoad()
        {
            // A stored 1 checks the box; any other value, 0 included, clears it.
            if(CS.CsRegistry.SaveTimeRegKeyValueGet() == 1) cbxSaveTimeSuspended.Checked = true; else cbxSaveTimeSuspended.Checked = false;
        }
        #endregion




        #region Silent Protocol (Registry) Loading To Control System Variables
        private void SilentProtocolLoad()
        {
            // Same rule as SaveTime: only 1 checks the box.
            if(CS.CsRegistry.SilentRegKeyValueGet() == 1) cbxSilent.Checked = true; else cbxSilent.Checked = false;
        }
        #endregion




        #region PassiveProtocol (Registry) Loading To Control System Variables
        private void PassiveProtocolLoad()
        {
            // Same rule: only 1 checks the box.
            if(CS.CsRegistry.PassiveRegKeyValueGet() == 1) cbxPassive.Checked = true; else cbxPassive.Checked = false;
        }
        #endregion




        #region SafeMode (Registry) Loading To Control System Variables
        private void SafeModeProtocolLoad()
        {
            // Same rule: only 1 checks the box.
            if(CS.CsRegistry.SafeModeRegKeyValueGet() == 1) cbxSafeMode.Checked = true; else cbxSafeMode.Checked = false;
        }
        #endregion




        #region QuarantineProtocol (Registry) Loading To Control System Variables
        /// <summary>
        /// The box is enabled only when the stored value is 1, so the user can clear a quarantine
        /// here but not start one.
        /// </summary>
        private void QuarantineProtocolLoad()
        {
            if(CS.CsRegistry.QuarantineRegKeyValueGet() == 1)
            {
                cbxQuarantine.Checked = true;
                cbxQuarantine.Enabled = true;
            }
            else
            {
                cbxQuarantine.Checked = false;
                cbxQuarantine.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking disables the box and calls the Lisp side for the current drawing. A disabled
        /// box cannot be rechecked, so clearing is one-way for the life of this dialog.
        /// </summary>
        private void QuarantineStatus()
        {
            if(cbxQuarantine.Checked)
            {
                cbxQuarantine.Enabled = true;
            }
            else
            {
                cbxQuarantine.Enabled = false;

                VisualLispInterface.CsQuarantineRemoveCurrent(); //cl-call to change 'EXEMPT' to 'READY'
            }
        }
        #endregion




        #region CFM (Registry) Controls :: Button Operations
        private void Civil3dCollectionsInfoLoad()
        {
            // Must run before the reads below, because it refreshes the static counts they
            // display.
            CivilDotNet.Civil3dInfo();
            lblValueAlignsCount.Text = CivilDotNet.iAlignmentsCount.ToString();
            lblValueSitesCount.Text = CivilDotNet.iSitesCount.ToString();
            lblValueSurfacesCount.Text = CivilDotNet.iSurfacesCount.ToString();
        }

        /// <summary>
        /// Convert.ToInt16 stores true as 1 and false as 0, matching the "== 1" test in
        /// SaveTimeProtocolLoad.
        /// </summary>
        private void cbxSaveTimeSuspended_CheckedChanged(object sender, System.EventArgs e)
        {
            //Save_Time : RegKey(SaveTimeSuspended)
            CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSystemVariables, "SaveTime", Convert.ToInt16(cbxSaveTimeSuspended.Checked));

            bSave = true;
        }

        /// <summary>
        /// Stores 1 or 0 under "csSilent", read back by SilentProtocolLoad.
        /// </summary>
        private void cbxSilent_CheckedChanged(object sender, System.EventArgs e)
        {
             //Registry Entry...
            CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSystemVariables, "csSilent", Convert.ToInt16(cbxSilent.Checked));

            bMessages = true;
        }

        /// <summary>
        /// Stores 1 or 0 under "ProductivityActive", read back by PassiveProtocolLoad.
        /// </summary>
        private void cbxPassive_CheckedChanged(object sender, System.EventArgs e)
        {
            //Registry Entry...
            CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSystemVariables, "ProductivityActive", Convert.ToInt16(cbxPassive.Checked));
           
            bPassive = true;
        }

        /// <summary>
        /// Stores 1 or 0 under "SafeModeActive", read back by SafeModeProtocolLoad.
        /// </summary>
        private void cbxSafeMode_CheckedChanged(object sender, System.EventArgs e)
        {
            //Registry Entry...
            CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSystemVariables, "SafeModeActive", Convert.ToInt16(cbxSafeMode.Checked));

            bSafeMode = true;
        }

        /// <summary>
        /// The registry value is written before QuarantineStatus makes the Lisp call, so the stored
        /// value already shows the cleared state.
        /// </summary>
        private void cbxQuarantine_CheckedChanged(object sender, System.EventArgs e)
        {
            //Registry Entry...
            CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSystemVariables, "QuarantineStatus", Convert.ToInt16(cbxQuarantine.Checked));
            

            //Registry Exemption Status For Exempt Flag...
            QuarantineStatus();

            bQuarantine = true;
        }
        #endregion




        #region Revisions
        private void lbxRevisions_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion




        #region LAYERS - ColorReset()
        /// <summary>
        /// The layer colors are reset immediately; the flag only triggers the log entry on OK.
        /// </summary>
        private void btnLayersColorsReset_Click(object sender, EventArgs e)
        {
            CsLayers.csLayersResetColors(); //proc-path...
            bResetColors = true;
        }
        #endregion




        #region ExceptionsWorkings()
        /// <summary>
        /// The null check covers selection being cleared (index -1). Copying the text fires
        /// tbxExemptFocus_TextChanged, which syncs both lists and the buttons.
        /// </summary>
        private void lbxExemptProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lbxExemptProjects.SelectedItem != null)
            {
                tbxExemptFocus.Text = lbxExemptProjects.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Same as the project list: a non-null selection is copied into the focus box, which
        /// drives the button state.
        /// </summary>
        private void lbxExemptLayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lbxExemptLayers.SelectedItem != null)
            {
                tbxExemptFocus.Text = lbxExemptLayers.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// For managers only. Text that exactly matches an item in either list switches to Remove
        /// and selects that text in both lists; IndexOf gives -1 for the list without it, which
        /// clears that list's selection. Other text with any non-space character switches to Add. "
        /// " becomes "" after Replace, so the buttons stay as they were.
        /// </summary>
        private void tbxExemptFocus_TextChanged(object sender, EventArgs e)
        {
            if(StandardsManager)
            {
                if(lbxExemptProjects.Items.Contains(tbxExemptFocus.Text) || lbxExemptLayers.Items.Contains(tbxExemptFocus.Text))
                {
                    ButtonExemptionsRemoveEnable();

                    try
                    {
                        // -1 is a valid SelectedIndex; any exception text is shown in a message
                        // box and the second list is still updated.
                        lbxExemptProjects.SelectedIndex = lbxExemptProjects.Items.IndexOf(tbxExemptFocus.Text);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    try
                    {
                        lbxExemptLayers.SelectedIndex = lbxExemptLayers.Items.IndexOf(tbxExemptFocus.Text);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                else if(tbxExemptFocus.Text.Replace(" ", "").Length > 0)
                {
                    ButtonExemptionsAddEnable();
                }
            }
        }

        /// <summary>
        /// Same as tbxExemptFocus_TextChanged, plus a prefix rule for Add: text starting with "C-",
        /// "G-", "V-" or "-" does not enable Add. One-character text also fails the Length &gt; 1
        /// tests, so "X" never enables Add here.
        /// </summary>
        private void tbxExemptFocus_TextChanged_01(object sender, EventArgs e)
        {
            if(StandardsManager)
            {
                if(lbxExemptProjects.Items.Contains(tbxExemptFocus.Text) || lbxExemptLayers.Items.Contains(tbxExemptFocus.Text))
                {
                    ButtonExemptionsRemoveEnable();

                    try
                    {
                        lbxExemptProjects.SelectedIndex = lbxExemptProjects.Items.IndexOf(tbxExemptFocus.Text);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    try
                    {
                        lbxExemptLayers.SelectedIndex = lbxExemptLayers.Items.IndexOf(tbxExemptFocus.Text);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                else if(tbxExemptFocus.Text.Replace(" ", "").Length > 0)
                {
                    //FMR - Corporate Blocks Field Names...                
                    if(tbxExemptFocus.Text.Length > 1 && tbxExemptFocus.Text.Substring(0, 2) != "C-" &&
                       tbxExemptFocus.Text.Length > 1 && tbxExemptFocus.Text.Substring(0, 2) != "G-" &&
                       tbxExemptFocus.Text.Length > 1 && tbxExemptFocus.Text.Substring(0, 2) != "V-" &&
                       tbxExemptFocus.Text.Length > 0 && tbxExemptFocus.Text.Substring(0, 1) != "-")
                    {
                        ButtonExemptionsAddEnable();
                    }               
                }
            }
        }

        /// <summary>
        /// Exactly one of Add and Remove is enabled; the disabled one also loses its caption.
        /// </summary>
        private void ButtonExemptionsAddEnable()
        {
            btnExemptAdd.Enabled = true;
            btnExemptAdd.Text = "Add";
            btnExemptRemove.Enabled = false;
            btnExemptRemove.Text = "";
        }

        /// <summary>
        /// Mirror of ButtonExemptionsAddEnable.
        /// </summary>
        private void ButtonExemptionsRemoveEnable()
        {
            btnExemptAdd.Enabled = false;
            btnExemptAdd.Text = "";
            btnExemptRemove.Enabled = true;
            btnExemptRemove.Text = "Remove";
        }

        /// <summary>
        /// Text found in the layer combo becomes a layer exemption. Any other text is treated as a
        /// project or folder name and is added only if it is not already listed. The matching file
        /// is then rewritten whole from the list box.
        /// </summary>
        private void btnExemptAdd_Click(object sender, EventArgs e)
        {
            ArrayList arExempted;
            string s;

            if(cbxNorbelorLayersList.Items.Contains(tbxExemptFocus.Text))
            {
                //Layers Control
                lbxExemptLayers.Items.Add(tbxExemptFocus.Text);
                tbxExemptFocus.Text = "";

                arExempted = new ArrayList();

                // The list box is Sorted, so the file is written in sorted order.
                foreach(object o in lbxExemptLayers.Items)
                {
                    s = (string)o;
                    arExempted.Add(s);
                }

                CsFoldersAndFiles.CsFileWriterMultiLine("C:\\Program Files\\AseCivil14\\Support", "Exemption.Layers", "txt", arExempted);
            }
            else if(!lbxExemptProjects.Items.Contains(tbxExemptFocus.Text))
            {
                //Project Control
                lbxExemptProjects.Items.Add(tbxExemptFocus.Text);
                tbxExemptFocus.Text = "";

                arExempted = new ArrayList();

                foreach(object o in lbxExemptProjects.Items)
                {
                    s = (string)o;
                    arExempted.Add(s);
                }

                CsFoldersAndFiles.CsFileWriterMultiLine("C:\\Program Files\\AseCivil14\\Support", "Exemption.Projects", "txt", arExempted);
            }

            // Raised on every click, whether or not an entry was added.
            bExemptAdd = true;
        }

        /// <summary>
        /// Projects are checked first. That branch clears the focus text, so a name present in both
        /// lists loses only its project entry on one click.
        /// </summary>
        private void btnExemptRemove_Click(object sender, EventArgs e)
        {
            ArrayList arExempted;
            string s;

            if(lbxExemptProjects.Items.Contains(tbxExemptFocus.Text.ToString()))
            {
                //Projects Control
                lbxExemptProjects.Items.Remove(tbxExemptFocus.Text.ToString());
                tbxExemptFocus.Text = "";

                arExempted = new ArrayList();

                foreach(object o in lbxExemptProjects.Items)
                {
                    s = (string)o;
                    arExempted.Add(s);
                }

                CsFoldersAndFiles.CsFileWriterMultiLine("C:\\Program Files\\AseCivil14\\Support", "Exemption.Projects", "txt", arExempted);
            }

            // Compares against the current focus text, which is empty if the project branch above
            // already ran.
            if(lbxExemptLayers.Items.Contains(tbxExemptFocus.Text))
            {
                //Layers Control
                lbxExemptLayers.Items.Remove(tbxExemptFocus.Text.ToString());
                tbxExemptFocus.Text = "";

                arExempted = new ArrayList();

                foreach(object o in lbxExemptLayers.Items)
                {
                    s = (string)o;
                    arExempted.Add(s);
                }

                CsFoldersAndFiles.CsFileWriterMultiLine("C:\\Program Files\\AseCivil14\\Support", "Exemption.Layers", "txt", arExempted);
            }

            bExemptRemove = true;
        }

        /// <summary>
        /// Copying into the focus box runs the TextChanged logic; the buttons are then set directly
        /// from whether the layer is already exempt.
        /// </summary>
        private void cbxNorbelorLayersList_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbxExemptFocus.Text = cbxNorbelorLayersList.SelectedItem.ToString();

            if(lbxExemptLayers.Items.Contains(tbxExemptFocus.Text))
            {
                ButtonExemptionsRemoveEnable();
            }
            else
            {
                ButtonExemptionsAddEnable();
            }
        }
        #endregion




        #region User Forum Feedback System
        /// <summary>
        /// Clears the text only while it still starts with "&lt;E", as the instruction text does.
        /// Later clicks keep typed text unless it too begins with "&lt;E".
        /// </summary>
        private void tbxUserEntry_Click(object sender, System.EventArgs e)
        {
            //part 1 of 2
            if(tbxUserEntry.Text.Length > 1 && tbxUserEntry.Text.Substring(0, 2) == "<E")
            {
                tbxUserEntry.Text = "";
            }
        }

        /// <summary>
        /// Builds a header with date, time and author (logon name, or "[Anonymous]" when the box is
        /// checked), then the message and a separator. The previous history follows, so the newest
        /// entry comes first.
        /// </summary>
        private void btnFeedbackSubmit_Click(object sender, System.EventArgs e)
        {
            string sAuthor = "[Anonymous]";
            
            if(!cbxFeedbackAnonymity.Checked)
            {
                sAuthor = sLoginName;
            }

            DateTime dtNow = DateTime.Now;

            string sUserFeedback = "Date:\t" +
                dtNow.ToShortDateString() + "\r\n" +
                "Time:\t" +
                dtNow.ToLongTimeString() + "\r\n" +
                "Author:\t" +
                sAuthor + "\r\n" +
                "\r\n" +
                tbxUserEntry.Text +
                "\r\n" +
                "_________________________________________" +
                "\r\n" +
                "\r\n" +
                tbxCurrentFeedback.Text;

            tbxCurrentFeedback.Text = sUserFeedback;

            // The string written holds the full history, not just the new entry.
            CsFoldersAndFiles.CsFileWriterSingleString("C:\\Program Files\\AseCivil14\\Support", "UserFeedback", "txt", sUserFeedback);

            // Clearing fires tbxUserEntry_TextChanged with empty text, which disables Submit until
            // something new is typed.
            tbxUserEntry.Clear();

            bUserComment = true;
        }

        /// <summary>
        /// Any non-empty text enables Submit, including the instruction text and whitespace.
        /// </summary>
        private void tbxUserEntry_TextChanged(object sender, System.EventArgs e)
        {
            //part 2 of 2
            if(tbxUserEntry.Text.Length > 0)
            {
                btnFeedbackSubmit.Enabled = true;
            }
            else
            {
                btnFeedbackSubmit.Enabled = false;
            }
        }
        #endregion


        
        #region Plan-Type Override Section :: 'OVERRIDE PLAN-TYPE'
        /// <summary>
        /// Any index above 0 writes the item text to the drawing's .txt file and sets the label and
        /// shared plan type. Index 0 deletes that file, built as sPath + "\\" + sDwg + ".txt" (for
        /// example "D:\Proj" and "Plan" give "D:\Proj\Plan.txt"), and restores the plan type
        /// captured at construction.
        /// </summary>
        private void cbxPlanTypeOverride_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sPath = DotNetInterface.ActiveDwgGetPath();
            string sDwg = DotNetInterface.ActiveDwgGetName();

            if(cbxPlanTypeOverride.SelectedIndex > 0)
            {
                //Write
                CsFoldersAndFiles.CsFileWriterSingleString(sPath, sDwg, "txt", cbxPlanTypeOverride.SelectedItem.ToString());

                //Dialog Box
                lblPlanType.Text = cbxPlanTypeOverride.SelectedItem.ToString();

                //Update
                VisualLispInterface.sPlanType = cbxPlanTypeOverride.SelectedItem.ToString();
            }
            else
            {
                if(File.Exists(sPath + "\\" + sDwg + ".txt"))
                {
                    try
                    {
                        File.Delete(sPath + "\\" + sDwg + ".txt");
                    }
                    catch(Exception ex)
                    {
                        // A failed delete is shown in a message box, and the plan type is still
                        // restored below.
                        MessageBox.Show(ex.Message.ToString());
                    }
                }

                lblPlanType.Text = sPlanTypeInitial;
                VisualLispInterface.sPlanType = sPlanTypeInitial;
            }

            // Also raised by the selection made during loading; CsDialog_NullifyFields clears it
            // afterwards.
            bPlanTypeChanged = true;
        }
        #endregion



        
        #region Version Click
        private void lblVersion_Click(object sender, EventArgs e)
        {

        }
        #endregion




        #region System Variables | Temporary Disable
        private void gbxSettingsCS_Enter(object sender, EventArgs e)
        {

        }
        #endregion                
    }
}
