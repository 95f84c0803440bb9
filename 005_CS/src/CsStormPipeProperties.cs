/*
 * Dialog that edits the storm pipe values held in VisualLispInterface: Load copies them in, and OK
 * copies them back and closes.
 */
using System;
using System.Windows.Forms;

namespace CS
    {
    public partial class CsStormPipeProperties : Form
        {
        public CsStormPipeProperties()
            {
            InitializeComponent();
            }

        private void CsStormPipeProperties_Load(object sender, EventArgs e)
            {
            this.tbxPipeName.Text = VisualLispInterface.stormPipeId;
            this.cbxStormPipeMaterial.Enabled = false;
            // Width is kept in feet and shown in inches, so 1.5 becomes 18; results outside the
            // spinner's 1 to 200 range throw.
            this.numStormPipeWidth.Value = Convert.ToDecimal(VisualLispInterface.stormPipeWidth * 12);
            // The pattern size must fit the track bar's 1 to 10 range.
            this.trackBar1.Value = (Convert.ToSByte(VisualLispInterface.patternSize));
            this.lblPatternScale.Text = Convert.ToString(VisualLispInterface.patternSize);
            }

        private void numStormPipeWidth_ValueChanged(object sender, EventArgs e)
            {
            }

        private void button1_Click(object sender, EventArgs e)
            {
            VisualLispInterface.stormPipeId = tbxPipeName.Text;
            // Converts inches back to feet, so 24 becomes 2.0; the disabled material box is not
            // written back.
            VisualLispInterface.stormPipeWidth = Convert.ToDouble(this.numStormPipeWidth.Value) / 12.0;
            VisualLispInterface.patternSize = (short)trackBar1.Value;
            this.Close();
            }

        private void trackBar1_Scroll(object sender, EventArgs e)
            {
            this.lblPatternScale.Text = this.trackBar1.Value.ToString();
            }
        }

    }
