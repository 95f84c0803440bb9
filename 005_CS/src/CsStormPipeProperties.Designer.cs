namespace CS
    {
    partial class CsStormPipeProperties
        {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numStormPipeWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxStormPipeMaterial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxPipeName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPatternScale;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsStormPipeProperties));
            this.label1 = new System.Windows.Forms.Label();
            this.numStormPipeWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxStormPipeMaterial = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPipeName = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPatternScale = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numStormPipeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Diameter (inches)";
            // 
            // numStormPipeWidth
            // 
            this.numStormPipeWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numStormPipeWidth.Location = new System.Drawing.Point(140, 61);
            this.numStormPipeWidth.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numStormPipeWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStormPipeWidth.Name = "numStormPipeWidth";
            this.numStormPipeWidth.Size = new System.Drawing.Size(100, 20);
            this.numStormPipeWidth.TabIndex = 9;
            this.numStormPipeWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStormPipeWidth.Value = new decimal(new int[] { 18, 0, 0, 0 });
            this.numStormPipeWidth.ValueChanged += new System.EventHandler(this.numStormPipeWidth_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Material";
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
            this.cbxStormPipeMaterial.Location = new System.Drawing.Point(140, 99);
            this.cbxStormPipeMaterial.Name = "cbxStormPipeMaterial";
            this.cbxStormPipeMaterial.Size = new System.Drawing.Size(100, 21);
            this.cbxStormPipeMaterial.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Name / ID";
            // 
            // tbxPipeName
            // 
            this.tbxPipeName.Location = new System.Drawing.Point(140, 21);
            this.tbxPipeName.Name = "tbxPipeName";
            this.tbxPipeName.Size = new System.Drawing.Size(100, 20);
            this.tbxPipeName.TabIndex = 11;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(77, 220);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Pattern Scale";
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.LargeChange = 2;
            this.trackBar1.Location = new System.Drawing.Point(140, 126);
            this.trackBar1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(100, 45);
            this.trackBar1.TabIndex = 13;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar1.Value = 1;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::CS.Properties.Resources.BrowserIcon;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(183, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(33, 26);
            this.panel1.TabIndex = 14;
            // 
            // lblPatternScale
            // 
            this.lblPatternScale.AutoSize = true;
            this.lblPatternScale.Location = new System.Drawing.Point(121, 140);
            this.lblPatternScale.Name = "lblPatternScale";
            this.lblPatternScale.Size = new System.Drawing.Size(13, 13);
            this.lblPatternScale.TabIndex = 15;
            this.lblPatternScale.Text = "--";
            this.lblPatternScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CsStormPipeProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 258);
            this.ControlBox = false;
            this.Controls.Add(this.lblPatternScale);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbxPipeName);
            this.Controls.Add(this.cbxStormPipeMaterial);
            this.Controls.Add(this.numStormPipeWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CsStormPipeProperties";
            this.Text = "Storm Drain Properties";
            this.Load += new System.EventHandler(this.CsStormPipeProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numStormPipeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }
        }
    }
