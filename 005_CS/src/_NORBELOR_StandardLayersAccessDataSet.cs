using System.Data;

namespace CS
{
    // The standard layers of the standards database; CsDatabase binds to its table "Grading&Drainage".
    public class _NORBELOR_StandardLayersAccessDataSet : DataSet
    {
        public _NORBELOR_StandardLayersAccessDataSet()
        {
            DataSetName = "_NORBELOR_StandardLayersAccessDataSet";
            Tables.Add("Grading&Drainage");
            foreach (string field in CsLayers.saStandardLayerFields)
            {
                _Grading_Drainage.Columns.Add(field);
            } // foreach
        } // constructor

        public DataTable _Grading_Drainage
        {
            get { return Tables["Grading&Drainage"]; }
        }
    }
}
