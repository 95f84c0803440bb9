using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace CS._NORBELOR_StandardLayersAccessDataSetTableAdapters
{
    // Fills a table with the Grading&Drainage table of the standards database.
    public class Grading_DrainageTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        // Returns the number of rows read.
        public int Fill(DataTable dataTable)
        {
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            } // if
            using (OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=J:/WP_CAD_2013/standards.accdb"))
            {
                return new OleDbDataAdapter("SELECT * FROM [Grading&Drainage]", connection).Fill(dataTable);
            }
        } // Fill()
    }
}
