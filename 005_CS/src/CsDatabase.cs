/*
 * A Windows Forms dialog whose Load handler pulls layer data from an Access database through two
 * separate routes. First, the designer-created table adapter fills one table of the typed dataset.
 * Then the form opens its own OLE DB connection, reads every row of the layers table into an
 * untyped DataSet, closes the connection and shows the resulting table's name in a message box.
 * The Find button's handler catches OLE DB exceptions and shows their full text.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Data.OleDb;
using Microsoft.Win32;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CS {
    public class CsDatabase : System.Windows.Forms.Form
    {
        private System.Data.DataSet aseDataSet;
        /// <summary>
        /// Created together with the form and left closed; CsDatabase_Load opens it only around its
        /// single Fill call.
        /// </summary>
        public System.Data.OleDb.OleDbConnection aseOleDbConnection = new System.Data.OleDb.OleDbConnection(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=J:/WP_CAD_2013/standards.accdb");
        System.Data.OleDb.OleDbDataAdapter aseTableAdapter = new System.Data.OleDb.OleDbDataAdapter();
        System.Data.OleDb.OleDbCommand aseOleDbSelect = new System.Data.OleDb.OleDbCommand();
        System.Data.OleDb.OleDbCommand aseOleDbInsert = new System.Data.OleDb.OleDbCommand();
        System.Data.OleDb.OleDbCommand aseOleDbUpdate = new System.Data.OleDb.OleDbCommand();
        System.Data.OleDb.OleDbCommand aseOleDbDelete = new System.Data.OleDb.OleDbCommand();
        private _NORBELOR_StandardLayersAccessDataSet _NORBELOR_StandardLayersAccessDataSet;
        private System.Windows.Forms.BindingSource gradingDrainageBindingSource;
        private global::CS._NORBELOR_StandardLayersAccessDataSetTableAdapters.Grading_DrainageTableAdapter grading_DrainageTableAdapter;
        private System.Windows.Forms.TextBox tbxLayerName;
        private Label label1;
        private Button btnDbaseRecordFind;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private Label label2;
        private Label label3;
        private Label label4;
        private System.ComponentModel.IContainer components = null;

        public CsDatabase() {
            InitializeComponent();
        }

        private void CsDatabase_Load(object sender, EventArgs e) {
            // ClearBeforeFill is set to true in InitializeComponent, so each fill replaces the
            // table's rows instead of appending to them.
            this.grading_DrainageTableAdapter.Fill(this._NORBELOR_StandardLayersAccessDataSet._Grading_Drainage);
            // http://connectionstrings.com/ms-access
            aseOleDbConnection.Open();
            aseDataSet = new DataSet();

            // This replaces the adapter created in the field initializer with one bound to a
            // select over every column of the layers table.
            aseTableAdapter = new System.Data.OleDb.OleDbDataAdapter(@"Select * from layers", aseOleDbConnection);
            // Because the DataSet is new and the query returns one result set, the result becomes
            // table 0. With no table mapping, ADO.NET names that table "Table".
            aseTableAdapter.Fill(aseDataSet);
            // Closed straight after the fill, because the DataSet keeps its own in-memory copy of
            // the rows.
            aseOleDbConnection.Close();

            DataTable ab = aseDataSet.Tables[0];
            MessageBox.Show("TableName = " + ab.TableName.ToString());
        }

        /// <summary>
        /// Only OleDbException is caught here; any other exception type propagates out of the click
        /// handler.
        /// </summary>
        private void btnDbaseRecordFind_Click(object sender, EventArgs e) {
            try {
                
            } catch (OleDbException oleDbEx) {
                MessageBox.Show(oleDbEx.ToString());
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gradingDrainageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._NORBELOR_StandardLayersAccessDataSet = new CS._NORBELOR_StandardLayersAccessDataSet();
            this.grading_DrainageTableAdapter = new CS._NORBELOR_StandardLayersAccessDataSetTableAdapters.Grading_DrainageTableAdapter();
            this.tbxLayerName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDbaseRecordFind = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gradingDrainageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._NORBELOR_StandardLayersAccessDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gradingDrainageBindingSource
            // 
            this.gradingDrainageBindingSource.DataMember = "Grading&Drainage";
            this.gradingDrainageBindingSource.DataSource = this._NORBELOR_StandardLayersAccessDataSet;
            // 
            // _NORBELOR_StandardLayersAccessDataSet
            // 
            this._NORBELOR_StandardLayersAccessDataSet.DataSetName = "_NORBELOR_StandardLayersAccessDataSet";
            this._NORBELOR_StandardLayersAccessDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grading_DrainageTableAdapter
            // 
            this.grading_DrainageTableAdapter.ClearBeforeFill = true;
            // 
            // tbxLayerName
            // 
            this.tbxLayerName.Location = new System.Drawing.Point(32, 42);
            this.tbxLayerName.Name = "tbxLayerName";
            this.tbxLayerName.Size = new System.Drawing.Size(131, 20);
            this.tbxLayerName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Layer Name";
            // 
            // btnDbaseRecordFind
            // 
            this.btnDbaseRecordFind.Location = new System.Drawing.Point(35, 69);
            this.btnDbaseRecordFind.Name = "btnDbaseRecordFind";
            this.btnDbaseRecordFind.Size = new System.Drawing.Size(75, 23);
            this.btnDbaseRecordFind.TabIndex = 2;
            this.btnDbaseRecordFind.Text = "Find";
            this.btnDbaseRecordFind.UseVisualStyleBackColor = true;
            this.btnDbaseRecordFind.Click += new System.EventHandler(this.btnDbaseRecordFind_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(179, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(295, 42);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 0;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(411, 42);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(328, 20);
            this.textBox3.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(179, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Line Weight";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(295, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Line Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(410, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Description";
            // 
            // CsDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 117);
            this.Controls.Add(this.btnDbaseRecordFind);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tbxLayerName);
            this.Name = "CsDatabase";
            this.Text = "CS Database";
            this.Load += new System.EventHandler(this.CsDatabase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradingDrainageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._NORBELOR_StandardLayersAccessDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Clean up any resources being used.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
