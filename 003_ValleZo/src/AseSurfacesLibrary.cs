/*
 * Shows the drawing's surface names in a list and records the user's pick as the base surface. On
 * load, the list is filled from AseSurfaces.SurfacesGetDefined() and the OK button is disabled.
 * Each selection change writes the chosen name straight into the shared static
 * AseSurfaces.sSurfaceEG. The value is therefore set before OK is pressed, and OK only closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;


namespace ValleZo
{
	/// <summary>
	/// Dialog box for selecting the base surface from the surfaces defined in the drawing
	/// </summary>
	public class AseSurfacesLibrary : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Button btnSurfaceListOK;
		private System.Windows.Forms.ListBox lbxSurfaceNames;
		private System.ComponentModel.IContainer components = null;

		public AseSurfacesLibrary()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			MessageBox.Show("\r\nASE Initialization test 'AseSurfacesLibrary.cs'----------##########################################\r\n");
		}

		/// <summary>
		/// Loads the surface names and disables the OK button until a surface is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AseSurfacesLibrary_Load(object sender, EventArgs e)
		{
			SurfaceNamesLoad();
			// Disabled after loading so no base surface can be confirmed until the list has a
			// selection; the selection handler re-enables it.
			btnSurfaceListOK.Enabled = false;
		} // End AseSurfacesLibrary_Load method ----------------------------- #### ------------------

		/// <summary>
		/// Populates the Surface List Select Box
		/// </summary>
		private void SurfaceNamesLoad()
		{
			// Names are read from index 0 until the first null entry, so the returned array must
			// carry a null after the last name.
			string[] EntityNames = AseSurfaces.SurfacesGetDefined();
			int i = 0;
			string EN = EntityNames[i];
			while (EN != null)
			{
				// Item order here doesn't matter because the list box has Sorted set and places
				// each name alphabetically.
				lbxSurfaceNames.Items.Add(EN);
				i += 1;
				EN = EntityNames[i];
			}
		}

		private void lbxSurfaceNames_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handles the OK button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnSurfaceListOK_Click(object sender, EventArgs e)
		{
			// Closes only; the chosen name was already stored by the selection handler.
			this.Close();
		} // End btnSurfaceListOK method ----------------------------- ### ------------------

		/// <summary>
		/// Selected item from the Surface list.  This allows the OK button to become enabled.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbxSurfaceNames_SelectedValueChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which leaves the button and the stored
			// surface name untouched.
			if (lbxSurfaceNames.SelectedIndex >= 0)
			{
				btnSurfaceListOK.Enabled = true;
				// The stored value is the item text as shown, written on every selection change
				// rather than on OK.
				AseSurfaces.sSurfaceEG = lbxSurfaceNames.Items[lbxSurfaceNames.SelectedIndex].ToString();
			} // END If(SelectedIndex)
		} // End lbxSurfaceNames_SelectValueChanged method --------------- ### --------------- ### ----------

		private void lbxSurfaceNames_SelectedIndexChanged_1(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.btnSurfaceListOK = new System.Windows.Forms.Button();
			this.lbxSurfaceNames = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// btnSurfaceListOK
			// 
			this.btnSurfaceListOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnSurfaceListOK.Location = new System.Drawing.Point(97, 177);
			this.btnSurfaceListOK.Name = "btnSurfaceListOK";
			this.btnSurfaceListOK.Size = new System.Drawing.Size(130, 23);
			this.btnSurfaceListOK.TabIndex = 1;
			this.btnSurfaceListOK.Text = "Use as \'BASE\'Surface";
			this.btnSurfaceListOK.UseVisualStyleBackColor = true;
			this.btnSurfaceListOK.Click += new System.EventHandler(this.btnSurfaceListOK_Click);
			// 
			// lbxSurfaceNames
			// 
			this.lbxSurfaceNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbxSurfaceNames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbxSurfaceNames.FormattingEnabled = true;
			this.lbxSurfaceNames.HorizontalScrollbar = true;
			this.lbxSurfaceNames.Location = new System.Drawing.Point(12, 28);
			this.lbxSurfaceNames.Name = "lbxSurfaceNames";
			this.lbxSurfaceNames.ScrollAlwaysVisible = true;
			this.lbxSurfaceNames.Size = new System.Drawing.Size(300, 119);
			this.lbxSurfaceNames.Sorted = true;
			this.lbxSurfaceNames.TabIndex = 2;
			this.lbxSurfaceNames.SelectedIndexChanged += new System.EventHandler(this.lbxSurfaceNames_SelectedIndexChanged_1);
			this.lbxSurfaceNames.SelectedValueChanged += new System.EventHandler(this.lbxSurfaceNames_SelectedValueChanged);
			// 
			// AseSurfacesLibrary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 212);
			this.Controls.Add(this.lbxSurfaceNames);
			this.Controls.Add(this.btnSurfaceListOK);
			this.MinimumSize = new System.Drawing.Size(340, 250);
			this.Name = "AseSurfacesLibrary";
			this.Text = "AseSurfacesLibrary";
			this.Load += new System.EventHandler(this.AseSurfacesLibrary_Load);
			this.ResumeLayout(false);

		}

		#endregion

	} ////  End of the AseSurfacesLibrary class
} // End of namespace
