/*
 * Offers two fixed curb heights as buttons. Clicking one writes its number as text, "4" or "6",
 * under gdPavingCurbHeight in the paving settings and closes the window at once. Closing from the
 * title bar writes nothing, so any height stored earlier stands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CS
{
    public class frmCurbHeightInput : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnCurbHeight4;
        private System.Windows.Forms.Button btnCurbHeight6;

        private System.ComponentModel.IContainer components = null;

        public frmCurbHeightInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The stored value is the bare digit with no unit or inch mark, although the button
        /// caption shows 4".
        /// </summary>
        private void btnCurbHeight4_Click(object sender, EventArgs e)
        {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingCurbHeight", "4");
            Close();
        }

        private void btnCurbHeight6_Click(object sender, EventArgs e)
        {
            CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "gdPavingCurbHeight", "6");
            Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be 
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal. The base call always follows, so
            // the window itself is still freed.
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
    }
}
