namespace CS
{
    partial class CsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabPage TabPageStatus;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsDialog));
            this.gbxCivil3dInfo = new System.Windows.Forms.GroupBox();
            this.lblValueSurfacesCount = new System.Windows.Forms.Label();
            this.lblValueSitesCount = new System.Windows.Forms.Label();
            this.lblValueAlignsCount = new System.Windows.Forms.Label();
            this.lblDwgInfoSurfacesCount = new System.Windows.Forms.Label();
            this.lblPlanType = new System.Windows.Forms.Label();
            this.lblDwgInfoSitesCount = new System.Windows.Forms.Label();
            this.lblDwgInfoAlignsCount = new System.Windows.Forms.Label();
            this.lblDwgInfoPlanType = new System.Windows.Forms.Label();
            this.tbxStatusInfo = new System.Windows.Forms.TextBox();
            this.lblStatusInfo = new System.Windows.Forms.Label();
            this.tbxStatus = new System.Windows.Forms.TextBox();
            this.btnStatus = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxSettingsCS = new System.Windows.Forms.GroupBox();
            this.cbxSafeMode = new System.Windows.Forms.CheckBox();
            this.cbxQuarantine = new System.Windows.Forms.CheckBox();
            this.cbxPassive = new System.Windows.Forms.CheckBox();
            this.cbxSilent = new System.Windows.Forms.CheckBox();
            this.cbxSaveTimeSuspended = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.TabPageSettings = new System.Windows.Forms.TabPage();
            this.gbxSettingsPlanType = new System.Windows.Forms.GroupBox();
            this.cbxPlanTypeOverride = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbxSettingsLayers = new System.Windows.Forms.GroupBox();
            this.lblSettingsLayersResetColors = new System.Windows.Forms.Label();
            this.btnLayersColorsReset = new System.Windows.Forms.Button();
            this.TabExempt = new System.Windows.Forms.TabPage();
            this.cbxNorbelorLayersList = new System.Windows.Forms.ComboBox();
            this.tbxExemptionsInfo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNorbelorLayers = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExemptRemove = new System.Windows.Forms.Button();
            this.btnExemptAdd = new System.Windows.Forms.Button();
            this.tbxExemptFocus = new System.Windows.Forms.TextBox();
            this.lbxExemptLayers = new System.Windows.Forms.ListBox();
            this.lbxExemptProjects = new System.Windows.Forms.ListBox();
            this.TabFeedback = new System.Windows.Forms.TabPage();
            this.cbxFeedbackAnonymity = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnFeedbackSubmit = new System.Windows.Forms.Button();
            this.tbxCurrentFeedback = new System.Windows.Forms.TextBox();
            this.tbxUserEntry = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            TabPageStatus = new System.Windows.Forms.TabPage();
            TabPageStatus.SuspendLayout();
            this.gbxCivil3dInfo.SuspendLayout();
            this.gbxSettingsCS.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.TabPageSettings.SuspendLayout();
            this.gbxSettingsPlanType.SuspendLayout();
            this.gbxSettingsLayers.SuspendLayout();
            this.TabExempt.SuspendLayout();
            this.TabFeedback.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCivil3dInfo
            // 
            this.gbxCivil3dInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCivil3dInfo.Controls.Add(this.lblValueSurfacesCount);
            this.gbxCivil3dInfo.Controls.Add(this.lblValueSitesCount);
            this.gbxCivil3dInfo.Controls.Add(this.lblValueAlignsCount);
            this.gbxCivil3dInfo.Controls.Add(this.lblDwgInfoSurfacesCount);
            this.gbxCivil3dInfo.Controls.Add(this.lblPlanType);
            this.gbxCivil3dInfo.Controls.Add(this.lblDwgInfoSitesCount);
            this.gbxCivil3dInfo.Controls.Add(this.lblDwgInfoAlignsCount);
            this.gbxCivil3dInfo.Controls.Add(this.lblDwgInfoPlanType);
            this.gbxCivil3dInfo.ForeColor = System.Drawing.Color.Black;
            this.gbxCivil3dInfo.Location = new System.Drawing.Point(19, 440);
            this.gbxCivil3dInfo.Name = "gbxCivil3dInfo";
            this.gbxCivil3dInfo.Size = new System.Drawing.Size(274, 141);
            this.gbxCivil3dInfo.TabIndex = 10;
            this.gbxCivil3dInfo.TabStop = false;
            this.gbxCivil3dInfo.Text = "Drawing Info.";
            // 
            // lblValueSurfacesCount
            // 
            this.lblValueSurfacesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueSurfacesCount.AutoSize = true;
            this.lblValueSurfacesCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblValueSurfacesCount.Location = new System.Drawing.Point(211, 59);
            this.lblValueSurfacesCount.Name = "lblValueSurfacesCount";
            this.lblValueSurfacesCount.Size = new System.Drawing.Size(13, 13);
            this.lblValueSurfacesCount.TabIndex = 0;
            this.lblValueSurfacesCount.Text = "0";
            this.lblValueSurfacesCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValueSitesCount
            // 
            this.lblValueSitesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueSitesCount.AutoSize = true;
            this.lblValueSitesCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblValueSitesCount.Location = new System.Drawing.Point(211, 46);
            this.lblValueSitesCount.Name = "lblValueSitesCount";
            this.lblValueSitesCount.Size = new System.Drawing.Size(13, 13);
            this.lblValueSitesCount.TabIndex = 0;
            this.lblValueSitesCount.Text = "0";
            this.lblValueSitesCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValueAlignsCount
            // 
            this.lblValueAlignsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueAlignsCount.AutoSize = true;
            this.lblValueAlignsCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblValueAlignsCount.Location = new System.Drawing.Point(211, 33);
            this.lblValueAlignsCount.Name = "lblValueAlignsCount";
            this.lblValueAlignsCount.Size = new System.Drawing.Size(13, 13);
            this.lblValueAlignsCount.TabIndex = 0;
            this.lblValueAlignsCount.Text = "0";
            this.lblValueAlignsCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDwgInfoSurfacesCount
            // 
            this.lblDwgInfoSurfacesCount.AutoSize = true;
            this.lblDwgInfoSurfacesCount.ForeColor = System.Drawing.Color.Black;
            this.lblDwgInfoSurfacesCount.Location = new System.Drawing.Point(9, 59);
            this.lblDwgInfoSurfacesCount.Name = "lblDwgInfoSurfacesCount";
            this.lblDwgInfoSurfacesCount.Size = new System.Drawing.Size(52, 13);
            this.lblDwgInfoSurfacesCount.TabIndex = 0;
            this.lblDwgInfoSurfacesCount.Text = "Surfaces:";
            this.lblDwgInfoSurfacesCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlanType
            // 
            this.lblPlanType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlanType.AutoSize = true;
            this.lblPlanType.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPlanType.Location = new System.Drawing.Point(193, 20);
            this.lblPlanType.Name = "lblPlanType";
            this.lblPlanType.Size = new System.Drawing.Size(58, 13);
            this.lblPlanType.TabIndex = 0;
            this.lblPlanType.Text = "Plan Type:";
            this.lblPlanType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDwgInfoSitesCount
            // 
            this.lblDwgInfoSitesCount.AutoSize = true;
            this.lblDwgInfoSitesCount.ForeColor = System.Drawing.Color.Black;
            this.lblDwgInfoSitesCount.Location = new System.Drawing.Point(9, 46);
            this.lblDwgInfoSitesCount.Name = "lblDwgInfoSitesCount";
            this.lblDwgInfoSitesCount.Size = new System.Drawing.Size(33, 13);
            this.lblDwgInfoSitesCount.TabIndex = 0;
            this.lblDwgInfoSitesCount.Text = "Sites:";
            this.lblDwgInfoSitesCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDwgInfoAlignsCount
            // 
            this.lblDwgInfoAlignsCount.AutoSize = true;
            this.lblDwgInfoAlignsCount.ForeColor = System.Drawing.Color.Black;
            this.lblDwgInfoAlignsCount.Location = new System.Drawing.Point(9, 33);
            this.lblDwgInfoAlignsCount.Name = "lblDwgInfoAlignsCount";
            this.lblDwgInfoAlignsCount.Size = new System.Drawing.Size(61, 13);
            this.lblDwgInfoAlignsCount.TabIndex = 0;
            this.lblDwgInfoAlignsCount.Text = "Alignments:";
            this.lblDwgInfoAlignsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDwgInfoPlanType
            // 
            this.lblDwgInfoPlanType.AutoSize = true;
            this.lblDwgInfoPlanType.ForeColor = System.Drawing.Color.Black;
            this.lblDwgInfoPlanType.Location = new System.Drawing.Point(9, 20);
            this.lblDwgInfoPlanType.Name = "lblDwgInfoPlanType";
            this.lblDwgInfoPlanType.Size = new System.Drawing.Size(58, 13);
            this.lblDwgInfoPlanType.TabIndex = 0;
            this.lblDwgInfoPlanType.Text = "Plan Type:";
            this.lblDwgInfoPlanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxStatusInfo
            // 
            this.tbxStatusInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxStatusInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxStatusInfo.ForeColor = System.Drawing.Color.DimGray;
            this.tbxStatusInfo.Location = new System.Drawing.Point(19, 80);
            this.tbxStatusInfo.Multiline = true;
            this.tbxStatusInfo.Name = "tbxStatusInfo";
            this.tbxStatusInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxStatusInfo.Size = new System.Drawing.Size(274, 338);
            this.tbxStatusInfo.TabIndex = 9;
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.AutoSize = true;
            this.lblStatusInfo.Location = new System.Drawing.Point(35, 64);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(28, 13);
            this.lblStatusInfo.TabIndex = 8;
            this.lblStatusInfo.Text = "Info:";
            // 
            // tbxStatus
            // 
            this.tbxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxStatus.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.tbxStatus.Location = new System.Drawing.Point(19, 32);
            this.tbxStatus.Name = "tbxStatus";
            this.tbxStatus.Size = new System.Drawing.Size(200, 20);
            this.tbxStatus.TabIndex = 4;
            this.tbxStatus.Text = "< ... loading... >";
            this.tbxStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnStatus
            // 
            this.btnStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStatus.Location = new System.Drawing.Point(233, 32);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(60, 20);
            this.btnStatus.TabIndex = 7;
            this.btnStatus.Text = "Adjust";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAccept.Location = new System.Drawing.Point(80, 4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(58, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "OK";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(172, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbxSettingsCS
            // 
            this.gbxSettingsCS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSettingsCS.Controls.Add(this.cbxSafeMode);
            this.gbxSettingsCS.Controls.Add(this.cbxQuarantine);
            this.gbxSettingsCS.Controls.Add(this.cbxPassive);
            this.gbxSettingsCS.Controls.Add(this.cbxSilent);
            this.gbxSettingsCS.Controls.Add(this.cbxSaveTimeSuspended);
            this.gbxSettingsCS.ForeColor = System.Drawing.Color.Black;
            this.gbxSettingsCS.Location = new System.Drawing.Point(6, 6);
            this.gbxSettingsCS.Name = "gbxSettingsCS";
            this.gbxSettingsCS.Size = new System.Drawing.Size(300, 141);
            this.gbxSettingsCS.TabIndex = 7;
            this.gbxSettingsCS.TabStop = false;
            this.gbxSettingsCS.Text = "ASE";
            // 
            // cbxSafeMode
            // 
            this.cbxSafeMode.AutoSize = true;
            this.cbxSafeMode.Location = new System.Drawing.Point(6, 111);
            this.cbxSafeMode.Name = "cbxSafeMode";
            this.cbxSafeMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxSafeMode.Size = new System.Drawing.Size(144, 17);
            this.cbxSafeMode.TabIndex = 0;
            this.cbxSafeMode.Text = "Load ASE in \'Safe Mode\'";
            this.cbxSafeMode.UseVisualStyleBackColor = true;
            this.cbxSafeMode.CheckedChanged += new System.EventHandler(this.cbxSafeMode_CheckedChanged);
            // 
            // cbxQuarantine
            // 
            this.cbxQuarantine.AutoSize = true;
            this.cbxQuarantine.Location = new System.Drawing.Point(6, 88);
            this.cbxQuarantine.Name = "cbxQuarantine";
            this.cbxQuarantine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxQuarantine.Size = new System.Drawing.Size(137, 17);
            this.cbxQuarantine.TabIndex = 0;
            this.cbxQuarantine.Text = "Quarantine this drawing";
            this.cbxQuarantine.UseVisualStyleBackColor = true;
            this.cbxQuarantine.CheckedChanged += new System.EventHandler(this.cbxQuarantine_CheckedChanged);
            // 
            // cbxPassive
            // 
            this.cbxPassive.AutoSize = true;
            this.cbxPassive.Location = new System.Drawing.Point(6, 65);
            this.cbxPassive.Name = "cbxPassive";
            this.cbxPassive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxPassive.Size = new System.Drawing.Size(147, 17);
            this.cbxPassive.TabIndex = 0;
            this.cbxPassive.Text = "Use \'Passive Productivity\'";
            this.cbxPassive.UseVisualStyleBackColor = true;
            this.cbxPassive.CheckedChanged += new System.EventHandler(this.cbxPassive_CheckedChanged);
            // 
            // cbxSilent
            // 
            this.cbxSilent.AutoSize = true;
            this.cbxSilent.Location = new System.Drawing.Point(6, 42);
            this.cbxSilent.Name = "cbxSilent";
            this.cbxSilent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxSilent.Size = new System.Drawing.Size(203, 17);
            this.cbxSilent.TabIndex = 0;
            this.cbxSilent.Text = "Disable ASE command line messages";
            this.cbxSilent.UseVisualStyleBackColor = true;
            this.cbxSilent.CheckedChanged += new System.EventHandler(this.cbxSilent_CheckedChanged);
            // 
            // cbxSaveTimeSuspended
            // 
            this.cbxSaveTimeSuspended.AutoSize = true;
            this.cbxSaveTimeSuspended.Location = new System.Drawing.Point(6, 19);
            this.cbxSaveTimeSuspended.Name = "cbxSaveTimeSuspended";
            this.cbxSaveTimeSuspended.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxSaveTimeSuspended.Size = new System.Drawing.Size(206, 17);
            this.cbxSaveTimeSuspended.TabIndex = 0;
            this.cbxSaveTimeSuspended.Text = "Disable ASE until I \'SAVE\' the drawing";
            this.toolTip1.SetToolTip(this.cbxSaveTimeSuspended, resources.GetString("cbxSaveTimeSuspended.ToolTip"));
            this.cbxSaveTimeSuspended.UseVisualStyleBackColor = true;
            this.cbxSaveTimeSuspended.CheckedChanged += new System.EventHandler(this.cbxSaveTimeSuspended_CheckedChanged);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(TabPageStatus);
            this.tabControl.Controls.Add(this.TabPageSettings);
            this.tabControl.Controls.Add(this.TabExempt);
            this.tabControl.Controls.Add(this.TabFeedback);
            this.tabControl.Location = new System.Drawing.Point(12, 2);
            this.tabControl.MinimumSize = new System.Drawing.Size(269, 373);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(320, 621);
            this.tabControl.TabIndex = 8;
            // 
            // TabPageSettings
            // 
            this.TabPageSettings.Controls.Add(this.gbxSettingsPlanType);
            this.TabPageSettings.Controls.Add(this.gbxSettingsLayers);
            this.TabPageSettings.Controls.Add(this.gbxSettingsCS);
            this.TabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.TabPageSettings.Name = "TabPageSettings";
            this.TabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSettings.Size = new System.Drawing.Size(312, 595);
            this.TabPageSettings.TabIndex = 1;
            this.TabPageSettings.Text = "Settings";
            this.TabPageSettings.UseVisualStyleBackColor = true;
            // 
            // gbxSettingsPlanType
            // 
            this.gbxSettingsPlanType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSettingsPlanType.Controls.Add(this.cbxPlanTypeOverride);
            this.gbxSettingsPlanType.Controls.Add(this.label5);
            this.gbxSettingsPlanType.ForeColor = System.Drawing.Color.Black;
            this.gbxSettingsPlanType.Location = new System.Drawing.Point(6, 238);
            this.gbxSettingsPlanType.Name = "gbxSettingsPlanType";
            this.gbxSettingsPlanType.Size = new System.Drawing.Size(300, 53);
            this.gbxSettingsPlanType.TabIndex = 7;
            this.gbxSettingsPlanType.TabStop = false;
            this.gbxSettingsPlanType.Text = "\"Plan-Type\" Override";
            // 
            // cbxPlanTypeOverride
            // 
            this.cbxPlanTypeOverride.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPlanTypeOverride.FormattingEnabled = true;
            this.cbxPlanTypeOverride.Items.AddRange(new object[] {
            "(No Override)",
            "AddressPlat",
            "ALTARecordOfSurvey",
            "Basic",
            "Environmental",
            "FinalPlat",
            "Grading&Drainage",
            "Improvements",
            "Irrigation",
            "Landscape",
            "Lx.Base",
            "Lx.Details",
            "Lx.Hardscape",
            "Lx.Inventory",
            "Lx.Irrigation",
            "Lx.Planting",
            "Lx.Preliminary",
            "Lx.Salvage",
            "MassGrading",
            "Paving",
            "PreliminaryPlat",
            "Sewer",
            "StormDrain",
            "Striping",
            "SWPPP",
            "WasteWater",
            "Water",
            "Water&Sewer"});
            this.cbxPlanTypeOverride.Location = new System.Drawing.Point(166, 20);
            this.cbxPlanTypeOverride.MaxDropDownItems = 19;
            this.cbxPlanTypeOverride.Name = "cbxPlanTypeOverride";
            this.cbxPlanTypeOverride.Size = new System.Drawing.Size(121, 21);
            this.cbxPlanTypeOverride.Sorted = true;
            this.cbxPlanTypeOverride.TabIndex = 2;
            this.cbxPlanTypeOverride.SelectedIndexChanged += new System.EventHandler(this.cbxPlanTypeOverride_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(146, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Select the desired Plan-Type:";
            // 
            // gbxSettingsLayers
            // 
            this.gbxSettingsLayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSettingsLayers.Controls.Add(this.lblSettingsLayersResetColors);
            this.gbxSettingsLayers.Controls.Add(this.btnLayersColorsReset);
            this.gbxSettingsLayers.ForeColor = System.Drawing.Color.Black;
            this.gbxSettingsLayers.Location = new System.Drawing.Point(6, 170);
            this.gbxSettingsLayers.Name = "gbxSettingsLayers";
            this.gbxSettingsLayers.Size = new System.Drawing.Size(300, 53);
            this.gbxSettingsLayers.TabIndex = 7;
            this.gbxSettingsLayers.TabStop = false;
            this.gbxSettingsLayers.Text = "Layers";
            // 
            // lblSettingsLayersResetColors
            // 
            this.lblSettingsLayersResetColors.AutoSize = true;
            this.lblSettingsLayersResetColors.Location = new System.Drawing.Point(61, 25);
            this.lblSettingsLayersResetColors.Name = "lblSettingsLayersResetColors";
            this.lblSettingsLayersResetColors.Size = new System.Drawing.Size(181, 13);
            this.lblSettingsLayersResetColors.TabIndex = 1;
            this.lblSettingsLayersResetColors.Text = "Reset All layer colors to ASE defaults";
            // 
            // btnLayersColorsReset
            // 
            this.btnLayersColorsReset.Location = new System.Drawing.Point(6, 20);
            this.btnLayersColorsReset.Name = "btnLayersColorsReset";
            this.btnLayersColorsReset.Size = new System.Drawing.Size(49, 23);
            this.btnLayersColorsReset.TabIndex = 0;
            this.btnLayersColorsReset.Text = "Reset";
            this.btnLayersColorsReset.UseVisualStyleBackColor = true;
            this.btnLayersColorsReset.Click += new System.EventHandler(this.btnLayersColorsReset_Click);
            // 
            // TabExempt
            // 
            this.TabExempt.BackColor = System.Drawing.Color.Transparent;
            this.TabExempt.Controls.Add(this.cbxNorbelorLayersList);
            this.TabExempt.Controls.Add(this.tbxExemptionsInfo);
            this.TabExempt.Controls.Add(this.label3);
            this.TabExempt.Controls.Add(this.lblNorbelorLayers);
            this.TabExempt.Controls.Add(this.label2);
            this.TabExempt.Controls.Add(this.label4);
            this.TabExempt.Controls.Add(this.label1);
            this.TabExempt.Controls.Add(this.btnExemptRemove);
            this.TabExempt.Controls.Add(this.btnExemptAdd);
            this.TabExempt.Controls.Add(this.tbxExemptFocus);
            this.TabExempt.Controls.Add(this.lbxExemptLayers);
            this.TabExempt.Controls.Add(this.lbxExemptProjects);
            this.TabExempt.Location = new System.Drawing.Point(4, 22);
            this.TabExempt.Name = "TabExempt";
            this.TabExempt.Size = new System.Drawing.Size(312, 595);
            this.TabExempt.TabIndex = 3;
            this.TabExempt.Text = "Exemption";
            // 
            // cbxNorbelorLayersList
            // 
            this.cbxNorbelorLayersList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNorbelorLayersList.FormattingEnabled = true;
            this.cbxNorbelorLayersList.Location = new System.Drawing.Point(159, 414);
            this.cbxNorbelorLayersList.MaxDropDownItems = 100;
            this.cbxNorbelorLayersList.Name = "cbxNorbelorLayersList";
            this.cbxNorbelorLayersList.Size = new System.Drawing.Size(149, 21);
            this.cbxNorbelorLayersList.Sorted = true;
            this.cbxNorbelorLayersList.TabIndex = 6;
            this.cbxNorbelorLayersList.SelectedIndexChanged += new System.EventHandler(this.cbxNorbelorLayersList_SelectedIndexChanged);
            // 
            // tbxExemptionsInfo
            // 
            this.tbxExemptionsInfo.Location = new System.Drawing.Point(4, 464);
            this.tbxExemptionsInfo.Multiline = true;
            this.tbxExemptionsInfo.Name = "tbxExemptionsInfo";
            this.tbxExemptionsInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxExemptionsInfo.Size = new System.Drawing.Size(305, 128);
            this.tbxExemptionsInfo.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 446);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Info / Help:";
            // 
            // lblNorbelorLayers
            // 
            this.lblNorbelorLayers.AutoSize = true;
            this.lblNorbelorLayers.Location = new System.Drawing.Point(159, 397);
            this.lblNorbelorLayers.Name = "lblNorbelorLayers";
            this.lblNorbelorLayers.Size = new System.Drawing.Size(65, 13);
            this.lblNorbelorLayers.TabIndex = 3;
            this.lblNorbelorLayers.Text = "ASE Layers:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Layers (All Drawings):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Selection / Entry:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Projects / Folders:";
            // 
            // btnExemptRemove
            // 
            this.btnExemptRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnExemptRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExemptRemove.Location = new System.Drawing.Point(244, 31);
            this.btnExemptRemove.Name = "btnExemptRemove";
            this.btnExemptRemove.Size = new System.Drawing.Size(65, 23);
            this.btnExemptRemove.TabIndex = 2;
            this.btnExemptRemove.Text = "Remove";
            this.btnExemptRemove.UseVisualStyleBackColor = false;
            this.btnExemptRemove.Click += new System.EventHandler(this.btnExemptRemove_Click);
            // 
            // btnExemptAdd
            // 
            this.btnExemptAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnExemptAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExemptAdd.Location = new System.Drawing.Point(171, 31);
            this.btnExemptAdd.Name = "btnExemptAdd";
            this.btnExemptAdd.Size = new System.Drawing.Size(65, 23);
            this.btnExemptAdd.TabIndex = 2;
            this.btnExemptAdd.Text = "Add";
            this.btnExemptAdd.UseVisualStyleBackColor = false;
            this.btnExemptAdd.Click += new System.EventHandler(this.btnExemptAdd_Click);
            // 
            // tbxExemptFocus
            // 
            this.tbxExemptFocus.Location = new System.Drawing.Point(4, 34);
            this.tbxExemptFocus.Name = "tbxExemptFocus";
            this.tbxExemptFocus.Size = new System.Drawing.Size(153, 20);
            this.tbxExemptFocus.TabIndex = 1;
            this.tbxExemptFocus.TextChanged += new System.EventHandler(this.tbxExemptFocus_TextChanged);
            // 
            // lbxExemptLayers
            // 
            this.lbxExemptLayers.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxExemptLayers.FormattingEnabled = true;
            this.lbxExemptLayers.HorizontalScrollbar = true;
            this.lbxExemptLayers.ItemHeight = 15;
            this.lbxExemptLayers.Location = new System.Drawing.Point(159, 101);
            this.lbxExemptLayers.Name = "lbxExemptLayers";
            this.lbxExemptLayers.ScrollAlwaysVisible = true;
            this.lbxExemptLayers.Size = new System.Drawing.Size(150, 289);
            this.lbxExemptLayers.Sorted = true;
            this.lbxExemptLayers.TabIndex = 0;
            this.lbxExemptLayers.SelectedIndexChanged += new System.EventHandler(this.lbxExemptLayers_SelectedIndexChanged);
            // 
            // lbxExemptProjects
            // 
            this.lbxExemptProjects.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxExemptProjects.FormattingEnabled = true;
            this.lbxExemptProjects.HorizontalScrollbar = true;
            this.lbxExemptProjects.ItemHeight = 15;
            this.lbxExemptProjects.Location = new System.Drawing.Point(4, 101);
            this.lbxExemptProjects.Name = "lbxExemptProjects";
            this.lbxExemptProjects.ScrollAlwaysVisible = true;
            this.lbxExemptProjects.Size = new System.Drawing.Size(150, 334);
            this.lbxExemptProjects.Sorted = true;
            this.lbxExemptProjects.TabIndex = 0;
            this.lbxExemptProjects.SelectedIndexChanged += new System.EventHandler(this.lbxExemptProjects_SelectedIndexChanged);
            // 
            // TabFeedback
            // 
            this.TabFeedback.AllowDrop = true;
            this.TabFeedback.Controls.Add(this.cbxFeedbackAnonymity);
            this.TabFeedback.Controls.Add(this.label6);
            this.TabFeedback.Controls.Add(this.btnFeedbackSubmit);
            this.TabFeedback.Controls.Add(this.tbxCurrentFeedback);
            this.TabFeedback.Controls.Add(this.tbxUserEntry);
            this.TabFeedback.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabFeedback.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.TabFeedback.Location = new System.Drawing.Point(4, 22);
            this.TabFeedback.Name = "TabFeedback";
            this.TabFeedback.Size = new System.Drawing.Size(312, 595);
            this.TabFeedback.TabIndex = 0;
            this.TabFeedback.Text = "Users\' Forum";
            this.TabFeedback.UseVisualStyleBackColor = true;
            // 
            // cbxFeedbackAnonymity
            // 
            this.cbxFeedbackAnonymity.AutoSize = true;
            this.cbxFeedbackAnonymity.Location = new System.Drawing.Point(228, 65);
            this.cbxFeedbackAnonymity.Name = "cbxFeedbackAnonymity";
            this.cbxFeedbackAnonymity.Size = new System.Drawing.Size(81, 17);
            this.cbxFeedbackAnonymity.TabIndex = 3;
            this.cbxFeedbackAnonymity.Text = "Anonymous";
            this.cbxFeedbackAnonymity.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Current Feedback:";
            // 
            // btnFeedbackSubmit
            // 
            this.btnFeedbackSubmit.Enabled = false;
            this.btnFeedbackSubmit.Location = new System.Drawing.Point(4, 61);
            this.btnFeedbackSubmit.Name = "btnFeedbackSubmit";
            this.btnFeedbackSubmit.Size = new System.Drawing.Size(215, 23);
            this.btnFeedbackSubmit.TabIndex = 1;
            this.btnFeedbackSubmit.Text = "Submit Comment...";
            this.btnFeedbackSubmit.UseVisualStyleBackColor = true;
            this.btnFeedbackSubmit.Click += new System.EventHandler(this.btnFeedbackSubmit_Click);
            // 
            // tbxCurrentFeedback
            // 
            this.tbxCurrentFeedback.AcceptsReturn = true;
            this.tbxCurrentFeedback.AcceptsTab = true;
            this.tbxCurrentFeedback.AllowDrop = true;
            this.tbxCurrentFeedback.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbxCurrentFeedback.HideSelection = false;
            this.tbxCurrentFeedback.Location = new System.Drawing.Point(4, 125);
            this.tbxCurrentFeedback.Multiline = true;
            this.tbxCurrentFeedback.Name = "tbxCurrentFeedback";
            this.tbxCurrentFeedback.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxCurrentFeedback.Size = new System.Drawing.Size(305, 475);
            this.tbxCurrentFeedback.TabIndex = 0;
            // 
            // tbxUserEntry
            // 
            this.tbxUserEntry.AcceptsReturn = true;
            this.tbxUserEntry.AcceptsTab = true;
            this.tbxUserEntry.AllowDrop = true;
            this.tbxUserEntry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tbxUserEntry.HideSelection = false;
            this.tbxUserEntry.Location = new System.Drawing.Point(4, 3);
            this.tbxUserEntry.Multiline = true;
            this.tbxUserEntry.Name = "tbxUserEntry";
            this.tbxUserEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxUserEntry.Size = new System.Drawing.Size(305, 52);
            this.tbxUserEntry.TabIndex = 0;
            this.tbxUserEntry.Text = "<Enter your question, suggestion, complaint, comment or general message in this wi" +
                "ndow, then press the \"Submit Comment...\" button below>";
            this.tbxUserEntry.Click += new System.EventHandler(this.tbxUserEntry_Click);
            this.tbxUserEntry.TextChanged += new System.EventHandler(this.tbxUserEntry_TextChanged);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(262, 9);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(39, 15);
            this.lblVersion.TabIndex = 9;
            this.lblVersion.Text = "v0.0.0";
            this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnAccept);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(16, 629);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 33);
            this.panel1.TabIndex = 10;
            // 
            // TabPageStatus
            // 
            TabPageStatus.Controls.Add(this.gbxCivil3dInfo);
            TabPageStatus.Controls.Add(this.tbxStatusInfo);
            TabPageStatus.Controls.Add(this.lblStatusInfo);
            TabPageStatus.Controls.Add(this.tbxStatus);
            TabPageStatus.Controls.Add(this.btnStatus);
            TabPageStatus.Location = new System.Drawing.Point(4, 22);
            TabPageStatus.Name = "TabPageStatus";
            TabPageStatus.Padding = new System.Windows.Forms.Padding(3);
            TabPageStatus.Size = new System.Drawing.Size(312, 595);
            TabPageStatus.TabIndex = 0;
            TabPageStatus.Text = "Status";
            TabPageStatus.UseVisualStyleBackColor = true;
            // 
            // CsDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 671);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 700);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 700);
            this.Name = "CsDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ASE Controls";
            this.toolTip1.SetToolTip(this, "This dialog provides access to the current operating mode\r\nof \"ASE Controls\", the" +
                    " standards control protocol system.");
            this.Load += new System.EventHandler(this.CsDialog_Load);
            TabPageStatus.ResumeLayout(false);
            TabPageStatus.PerformLayout();
            this.gbxCivil3dInfo.ResumeLayout(false);
            this.gbxCivil3dInfo.PerformLayout();
            this.gbxSettingsCS.ResumeLayout(false);
            this.gbxSettingsCS.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.TabPageSettings.ResumeLayout(false);
            this.gbxSettingsPlanType.ResumeLayout(false);
            this.gbxSettingsPlanType.PerformLayout();
            this.gbxSettingsLayers.ResumeLayout(false);
            this.gbxSettingsLayers.PerformLayout();
            this.TabExempt.ResumeLayout(false);
            this.TabExempt.PerformLayout();
            this.TabFeedback.ResumeLayout(false);
            this.TabFeedback.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbxSettingsCS;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage TabPageSettings;
        private System.Windows.Forms.TextBox tbxStatusInfo;
        private System.Windows.Forms.Label lblStatusInfo;
        private System.Windows.Forms.TextBox tbxStatus;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.GroupBox gbxCivil3dInfo;
        private System.Windows.Forms.Label lblValueAlignsCount;
        private System.Windows.Forms.Label lblPlanType;
        private System.Windows.Forms.Label lblDwgInfoAlignsCount;
        private System.Windows.Forms.Label lblDwgInfoPlanType;
        private System.Windows.Forms.Label lblValueSurfacesCount;
        private System.Windows.Forms.Label lblValueSitesCount;
        private System.Windows.Forms.Label lblDwgInfoSurfacesCount;
        private System.Windows.Forms.Label lblDwgInfoSitesCount;
        private System.Windows.Forms.CheckBox cbxSaveTimeSuspended;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox gbxSettingsLayers;
        private System.Windows.Forms.Button btnLayersColorsReset;
        private System.Windows.Forms.Label lblSettingsLayersResetColors;
        private System.Windows.Forms.TabPage TabFeedback;
        private System.Windows.Forms.TabPage TabExempt;
        private System.Windows.Forms.Button btnExemptRemove;
        private System.Windows.Forms.Button btnExemptAdd;
        private System.Windows.Forms.TextBox tbxExemptFocus;
        private System.Windows.Forms.ListBox lbxExemptLayers;
        private System.Windows.Forms.ListBox lbxExemptProjects;
        private System.Windows.Forms.TextBox tbxExemptionsInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblNorbelorLayers;
        private System.Windows.Forms.ComboBox cbxNorbelorLayersList;
        private System.Windows.Forms.TextBox tbxUserEntry;
        private System.Windows.Forms.TextBox tbxCurrentFeedback;
        private System.Windows.Forms.Button btnFeedbackSubmit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbxFeedbackAnonymity;
        private System.Windows.Forms.GroupBox gbxSettingsPlanType;
        private System.Windows.Forms.ComboBox cbxPlanTypeOverride;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbxSilent;
        private System.Windows.Forms.CheckBox cbxPassive;
        private System.Windows.Forms.CheckBox cbxQuarantine;
        private System.Windows.Forms.CheckBox cbxSafeMode;
    }
}
