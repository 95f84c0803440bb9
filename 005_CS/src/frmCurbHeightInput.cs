/*
 * A small, topmost tool window that asks for a curb height. Each of its two buttons writes its
 * height as the string "4" or "6" to gdPavingCurbHeight under the paving registry key, then closes
 * the window. Closing the window any other way writes nothing, so whatever value was stored before
 * remains.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;
using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;
#endregion //Namespaces

namespace CS
{
    public class frmCurbHeightInput : System.Windows.Forms.Form
    {
        private Button btnCurbHeight4;
        private Button btnCurbHeight6;
        private System.ComponentModel.IContainer components = null; // Required by designer.

        public frmCurbHeightInput() { //Constructor
            // Required by designer.
            InitializeComponent();
        }

        /// <summary>
        /// The value is stored as text without a unit; the inch mark appears only in the button
        /// caption.
        /// </summary>
        private void btnCurbHeight4_Click(object sender, EventArgs e) {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingCurbHeight", "4");
            this.Close();
        }

        private void btnCurbHeight6_Click (object sender, EventArgs e) {
            // Uses the same key and value name as the 4-inch button, so the last click always
            // overwrites the earlier one.
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingCurbHeight", "6");
            this.Close();  
        }

        #region Clean up any resources being used.
        // Clean up any resources being used.
        protected override void Dispose( bool disposing ) {
            // Releases the designer container only when disposing explicitly.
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
            this.btnCurbHeight4 = new System.Windows.Forms.Button();
            this.btnCurbHeight6 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCurbHeight4
            // 
            this.btnCurbHeight4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnCurbHeight4.Location = new System.Drawing.Point(12, 12);
            this.btnCurbHeight4.Name = "btnCurbHeight4";
            this.btnCurbHeight4.Size = new System.Drawing.Size(70, 40);
            this.btnCurbHeight4.TabIndex = 0;
            this.btnCurbHeight4.Text = "4\"";
            this.btnCurbHeight4.UseVisualStyleBackColor = true;
            this.btnCurbHeight4.Click += new System.EventHandler(this.btnCurbHeight4_Click);
            // 
            // btnCurbHeight6
            // 
            this.btnCurbHeight6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCurbHeight6.Location = new System.Drawing.Point(102, 12);
            this.btnCurbHeight6.Name = "btnCurbHeight6";
            this.btnCurbHeight6.Size = new System.Drawing.Size(70, 40);
            this.btnCurbHeight6.TabIndex = 0;
            this.btnCurbHeight6.Text = "6\"";
            this.btnCurbHeight6.UseVisualStyleBackColor = true;
            this.btnCurbHeight6.Click += new System.EventHandler(this.btnCurbHeight6_Click);
            // 
            // frmCurbHeightInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 66);
            this.Controls.Add(this.btnCurbHeight6);
            this.Controls.Add(this.btnCurbHeight4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCurbHeightInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Curb Height Selection";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

    } // end class
} // end namespace
