/*
 * Fills two drop-downs from text files of alignment names kept in the active data folder, and on
 * Apply writes both selected names into the application-variables registry key and closes. The
 * Load handler runs in a fixed order: it resolves the data folder, disables Apply, then fills the
 * current list and then the new list. Both fills share one ArrayList field, so afterwards it holds
 * only the second file's lines. Apply turns on only when both drop-downs have a selection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GeneralSupport
{
    public class PavingReference : Form
    {
        private ComboBox cboCurrentReference;
        private ComboBox cboNewReference;
        /// <summary>
        /// Scratch list shared by both loaders; each load replaces it with the list returned by the
        /// file reader.
        /// </summary>
        private ArrayList alAlignmentNames = new ArrayList();
        private Label label1;
        private Label label2;
        private Button btnApply;
        public PavingReference()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set in the Load handler before either loader runs, because both loaders read from it.
        /// </summary>
        private String strDataPath;

        private void PavingReference_Load(object sender, System.EventArgs e)
        {
            // Reading the path also stores a fallback folder in the registry when none is saved
            // yet.
            this.strDataPath = ValleZo.AseRegistry.RegKeyActiveDataPathGet();

            // Starts disabled; only EnableApplyButton turns it back on.
            btnApply.Enabled = false;

            LoadCurrentReferences();
            LoadNewReferences();
        }

        private void LoadCurrentReferences()
        {
            alAlignmentNames.Clear();

            // The drop-down is never cleared, so calling this loader a second time would list
            // every name twice.
            alAlignmentNames = CS.CsFoldersAndFiles.CsFileReadLines(strDataPath, "AlignmentNamesInMarkers", "txt");
            foreach (string strField in alAlignmentNames)
            {
                cboCurrentReference.Items.Add(strField);
            }
        }

        private void LoadNewReferences()
        {
            alAlignmentNames.Clear();

            alAlignmentNames = CS.CsFoldersAndFiles.CsFileReadLines(strDataPath, "AlignmentNamesInCivil3D", "txt");
            foreach (string strField in alAlignmentNames)
            {
                cboNewReference.Items.Add(strField);
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Each name is written only if its box has a selection, and the item's text is the
            // stored value. Because Apply needs both selections, a normal click writes both names.
            if (cboCurrentReference.SelectedIndex > -1) ValleZo.AseRegistry.RegKeyStoreString(ValleZo.AseRegistry.RegKeyApplicationVariables,
                                                                                                  "AlignmentNameInMarkers",
                                                                                                  Convert.ToString(cboCurrentReference.SelectedItem));
            if (cboNewReference.SelectedIndex > -1) ValleZo.AseRegistry.RegKeyStoreString(ValleZo.AseRegistry.RegKeyApplicationVariables,
                                                                                              "AlignmentNameInCivil3D",
                                                                                              Convert.ToString(cboNewReference.SelectedItem));
            
            // Closes straight after writing, so nothing is shown to confirm the change.
            Close();
        }

        private void cboCurrentReference_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableApplyButton();
        }

        private void cboNewReference_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableApplyButton();
        }

        /// <summary>
        /// Both boxes must have a selection. This method only ever sets Enabled to true, so once
        /// on, Apply stays on.
        /// </summary>
        private void EnableApplyButton()
        {
            if (cboNewReference.SelectedIndex > -1)
            {
                if (cboCurrentReference.SelectedIndex > -1)
                    btnApply.Enabled = true;
            }
        }

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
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
            cboCurrentReference = new ComboBox();
            cboNewReference = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            btnApply = new Button();
            SuspendLayout();
            // 
            // cboCurrentReference
            // 
            cboCurrentReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboCurrentReference.FormattingEnabled = true;
            cboCurrentReference.Location = new Point(23, 33);
            cboCurrentReference.Name = "cboCurrentReference";
            cboCurrentReference.Size = new Size(228, 21);
            cboCurrentReference.TabIndex = 0;
            cboCurrentReference.SelectedIndexChanged += new EventHandler(cboCurrentReference_SelectedIndexChanged);
            // 
            // cboNewReference
            // 
            cboNewReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboNewReference.FormattingEnabled = true;
            cboNewReference.Location = new Point(23, 93);
            cboNewReference.Name = "cboNewReference";
            cboNewReference.Size = new Size(228, 21);
            cboNewReference.TabIndex = 0;
            cboNewReference.SelectedIndexChanged += new EventHandler(cboNewReference_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Red;
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Size = new Size(143, 13);
            label1.TabIndex = 1;
            label1.Text = "Current Alignment Reference";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.Green;
            label2.Location = new Point(20, 75);
            label2.Name = "label2";
            label2.Size = new Size(131, 13);
            label2.TabIndex = 1;
            label2.Text = "New Alignment Reference";
            // 
            // btnApply
            // 
            btnApply.Location = new Point(100, 175);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(75, 23);
            btnApply.TabIndex = 2;
            btnApply.Text = "Apply...";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // PavingReference
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(274, 215);
            this.Controls.Add(btnApply);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(cboNewReference);
            this.Controls.Add(cboCurrentReference);
            this.Name = "PavingReference";
            this.Text = "ASE Paving Reference Mgr.";
            this.Load += new EventHandler(PavingReference_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Holds designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
