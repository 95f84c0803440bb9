/*
 * A Windows Forms dialog lets the user pick a registrant, state and registration for a seal,
 * previews the matching seal image, and records the choice in the registry. On load it reads the
 * .txt permission files listed from one fixed folder, audits each file's four-line records and
 * flattens them into a static table. It then keeps the bare names of the seal .dwg files in a
 * second folder. The three combo boxes cascade: choosing a registrant fills the states from those
 * names, and choosing a state fills the registrations. After each change, the audit methods
 * refresh the preview, the optional check boxes and the Add Seal button; closing through Add Seal
 * stores the selections and overwrites the authorization value written at load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Collections;
using System.ServiceProcess;

namespace CS
{
    /// <summary>
    /// Dialog form; its behavior is driven from CsSeals_Load and the control event handlers wired
    /// in InitializeComponent.
    /// </summary>
    public class CsSeals : System.Windows.Forms.Form
    {
        #region Declarations
        /// <summary>
        /// Flattened permission table with room for 1000 rows; columns are registrant, project
        /// folder, seal type, start date and end date. Rows from every permission file are appended
        /// here, and a 1001st row would throw IndexOutOfRangeException inside the per-file try in
        /// CsSeals_Load.
        /// </summary>
        public static string[,] sasRegistrantPermissions = new string[1000, 5];

        /// <summary>
        /// Count of filled rows in sasRegistrantPermissions and the index of the next row to write;
        /// readers only look at rows below it, so rows left from an earlier load are ignored once
        /// it is reset.
        /// </summary>
        public static int saRow;
        public static int saColumn;

        /// <summary>
        /// Placeholder shown in an empty combo box; bAllSpecificationsSelected treats it like empty
        /// text, so a list holding only this value never counts as a choice.
        /// </summary>
        private static string sNullString = "---";
        /// <summary>
        /// Seal drawing file names without their folder, filled once in CsSeals_Load and then
        /// searched by the state and registration loaders.
        /// </summary>
        private ArrayList arlRegistrantSealDrawings = new ArrayList();

        private string sSealsImageName = sNullString;

        private Panel pnlSealImage;
        private CheckBox cbxSignature;
        private CheckBox cbxDate;
        private DateTimePicker dateTimePicker;
        private ComboBox cbxEngineer;
        private ComboBox cbxState;
        private ComboBox cbxRegistration;
        private GroupBox gbxSpecifications;
        private Button btnAddSeal;
        private Button btnCancel;

        /// <summary>
        /// Folder holding the seal drawings, the PNG previews and the fallback nullSealImage.PNG.
        /// </summary>
        private static string sSealsPath = "O:\\Civil3D2014\\Symbols\\Seals";
        private static string sPermissionsPath = "M:\\Personal.dir\\zzUser\\zArchives\\SubLevel.06\\ArrayW";
        /// <summary>
        /// Account name with everything up to the first backslash removed; if there is no
        /// backslash, IndexOf gives -1, so the start is 0 and the whole name is kept.
        /// </summary>
        private static string sCadUser = WindowsIdentity.GetCurrent().Name.Substring(WindowsIdentity.GetCurrent().Name.IndexOf("\\") + 1);
        private static DateTime dtToday = DateTime.Today;
        private static string sActiveFolder;
        private static DateTime dtStart;
        private static DateTime dtEnd;
        /// <summary>
        /// Folder markers compared without regard to case: a record whose folder contains the first
        /// is kept for every project, and the audit drops a record whose folder contains the
        /// second.
        /// </summary>
        private static string sProjectsAll = "ALL Projects";
        private static string sProjectsNone = "NO Projects";
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private GroupBox gbxConfiguration;
        private Label label5;
        private Label label6;
        private ListBox lbxUserSelection;
        private ListBox lbxRecordedPermissions;

        private System.ComponentModel.IContainer components = null;
        #endregion

        public CsSeals()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Sets up the dialog in a fixed order: permissions first, then drawing names, then
        /// restored selections, because restoring selections fires the cascading handlers, which
        /// read both.
        /// </summary>
        private void CsSeals_Load(object sender, EventArgs e)
        {
            // Optional items start disabled; OptionsEnable and the audits re-enable them once all
            // three specifications hold real values.
            btnAddSeal.Enabled = false;
            cbxDate.Enabled = false;
            cbxSignature.Enabled = false;
            dateTimePicker.Enabled = false;

            saColumn = 0;
            saRow = 0;
            ArrayList arlActivePermissions = new ArrayList();

            sActiveFolder = CsRegistry.GetSealsUserDrawingFolder();
            // Writes the negative authorization value up front, so only a later Add Seal click
            // replaces it; Cancel or closing the window leaves it in place.
            WriteAuthorizationToRegistry(false);
            String sPermissionsFile;
            String sRegistrantName;
            string[] sFileNames = CsFoldersAndFiles.CsDirectoryFilesList(sPermissionsPath, "txt");
            for (int i = 0; i < sFileNames.Length; i++)
            {
                sPermissionsFile = sFileNames[i];
                // Each file has its own try, so a bad file shows a message and the loop moves on
                // to the next file.
                try
                {
                    arlActivePermissions = CsFoldersAndFiles.CsFileReadLinesSingleStringFileName(sPermissionsFile);
                    // The registrant name comes from the file name, not its contents, and tags
                    // every row this file contributes.
                    sRegistrantName = FileNameToRegistrantName(sPermissionsFile);
                    arlActivePermissions = RegistrantPermissionsAudit(sRegistrantName, arlActivePermissions);
                    CvlPermissions(sRegistrantName, arlActivePermissions);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                // Empties the list that was just copied into the table; the copy is held as
                // strings in sasRegistrantPermissions.
                arlActivePermissions.Clear();
            }
            sFileNames = CsFoldersAndFiles.CsDirectoryFilesList(sSealsPath, "dwg");
            for (int i = 0; i < sFileNames.Length; i++)
            {
                sPermissionsFile = sFileNames[i];
                // Drawing names containing these words are left out of the list, so they never
                // show up as states or registrations.
                if (!sPermissionsFile.Contains("Attribute") && !sPermissionsFile.Contains("Signature"))
                {
                    arlRegistrantSealDrawings.Add(sPermissionsFile.Substring(sPermissionsFile.LastIndexOf("\\") + 1));
                }
            }
            // Setting the saved selections fires the combo boxes' SelectedIndexChanged handlers,
            // which load states and registrations in turn.
            LoadSealSpecsFromRegistry();

            SealImageAudit();
        }

        /// <summary>
        /// Copies a flat list into table rows four items at a time, starting at saRow. For example,
        /// eight items add two rows, each led by RegistrantName. The list length is assumed to be a
        /// multiple of four, which RegistrantPermissionsAudit ensures for the lists it returns.
        /// </summary>
        private static void CvlPermissions(string RegistrantName, ArrayList arlRegistrantPermissions)
        {
            for (int i = 0; i < arlRegistrantPermissions.Count; i += 4)
            {
                sasRegistrantPermissions[saRow, 0] = RegistrantName;
                sasRegistrantPermissions[saRow, 1] = arlRegistrantPermissions[i].ToString();
                sasRegistrantPermissions[saRow, 2] = arlRegistrantPermissions[i + 1].ToString();
                sasRegistrantPermissions[saRow, 3] = arlRegistrantPermissions[i + 2].ToString();
                sasRegistrantPermissions[saRow, 4] = arlRegistrantPermissions[i + 3].ToString();
                saRow++;
            }
        }

        /// <summary>
        /// Takes the text between the last directory separator and the final 16 characters of the
        /// path. For example, for a path ending "\Abc" followed by 16 more characters, the start is
        /// just after the backslash and the length is 3, giving "Abc". A name too short for this
        /// makes Substring throw, and the method returns an empty string.
        /// </summary>
        private static string FileNameToRegistrantName(string sFileName)
        {
            int iStart = sFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            int iEnd = sFileName.Length - 16;
            int iLength = iEnd - iStart;
            try
            {
                return sFileName.Substring(iStart, iLength);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                return "";
            }

        }

        /// <summary>
        /// Screens a file's lines as records of four: folder, seal type, start, end. A count that
        /// is not a multiple of four is replaced by one fallback record for no projects. An empty
        /// list falls through every branch and comes back empty.
        /// </summary>
        private ArrayList RegistrantPermissionsAudit(string registrant, ArrayList arActivePermissions)
         {
            int i = 0;
            bool bAllOrNone = false;
            ArrayList arlPermissions = new ArrayList();
            if (arActivePermissions.Count % 4 != 0)
            {
                MessageBox.Show("CS encountered a corrupt permissions file. 'No Projects' subsitututed for registrant: " + registrant);
                arlPermissions.Add(sProjectsNone);
                arlPermissions.Add("CAD Staff");
                arlPermissions.Add("1/1/2012");
                arlPermissions.Add("12/31/2020");
            }
            else if (arActivePermissions.Count > 4)
            {
                // With more than one record, "ALL Projects" records are kept as they are, "NO
                // Projects" records are dropped, and other records are kept only if the folder
                // exists and the other three fields are non-empty. For example, eight lines made
                // of an ALL record and a NO record give back four items.
                while (i < arActivePermissions.Count)
                {
                    bAllOrNone = false;
                    if (arActivePermissions[i].ToString().ToUpper().Contains(sProjectsAll.ToUpper()))
                    {
                        // When this branch runs, i moves on by four and the flag skips the
                        // remaining checks for this record, so one record is never processed
                        // twice.
                        arlPermissions.AddRange(arActivePermissions.GetRange(i, 4));
                        i = i + 4;
                        bAllOrNone = true;
                    }
                    if (!(bAllOrNone))
                     {
                        if (arActivePermissions[i].ToString().ToUpper().Contains(sProjectsNone.ToUpper()))
                        {
                            i = i + 4;
                            bAllOrNone = true;
                        }
                    }

                    if (!(bAllOrNone))
                    {
                        if ( Directory.Exists(arActivePermissions[i].ToString()) &&
                            arActivePermissions[i + 1].ToString().Length > 0 && 
                            arActivePermissions[i + 2].ToString().Length > 0 && 
                            arActivePermissions[i + 3].ToString().Length > 0)
                        {
                            arlPermissions.Add(arActivePermissions[i].ToString());
                            arlPermissions.Add(arActivePermissions[i + 1].ToString());
                            arlPermissions.Add(arActivePermissions[i + 2].ToString());
                            arlPermissions.Add(arActivePermissions[i + 3].ToString());
                        }
                    }
                    // The record was neither ALL nor NO, so the index has not moved yet and moves
                    // on here.
                    if (!(bAllOrNone))
                    {
                        i = i + 4;
                    };

                };
            }
            else if (arActivePermissions.Count == 4 )
            {
                // A single record is tested more loosely than in the multi-record branch: it may
                // be ALL or NO, or name an existing folder longer than four characters. Each date
                // must contain "N/" or be longer than three characters. If the record fails, it is
                // replaced by the fallback no-projects record.
                if ((arActivePermissions[i].ToString().ToUpper().Contains(sProjectsAll.ToUpper()) || 
                    arActivePermissions[i].ToString().ToUpper().Contains(sProjectsNone.ToUpper()) || 
                    (arActivePermissions[i].ToString().Length > 4 && Directory.Exists(arActivePermissions[i].ToString()))) &&
                    arActivePermissions[i + 1].ToString().Length > 0 &&
                    (arActivePermissions[i + 2].ToString().ToUpper().Contains("N/") || arActivePermissions[i + 2].ToString().Length > 3) &&
                    (arActivePermissions[i + 3].ToString().ToUpper().Contains("N/") || arActivePermissions[i + 3].ToString().Length > 3))
                {
                    arlPermissions.Add(arActivePermissions[i].ToString());
                    arlPermissions.Add(arActivePermissions[i + 1].ToString());
                    arlPermissions.Add(arActivePermissions[i + 2].ToString());
                    arlPermissions.Add(arActivePermissions[i + 3].ToString());
                }
                else
                {
                    arlPermissions.Add(sProjectsNone);
                    arlPermissions.Add("CAD Staff");
                    arlPermissions.Add("1/1/2012");
                    arlPermissions.Add("12/31/2020");
                    
                }
            }
            return arlPermissions;
        }

        /// <summary>
        /// Drawing names are read as registrant, registration and state separated by dots. For
        /// "Abc.12345.TX.dwg", this method returns "Abc", the registration method returns "12345",
        /// and the state method returns the two characters after the second dot, "TX".
        /// </summary>
        private string SealsFileNameGetRegistrant(string fileName)
        {
            return fileName.Substring(0, fileName.IndexOf("."));
        }

        private string SealsFileNameGetState(string fileName)
        {
            int iStart = fileName.IndexOf(".");
            int iEnd = fileName.IndexOf(".", iStart + 1);
            return fileName.Substring(iEnd + 1, 2);
        }

        private string SealsFileNameGetRegistration(string fileName)
        {
            int iStart = fileName.IndexOf(".");
            int iEnd = fileName.IndexOf(".", iStart + 1);
            return fileName.Substring(iStart + 1, iEnd - (iStart + 1));
        }

        private void lblVersion_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloading states sets their SelectedIndex, which cascades into the registration list.
        /// The check boxes are cleared before the audits, so the preview name is built without the
        /// old S and D suffixes.
        /// </summary>
        private void cbxEngineer_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxStateLoadStates();
            cbxSignature.Checked = false;
            cbxDate.Checked = false;
            OptionsEnable();
            SealImageAudit();
            AddButtonAudit();
            SignatureAudit();

        }

        /// <summary>
        /// Shows the PNG named by ImageNameBuilder, or nullSealImage.PNG when the selection is
        /// incomplete or that PNG is missing. If neither file exists, the current image stays. The
        /// old image is disposed only after it has been replaced, so the panel never holds a
        /// disposed image.
        /// </summary>
        private void SealImageAudit()
        {
            Image imgPrevious = pnlSealImage.BackgroundImage;
            if (bAllSpecificationsSelected())
            {
                string sImageName = ImageNameBuilder();
                if (sImageName.Length > 0)
                {
                    if (File.Exists(sSealsPath  + "\\" + sImageName))
                    {
                        pnlSealImage.BackgroundImage = Image.FromFile(sSealsPath  + "\\" + sImageName);
                    }
                    else if (File.Exists(sSealsPath + "\\" + "nullSealImage.PNG"))
                    {
                        pnlSealImage.BackgroundImage = Image.FromFile(sSealsPath + "\\" + "nullSealImage.PNG");
                    }
                }
                else
                {
                    if (File.Exists(sSealsPath + "\\" + "nullSealImage.PNG"))
                    {
                        pnlSealImage.BackgroundImage = Image.FromFile(sSealsPath + "\\" + "nullSealImage.PNG");
                    }
                }
            }
            else
            {
                if (File.Exists(sSealsPath + "\\" + "nullSealImage.PNG"))
                {
                    pnlSealImage.BackgroundImage = Image.FromFile(sSealsPath + "\\" + "nullSealImage.PNG");
                }
            }
            if (imgPrevious != null && imgPrevious != pnlSealImage.BackgroundImage) imgPrevious.Dispose();
        }

        /// <summary>
        /// Signature is offered only when the registrant's ".Signature.dwg" exists next to the
        /// preview PNG for the current options; otherwise it is also unchecked, so a hidden tick
        /// cannot reach the saved settings.
        /// </summary>
        private void SignatureAudit()
        {
            if (bAllSpecificationsSelected() && 
                File.Exists(sSealsPath + "\\" + Convert.ToString(cbxEngineer.SelectedItem) + ".Signature.dwg") && 
                File.Exists(sSealsPath + "\\" + ImageNameBuilder()))
            {
                cbxSignature.Enabled = true;
            }
            else
            {
                cbxSignature.Enabled = false;
                cbxSignature.Checked = false;
            }
        }

        private void AddButtonAudit()
        {
            if (bAllSpecificationsSelected() && Seal_Is_Authorized())
            {
                btnAddSeal.Enabled = true;
            }
            else
            {
                btnAddSeal.Enabled = false;
            }
        }

        /// <summary>
        /// Looks for the first table row that permits the current selection: same registrant
        /// ignoring case, an active folder that contains the row's folder or a row folder of ALL, a
        /// seal type containing "CAD" or the user name, and today within the dates. A date
        /// containing "N/" leaves that side open. A date that Convert.ToDateTime cannot parse
        /// throws out of this method.
        /// </summary>
        private bool Seal_Is_Authorized()
        {
            bool bAuthorized = false;
            string registrantName;
            string projectFolder;
            string startDate;
            string endDate;
            string sealType;
            DateTime dtStart;
            DateTime dtEnd;
            string registrant = Convert.ToString(cbxEngineer.SelectedItem);
            int i = 0; 
            while (!(bAuthorized) && i < saRow)
            {
                registrantName = sasRegistrantPermissions[i, 0].ToString().ToUpper();
                projectFolder = sasRegistrantPermissions[i, 1].ToString().ToUpper();
                sealType = sasRegistrantPermissions[i, 2].ToString().ToUpper();
                startDate = sasRegistrantPermissions[i, 3].ToString().ToUpper();
                endDate = sasRegistrantPermissions[i, 4].ToString().ToUpper();
                dtStart = DateTime.Today;
                dtEnd = DateTime.Today.AddYears(10);
                if (!startDate.ToUpper().Contains("N/"))
                {
                    dtStart = Convert.ToDateTime(sasRegistrantPermissions[i, 3]);
                }
                if (!endDate.ToUpper().Contains("N/"))
                {
                    dtEnd = Convert.ToDateTime(sasRegistrantPermissions[i, 4]);
                }

                if (cbxEngineer.SelectedIndex != -1 &&
                    cbxState.SelectedIndex != -1 &&
                    cbxRegistration.SelectedIndex != -1 &&
                    registrant.ToUpper() == registrantName &&
                    (sActiveFolder.ToUpper().Contains(projectFolder.ToUpper()) || projectFolder.ToUpper() == sProjectsAll.ToUpper()) &&
                    (sealType.ToUpper().Contains("CAD") || sealType.ToUpper().Contains(sCadUser.ToUpper())) &&
                    (startDate.ToUpper().Contains("N/") || dtToday >= dtStart) &&
                    (endDate.ToUpper().Contains("N/") || dtToday <= dtEnd))
                {
                    bAuthorized = true;
                }
                i++;
            }
            return bAuthorized;
        }

        /// <summary>
        /// Applies the same row tests as Seal_Is_Authorized without requiring a selection in each
        /// combo box.
        /// </summary>
        private bool Seal_Is_Authorized_ByPermissions()
        {
            bool bAuthorized = false;
            string registrantName;
            string projectFolder;
            string startDate;
            string endDate;
            string sealType;
            DateTime dtStart;
            DateTime dtEnd;
            string registrant = Convert.ToString(cbxEngineer.SelectedItem);
            int i = 0;
            while (!(bAuthorized) && i < saRow)
            {
                registrantName = sasRegistrantPermissions[i, 0].ToString().ToUpper();
                projectFolder = sasRegistrantPermissions[i, 1].ToString().ToUpper();
                sealType = sasRegistrantPermissions[i, 2].ToString().ToUpper();
                startDate = sasRegistrantPermissions[i, 3].ToString().ToUpper();
                endDate = sasRegistrantPermissions[i, 4].ToString().ToUpper();
                dtStart = DateTime.Today;
                dtEnd = DateTime.Today.AddYears(10);
                if (!startDate.ToUpper().Contains("N/"))
                {
                    dtStart = Convert.ToDateTime(sasRegistrantPermissions[i, 3]);
                }
                if (!endDate.ToUpper().Contains("N/"))
                {
                    dtEnd = Convert.ToDateTime(sasRegistrantPermissions[i, 4]);
                }

                if (registrant.ToUpper() == registrantName &&
                    (sActiveFolder.ToUpper().Contains(projectFolder.ToUpper()) || projectFolder.ToUpper() == sProjectsAll.ToUpper()) &&
                    (sealType.ToUpper().Contains("CAD") || sealType.ToUpper().Contains(sCadUser.ToUpper())) &&
                    (startDate.ToUpper().Contains("N/") || dtToday >= dtStart) &&
                    (endDate.ToUpper().Contains("N/") || dtToday <= dtEnd))
                {
                    bAuthorized = true;
                }
                i++;
            }
            return bAuthorized;
        }

        /// <summary>
        /// Builds the preview name from the displayed texts. For example, with Date and Signature
        /// checked, it gives "Abc.12345.TX.SDS.PNG"; with neither checked, it gives
        /// "Abc.12345.TX.S.PNG". It returns an empty string when any specification is missing.
        /// </summary>
        private string ImageNameBuilder()
        {
            string fileName = "";
            string sSignature = "";
            string sDate = "";
            if (cbxSignature.Checked) sSignature = "S";
            if (cbxDate.Checked) sDate = "D";
            if (bAllSpecificationsSelected())
                fileName = cbxEngineer.Text + "." + cbxRegistration.Text + "." +
                    cbxState.Text + ".S" + sDate + sSignature + ".PNG";

                return fileName;
        }

        /// <summary>
        /// Lists the distinct states of drawings whose names contain the registrant text as a
        /// substring, so one registrant's text inside a longer name also matches. Selecting index 0
        /// fires cbxState_SelectedIndexChanged, which reloads registrations. With no matches, the
        /// placeholder is the only, selected item.
        /// </summary>
        private void cbxStateLoadStates()
        {
            cbxState.Items.Clear();
            cbxState.Text = sNullString;
            string registrant = cbxEngineer.SelectedItem.ToString();
            string filename = sNullString;
            foreach (string s in arlRegistrantSealDrawings)
            {
                if (s.Contains(registrant))
                {
                    filename = SealsFileNameGetState(s);
                    if (!cbxState.Items.Contains(filename))
                    {
                        cbxState.Items.Add(filename);
                    }
                }
            }
            if (cbxState.Items.Count == 0) cbxState.Items.Add(sNullString);
            cbxState.SelectedIndex = 0;
        }

        private void cbxState_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxRegistrationLoadRegistration();
            OptionsEnable();
            SealImageAudit();
            SignatureAudit();
        }

        /// <summary>
        /// Each selection read falls back to the placeholder when nothing is selected, because
        /// SelectedItem is null and ToString throws.
        /// </summary>
        private void cbxRegistrationLoadRegistration()
        {
            cbxRegistration.Items.Clear();
            cbxRegistration.Text = sNullString;
            string registrant;
            try
            {
                registrant = cbxEngineer.SelectedItem.ToString();
            }
            catch
            {
                registrant = sNullString;
            }
            string state;
            try
            {
               state = cbxState.SelectedItem.ToString();
            }
            catch
            {
                state = sNullString;
            }
            string filename = sNullString;
            foreach (string s in arlRegistrantSealDrawings)
            {
                // A drawing must contain both texts, matched as substrings anywhere in the name;
                // as with states, only distinct values are added, and the placeholder stands in
                // when nothing matches.
                if (s.Contains(registrant) && s.Contains(state))
                {
                    filename = SealsFileNameGetRegistration(s);
                    if (!cbxRegistration.Items.Contains(filename))
                    {
                        cbxRegistration.Items.Add(filename);
                    }
                }
            }
            if (cbxRegistration.Items.Count == 0) cbxRegistration.Items.Add(sNullString);
            cbxRegistration.SelectedIndex = 0;
        }

        private void cbxDate_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDate.Checked) dateTimePicker.Enabled = true;
            else dateTimePicker.Enabled = false;
        }

        /// <summary>
        /// Moving the pointer over the check boxes re-runs the enable checks, so their state
        /// catches up with combo changes made without a selection event.
        /// </summary>
        private void cbxSignature_MouseMove(object sender, MouseEventArgs e)
        {
            if (bAllSpecificationsSelected())
            {
                cbxDate.Enabled = true;
            }
            else
            {
                cbxDate.Enabled = false;
            }
            SignatureAudit();
        }

        private void OptionsEnable()
        {
            if (bAllSpecificationsSelected())
            {
                cbxDate.Enabled = true;
            }
            else
            {
                cbxDate.Enabled = false;
            }
            SignatureAudit();
        }

        /// <summary>
        /// True only when all three combo texts are non-empty and not the placeholder; the
        /// displayed Text is tested, not SelectedIndex.
        /// </summary>
        private bool bAllSpecificationsSelected()
        {
            if (cbxEngineer.Text.Length > 0 && cbxEngineer.Text != sNullString && 
                cbxState.Text.Length > 0 && cbxState.Text != sNullString && 
                cbxRegistration.Text.Length > 0 && cbxRegistration.Text != sNullString)
                return true;
            else
                return false;
        }

        private bool bNoNullStrings()
        {
            if (cbxEngineer.Text.Length > 0 && cbxEngineer.Text != sNullString &&
                cbxState.Text.Length > 0 && cbxState.Text != sNullString &&
                cbxRegistration.Text.Length > 0 && cbxRegistration.Text != sNullString)
                return true;
            else
                return false;
        }

        private void cbxDate_MouseMove(object sender, MouseEventArgs e)
        {
            if (bAllSpecificationsSelected())
            {
                cbxDate.Enabled = true;
            }
            else
            {
                cbxDate.Enabled = false;
            }
            SignatureAudit();
        }

        private void cbxRegistration_SelectedIndexChanged(object sender, EventArgs e)
        {
            OptionsEnable();
            SealImageAudit();
            SignatureAudit();
        }

        private void cbxSignature_Click(object sender, EventArgs e)
        {
            OptionsEnable();
            SealImageAudit();
            AddButtonAudit();
        }

        private void cbxDate_Click(object sender, EventArgs e)
        {
            OptionsEnable();
            SealImageAudit();
            AddButtonAudit();
        }

        private void dateTimePicker_MouseEnter(object sender, EventArgs e)
        {
            SealImageAudit();
            AddButtonAudit();
        }

        private void dateTimePicker_MouseLeave(object sender, EventArgs e)
        {
            SealImageAudit();
            AddButtonAudit();
        }

        /// <summary>
        /// Saves the selections before writing the positive authorization value, then closes the
        /// dialog.
        /// </summary>
        private void btnAddSeal_Click(object sender, EventArgs e)
        {
            SaveSealSpecsToRegistry();
            WriteAuthorizationToRegistry(true);
            this.Close();
        }

        /// <summary>
        /// Stores one of two fixed strings under "Application": the first for an Add Seal close,
        /// the second when the dialog loads.
        /// </summary>
        private void WriteAuthorizationToRegistry(bool valid)
        {
            if (valid) CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsSeals, "Application", "veritable");
            else CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsSeals, "Application", "ersatz");
        }
        /// <summary>
        /// Each value is written in its own try, so one failure, such as a null SelectedItem, shows
        /// a message without stopping the remaining writes. The check box states are stored as 0 or
        /// 1.
        /// </summary>
        private void SaveSealSpecsToRegistry()
        {
            try
            {
                CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsSeals, "Registrant", cbxEngineer.SelectedItem.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }

            try
            {
                CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsSeals, "State", cbxState.SelectedItem.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }

            try
            {
                CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsSeals, "Registration", cbxRegistration.SelectedItem.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
            try
            {
                CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSeals, "SignatureChecked", Convert.ToInt16(cbxSignature.Checked));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
            try
            {
                CsRegistry.RegKeyStoreInt(CsRegistry.RegKeyCsSeals, "DateChecked", Convert.ToInt16(cbxDate.Checked));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
            try
            {
                CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsSeals, "Date", dateTimePicker.Value.ToShortDateString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
        }

        /// <summary>
        /// Each saved text is applied only if the list already holds it. The engineer list is fixed
        /// at design time, while the state and registration lists depend on the cascade that the
        /// engineer selection has just run.
        /// </summary>
        private void LoadSealSpecsFromRegistry()
        {
            string registrant = CsRegistry.GetSealsRegistrant();
            string state = CsRegistry.GetSealsState();
            string registration = CsRegistry.GetSealsRegistration();
            bool signatureChecked = Convert.ToBoolean(CsRegistry.GetSealsSignatureChecked());
            bool dateChecked = Convert.ToBoolean(CsRegistry.GetSealsDateChecked());
            DateTime date = CsRegistry.GetSealsDate();

            if (registrant != "" && cbxEngineer.Items.Contains(registrant)) cbxEngineer.SelectedItem = registrant;
            if (state != "" && cbxState.Items.Contains(state)) cbxState.SelectedItem = state;
            if (registration != "" && cbxRegistration.Items.Contains(registration)) cbxRegistration.SelectedItem = registration;
            cbxSignature.Checked = signatureChecked;
            cbxDate.Checked = dateChecked;
            dateTimePicker.Value = date;
        }

        #endregion

        private void cbxEngineer_Click(object sender, EventArgs e)
        {
            OptionsEnable();
            AddButtonAudit();
            SignatureAudit();
            SealImageAudit();
        }

        private void cbxState_Click(object sender, EventArgs e)
        {
            OptionsEnable();
            AddButtonAudit();
            SignatureAudit();
            SealImageAudit();
        }

        private void cbxRegistration_Click(object sender, EventArgs e)
        {
            OptionsEnable();
            SealImageAudit();
            SignatureAudit();
            AddButtonAudit();
        }

        #region Form Designer Generated
        /// <summary>
        /// Disposes the designer component container when called from Dispose rather than from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires each event handler used above. The combo
        /// boxes use the Simple style, so their lists stay open, and they are Sorted, so index 0 is
        /// the first item in alphabetical order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsSeals));
            this.pnlSealImage = new System.Windows.Forms.Panel();
            this.cbxSignature = new System.Windows.Forms.CheckBox();
            this.cbxDate = new System.Windows.Forms.CheckBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.cbxEngineer = new System.Windows.Forms.ComboBox();
            this.cbxState = new System.Windows.Forms.ComboBox();
            this.cbxRegistration = new System.Windows.Forms.ComboBox();
            this.gbxSpecifications = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxConfiguration = new System.Windows.Forms.GroupBox();
            this.btnAddSeal = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbxUserSelection = new System.Windows.Forms.ListBox();
            this.lbxRecordedPermissions = new System.Windows.Forms.ListBox();
            this.gbxSpecifications.SuspendLayout();
            this.gbxConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSealImage
            // 
            this.pnlSealImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSealImage.BackgroundImage")));
            this.pnlSealImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSealImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSealImage.Location = new System.Drawing.Point(18, 13);
            this.pnlSealImage.Name = "pnlSealImage";
            this.pnlSealImage.Size = new System.Drawing.Size(300, 300);
            this.pnlSealImage.TabIndex = 1;
            // 
            // cbxSignature
            // 
            this.cbxSignature.AutoSize = true;
            this.cbxSignature.Location = new System.Drawing.Point(15, 33);
            this.cbxSignature.Name = "cbxSignature";
            this.cbxSignature.Size = new System.Drawing.Size(71, 17);
            this.cbxSignature.TabIndex = 2;
            this.cbxSignature.Text = "Signature";
            this.cbxSignature.UseVisualStyleBackColor = true;
            this.cbxSignature.Click += new System.EventHandler(this.cbxSignature_Click);
            this.cbxSignature.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbxSignature_MouseMove);
            // 
            // cbxDate
            // 
            this.cbxDate.AutoSize = true;
            this.cbxDate.Location = new System.Drawing.Point(105, 33);
            this.cbxDate.Name = "cbxDate";
            this.cbxDate.Size = new System.Drawing.Size(49, 17);
            this.cbxDate.TabIndex = 2;
            this.cbxDate.Text = "Date";
            this.cbxDate.UseVisualStyleBackColor = true;
            this.cbxDate.CheckedChanged += new System.EventHandler(this.cbxDate_CheckedChanged);
            this.cbxDate.Click += new System.EventHandler(this.cbxDate_Click);
            this.cbxDate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbxDate_MouseMove);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Location = new System.Drawing.Point(173, 30);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(121, 20);
            this.dateTimePicker.TabIndex = 3;
            this.dateTimePicker.MouseEnter += new System.EventHandler(this.dateTimePicker_MouseEnter);
            this.dateTimePicker.MouseLeave += new System.EventHandler(this.dateTimePicker_MouseLeave);
            // 
            // cbxEngineer
            // 
            this.cbxEngineer.DropDownHeight = 50;
            this.cbxEngineer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbxEngineer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxEngineer.FormattingEnabled = true;
            this.cbxEngineer.IntegralHeight = false;
            this.cbxEngineer.Items.AddRange(new object[] {
            "Arden",
            "Bexley",
            "Carvell",
            "Dunmore",
            "Ellery",
            "Fenwick",
            "Garrow",
            "Holloway",
            "Ingram",
            "Jessop",
            "Kendrick",
            "Lowther",
            "Marlow"});
            this.cbxEngineer.Location = new System.Drawing.Point(11, 52);
            this.cbxEngineer.MaxDropDownItems = 20;
            this.cbxEngineer.Name = "cbxEngineer";
            this.cbxEngineer.Size = new System.Drawing.Size(91, 123);
            this.cbxEngineer.Sorted = true;
            this.cbxEngineer.TabIndex = 4;
            this.cbxEngineer.SelectedIndexChanged += new System.EventHandler(this.cbxEngineer_SelectedIndexChanged);
            this.cbxEngineer.Click += new System.EventHandler(this.cbxEngineer_Click);
            // 
            // cbxState
            // 
            this.cbxState.DropDownHeight = 300;
            this.cbxState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbxState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxState.FormattingEnabled = true;
            this.cbxState.IntegralHeight = false;
            this.cbxState.Location = new System.Drawing.Point(116, 52);
            this.cbxState.Name = "cbxState";
            this.cbxState.Size = new System.Drawing.Size(99, 125);
            this.cbxState.Sorted = true;
            this.cbxState.TabIndex = 4;
            this.cbxState.SelectedIndexChanged += new System.EventHandler(this.cbxState_SelectedIndexChanged);
            this.cbxState.Click += new System.EventHandler(this.cbxState_Click);
            // 
            // cbxRegistration
            // 
            this.cbxRegistration.DropDownHeight = 50;
            this.cbxRegistration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbxRegistration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxRegistration.FormattingEnabled = true;
            this.cbxRegistration.IntegralHeight = false;
            this.cbxRegistration.Location = new System.Drawing.Point(231, 52);
            this.cbxRegistration.Name = "cbxRegistration";
            this.cbxRegistration.Size = new System.Drawing.Size(60, 123);
            this.cbxRegistration.Sorted = true;
            this.cbxRegistration.TabIndex = 4;
            this.cbxRegistration.SelectedIndexChanged += new System.EventHandler(this.cbxRegistration_SelectedIndexChanged);
            this.cbxRegistration.Click += new System.EventHandler(this.cbxRegistration_Click);
            // 
            // gbxSpecifications
            // 
            this.gbxSpecifications.Controls.Add(this.label4);
            this.gbxSpecifications.Controls.Add(this.label3);
            this.gbxSpecifications.Controls.Add(this.label2);
            this.gbxSpecifications.Controls.Add(this.cbxState);
            this.gbxSpecifications.Controls.Add(this.cbxRegistration);
            this.gbxSpecifications.Controls.Add(this.cbxEngineer);
            this.gbxSpecifications.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbxSpecifications.Location = new System.Drawing.Point(18, 320);
            this.gbxSpecifications.Name = "gbxSpecifications";
            this.gbxSpecifications.Size = new System.Drawing.Size(300, 186);
            this.gbxSpecifications.TabIndex = 5;
            this.gbxSpecifications.TabStop = false;
            this.gbxSpecifications.Text = "Specifications";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(228, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Registration";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(112, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "State";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Registrant";
            // 
            // gbxConfiguration
            // 
            this.gbxConfiguration.Controls.Add(this.cbxDate);
            this.gbxConfiguration.Controls.Add(this.cbxSignature);
            this.gbxConfiguration.Controls.Add(this.dateTimePicker);
            this.gbxConfiguration.Location = new System.Drawing.Point(20, 515);
            this.gbxConfiguration.Name = "gbxConfiguration";
            this.gbxConfiguration.Size = new System.Drawing.Size(300, 66);
            this.gbxConfiguration.TabIndex = 6;
            this.gbxConfiguration.TabStop = false;
            this.gbxConfiguration.Text = "Optional Items";
            // 
            // btnAddSeal
            // 
            this.btnAddSeal.Enabled = false;
            this.btnAddSeal.Location = new System.Drawing.Point(79, 598);
            this.btnAddSeal.Name = "btnAddSeal";
            this.btnAddSeal.Size = new System.Drawing.Size(75, 23);
            this.btnAddSeal.TabIndex = 7;
            this.btnAddSeal.Text = "Add Seal...";
            this.btnAddSeal.UseVisualStyleBackColor = true;
            this.btnAddSeal.Click += new System.EventHandler(this.btnAddSeal_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(194, 598);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(300, 624);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "v0.0.0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label1.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(420, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Selection";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(675, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Record";
            // 
            // lbxUserSelection
            // 
            this.lbxUserSelection.FormattingEnabled = true;
            this.lbxUserSelection.HorizontalScrollbar = true;
            this.lbxUserSelection.Location = new System.Drawing.Point(380, 45);
            this.lbxUserSelection.Name = "lbxUserSelection";
            this.lbxUserSelection.ScrollAlwaysVisible = true;
            this.lbxUserSelection.Size = new System.Drawing.Size(185, 563);
            this.lbxUserSelection.TabIndex = 11;
            // 
            // lbxRecordedPermissions
            // 
            this.lbxRecordedPermissions.FormattingEnabled = true;
            this.lbxRecordedPermissions.HorizontalScrollbar = true;
            this.lbxRecordedPermissions.Location = new System.Drawing.Point(580, 45);
            this.lbxRecordedPermissions.Name = "lbxRecordedPermissions";
            this.lbxRecordedPermissions.ScrollAlwaysVisible = true;
            this.lbxRecordedPermissions.Size = new System.Drawing.Size(240, 563);
            this.lbxRecordedPermissions.TabIndex = 11;
            // 
            // CsSeals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 639);
            this.Controls.Add(this.lbxRecordedPermissions);
            this.Controls.Add(this.lbxUserSelection);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAddSeal);
            this.Controls.Add(this.gbxConfiguration);
            this.Controls.Add(this.gbxSpecifications);
            this.Controls.Add(this.pnlSealImage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(361, 677);
            this.MinimizeBox = false;
            this.Name = "CsSeals";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seals";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CsSeals_Load);
            this.gbxSpecifications.ResumeLayout(false);
            this.gbxSpecifications.PerformLayout();
            this.gbxConfiguration.ResumeLayout(false);
            this.gbxConfiguration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
