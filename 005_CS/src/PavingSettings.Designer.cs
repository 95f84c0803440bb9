using System.Windows.Forms.VisualStyles;

namespace CS
{
	partial class PavingSettings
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PavingSettings));
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.numLeftEdgeOfPavement = new System.Windows.Forms.NumericUpDown();
			this.numRightEdgeOfPavement = new System.Windows.Forms.NumericUpDown();
			this.numLeftFaceOfCurb = new System.Windows.Forms.NumericUpDown();
			this.numRightFaceOfCurb = new System.Windows.Forms.NumericUpDown();
			this.numLeftBackOfCurb = new System.Windows.Forms.NumericUpDown();
			this.numRightBackOfCurb = new System.Windows.Forms.NumericUpDown();
			this.numLeftFaceOfWalk = new System.Windows.Forms.NumericUpDown();
			this.numRightFaceOfWalk = new System.Windows.Forms.NumericUpDown();
			this.numLeftBackOfWalk = new System.Windows.Forms.NumericUpDown();
			this.numRightBackOfWalk = new System.Windows.Forms.NumericUpDown();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbLayerNameRightPUE = new System.Windows.Forms.ComboBox();
			this.chkUseRightPUE = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameRightRightOfWay = new System.Windows.Forms.ComboBox();
			this.chkUseRightRightOfWay = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameRightBackOfWalk = new System.Windows.Forms.ComboBox();
			this.chkUseRightBackOfWalk = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameRightFaceOfWalk = new System.Windows.Forms.ComboBox();
			this.chkUseRightFaceOfWalk = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameRightBackOfCurb = new System.Windows.Forms.ComboBox();
			this.chkUseRightBackOfCurb = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameRightFaceOfCurb = new System.Windows.Forms.ComboBox();
			this.chkUseRightFaceOfCurb = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameRightEdgeOfPavement = new System.Windows.Forms.ComboBox();
			this.chkUseRightEdgeOfPavement = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numRightPUE = new System.Windows.Forms.NumericUpDown();
			this.numRightRightOfWay = new System.Windows.Forms.NumericUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkUseLeftEdgeOfPavement = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameLeftPUE = new System.Windows.Forms.ComboBox();
			this.chkUseLeftFaceOfCurb = new System.Windows.Forms.CheckBox();
			this.chkUseLeftBackOfCurb = new System.Windows.Forms.CheckBox();
			this.chkUseLeftFaceOfWalk = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameLeftRightOfWay = new System.Windows.Forms.ComboBox();
			this.chkUseLeftPUE = new System.Windows.Forms.CheckBox();
			this.chkUseLeftRightOfWay = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameLeftBackOfWalk = new System.Windows.Forms.ComboBox();
			this.chkUseLeftBackOfWalk = new System.Windows.Forms.CheckBox();
			this.cmbLayerNameLeftFaceOfWalk = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbLayerNameLeftBackOfCurb = new System.Windows.Forms.ComboBox();
			this.cmbLayerNameLeftFaceOfCurb = new System.Windows.Forms.ComboBox();
			this.numLeftPUE = new System.Windows.Forms.NumericUpDown();
			this.cmbLayerNameLeftEdgeOfPavement = new System.Windows.Forms.ComboBox();
			this.numLeftRightOfWay = new System.Windows.Forms.NumericUpDown();
			this.chkMirrorLayerNames = new System.Windows.Forms.CheckBox();
			this.chkMirrorOffsetDistances = new System.Windows.Forms.CheckBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numLeftEdgeOfPavement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightEdgeOfPavement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftFaceOfCurb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightFaceOfCurb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftBackOfCurb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightBackOfCurb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftFaceOfWalk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightFaceOfWalk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftBackOfWalk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightBackOfWalk)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRightPUE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightRightOfWay)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLeftPUE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftRightOfWay)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(144, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 19);
			this.label2.TabIndex = 0;
			this.label2.Text = "LEFT";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(132, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 19);
			this.label3.TabIndex = 0;
			this.label3.Text = "RIGHT";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(595, 238);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(71, 30);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// numLeftEdgeOfPavement
			// 
			this.numLeftEdgeOfPavement.DecimalPlaces = 2;
			this.numLeftEdgeOfPavement.Location = new System.Drawing.Point(263, 27);
			this.numLeftEdgeOfPavement.Name = "numLeftEdgeOfPavement";
			this.numLeftEdgeOfPavement.Size = new System.Drawing.Size(60, 20);
			this.numLeftEdgeOfPavement.TabIndex = 3;
			this.numLeftEdgeOfPavement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftEdgeOfPavement.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// numRightEdgeOfPavement
			// 
			this.numRightEdgeOfPavement.DecimalPlaces = 2;
			this.numRightEdgeOfPavement.Location = new System.Drawing.Point(3, 26);
			this.numRightEdgeOfPavement.Name = "numRightEdgeOfPavement";
			this.numRightEdgeOfPavement.Size = new System.Drawing.Size(60, 20);
			this.numRightEdgeOfPavement.TabIndex = 3;
			this.numRightEdgeOfPavement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numLeftFaceOfCurb
			// 
			this.numLeftFaceOfCurb.DecimalPlaces = 2;
			this.numLeftFaceOfCurb.Location = new System.Drawing.Point(263, 53);
			this.numLeftFaceOfCurb.Name = "numLeftFaceOfCurb";
			this.numLeftFaceOfCurb.Size = new System.Drawing.Size(60, 20);
			this.numLeftFaceOfCurb.TabIndex = 3;
			this.numLeftFaceOfCurb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftFaceOfCurb.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// numRightFaceOfCurb
			// 
			this.numRightFaceOfCurb.DecimalPlaces = 2;
			this.numRightFaceOfCurb.Location = new System.Drawing.Point(3, 53);
			this.numRightFaceOfCurb.Name = "numRightFaceOfCurb";
			this.numRightFaceOfCurb.Size = new System.Drawing.Size(60, 20);
			this.numRightFaceOfCurb.TabIndex = 3;
			this.numRightFaceOfCurb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numLeftBackOfCurb
			// 
			this.numLeftBackOfCurb.DecimalPlaces = 2;
			this.numLeftBackOfCurb.Location = new System.Drawing.Point(263, 79);
			this.numLeftBackOfCurb.Name = "numLeftBackOfCurb";
			this.numLeftBackOfCurb.Size = new System.Drawing.Size(60, 20);
			this.numLeftBackOfCurb.TabIndex = 3;
			this.numLeftBackOfCurb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftBackOfCurb.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// numRightBackOfCurb
			// 
			this.numRightBackOfCurb.DecimalPlaces = 2;
			this.numRightBackOfCurb.Location = new System.Drawing.Point(3, 79);
			this.numRightBackOfCurb.Name = "numRightBackOfCurb";
			this.numRightBackOfCurb.Size = new System.Drawing.Size(60, 20);
			this.numRightBackOfCurb.TabIndex = 3;
			this.numRightBackOfCurb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numLeftFaceOfWalk
			// 
			this.numLeftFaceOfWalk.DecimalPlaces = 2;
			this.numLeftFaceOfWalk.Location = new System.Drawing.Point(263, 105);
			this.numLeftFaceOfWalk.Name = "numLeftFaceOfWalk";
			this.numLeftFaceOfWalk.Size = new System.Drawing.Size(60, 20);
			this.numLeftFaceOfWalk.TabIndex = 3;
			this.numLeftFaceOfWalk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftFaceOfWalk.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// numRightFaceOfWalk
			// 
			this.numRightFaceOfWalk.DecimalPlaces = 2;
			this.numRightFaceOfWalk.Location = new System.Drawing.Point(3, 105);
			this.numRightFaceOfWalk.Name = "numRightFaceOfWalk";
			this.numRightFaceOfWalk.Size = new System.Drawing.Size(60, 20);
			this.numRightFaceOfWalk.TabIndex = 3;
			this.numRightFaceOfWalk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numLeftBackOfWalk
			// 
			this.numLeftBackOfWalk.DecimalPlaces = 2;
			this.numLeftBackOfWalk.Location = new System.Drawing.Point(263, 132);
			this.numLeftBackOfWalk.Name = "numLeftBackOfWalk";
			this.numLeftBackOfWalk.Size = new System.Drawing.Size(60, 20);
			this.numLeftBackOfWalk.TabIndex = 3;
			this.numLeftBackOfWalk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftBackOfWalk.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// numRightBackOfWalk
			// 
			this.numRightBackOfWalk.DecimalPlaces = 2;
			this.numRightBackOfWalk.Location = new System.Drawing.Point(3, 132);
			this.numRightBackOfWalk.Name = "numRightBackOfWalk";
			this.numRightBackOfWalk.Size = new System.Drawing.Size(60, 20);
			this.numRightBackOfWalk.TabIndex = 3;
			this.numRightBackOfWalk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.cmbLayerNameRightPUE);
			this.panel1.Controls.Add(this.chkUseRightPUE);
			this.panel1.Controls.Add(this.cmbLayerNameRightRightOfWay);
			this.panel1.Controls.Add(this.chkUseRightRightOfWay);
			this.panel1.Controls.Add(this.cmbLayerNameRightBackOfWalk);
			this.panel1.Controls.Add(this.chkUseRightBackOfWalk);
			this.panel1.Controls.Add(this.cmbLayerNameRightFaceOfWalk);
			this.panel1.Controls.Add(this.chkUseRightFaceOfWalk);
			this.panel1.Controls.Add(this.cmbLayerNameRightBackOfCurb);
			this.panel1.Controls.Add(this.chkUseRightBackOfCurb);
			this.panel1.Controls.Add(this.cmbLayerNameRightFaceOfCurb);
			this.panel1.Controls.Add(this.chkUseRightFaceOfCurb);
			this.panel1.Controls.Add(this.cmbLayerNameRightEdgeOfPavement);
			this.panel1.Controls.Add(this.chkUseRightEdgeOfPavement);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.numRightEdgeOfPavement);
			this.panel1.Controls.Add(this.numRightFaceOfCurb);
			this.panel1.Controls.Add(this.numRightBackOfCurb);
			this.panel1.Controls.Add(this.numRightPUE);
			this.panel1.Controls.Add(this.numRightRightOfWay);
			this.panel1.Controls.Add(this.numRightFaceOfWalk);
			this.panel1.Controls.Add(this.numRightBackOfWalk);
			this.panel1.Location = new System.Drawing.Point(348, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(318, 219);
			this.panel1.TabIndex = 5;
			// 
			// cmbLayerNameRightPUE
			// 
			this.cmbLayerNameRightPUE.FormattingEnabled = true;
			this.cmbLayerNameRightPUE.Location = new System.Drawing.Point(69, 187);
			this.cmbLayerNameRightPUE.Name = "cmbLayerNameRightPUE";
			this.cmbLayerNameRightPUE.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightPUE.Sorted = true;
			this.cmbLayerNameRightPUE.TabIndex = 10;
			// 
			// chkUseRightPUE
			// 
			this.chkUseRightPUE.AutoSize = true;
			this.chkUseRightPUE.Location = new System.Drawing.Point(296, 190);
			this.chkUseRightPUE.Name = "chkUseRightPUE";
			this.chkUseRightPUE.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightPUE.TabIndex = 5;
			this.chkUseRightPUE.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameRightRightOfWay
			// 
			this.cmbLayerNameRightRightOfWay.FormattingEnabled = true;
			this.cmbLayerNameRightRightOfWay.Location = new System.Drawing.Point(69, 158);
			this.cmbLayerNameRightRightOfWay.Name = "cmbLayerNameRightRightOfWay";
			this.cmbLayerNameRightRightOfWay.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightRightOfWay.Sorted = true;
			this.cmbLayerNameRightRightOfWay.TabIndex = 10;
			// 
			// chkUseRightRightOfWay
			// 
			this.chkUseRightRightOfWay.AutoSize = true;
			this.chkUseRightRightOfWay.Location = new System.Drawing.Point(296, 161);
			this.chkUseRightRightOfWay.Name = "chkUseRightRightOfWay";
			this.chkUseRightRightOfWay.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightRightOfWay.TabIndex = 5;
			this.chkUseRightRightOfWay.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameRightBackOfWalk
			// 
			this.cmbLayerNameRightBackOfWalk.FormattingEnabled = true;
			this.cmbLayerNameRightBackOfWalk.Location = new System.Drawing.Point(69, 133);
			this.cmbLayerNameRightBackOfWalk.Name = "cmbLayerNameRightBackOfWalk";
			this.cmbLayerNameRightBackOfWalk.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightBackOfWalk.Sorted = true;
			this.cmbLayerNameRightBackOfWalk.TabIndex = 10;
			// 
			// chkUseRightBackOfWalk
			// 
			this.chkUseRightBackOfWalk.AutoSize = true;
			this.chkUseRightBackOfWalk.Location = new System.Drawing.Point(296, 134);
			this.chkUseRightBackOfWalk.Name = "chkUseRightBackOfWalk";
			this.chkUseRightBackOfWalk.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightBackOfWalk.TabIndex = 5;
			this.chkUseRightBackOfWalk.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameRightFaceOfWalk
			// 
			this.cmbLayerNameRightFaceOfWalk.FormattingEnabled = true;
			this.cmbLayerNameRightFaceOfWalk.Location = new System.Drawing.Point(69, 106);
			this.cmbLayerNameRightFaceOfWalk.Name = "cmbLayerNameRightFaceOfWalk";
			this.cmbLayerNameRightFaceOfWalk.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightFaceOfWalk.Sorted = true;
			this.cmbLayerNameRightFaceOfWalk.TabIndex = 10;
			// 
			// chkUseRightFaceOfWalk
			// 
			this.chkUseRightFaceOfWalk.AutoSize = true;
			this.chkUseRightFaceOfWalk.Location = new System.Drawing.Point(296, 109);
			this.chkUseRightFaceOfWalk.Name = "chkUseRightFaceOfWalk";
			this.chkUseRightFaceOfWalk.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightFaceOfWalk.TabIndex = 5;
			this.chkUseRightFaceOfWalk.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameRightBackOfCurb
			// 
			this.cmbLayerNameRightBackOfCurb.FormattingEnabled = true;
			this.cmbLayerNameRightBackOfCurb.Location = new System.Drawing.Point(69, 80);
			this.cmbLayerNameRightBackOfCurb.Name = "cmbLayerNameRightBackOfCurb";
			this.cmbLayerNameRightBackOfCurb.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightBackOfCurb.Sorted = true;
			this.cmbLayerNameRightBackOfCurb.TabIndex = 10;
			// 
			// chkUseRightBackOfCurb
			// 
			this.chkUseRightBackOfCurb.AutoSize = true;
			this.chkUseRightBackOfCurb.Location = new System.Drawing.Point(296, 83);
			this.chkUseRightBackOfCurb.Name = "chkUseRightBackOfCurb";
			this.chkUseRightBackOfCurb.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightBackOfCurb.TabIndex = 5;
			this.chkUseRightBackOfCurb.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameRightFaceOfCurb
			// 
			this.cmbLayerNameRightFaceOfCurb.FormattingEnabled = true;
			this.cmbLayerNameRightFaceOfCurb.Location = new System.Drawing.Point(69, 53);
			this.cmbLayerNameRightFaceOfCurb.Name = "cmbLayerNameRightFaceOfCurb";
			this.cmbLayerNameRightFaceOfCurb.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightFaceOfCurb.Sorted = true;
			this.cmbLayerNameRightFaceOfCurb.TabIndex = 10;
			// 
			// chkUseRightFaceOfCurb
			// 
			this.chkUseRightFaceOfCurb.AutoSize = true;
			this.chkUseRightFaceOfCurb.Location = new System.Drawing.Point(296, 56);
			this.chkUseRightFaceOfCurb.Name = "chkUseRightFaceOfCurb";
			this.chkUseRightFaceOfCurb.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightFaceOfCurb.TabIndex = 5;
			this.chkUseRightFaceOfCurb.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameRightEdgeOfPavement
			// 
			this.cmbLayerNameRightEdgeOfPavement.FormattingEnabled = true;
			this.cmbLayerNameRightEdgeOfPavement.Location = new System.Drawing.Point(69, 26);
			this.cmbLayerNameRightEdgeOfPavement.Name = "cmbLayerNameRightEdgeOfPavement";
			this.cmbLayerNameRightEdgeOfPavement.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameRightEdgeOfPavement.Sorted = true;
			this.cmbLayerNameRightEdgeOfPavement.TabIndex = 10;
			// 
			// chkUseRightEdgeOfPavement
			// 
			this.chkUseRightEdgeOfPavement.AutoSize = true;
			this.chkUseRightEdgeOfPavement.Location = new System.Drawing.Point(295, 29);
			this.chkUseRightEdgeOfPavement.Name = "chkUseRightEdgeOfPavement";
			this.chkUseRightEdgeOfPavement.Size = new System.Drawing.Size(15, 14);
			this.chkUseRightEdgeOfPavement.TabIndex = 5;
			this.chkUseRightEdgeOfPavement.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(288, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(26, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Use";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// numRightPUE
			// 
			this.numRightPUE.DecimalPlaces = 2;
			this.numRightPUE.Location = new System.Drawing.Point(3, 184);
			this.numRightPUE.Name = "numRightPUE";
			this.numRightPUE.Size = new System.Drawing.Size(60, 20);
			this.numRightPUE.TabIndex = 3;
			this.numRightPUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numRightRightOfWay
			// 
			this.numRightRightOfWay.DecimalPlaces = 2;
			this.numRightRightOfWay.Location = new System.Drawing.Point(3, 158);
			this.numRightRightOfWay.Name = "numRightRightOfWay";
			this.numRightRightOfWay.Size = new System.Drawing.Size(60, 20);
			this.numRightRightOfWay.TabIndex = 3;
			this.numRightRightOfWay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LightPink;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.chkUseLeftEdgeOfPavement);
			this.panel2.Controls.Add(this.cmbLayerNameLeftPUE);
			this.panel2.Controls.Add(this.chkUseLeftFaceOfCurb);
			this.panel2.Controls.Add(this.chkUseLeftBackOfCurb);
			this.panel2.Controls.Add(this.chkUseLeftFaceOfWalk);
			this.panel2.Controls.Add(this.cmbLayerNameLeftRightOfWay);
			this.panel2.Controls.Add(this.chkUseLeftPUE);
			this.panel2.Controls.Add(this.chkUseLeftRightOfWay);
			this.panel2.Controls.Add(this.cmbLayerNameLeftBackOfWalk);
			this.panel2.Controls.Add(this.chkUseLeftBackOfWalk);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.cmbLayerNameLeftFaceOfWalk);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.numLeftEdgeOfPavement);
			this.panel2.Controls.Add(this.cmbLayerNameLeftBackOfCurb);
			this.panel2.Controls.Add(this.numLeftFaceOfCurb);
			this.panel2.Controls.Add(this.numLeftBackOfCurb);
			this.panel2.Controls.Add(this.cmbLayerNameLeftFaceOfCurb);
			this.panel2.Controls.Add(this.numLeftPUE);
			this.panel2.Controls.Add(this.cmbLayerNameLeftEdgeOfPavement);
			this.panel2.Controls.Add(this.numLeftRightOfWay);
			this.panel2.Controls.Add(this.numLeftFaceOfWalk);
			this.panel2.Controls.Add(this.numLeftBackOfWalk);
			this.panel2.Location = new System.Drawing.Point(12, 12);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(330, 219);
			this.panel2.TabIndex = 6;
			// 
			// chkUseLeftEdgeOfPavement
			// 
			this.chkUseLeftEdgeOfPavement.AutoSize = true;
			this.chkUseLeftEdgeOfPavement.Location = new System.Drawing.Point(10, 29);
			this.chkUseLeftEdgeOfPavement.Name = "chkUseLeftEdgeOfPavement";
			this.chkUseLeftEdgeOfPavement.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftEdgeOfPavement.TabIndex = 5;
			this.chkUseLeftEdgeOfPavement.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameLeftPUE
			// 
			this.cmbLayerNameLeftPUE.FormattingEnabled = true;
			this.cmbLayerNameLeftPUE.Location = new System.Drawing.Point(35, 187);
			this.cmbLayerNameLeftPUE.Name = "cmbLayerNameLeftPUE";
			this.cmbLayerNameLeftPUE.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftPUE.Sorted = true;
			this.cmbLayerNameLeftPUE.TabIndex = 10;
			this.cmbLayerNameLeftPUE.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftPUE.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// chkUseLeftFaceOfCurb
			// 
			this.chkUseLeftFaceOfCurb.AutoSize = true;
			this.chkUseLeftFaceOfCurb.Location = new System.Drawing.Point(10, 56);
			this.chkUseLeftFaceOfCurb.Name = "chkUseLeftFaceOfCurb";
			this.chkUseLeftFaceOfCurb.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftFaceOfCurb.TabIndex = 5;
			this.chkUseLeftFaceOfCurb.UseVisualStyleBackColor = true;
			// 
			// chkUseLeftBackOfCurb
			// 
			this.chkUseLeftBackOfCurb.AutoSize = true;
			this.chkUseLeftBackOfCurb.Location = new System.Drawing.Point(10, 83);
			this.chkUseLeftBackOfCurb.Name = "chkUseLeftBackOfCurb";
			this.chkUseLeftBackOfCurb.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftBackOfCurb.TabIndex = 5;
			this.chkUseLeftBackOfCurb.UseVisualStyleBackColor = true;
			// 
			// chkUseLeftFaceOfWalk
			// 
			this.chkUseLeftFaceOfWalk.AutoSize = true;
			this.chkUseLeftFaceOfWalk.Location = new System.Drawing.Point(10, 109);
			this.chkUseLeftFaceOfWalk.Name = "chkUseLeftFaceOfWalk";
			this.chkUseLeftFaceOfWalk.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftFaceOfWalk.TabIndex = 5;
			this.chkUseLeftFaceOfWalk.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameLeftRightOfWay
			// 
			this.cmbLayerNameLeftRightOfWay.FormattingEnabled = true;
			this.cmbLayerNameLeftRightOfWay.Location = new System.Drawing.Point(35, 158);
			this.cmbLayerNameLeftRightOfWay.Name = "cmbLayerNameLeftRightOfWay";
			this.cmbLayerNameLeftRightOfWay.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftRightOfWay.Sorted = true;
			this.cmbLayerNameLeftRightOfWay.TabIndex = 10;
			this.cmbLayerNameLeftRightOfWay.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftRightOfWay.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// chkUseLeftPUE
			// 
			this.chkUseLeftPUE.AutoSize = true;
			this.chkUseLeftPUE.Location = new System.Drawing.Point(10, 190);
			this.chkUseLeftPUE.Name = "chkUseLeftPUE";
			this.chkUseLeftPUE.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftPUE.TabIndex = 5;
			this.chkUseLeftPUE.UseVisualStyleBackColor = true;
			// 
			// chkUseLeftRightOfWay
			// 
			this.chkUseLeftRightOfWay.AutoSize = true;
			this.chkUseLeftRightOfWay.Location = new System.Drawing.Point(10, 161);
			this.chkUseLeftRightOfWay.Name = "chkUseLeftRightOfWay";
			this.chkUseLeftRightOfWay.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftRightOfWay.TabIndex = 5;
			this.chkUseLeftRightOfWay.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameLeftBackOfWalk
			// 
			this.cmbLayerNameLeftBackOfWalk.FormattingEnabled = true;
			this.cmbLayerNameLeftBackOfWalk.Location = new System.Drawing.Point(35, 133);
			this.cmbLayerNameLeftBackOfWalk.Name = "cmbLayerNameLeftBackOfWalk";
			this.cmbLayerNameLeftBackOfWalk.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftBackOfWalk.Sorted = true;
			this.cmbLayerNameLeftBackOfWalk.TabIndex = 10;
			this.cmbLayerNameLeftBackOfWalk.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftBackOfWalk.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// chkUseLeftBackOfWalk
			// 
			this.chkUseLeftBackOfWalk.AutoSize = true;
			this.chkUseLeftBackOfWalk.Location = new System.Drawing.Point(10, 134);
			this.chkUseLeftBackOfWalk.Name = "chkUseLeftBackOfWalk";
			this.chkUseLeftBackOfWalk.Size = new System.Drawing.Size(15, 14);
			this.chkUseLeftBackOfWalk.TabIndex = 5;
			this.chkUseLeftBackOfWalk.UseVisualStyleBackColor = true;
			// 
			// cmbLayerNameLeftFaceOfWalk
			// 
			this.cmbLayerNameLeftFaceOfWalk.FormattingEnabled = true;
			this.cmbLayerNameLeftFaceOfWalk.Location = new System.Drawing.Point(35, 106);
			this.cmbLayerNameLeftFaceOfWalk.Name = "cmbLayerNameLeftFaceOfWalk";
			this.cmbLayerNameLeftFaceOfWalk.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftFaceOfWalk.Sorted = true;
			this.cmbLayerNameLeftFaceOfWalk.TabIndex = 10;
			this.cmbLayerNameLeftFaceOfWalk.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftFaceOfWalk.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Use";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbLayerNameLeftBackOfCurb
			// 
			this.cmbLayerNameLeftBackOfCurb.FormattingEnabled = true;
			this.cmbLayerNameLeftBackOfCurb.Location = new System.Drawing.Point(35, 80);
			this.cmbLayerNameLeftBackOfCurb.Name = "cmbLayerNameLeftBackOfCurb";
			this.cmbLayerNameLeftBackOfCurb.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftBackOfCurb.Sorted = true;
			this.cmbLayerNameLeftBackOfCurb.TabIndex = 10;
			this.cmbLayerNameLeftBackOfCurb.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftBackOfCurb.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// cmbLayerNameLeftFaceOfCurb
			// 
			this.cmbLayerNameLeftFaceOfCurb.FormattingEnabled = true;
			this.cmbLayerNameLeftFaceOfCurb.Location = new System.Drawing.Point(35, 53);
			this.cmbLayerNameLeftFaceOfCurb.Name = "cmbLayerNameLeftFaceOfCurb";
			this.cmbLayerNameLeftFaceOfCurb.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftFaceOfCurb.Sorted = true;
			this.cmbLayerNameLeftFaceOfCurb.TabIndex = 10;
			this.cmbLayerNameLeftFaceOfCurb.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftFaceOfCurb.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// numLeftPUE
			// 
			this.numLeftPUE.DecimalPlaces = 2;
			this.numLeftPUE.Location = new System.Drawing.Point(263, 184);
			this.numLeftPUE.Name = "numLeftPUE";
			this.numLeftPUE.Size = new System.Drawing.Size(60, 20);
			this.numLeftPUE.TabIndex = 3;
			this.numLeftPUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftPUE.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// cmbLayerNameLeftEdgeOfPavement
			// 
			this.cmbLayerNameLeftEdgeOfPavement.FormattingEnabled = true;
			this.cmbLayerNameLeftEdgeOfPavement.Location = new System.Drawing.Point(35, 26);
			this.cmbLayerNameLeftEdgeOfPavement.Name = "cmbLayerNameLeftEdgeOfPavement";
			this.cmbLayerNameLeftEdgeOfPavement.Size = new System.Drawing.Size(220, 21);
			this.cmbLayerNameLeftEdgeOfPavement.Sorted = true;
			this.cmbLayerNameLeftEdgeOfPavement.TabIndex = 10;
			this.cmbLayerNameLeftEdgeOfPavement.SelectedValueChanged += new System.EventHandler(this.layerNameChanged);
			this.cmbLayerNameLeftEdgeOfPavement.Click += new System.EventHandler(this.layerNameChanged);
			// 
			// numLeftRightOfWay
			// 
			this.numLeftRightOfWay.DecimalPlaces = 2;
			this.numLeftRightOfWay.Location = new System.Drawing.Point(263, 158);
			this.numLeftRightOfWay.Name = "numLeftRightOfWay";
			this.numLeftRightOfWay.Size = new System.Drawing.Size(60, 20);
			this.numLeftRightOfWay.TabIndex = 3;
			this.numLeftRightOfWay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLeftRightOfWay.ValueChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// chkMirrorLayerNames
			// 
			this.chkMirrorLayerNames.AutoSize = true;
			this.chkMirrorLayerNames.Location = new System.Drawing.Point(9, 17);
			this.chkMirrorLayerNames.Name = "chkMirrorLayerNames";
			this.chkMirrorLayerNames.Size = new System.Drawing.Size(117, 17);
			this.chkMirrorLayerNames.TabIndex = 5;
			this.chkMirrorLayerNames.Text = "Mirror Layer Names";
			this.chkMirrorLayerNames.UseVisualStyleBackColor = true;
			this.chkMirrorLayerNames.CheckedChanged += new System.EventHandler(this.layerNameChanged);
			// 
			// chkMirrorOffsetDistances
			// 
			this.chkMirrorOffsetDistances.AutoSize = true;
			this.chkMirrorOffsetDistances.Location = new System.Drawing.Point(9, 40);
			this.chkMirrorOffsetDistances.Name = "chkMirrorOffsetDistances";
			this.chkMirrorOffsetDistances.Size = new System.Drawing.Size(133, 17);
			this.chkMirrorOffsetDistances.TabIndex = 5;
			this.chkMirrorOffsetDistances.Text = "Mirror Offset Distances";
			this.chkMirrorOffsetDistances.UseVisualStyleBackColor = true;
			this.chkMirrorOffsetDistances.CheckedChanged += new System.EventHandler(this.offsetDistanceChanged);
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.Color.LightGray;
			this.textBox3.Location = new System.Drawing.Point(41, 3);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(344, 53);
			this.textBox3.TabIndex = 7;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.chkMirrorLayerNames);
			this.panel3.Controls.Add(this.chkMirrorOffsetDistances);
			this.panel3.Location = new System.Drawing.Point(13, 238);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(178, 63);
			this.panel3.TabIndex = 8;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(4, 1);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(91, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Symmetry Options";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Controls.Add(this.textBox3);
			this.panel4.Controls.Add(this.label8);
			this.panel4.Location = new System.Drawing.Point(197, 238);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(392, 63);
			this.panel4.TabIndex = 9;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 1);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Help:";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(595, 271);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(71, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PavingSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 313);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "PavingSettings";
			this.Text = "valteRio: Offset Preferences";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PavingSettings_Load);
			((System.ComponentModel.ISupportInitialize)(this.numLeftEdgeOfPavement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightEdgeOfPavement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftFaceOfCurb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightFaceOfCurb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftBackOfCurb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightBackOfCurb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftFaceOfWalk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightFaceOfWalk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftBackOfWalk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightBackOfWalk)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRightPUE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRightRightOfWay)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLeftPUE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeftRightOfWay)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.NumericUpDown numLeftEdgeOfPavement;
		private System.Windows.Forms.NumericUpDown numRightEdgeOfPavement;
		private System.Windows.Forms.NumericUpDown numLeftFaceOfCurb;
		private System.Windows.Forms.NumericUpDown numRightFaceOfCurb;
		private System.Windows.Forms.NumericUpDown numLeftBackOfCurb;
		private System.Windows.Forms.NumericUpDown numRightBackOfCurb;
		private System.Windows.Forms.NumericUpDown numLeftFaceOfWalk;
		private System.Windows.Forms.NumericUpDown numRightFaceOfWalk;
		private System.Windows.Forms.NumericUpDown numLeftBackOfWalk;
		private System.Windows.Forms.NumericUpDown numRightBackOfWalk;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkUseRightBackOfWalk;
		private System.Windows.Forms.CheckBox chkUseRightFaceOfWalk;
		private System.Windows.Forms.CheckBox chkUseRightBackOfCurb;
		private System.Windows.Forms.CheckBox chkUseRightFaceOfCurb;
		private System.Windows.Forms.CheckBox chkUseRightEdgeOfPavement;
		private System.Windows.Forms.CheckBox chkUseLeftEdgeOfPavement;
		private System.Windows.Forms.CheckBox chkUseLeftFaceOfCurb;
		private System.Windows.Forms.CheckBox chkUseLeftBackOfCurb;
		private System.Windows.Forms.CheckBox chkUseLeftFaceOfWalk;
		private System.Windows.Forms.CheckBox chkUseLeftBackOfWalk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkMirrorLayerNames;
		private System.Windows.Forms.CheckBox chkMirrorOffsetDistances;
		private System.Windows.Forms.CheckBox chkUseRightPUE;
		private System.Windows.Forms.CheckBox chkUseRightRightOfWay;
		private System.Windows.Forms.NumericUpDown numRightPUE;
		private System.Windows.Forms.NumericUpDown numRightRightOfWay;
		private System.Windows.Forms.CheckBox chkUseLeftPUE;
		private System.Windows.Forms.CheckBox chkUseLeftRightOfWay;
		private System.Windows.Forms.NumericUpDown numLeftPUE;
		private System.Windows.Forms.NumericUpDown numLeftRightOfWay;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftEdgeOfPavement;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftFaceOfCurb;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftBackOfCurb;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftFaceOfWalk;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftBackOfWalk;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftRightOfWay;
		private System.Windows.Forms.ComboBox cmbLayerNameLeftPUE;
		private System.Windows.Forms.ComboBox cmbLayerNameRightEdgeOfPavement;
		private System.Windows.Forms.ComboBox cmbLayerNameRightFaceOfCurb;
		private System.Windows.Forms.ComboBox cmbLayerNameRightBackOfCurb;
		private System.Windows.Forms.ComboBox cmbLayerNameRightFaceOfWalk;
		private System.Windows.Forms.ComboBox cmbLayerNameRightBackOfWalk;
		private System.Windows.Forms.ComboBox cmbLayerNameRightRightOfWay;
		private System.Windows.Forms.ComboBox cmbLayerNameRightPUE;
	}
}
