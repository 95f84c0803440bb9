namespace CS
{
    partial class dlgFileNames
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radDeptWater = new System.Windows.Forms.RadioButton();
            this.radDeptSurvey = new System.Windows.Forms.RadioButton();
            this.radStormWaterManagement = new System.Windows.Forms.RadioButton();
            this.radDeptPlanning = new System.Windows.Forms.RadioButton();
            this.radDeptOcon = new System.Windows.Forms.RadioButton();
            this.radDeptLandscape = new System.Windows.Forms.RadioButton();
            this.radDeptLandDevt = new System.Windows.Forms.RadioButton();
            this.radDeptEnvironmental = new System.Windows.Forms.RadioButton();
            this.radDeptCogo = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radClassBaseMap = new System.Windows.Forms.RadioButton();
            this.radClassSheet = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstApplication = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstSpecification = new System.Windows.Forms.ListBox();
            this.tbxSpecification = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCreateDrawing = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbxFileNameResult = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbxDrawingPath = new System.Windows.Forms.TextBox();
            this.btnBrowseFolders = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbxTemplate = new System.Windows.Forms.GroupBox();
            this.lbxTemplate = new System.Windows.Forms.ListBox();
            this.btnBrowseForDrawing = new System.Windows.Forms.Button();
            this.btnBrowseForTemplate = new System.Windows.Forms.Button();
            this.tbxTemplateSelected = new System.Windows.Forms.TextBox();
            this.csOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbxTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radDeptWater);
            this.groupBox1.Controls.Add(this.radDeptSurvey);
            this.groupBox1.Controls.Add(this.radStormWaterManagement);
            this.groupBox1.Controls.Add(this.radDeptPlanning);
            this.groupBox1.Controls.Add(this.radDeptOcon);
            this.groupBox1.Controls.Add(this.radDeptLandscape);
            this.groupBox1.Controls.Add(this.radDeptLandDevt);
            this.groupBox1.Controls.Add(this.radDeptEnvironmental);
            this.groupBox1.Controls.Add(this.radDeptCogo);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(124, 271);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ORIGIN";
            // 
            // radDeptWater
            // 
            this.radDeptWater.AutoSize = true;
            this.radDeptWater.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptWater.Location = new System.Drawing.Point(6, 244);
            this.radDeptWater.Name = "radDeptWater";
            this.radDeptWater.Size = new System.Drawing.Size(108, 17);
            this.radDeptWater.TabIndex = 0;
            this.radDeptWater.TabStop = true;
            this.radDeptWater.Text = "Water Resources";
            this.radDeptWater.UseVisualStyleBackColor = true;
            this.radDeptWater.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptSurvey
            // 
            this.radDeptSurvey.AutoSize = true;
            this.radDeptSurvey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptSurvey.Location = new System.Drawing.Point(6, 216);
            this.radDeptSurvey.Name = "radDeptSurvey";
            this.radDeptSurvey.Size = new System.Drawing.Size(58, 17);
            this.radDeptSurvey.TabIndex = 0;
            this.radDeptSurvey.TabStop = true;
            this.radDeptSurvey.Text = "Survey";
            this.radDeptSurvey.UseVisualStyleBackColor = true;
            this.radDeptSurvey.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radStormWaterManagement
            // 
            this.radStormWaterManagement.AutoSize = true;
            this.radStormWaterManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radStormWaterManagement.Location = new System.Drawing.Point(6, 188);
            this.radStormWaterManagement.Name = "radStormWaterManagement";
            this.radStormWaterManagement.Size = new System.Drawing.Size(108, 17);
            this.radStormWaterManagement.TabIndex = 0;
            this.radStormWaterManagement.TabStop = true;
            this.radStormWaterManagement.Text = "Storm Water Mgt.";
            this.radStormWaterManagement.UseVisualStyleBackColor = true;
            this.radStormWaterManagement.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptPlanning
            // 
            this.radDeptPlanning.AutoSize = true;
            this.radDeptPlanning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptPlanning.Location = new System.Drawing.Point(6, 160);
            this.radDeptPlanning.Name = "radDeptPlanning";
            this.radDeptPlanning.Size = new System.Drawing.Size(66, 17);
            this.radDeptPlanning.TabIndex = 0;
            this.radDeptPlanning.TabStop = true;
            this.radDeptPlanning.Text = "Planning";
            this.radDeptPlanning.UseVisualStyleBackColor = true;
            this.radDeptPlanning.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptOcon
            // 
            this.radDeptOcon.AutoSize = true;
            this.radDeptOcon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptOcon.Location = new System.Drawing.Point(6, 132);
            this.radDeptOcon.Name = "radDeptOcon";
            this.radDeptOcon.Size = new System.Drawing.Size(114, 17);
            this.radDeptOcon.TabIndex = 0;
            this.radDeptOcon.TabStop = true;
            this.radDeptOcon.Text = "Outside Consultant";
            this.radDeptOcon.UseVisualStyleBackColor = true;
            this.radDeptOcon.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptLandscape
            // 
            this.radDeptLandscape.AutoSize = true;
            this.radDeptLandscape.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptLandscape.Location = new System.Drawing.Point(6, 104);
            this.radDeptLandscape.Name = "radDeptLandscape";
            this.radDeptLandscape.Size = new System.Drawing.Size(78, 17);
            this.radDeptLandscape.TabIndex = 0;
            this.radDeptLandscape.TabStop = true;
            this.radDeptLandscape.Text = "Landscape";
            this.radDeptLandscape.UseVisualStyleBackColor = true;
            this.radDeptLandscape.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptLandDevt
            // 
            this.radDeptLandDevt.AutoSize = true;
            this.radDeptLandDevt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptLandDevt.Location = new System.Drawing.Point(6, 76);
            this.radDeptLandDevt.Name = "radDeptLandDevt";
            this.radDeptLandDevt.Size = new System.Drawing.Size(115, 17);
            this.radDeptLandDevt.TabIndex = 0;
            this.radDeptLandDevt.TabStop = true;
            this.radDeptLandDevt.Text = "Land Development";
            this.radDeptLandDevt.UseVisualStyleBackColor = true;
            this.radDeptLandDevt.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptEnvironmental
            // 
            this.radDeptEnvironmental.AutoSize = true;
            this.radDeptEnvironmental.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptEnvironmental.Location = new System.Drawing.Point(6, 48);
            this.radDeptEnvironmental.Name = "radDeptEnvironmental";
            this.radDeptEnvironmental.Size = new System.Drawing.Size(92, 17);
            this.radDeptEnvironmental.TabIndex = 0;
            this.radDeptEnvironmental.TabStop = true;
            this.radDeptEnvironmental.Text = "Environmental";
            this.radDeptEnvironmental.UseVisualStyleBackColor = true;
            this.radDeptEnvironmental.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // radDeptCogo
            // 
            this.radDeptCogo.AutoSize = true;
            this.radDeptCogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDeptCogo.Location = new System.Drawing.Point(6, 20);
            this.radDeptCogo.Name = "radDeptCogo";
            this.radDeptCogo.Size = new System.Drawing.Size(68, 17);
            this.radDeptCogo.TabIndex = 0;
            this.radDeptCogo.TabStop = true;
            this.radDeptCogo.Text = "C.O.G.O.";
            this.radDeptCogo.UseVisualStyleBackColor = true;
            this.radDeptCogo.Click += new System.EventHandler(this.DepartmentUpdate);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radClassBaseMap);
            this.groupBox2.Controls.Add(this.radClassSheet);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(143, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(146, 77);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "MODE";
            // 
            // radClassBaseMap
            // 
            this.radClassBaseMap.AutoSize = true;
            this.radClassBaseMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radClassBaseMap.Location = new System.Drawing.Point(6, 20);
            this.radClassBaseMap.Name = "radClassBaseMap";
            this.radClassBaseMap.Size = new System.Drawing.Size(73, 17);
            this.radClassBaseMap.TabIndex = 0;
            this.radClassBaseMap.TabStop = true;
            this.radClassBaseMap.Text = "Base Map";
            this.radClassBaseMap.UseVisualStyleBackColor = true;
            this.radClassBaseMap.CheckedChanged += new System.EventHandler(this.ClassificationUpdate);
            this.radClassBaseMap.Click += new System.EventHandler(this.ClassificationUpdate);
            // 
            // radClassSheet
            // 
            this.radClassSheet.AutoSize = true;
            this.radClassSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radClassSheet.Location = new System.Drawing.Point(6, 45);
            this.radClassSheet.Name = "radClassSheet";
            this.radClassSheet.Size = new System.Drawing.Size(89, 17);
            this.radClassSheet.TabIndex = 0;
            this.radClassSheet.TabStop = true;
            this.radClassSheet.Text = "Plotted Sheet";
            this.radClassSheet.UseVisualStyleBackColor = true;
            this.radClassSheet.CheckedChanged += new System.EventHandler(this.ClassificationUpdate);
            this.radClassSheet.Click += new System.EventHandler(this.ClassificationUpdate);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lstApplication);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(295, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(315, 271);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "APPLICATION";
            // 
            // lstApplication
            // 
            this.lstApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstApplication.FormattingEnabled = true;
            this.lstApplication.HorizontalScrollbar = true;
            this.lstApplication.Location = new System.Drawing.Point(7, 20);
            this.lstApplication.Name = "lstApplication";
            this.lstApplication.Size = new System.Drawing.Size(302, 238);
            this.lstApplication.Sorted = true;
            this.lstApplication.TabIndex = 3;
            this.lstApplication.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstApplication_MouseClick);
            this.lstApplication.SelectedIndexChanged += new System.EventHandler(this.lstApplication_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.lstSpecification);
            this.groupBox4.Controls.Add(this.tbxSpecification);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(143, 99);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(146, 184);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "USER SPEC.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "History:";
            // 
            // lstSpecification
            // 
            this.lstSpecification.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSpecification.FormattingEnabled = true;
            this.lstSpecification.Location = new System.Drawing.Point(7, 80);
            this.lstSpecification.Name = "lstSpecification";
            this.lstSpecification.Size = new System.Drawing.Size(133, 95);
            this.lstSpecification.TabIndex = 1;
            this.lstSpecification.Click += new System.EventHandler(this.lstSpecification_SelectedIndexChanged);
            // 
            // tbxSpecification
            // 
            this.tbxSpecification.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxSpecification.Location = new System.Drawing.Point(7, 20);
            this.tbxSpecification.Name = "tbxSpecification";
            this.tbxSpecification.Size = new System.Drawing.Size(133, 20);
            this.tbxSpecification.TabIndex = 0;
            this.tbxSpecification.TextChanged += new System.EventHandler(this.tbxSpecificationTextChanged);
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(261, 425);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(115, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "Copy To Clipboard";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAcceptClick);
            // 
            // btnCreateDrawing
            // 
            this.btnCreateDrawing.Location = new System.Drawing.Point(457, 425);
            this.btnCreateDrawing.Name = "btnCreateDrawing";
            this.btnCreateDrawing.Size = new System.Drawing.Size(115, 23);
            this.btnCreateDrawing.TabIndex = 3;
            this.btnCreateDrawing.Text = "Create Drawing";
            this.btnCreateDrawing.UseVisualStyleBackColor = true;
            this.btnCreateDrawing.Click += new System.EventHandler(this.btnCreateDrawing_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbxFileNameResult);
            this.groupBox5.Location = new System.Drawing.Point(13, 355);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(902, 47);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Drawing Name";
            // 
            // tbxFileNameResult
            // 
            this.tbxFileNameResult.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tbxFileNameResult.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxFileNameResult.ForeColor = System.Drawing.Color.Red;
            this.tbxFileNameResult.Location = new System.Drawing.Point(6, 16);
            this.tbxFileNameResult.Name = "tbxFileNameResult";
            this.tbxFileNameResult.ReadOnly = true;
            this.tbxFileNameResult.Size = new System.Drawing.Size(890, 25);
            this.tbxFileNameResult.TabIndex = 3;
            this.tbxFileNameResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxFileNameResult.WordWrap = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(13, 442);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(39, 15);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "v0.0.0";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbxDrawingPath);
            this.groupBox6.Controls.Add(this.btnBrowseFolders);
            this.groupBox6.Location = new System.Drawing.Point(13, 290);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(902, 47);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Folder (Path):";
            // 
            // tbxDrawingPath
            // 
            this.tbxDrawingPath.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tbxDrawingPath.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxDrawingPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbxDrawingPath.Location = new System.Drawing.Point(6, 16);
            this.tbxDrawingPath.Name = "tbxDrawingPath";
            this.tbxDrawingPath.ReadOnly = true;
            this.tbxDrawingPath.Size = new System.Drawing.Size(754, 25);
            this.tbxDrawingPath.TabIndex = 3;
            this.tbxDrawingPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxDrawingPath.WordWrap = false;
            // 
            // btnBrowseFolders
            // 
            this.btnBrowseFolders.Location = new System.Drawing.Point(766, 16);
            this.btnBrowseFolders.Name = "btnBrowseFolders";
            this.btnBrowseFolders.Size = new System.Drawing.Size(130, 23);
            this.btnBrowseFolders.TabIndex = 3;
            this.btnBrowseFolders.Text = "Browse For Folder >>";
            this.btnBrowseFolders.UseVisualStyleBackColor = true;
            this.btnBrowseFolders.Click += new System.EventHandler(this.btnBrowseFolders_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gbxTemplate
            // 
            this.gbxTemplate.Controls.Add(this.lbxTemplate);
            this.gbxTemplate.Controls.Add(this.btnBrowseForDrawing);
            this.gbxTemplate.Controls.Add(this.btnBrowseForTemplate);
            this.gbxTemplate.Controls.Add(this.tbxTemplateSelected);
            this.gbxTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxTemplate.Location = new System.Drawing.Point(616, 12);
            this.gbxTemplate.Name = "gbxTemplate";
            this.gbxTemplate.Size = new System.Drawing.Size(299, 271);
            this.gbxTemplate.TabIndex = 1;
            this.gbxTemplate.TabStop = false;
            this.gbxTemplate.Text = "TEMPLATE";
            // 
            // lbxTemplate
            // 
            this.lbxTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbxTemplate.FormattingEnabled = true;
            this.lbxTemplate.HorizontalScrollbar = true;
            this.lbxTemplate.Location = new System.Drawing.Point(7, 58);
            this.lbxTemplate.Name = "lbxTemplate";
            this.lbxTemplate.Size = new System.Drawing.Size(286, 173);
            this.lbxTemplate.TabIndex = 1;
            this.lbxTemplate.SelectedIndexChanged += new System.EventHandler(this.lbxTemplate_SelectedIndexChanged);
            // 
            // btnBrowseForDrawing
            // 
            this.btnBrowseForDrawing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseForDrawing.Location = new System.Drawing.Point(7, 236);
            this.btnBrowseForDrawing.Name = "btnBrowseForDrawing";
            this.btnBrowseForDrawing.Size = new System.Drawing.Size(130, 23);
            this.btnBrowseForDrawing.TabIndex = 3;
            this.btnBrowseForDrawing.Text = "Browse for .DWG >>";
            this.btnBrowseForDrawing.UseVisualStyleBackColor = true;
            this.btnBrowseForDrawing.Click += new System.EventHandler(this.btnBrowseForDrawing_Click);
            // 
            // btnBrowseForTemplate
            // 
            this.btnBrowseForTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseForTemplate.Location = new System.Drawing.Point(163, 236);
            this.btnBrowseForTemplate.Name = "btnBrowseForTemplate";
            this.btnBrowseForTemplate.Size = new System.Drawing.Size(130, 23);
            this.btnBrowseForTemplate.TabIndex = 3;
            this.btnBrowseForTemplate.Text = "Browse for Template >>";
            this.btnBrowseForTemplate.UseVisualStyleBackColor = true;
            this.btnBrowseForTemplate.Click += new System.EventHandler(this.btnBrowseForTemplate_Click);
            // 
            // tbxTemplateSelected
            // 
            this.tbxTemplateSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxTemplateSelected.Location = new System.Drawing.Point(7, 20);
            this.tbxTemplateSelected.Name = "tbxTemplateSelected";
            this.tbxTemplateSelected.Size = new System.Drawing.Size(286, 20);
            this.tbxTemplateSelected.TabIndex = 0;
            this.tbxTemplateSelected.TextChanged += new System.EventHandler(this.tbxSpecificationTextChanged);
            // 
            // csOpenFileDialog
            // 
            this.csOpenFileDialog.FileName = "openFileDialog1";
            this.csOpenFileDialog.SupportMultiDottedExtensions = true;
            // 
            // dlgFileNames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 466);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCreateDrawing);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gbxTemplate);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(615, 490);
            this.Name = "dlgFileNames";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "CVL File Naming Guide";
            this.Load += new System.EventHandler(this.dlgFileNames_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbxTemplate.ResumeLayout(false);
            this.gbxTemplate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        // Placeholder Naming Components
        private static string sDepartment0      = "<origin>";
        private static string sClassification0  = "<mode>";
        private static string sApplication0     = "<application>";
        private static string sSpecification0   = ".<user spec>";

        // Form Naming Components
        private string sDepartment          = sDepartment0;
        private string sClassification      = sClassification0;
        private string sApplication         = sApplication0;
        private string sSpecification       = sSpecification0;

        // Different Template Sources
        private string sTemplateDefault = "C:\\Program Files\\PrideRa14\\Support\\PrideRa.dwt";
        private string sTemplateAlternate = "C:\\Program Files\\PrideRa14\\Support\\PrideRa.dwt";

        // For Form Look-and-Feel
        private string sVersion = "v" + DotNetInterface.CsGetLispVersion();

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox lstApplication;
        private System.Windows.Forms.RadioButton radClassBaseMap;
        private System.Windows.Forms.RadioButton radClassSheet;
        private System.Windows.Forms.ListBox lstSpecification;
        private System.Windows.Forms.TextBox tbxSpecification;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCreateDrawing;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbxFileNameResult;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox tbxDrawingPath;
        private System.Windows.Forms.Button btnBrowseFolders;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox gbxTemplate;
        private System.Windows.Forms.ListBox lbxTemplate;
        private System.Windows.Forms.TextBox tbxTemplateSelected;
        private System.Windows.Forms.Button btnBrowseForTemplate;
        private System.Windows.Forms.Button btnBrowseForDrawing;
        private System.Windows.Forms.OpenFileDialog csOpenFileDialog;
    }
}
