/*
 * Lists the standard layers that are not yet in the active drawing and lets the user create them.
 * On load, the list is filled from the first column of DotNetInterface.saStandardLayers. Every
 * name found in CsLayers.arl_LayersCollection is then removed, which leaves only the unused names.
 * Clicking, Load Selected and Load All each call CsLayers.CsCreate for a name and drop that name
 * from the list, then refresh the count label and the empty-list state. After loading, the list
 * box is the form's only record of which layers remain; the drawing is not re-read.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
#endregion // Namespaces

namespace CS {
    public class frmLayersUnused : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox lbxLayersAvailable;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Timer timDisplayLayerName;
        private System.Windows.Forms.Label lblUnusedLayersCount;
        private System.Windows.Forms.Label lblDrawingName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnLoadAll;
        private System.Windows.Forms.Button btnLoadSelected;

        #region VariableDeclarations
        /// <summary>
        /// This field initializer runs during construction, before InitializeComponent. Its text
        /// replaces the designer's "v0.0.0" placeholder in the Load handler.
        /// </summary>
        string sVersion = DotNetInterface.CsGetLispVersion();
        private System.ComponentModel.IContainer components = null;
        #endregion //VariableDeclarations

        // The form constructor.
        public frmLayersUnused() {
            // Required by designer.
            InitializeComponent();
        } // end constructor

        private void frmLayersUnused_Load(object sender, EventArgs e) {
            lblVersion.Text = sVersion;
            // Must run before saStandardLayers is read below, because the loop takes its rows from
            // that array.
            DotNetInterface.CsDataBaseLoad();
            // GetLength(0) gives the row count of the two-dimensional array, and column 0 holds
            // the layer name. For example, 40 rows add 40 names, and the sorted list box orders
            // them alphabetically.
            int lenStandardLayers = DotNetInterface.saStandardLayers.GetLength(0);
            for (int i = 0; i < lenStandardLayers; i++) {
                lbxLayersAvailable.Items.Add(DotNetInterface.saStandardLayers[i, 0]);
            }
            // Filtering happens before the empty check, so the "all layers present" message
            // appears at once when the drawing already holds every standard layer.
            FilterStandardLayers2();
            StandardLayersCheckListLengthAlt();
            lblDrawingName.Text = CsLayers.sDrawingName;
            CsLayers.csBuildStandardLayersArray();
        } // end frmLayersUnused_Load

        private void UpdateDrawingName() {
        }

        private void UpdateLayersUsedTotal() {
        }

        private void UpdateUnusedLayersCount() {
            // For example, 12 remaining names produce the text "12  (Unused)", with two spaces
            // before the parenthesis.
            lblUnusedLayersCount.Text = lbxLayersAvailable.Items.Count.ToString() + "  (Unused)";
        }

        // filter
        private void FilterStandardLayers2() {
            // The drawing's layer collection is rebuilt first, so the removals below reflect the
            // current drawing. Contains and Remove compare by string equality, so a drawing layer
            // whose name differs only in case stays in the list.
            CsLayers.LayersBuildCollection2();
            foreach (string stringLayerName in CsLayers.arl_LayersCollection) {
                if (lbxLayersAvailable.Items.Contains(stringLayerName)) {
                    lbxLayersAvailable.Items.Remove(stringLayerName);
                }
            }
            UpdateUnusedLayersCount();
        }

        // filter
        private void FilterStandardLayers() {
            // This is the array-based form of the filter. Null slots in aLayersCollection are
            // skipped rather than converted to strings.
            CsLayers.LayersBuildCollection();
            int cnt = CsLayers.aLayersCollection.GetUpperBound(0);
            for (int i = 0; i < cnt; i++) {
                if (CsLayers.aLayersCollection[i] != null)
                    if (lbxLayersAvailable.Items.Contains((CsLayers.aLayersCollection[i].ToString()))) {
                        lbxLayersAvailable.Items.Remove(CsLayers.aLayersCollection[i].ToString());
                    }
            }
            UpdateUnusedLayersCount();
        }

        private void FilterStandardLayers20120509() {
            // Unlike the two filters above, this variant neither rebuilds the collection nor
            // refreshes the count label.
            int upperBoundOfDatabaseLayersCollection = CsLayers.aLayersCollection.GetUpperBound(0);

            for (int i = 0; i < upperBoundOfDatabaseLayersCollection; i++) {
                if (CsLayers.aLayersCollection != null
                && CsLayers.aLayersCollection.Length > 1
                && CsLayers.aLayersCollection[i] != null)
                    if (lbxLayersAvailable.Items.Contains((CsLayers.aLayersCollection[i].ToString()))) {
                        lbxLayersAvailable.Items.Remove(CsLayers.aLayersCollection[i].ToString());
                    }
            }
        }

        private void CreateSelectedLayers(object sender, EventArgs e) {
            // The first pass creates layers while the selection is still intact. Removing items
            // inside this loop would shift SelectedItems and skip names.
            for (int index = 0; index < lbxLayersAvailable.SelectedItems.Count; index++) { /* loop 1 of 2 */
                string layerName = lbxLayersAvailable.SelectedItems[index].ToString();
                CsLayers.CsCreate(layerName);
            }

            // Each removal shrinks SelectedItems, so index 0 is always the next selected item. For
            // example, three selections are removed in three passes.
            while (lbxLayersAvailable.SelectedItems.Count > 0) { /* loop 2 of 2 */
                lbxLayersAvailable.Items.Remove(lbxLayersAvailable.SelectedItems[0]);
            }
            // Runs after both passes, so the empty-list message appears only once the last name is
            // gone.
            StandardLayersCheckListLengthAlt();
            UpdateUnusedLayersCount();
        }

        private void lbxLayersAvailable_Click(object sender, EventArgs e) {
            // The name is captured before removal, because SelectedItem no longer refers to it
            // once it leaves the list.
            string layerName = lbxLayersAvailable.SelectedItem.ToString();
            lbxLayersAvailable.Items.Remove(lbxLayersAvailable.SelectedItem);
            CsLayers.CsCreate(layerName);
            StandardLayersCheckListLengthAlt();
            UpdateUnusedLayersCount();
        }

        private void StandardLayersCheckListLengthAlt() {
            // An empty list turns grey and shows the message; any remaining names restore the
            // normal window color.
            if (lbxLayersAvailable.Items.Count == 0) {
                lbxLayersAvailable.BackColor = System.Drawing.SystemColors.Control;
                MessageBox.Show("All NORBELOR standard Layers are in the drawing. Purge all unused layers from the drawing to use the 'manual-load' dialog.");
            } else {
                lbxLayersAvailable.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void StandardLayersCheckListLength(object sender, EventArgs e) {
            StandardLayersCheckListLengthAlt();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void timDisplayLayerName_Tick(object sender, EventArgs e) {
        }

        private void lbxLayersUsed_SelectedIndexChanged(object sender, EventArgs e) {
        }

        #region HelpScreen
        private void HelpListBoxLayersAvailable(object sender, EventArgs e) {
            HelpWindowFormatToNormal();
        }
        private void HelpLayersAvailableTotal(object sender, EventArgs e) {
            HelpWindowFormatToNormal();
        }
        private void HelpDrawingName(object sender, EventArgs e) {
            HelpWindowFormatToNormal();
        }
        private void HelpLayerProtocol(object sender, EventArgs e) {
            HelpWindowFormatToNormal();
        }
        private void HelpClose(object sender, EventArgs e) {
            HelpWindowFormatToNormal();
        }
        private void HelpListBoxClear(object sender, EventArgs e) {
        }
        private void HelpWindowFormatToNormal() {
        }
        #endregion
        private void cbxLayerProtocol_CheckedChanged(object sender, EventArgs e) {
            // Shows the text of the event arguments object.
            MessageBox.Show(e.ToString());
        }

        private void lblDrawingName_Click(object sender, EventArgs e) {
        }

        private void btnClose_Click_1(object sender, EventArgs e) {
            this.Close();
        }

        private void btnLoadAll_Click(object sender, EventArgs e) {
            // Item 0 is always created and then removed, so the loop ends when the list is empty.
            // The empty check runs inside the loop, so its message appears right after the final
            // removal.
            while (lbxLayersAvailable.Items.Count > 0) {
                CsLayers.CsCreate(lbxLayersAvailable.Items[0].ToString());
                lbxLayersAvailable.Items.Remove(lbxLayersAvailable.Items[0]);
                StandardLayersCheckListLengthAlt();
                UpdateUnusedLayersCount();
            }
        }

        #region Clean up any resources being used.
		// Clean up any resources being used.
		protected override void Dispose( bool disposing ) {
			// Disposing the container also disposes the timer, which was created with
			// this.components as its owner.
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion //Clean up any resources being used.

        #region Windows Form Designer generated code
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lbxLayersAvailable = new System.Windows.Forms.ListBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.timDisplayLayerName = new System.Windows.Forms.Timer(this.components);
            this.lblUnusedLayersCount = new System.Windows.Forms.Label();
            this.lblDrawingName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLoadAll = new System.Windows.Forms.Button();
            this.btnLoadSelected = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbxLayersAvailable
            // 
            this.lbxLayersAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxLayersAvailable.BackColor = System.Drawing.SystemColors.Window;
            this.lbxLayersAvailable.FormattingEnabled = true;
            this.lbxLayersAvailable.Location = new System.Drawing.Point(10, 27);
            this.lbxLayersAvailable.MultiColumn = true;
            this.lbxLayersAvailable.Name = "lbxLayersAvailable";
            this.lbxLayersAvailable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxLayersAvailable.Size = new System.Drawing.Size(242, 121);
            this.lbxLayersAvailable.Sorted = true;
            this.lbxLayersAvailable.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(213, 218);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(39, 15);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "v0.0.0";
            // 
            // timDisplayLayerName
            // 
            this.timDisplayLayerName.Enabled = true;
            this.timDisplayLayerName.Interval = 1000;
            // 
            // lblUnusedLayersCount
            // 
            this.lblUnusedLayersCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUnusedLayersCount.AutoSize = true;
            this.lblUnusedLayersCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnusedLayersCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUnusedLayersCount.Location = new System.Drawing.Point(7, 218);
            this.lblUnusedLayersCount.Name = "lblUnusedLayersCount";
            this.lblUnusedLayersCount.Size = new System.Drawing.Size(65, 13);
            this.lblUnusedLayersCount.TabIndex = 7;
            this.lblUnusedLayersCount.Text = "000 Unused";
            this.lblUnusedLayersCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDrawingName
            // 
            this.lblDrawingName.AutoEllipsis = true;
            this.lblDrawingName.AutoSize = true;
            this.lblDrawingName.BackColor = System.Drawing.SystemColors.Control;
            this.lblDrawingName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDrawingName.ForeColor = System.Drawing.Color.Crimson;
            this.lblDrawingName.Location = new System.Drawing.Point(7, 5);
            this.lblDrawingName.Name = "lblDrawingName";
            this.lblDrawingName.Size = new System.Drawing.Size(143, 15);
            this.lblDrawingName.TabIndex = 7;
            this.lblDrawingName.Text = "Active Drawing Name";
            this.lblDrawingName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(88, 213);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // btnLoadAll
            // 
            this.btnLoadAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadAll.Location = new System.Drawing.Point(160, 159);
            this.btnLoadAll.Name = "btnLoadAll";
            this.btnLoadAll.Size = new System.Drawing.Size(92, 23);
            this.btnLoadAll.TabIndex = 12;
            this.btnLoadAll.Text = "Load All";
            this.btnLoadAll.UseVisualStyleBackColor = true;
            this.btnLoadAll.Click += new System.EventHandler(this.btnLoadAll_Click);
            // 
            // btnLoadSelected
            // 
            this.btnLoadSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadSelected.Location = new System.Drawing.Point(12, 159);
            this.btnLoadSelected.Name = "btnLoadSelected";
            this.btnLoadSelected.Size = new System.Drawing.Size(92, 23);
            this.btnLoadSelected.TabIndex = 12;
            this.btnLoadSelected.Text = "Load Selected";
            this.btnLoadSelected.UseVisualStyleBackColor = true;
            this.btnLoadSelected.Click += new System.EventHandler(this.CreateSelectedLayers);
            // 
            // frmLayersUnused
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(264, 242);
            this.Controls.Add(this.btnLoadSelected);
            this.Controls.Add(this.btnLoadAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblDrawingName);
            this.Controls.Add(this.lblUnusedLayersCount);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lbxLayersAvailable);
            this.MinimumSize = new System.Drawing.Size(280, 280);
            this.Name = "frmLayersUnused";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unused Layers";
            this.Load += new System.EventHandler(this.frmLayersUnused_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
    } // end public class frmLayersUnused : System.Windows.Forms.Form
} // end namespace CS
