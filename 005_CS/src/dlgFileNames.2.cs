using System.Windows.Forms;

namespace CS
{
    public partial class dlgFileNames : Form
    {
        public dlgFileNames()
        {
            InitializeComponent();
        }
    }
}
