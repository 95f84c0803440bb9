/*
 * Shows the standard layer rows in a read-only grid, with one column per name in
 * CsLayers.saStandardLayerFields and one grid row per standard row that has a layer name. The data
 * is reloaded through DotNetInterface when the form loads; Close, or Escape through CancelButton,
 * only closes the form.
 */
#region Namespaces
using System;
using System.Windows.Forms;
#endregion //Namespaces

namespace CS
{
    // The standard layers (DotNetInterface.saStandardLayers), one row per layer.
    public class DataBaseViewer : System.Windows.Forms.Form
    {
        private DataGridView dgvStandardLayers;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null; // Required by designer.

        public DataBaseViewer() { //Constructor
            // Required by designer.
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the standards every time the form opens, even when the current plan type's rows
        /// are already loaded, unlike CsLayers.csBuildStandardLayersArray, which reloads only on a
        /// change.
        /// </summary>
        private void DataBaseViewer_Load(object sender, EventArgs e) {
            DotNetInterface.CsDataBaseLoad();
            foreach (string field in CsLayers.saStandardLayerFields) {
                dgvStandardLayers.Columns.Add(field, field);
            }
            string[,] saLayers = DotNetInterface.saStandardLayers;
            // A null array leaves the grid with its column headers and no rows.
            for (int row = 0; saLayers != null && row < saLayers.GetLength(0); row++) {
                // Rows with no name in field 0 are left out, so grid row numbers need not match
                // the rows of saStandardLayers.
                if (saLayers[row, 0] != null) {
                    object[] values = new object[saLayers.GetLength(1)];
                    for (int field = 0; field < values.Length; field++) {
                        values[field] = saLayers[row, field];
                    }
                    dgvStandardLayers.Rows.Add(values);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        #region Clean up any resources being used.
        // Clean up any resources being used.
        protected override void Dispose( bool disposing ) {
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
            this.dgvStandardLayers = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardLayers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStandardLayers
            // 
            this.dgvStandardLayers.AllowUserToAddRows = false;
            this.dgvStandardLayers.AllowUserToDeleteRows = false;
            this.dgvStandardLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStandardLayers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvStandardLayers.Location = new System.Drawing.Point(12, 12);
            this.dgvStandardLayers.Name = "dgvStandardLayers";
            this.dgvStandardLayers.ReadOnly = true;
            this.dgvStandardLayers.Size = new System.Drawing.Size(760, 400);
            this.dgvStandardLayers.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(697, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DataBaseViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 457);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvStandardLayers);
            this.Name = "DataBaseViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CVL Developer Database Viewer";
            this.Load += new System.EventHandler(this.DataBaseViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardLayers)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    } // end class
} // end namespace
