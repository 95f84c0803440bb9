/*
 * Surface naming options: edits the prefix, root and suffix that AseSurfaces joins into the names of
 * the finished-grade top and datum surfaces. The names are kept as "KEY|value" lines in
 * <data folder>\<surfaceNamePreferencesFileName>.txt; AseSurfaces.surfaceNamingElementsLoad reads that
 * file (or, without it, the KEY_* + DEFAULT_* lines) into alNamingPreferencesStored and parses the
 * text after the first bar, so each KEY_* ends in a bar. Save writes the six lines, loads them again
 * and sets the active surface name; Cancel closes without writing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ValleZo
{
    /// <summary>
    /// Editor for the six pieces of the surface names: prefix, root and suffix for both the top
    /// surface and the datum surface. Load asks AseSurfaces.surfaceNamingElementsLoad to fill
    /// AseSurfaces' static name fields, then copies those fields into the boxes. Save first checks
    /// that the folder in AseDesign.sDataPath exists. It then writes one text file there holding
    /// six key-and-value lines, calls AseCommandInterface.getRoadModelSurfaceType and closes.
    /// Because sDataPath is a static field, its value at the moment of the click decides where the
    /// file goes.
    /// </summary>
    public class AseSurfaceOptionsDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTopPrefix;
        private System.Windows.Forms.TextBox tbxTopPrefix;
        private System.Windows.Forms.Label lblTopRoot;
        private System.Windows.Forms.TextBox tbxTopRoot;
        private System.Windows.Forms.Label lblTopSuffix;
        private System.Windows.Forms.TextBox tbxTopSuffix;
        private System.Windows.Forms.Label lblDatumPrefix;
        private System.Windows.Forms.TextBox tbxDatumPrefix;
        private System.Windows.Forms.Label lblDatumRoot;
        private System.Windows.Forms.TextBox tbxDatumRoot;
        private System.Windows.Forms.Label lblDatumSuffix;
        private System.Windows.Forms.TextBox tbxDatumSuffix;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Base name only; Save passes the ".txt" extension to the writer as a separate argument.
        /// </summary>
        public static string surfaceNamePreferencesFileName = "AseSurfaceNamingPreferences";
        public static ArrayList alNamingPreferencesStored = new ArrayList();
        /// <summary>
        /// The trailing bar is part of the key, so a line is built by plain concatenation. For
        /// example, KEY_TOP_PREFIX + "FG-" gives "TopPrefix|FG-".
        /// </summary>
        public const string KEY_TOP_PREFIX = "TopPrefix|";
        public const string KEY_TOP_ROOT = "TopRoot|";
        public const string KEY_TOP_SUFFIX = "TopSuffix|";
        public const string KEY_DATUM_PREFIX = "DatumPrefix|";
        public const string KEY_DATUM_ROOT = "DatumRoot|";
        public const string KEY_DATUM_SUFFIX = "DatumSuffix|";
        /// <summary>
        /// The top and datum defaults differ only in suffix, "-TOP" against "-DATUM", so unless
        /// edited both names share the same prefix and root.
        /// </summary>
        public const string DEFAULT_TOP_PREFIX = "FG-";
        public const string DEFAULT_TOP_ROOT = "ASE";
        public const string DEFAULT_TOP_SUFFIX = "-TOP";
        public const string DEFAULT_DATUM_PREFIX = "FG-";
        public const string DEFAULT_DATUM_ROOT = "ASE";
        public const string DEFAULT_DATUM_SUFFIX = "-DATUM";
        private System.ComponentModel.IContainer components = null;

        public AseSurfaceOptionsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads through AseSurfaces every time the form opens. The boxes show what that loader
        /// puts into the static fields, not what this form last held.
        /// </summary>
        private void AseSurfaceOptionsDialog_Load(object sender, EventArgs e)
        {
            AseSurfaces.surfaceNamingElementsLoad();
            tbxTopPrefix.Text = AseSurfaces.surfaceNameTopPrefix;
            tbxTopRoot.Text = AseSurfaces.surfaceNameTopRoot;
            tbxTopSuffix.Text = AseSurfaces.surfaceNameTopSuffix;
            tbxDatumPrefix.Text = AseSurfaces.surfaceNameDatumPrefix;
            tbxDatumRoot.Text = AseSurfaces.surfaceNameDatumRoot;
            tbxDatumSuffix.Text = AseSurfaces.surfaceNameDatumSuffix;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Guards before any write. A missing folder stops the save with a message and leaves
            // the form open, so the edits are kept. A null sDataPath also fails this check,
            // because Directory.Exists returns false for null.
            if (!System.IO.Directory.Exists(AseDesign.sDataPath))
            {
                MessageBox.Show("The specified data path is INVALID! Please create and/or specify a valid ASE DATA PATH");
                return;
            }
            // Six lines in fixed order, top then datum, each key followed directly by its box
            // text. An empty box still yields a line, such as "TopRoot|" with nothing after the
            // bar.
            string[] sLines = new string[] {
                KEY_TOP_PREFIX + tbxTopPrefix.Text, KEY_TOP_ROOT + tbxTopRoot.Text, KEY_TOP_SUFFIX + tbxTopSuffix.Text,
                KEY_DATUM_PREFIX + tbxDatumPrefix.Text, KEY_DATUM_ROOT + tbxDatumRoot.Text, KEY_DATUM_SUFFIX + tbxDatumSuffix.Text };
            // The six lines are joined with Environment.NewLine into one string and written in a
            // single call. With the defaults the file starts "TopPrefix|FG-", then a line break,
            // then "TopRoot|ASE", and so on.
            CS.CsFoldersAndFiles.CsFileWriterSingleLine(AseDesign.sDataPath, surfaceNamePreferencesFileName, ".txt", String.Join(Environment.NewLine, sLines));
            // Runs only after the write call returns. If the write throws, neither this call nor
            // Close is reached.
            AseCommandInterface.getRoadModelSurfaceType();
            this.Close();
        }

        /// <summary>
        /// Closes without writing, so the file and the static name fields keep their values from
        /// before the form opened.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the managed path and only when it is not null;
            // base.Dispose runs in every case.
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
            this.lblTopPrefix = new System.Windows.Forms.Label();
            this.tbxTopPrefix = new System.Windows.Forms.TextBox();
            this.lblTopRoot = new System.Windows.Forms.Label();
            this.tbxTopRoot = new System.Windows.Forms.TextBox();
            this.lblTopSuffix = new System.Windows.Forms.Label();
            this.tbxTopSuffix = new System.Windows.Forms.TextBox();
            this.lblDatumPrefix = new System.Windows.Forms.Label();
            this.tbxDatumPrefix = new System.Windows.Forms.TextBox();
            this.lblDatumRoot = new System.Windows.Forms.Label();
            this.tbxDatumRoot = new System.Windows.Forms.TextBox();
            this.lblDatumSuffix = new System.Windows.Forms.Label();
            this.tbxDatumSuffix = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTopPrefix
            // 
            this.lblTopPrefix.AutoSize = true;
            this.lblTopPrefix.Location = new System.Drawing.Point(12, 15);
            this.lblTopPrefix.Name = "lblTopPrefix";
            this.lblTopPrefix.TabIndex = 0;
            this.lblTopPrefix.Text = "Top surface prefix:";
            // 
            // tbxTopPrefix
            // 
            this.tbxTopPrefix.Location = new System.Drawing.Point(142, 12);
            this.tbxTopPrefix.Name = "tbxTopPrefix";
            this.tbxTopPrefix.Size = new System.Drawing.Size(120, 20);
            this.tbxTopPrefix.TabIndex = 1;
            // 
            // lblTopRoot
            // 
            this.lblTopRoot.AutoSize = true;
            this.lblTopRoot.Location = new System.Drawing.Point(12, 41);
            this.lblTopRoot.Name = "lblTopRoot";
            this.lblTopRoot.TabIndex = 2;
            this.lblTopRoot.Text = "Top surface root:";
            // 
            // tbxTopRoot
            // 
            this.tbxTopRoot.Location = new System.Drawing.Point(142, 38);
            this.tbxTopRoot.Name = "tbxTopRoot";
            this.tbxTopRoot.Size = new System.Drawing.Size(120, 20);
            this.tbxTopRoot.TabIndex = 3;
            // 
            // lblTopSuffix
            // 
            this.lblTopSuffix.AutoSize = true;
            this.lblTopSuffix.Location = new System.Drawing.Point(12, 67);
            this.lblTopSuffix.Name = "lblTopSuffix";
            this.lblTopSuffix.TabIndex = 4;
            this.lblTopSuffix.Text = "Top surface suffix:";
            // 
            // tbxTopSuffix
            // 
            this.tbxTopSuffix.Location = new System.Drawing.Point(142, 64);
            this.tbxTopSuffix.Name = "tbxTopSuffix";
            this.tbxTopSuffix.Size = new System.Drawing.Size(120, 20);
            this.tbxTopSuffix.TabIndex = 5;
            // 
            // lblDatumPrefix
            // 
            this.lblDatumPrefix.AutoSize = true;
            this.lblDatumPrefix.Location = new System.Drawing.Point(12, 93);
            this.lblDatumPrefix.Name = "lblDatumPrefix";
            this.lblDatumPrefix.TabIndex = 6;
            this.lblDatumPrefix.Text = "Datum surface prefix:";
            // 
            // tbxDatumPrefix
            // 
            this.tbxDatumPrefix.Location = new System.Drawing.Point(142, 90);
            this.tbxDatumPrefix.Name = "tbxDatumPrefix";
            this.tbxDatumPrefix.Size = new System.Drawing.Size(120, 20);
            this.tbxDatumPrefix.TabIndex = 7;
            // 
            // lblDatumRoot
            // 
            this.lblDatumRoot.AutoSize = true;
            this.lblDatumRoot.Location = new System.Drawing.Point(12, 119);
            this.lblDatumRoot.Name = "lblDatumRoot";
            this.lblDatumRoot.TabIndex = 8;
            this.lblDatumRoot.Text = "Datum surface root:";
            // 
            // tbxDatumRoot
            // 
            this.tbxDatumRoot.Location = new System.Drawing.Point(142, 116);
            this.tbxDatumRoot.Name = "tbxDatumRoot";
            this.tbxDatumRoot.Size = new System.Drawing.Size(120, 20);
            this.tbxDatumRoot.TabIndex = 9;
            // 
            // lblDatumSuffix
            // 
            this.lblDatumSuffix.AutoSize = true;
            this.lblDatumSuffix.Location = new System.Drawing.Point(12, 145);
            this.lblDatumSuffix.Name = "lblDatumSuffix";
            this.lblDatumSuffix.TabIndex = 10;
            this.lblDatumSuffix.Text = "Datum surface suffix:";
            // 
            // tbxDatumSuffix
            // 
            this.tbxDatumSuffix.Location = new System.Drawing.Point(142, 142);
            this.tbxDatumSuffix.Name = "tbxDatumSuffix";
            this.tbxDatumSuffix.Size = new System.Drawing.Size(120, 20);
            this.tbxDatumSuffix.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 174);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AseSurfaceOptionsDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 209);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbxDatumSuffix);
            this.Controls.Add(this.lblDatumSuffix);
            this.Controls.Add(this.tbxDatumRoot);
            this.Controls.Add(this.lblDatumRoot);
            this.Controls.Add(this.tbxDatumPrefix);
            this.Controls.Add(this.lblDatumPrefix);
            this.Controls.Add(this.tbxTopSuffix);
            this.Controls.Add(this.lblTopSuffix);
            this.Controls.Add(this.tbxTopRoot);
            this.Controls.Add(this.lblTopRoot);
            this.Controls.Add(this.tbxTopPrefix);
            this.Controls.Add(this.lblTopPrefix);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AseSurfaceOptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASE Surface Options";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AseSurfaceOptionsDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
