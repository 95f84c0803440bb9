/*
 * Empty Windows Forms window that only builds its designer components.
 */
using System.Windows.Forms;

namespace CS
    {
    public partial class CsSymbols : Form
        {
        public CsSymbols()
            {
            InitializeComponent();
            }
        }
    }
