/*
 * Edits paving offset preferences for seven features on each side: edge of pavement, face and back
 * of curb, face and back of walk, right of way, and PUE. Each feature has a distance, a layer name
 * and a use flag. Load reads the fourteen distances from CsRegistry, fills the layer lists from
 * CsLayers before applying the stored names, then reads the use flags. OK writes all forty-two
 * values under CsRegistry.RegKeyCsPaving as strings and closes; Cancel closes without writing. Two
 * symmetry check boxes copy left-panel edits to the right and lock the right boxes; their state
 * isn't stored, so each opening starts with mirroring off.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace CS
{
	// Offset Preferences
	public partial class PavingSettings : Form {

		/// <summary>
		/// Builds the controls and hooks up the Load, button, value and layer listeners; no stored
		/// value is read until the form raises Load on first display.
		/// </summary>
		public PavingSettings()
		{
			InitializeComponent();
		}

		// Load Listener
		private void PavingSettings_Load(object sender, EventArgs e)
		{
			// Offset Distances
			numLeftEdgeOfPavement.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftEdgeOfPavement());
			// The designer leaves Minimum and Maximum at the NumericUpDown defaults of 0 and 100,
			// so a stored distance outside that range makes the Value assignment throw
			// ArgumentOutOfRangeException; the two decimal places only affect display. Assigning a
			// changed value to a left box raises ValueChanged and so runs offsetDistanceChanged,
			// which here just re-enables the right numerics because the mirror box starts
			// unchecked.
			numRightEdgeOfPavement.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightEdgeOfPavement());
			numLeftFaceOfCurb.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftFaceOfCurb());
			numRightFaceOfCurb.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightFaceOfCurb());
			numLeftBackOfCurb.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftBackOfCurb());
			numRightBackOfCurb.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightBackOfCurb());
			numLeftFaceOfWalk.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftFaceOfWalk());
			numRightFaceOfWalk.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightFaceOfWalk());
			numLeftBackOfWalk.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftBackOfWalk());
			numRightBackOfWalk.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightBackOfWalk());
			numLeftRightOfWay.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftRightOfWay());
			numRightRightOfWay.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightRightOfWay());
			numLeftPUE.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceLeftPUE());
			numRightPUE.Value = Convert.ToDecimal(CsRegistry.GetOffsetDistanceRightPUE());

			// Layer Names
			loadDrawingLayers();
			// The lists must be filled first. Setting Text then selects the matching item if the
			// name is listed; otherwise, with the default DropDown style, the name is kept as free
			// text, so a stored layer absent from the drawing still shows and is saved back on OK.
			cmbLayerNameLeftEdgeOfPavement.Text = CsRegistry.GetOffsetLayerNameLeftEdgeOfPavement();
			cmbLayerNameRightEdgeOfPavement.Text = CsRegistry.GetOffsetLayerNameRightEdgeOfPavement();
			cmbLayerNameLeftFaceOfCurb.Text = CsRegistry.GetOffsetLayerNameLeftFaceOfCurb();
			cmbLayerNameRightFaceOfCurb.Text = CsRegistry.GetOffsetLayerNameRightFaceOfCurb();
			cmbLayerNameLeftBackOfCurb.Text = CsRegistry.GetOffsetLayerNameLeftBackOfCurb();
			cmbLayerNameRightBackOfCurb.Text = CsRegistry.GetOffsetLayerNameRightBackOfCurb();
			cmbLayerNameLeftFaceOfWalk.Text = CsRegistry.GetOffsetLayerNameLeftFaceOfWalk();
			cmbLayerNameRightFaceOfWalk.Text = CsRegistry.GetOffsetLayerNameRightFaceOfWalk();
			cmbLayerNameLeftBackOfWalk.Text = CsRegistry.GetOffsetLayerNameLeftBackOfWalk();
			cmbLayerNameRightBackOfWalk.Text = CsRegistry.GetOffsetLayerNameRightBackOfWalk();
			cmbLayerNameLeftRightOfWay.Text = CsRegistry.GetOffsetLayerNameLeftRightOfWay();
			cmbLayerNameRightRightOfWay.Text = CsRegistry.GetOffsetLayerNameRightRightOfWay();
			cmbLayerNameLeftPUE.Text = CsRegistry.GetOffsetLayerNameLeftPUE();
			cmbLayerNameRightPUE.Text = CsRegistry.GetOffsetLayerNameRightPUE();

			// Use Values
			chkUseLeftEdgeOfPavement.Checked = CsRegistry.getOffsetUseLeftEdgeOfPavement();
			// The getters return bool directly, while OK writes the flags back through
			// Convert.ToString, giving the strings True or False.
			chkUseRightEdgeOfPavement.Checked = CsRegistry.getOffsetUseRightEdgeOfPavement();
			chkUseLeftFaceOfCurb.Checked = CsRegistry.getOffsetUseLeftFaceOfCurb();
			chkUseRightFaceOfCurb.Checked = CsRegistry.getOffsetUseRightFaceOfCurb();
			chkUseLeftBackOfCurb.Checked = CsRegistry.getOffsetUseLeftBackOfCurb();
			chkUseRightBackOfCurb.Checked = CsRegistry.getOffsetUseRightBackOfCurb();
			chkUseLeftFaceOfWalk.Checked = CsRegistry.getOffsetUseLeftFaceOfWalk();
			chkUseRightFaceOfWalk.Checked = CsRegistry.getOffsetUseRightFaceOfWalk();
			chkUseLeftBackOfWalk.Checked = CsRegistry.getOffsetUseLeftBackOfWalk();
			chkUseRightBackOfWalk.Checked = CsRegistry.getOffsetUseRightBackOfWalk();
			chkUseLeftRightOfWay.Checked = CsRegistry.getOffsetUseLeftRightOfWay();
			chkUseRightRightOfWay.Checked = CsRegistry.getOffsetUseRightRightOfWay();
			chkUseLeftPUE.Checked = CsRegistry.getOffsetUseLeftPUE();
			chkUseRightPUE.Checked = CsRegistry.getOffsetUseRightPUE();
		}

		// fills every layer combo box of every panel with the drawing's layers
		public void loadDrawingLayers()
		{
			// The layer list is fetched once and reused for every box. Only panels that are direct
			// children of the form are searched, and only their direct ComboBox children, so the
			// fourteen boxes in the two side panels are filled and the symmetry and help panels
			// add nothing.
			ArrayList layers = CsLayers.layersBuildArrayList();
			foreach (Panel panel in this.Controls.OfType<Panel>())
			{
				foreach (ComboBox combo in panel.Controls.OfType<ComboBox>())
				{
					// The foreach casts each entry to string. Items is never cleared, so a second
					// call appends every layer again; with Sorted set, items end up alphabetical
					// whatever the list's order.
					foreach (string layer in layers)
					{
						// Names containing a pipe character are skipped and never offered.
						if (!layer.Contains("|"))
							combo.Items.Add(layer);
					}
					// Picks the alphabetically first layer as a default, which Load then overrides
					// with the stored name. If no layer survives the filter, the box is empty and
					// index 0 throws ArgumentOutOfRangeException. On a left box this raises
					// SelectedValueChanged and thus layerNameChanged.
					combo.SelectedIndex = 0;
				}
			}
		}

#region Buttons

		// OK Listener
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Save Values
			//*************** LEFT
			// Left Edge of Pavement
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftEdgeOfPavement", numLeftEdgeOfPavement.Value.ToString() );
			// Left Face of Curb
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftFaceOfCurb", numLeftFaceOfCurb.Value.ToString() );
			// Left Back of Curb
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftBackOfCurb", numLeftBackOfCurb.Value.ToString() );
			// Left Face of Walk
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftFaceOfWalk", numLeftFaceOfWalk.Value.ToString() );
			// Left Back of Walk
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftBackOfWalk", numLeftBackOfWalk.Value.ToString() );
			// Left Right of way
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftRightOfWay", numLeftRightOfWay.Value.ToString() );
			// Left PUE
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceLeftPUE", numLeftPUE.Value.ToString() );
			
			//*************** RIGHT
			// Right Edge of Pavement
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightEdgeOfPavement", numRightEdgeOfPavement.Value.ToString() );
			// Right Face of Curb
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightFaceOfCurb", numRightFaceOfCurb.Value.ToString() );
			// Right Back of Curb
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightBackOfCurb", numRightBackOfCurb.Value.ToString() );
			// Right Face of Walk
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightFaceOfWalk", numRightFaceOfWalk.Value.ToString() );
			// Right Back of Walk
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightBackOfWalk", numRightBackOfWalk.Value.ToString() );
			// Right Right of way
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightRightOfWay", numRightRightOfWay.Value.ToString() );
			// Right PUE
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetDistanceRightPUE", numRightPUE.Value.ToString() );

			// Layer Names
			// *************************** LEFT
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftEdgeOfPavement", cmbLayerNameLeftEdgeOfPavement.Text.ToString() );
			// Text is saved rather than the selected item, so a typed or unlisted name is stored
			// as entered, including an empty string if the box was cleared. The distances above
			// went through decimal.ToString, which uses the current culture's decimal separator.
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftFaceOfCurb", cmbLayerNameLeftFaceOfCurb.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftBackOfCurb", cmbLayerNameLeftBackOfCurb.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftFaceOfWalk", cmbLayerNameLeftFaceOfWalk.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftBackOfWalk", cmbLayerNameLeftBackOfWalk.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftRightOfWay", cmbLayerNameLeftRightOfWay.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameLeftPUE", cmbLayerNameLeftPUE.Text.ToString() );
			
			// *********************** RIGHT
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightEdgeOfPavement", cmbLayerNameRightEdgeOfPavement.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightFaceOfCurb", cmbLayerNameRightFaceOfCurb.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightBackOfCurb", cmbLayerNameRightBackOfCurb.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightFaceOfWalk", cmbLayerNameRightFaceOfWalk.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightBackOfWalk", cmbLayerNameRightBackOfWalk.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightRightOfWay", cmbLayerNameRightRightOfWay.Text.ToString() );
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetLayerNameRightPUE", cmbLayerNameRightPUE.Text.ToString() );
			
			// Use Values

			// *************************** LEFT
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftEdgeOfPavement", Convert.ToString( chkUseLeftEdgeOfPavement.Checked));
			// Unlike distances and names, flags are written alternating left and right. The mirror
			// check boxes have no key, so mirroring is saved only as the copied right-side values.
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightEdgeOfPavement", Convert.ToString( chkUseRightEdgeOfPavement.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftFaceOfCurb", Convert.ToString( chkUseLeftFaceOfCurb.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightFaceOfCurb", Convert.ToString( chkUseRightFaceOfCurb.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftBackOfCurb", Convert.ToString( chkUseLeftBackOfCurb.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightBackOfCurb", Convert.ToString( chkUseRightBackOfCurb.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftFaceOfWalk", Convert.ToString( chkUseLeftFaceOfWalk.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightFaceOfWalk", Convert.ToString( chkUseRightFaceOfWalk.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftBackOfWalk", Convert.ToString( chkUseLeftBackOfWalk.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightBackOfWalk", Convert.ToString( chkUseRightBackOfWalk.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftRightOfWay", Convert.ToString( chkUseLeftRightOfWay.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightRightOfWay", Convert.ToString( chkUseRightRightOfWay.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseLeftPUE", Convert.ToString( chkUseLeftPUE.Checked));
			CsRegistry.RegKeyStoreString(CsRegistry.RegKeyCsPaving, "OffsetUseRightPUE", Convert.ToString( chkUseRightPUE.Checked));

			// Close runs only after all forty-two writes. No value is checked first, and a
			// disabled right control is still saved with whatever it holds.
			Close();
		}

		// Cancel Listener
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Nothing is written, so every edit made in the form is dropped and the stored values
			// stay as they were.
			Close();
		}

		/*********************************** MIRROR FUNCTIONS BEGIN **********************************************/
		private void mirrorLayerNames()
		{
			// Copies by Text, so an unlisted left name reaches the right row as free text; use
			// flags are never mirrored.
			cmbLayerNameRightEdgeOfPavement.Text = cmbLayerNameLeftEdgeOfPavement.Text;
			cmbLayerNameRightFaceOfCurb.Text = cmbLayerNameLeftFaceOfCurb.Text;
			cmbLayerNameRightBackOfCurb.Text = cmbLayerNameLeftBackOfCurb.Text;
			cmbLayerNameRightFaceOfWalk.Text = cmbLayerNameLeftFaceOfWalk.Text;
			cmbLayerNameRightBackOfWalk.Text = cmbLayerNameLeftBackOfWalk.Text;
			cmbLayerNameRightRightOfWay.Text = cmbLayerNameLeftRightOfWay.Text;
			cmbLayerNameRightPUE.Text = cmbLayerNameLeftPUE.Text;
		}

		private void mirrorDistances()
		{
			// Both sides share the default 0 to 100 range, so any left value fits. The right boxes
			// have no ValueChanged listener, so these assignments don't call back into
			// offsetDistanceChanged.
			numRightEdgeOfPavement.Value = numLeftEdgeOfPavement.Value;
			numRightFaceOfCurb.Value = numLeftFaceOfCurb.Value;
			numRightBackOfCurb.Value = numLeftBackOfCurb.Value;
			numRightFaceOfWalk.Value = numLeftFaceOfWalk.Value;
			numRightBackOfWalk.Value = numLeftBackOfWalk.Value;
			numRightRightOfWay.Value = numLeftRightOfWay.Value;
			numRightPUE.Value = numLeftPUE.Value;
		}

		//*****************************************LAYER NAME FUNCTIONS*******************************************//
		// this function disables RIGHT Side Layers from being chosen...useful for SYMMETRY	
		public void disableRightLayers()
		{
			// A disabled box can't be edited but keeps its Text, which OK still saves.
			cmbLayerNameRightEdgeOfPavement.Enabled = false;
			cmbLayerNameRightFaceOfCurb.Enabled = false;
			cmbLayerNameRightBackOfCurb.Enabled = false;
			cmbLayerNameRightFaceOfWalk.Enabled = false;
			cmbLayerNameRightBackOfWalk.Enabled = false;
			cmbLayerNameRightRightOfWay.Enabled = false;
			cmbLayerNameRightPUE.Enabled = false;
		}

		// this function enables RIGHT Side Layers from being chosen...useful for SYMMETRY is disabled
		public void enableRightLayers()
		{
			// Re-enabling leaves the mirrored names in place until the user changes them.
			cmbLayerNameRightEdgeOfPavement.Enabled = true;
			cmbLayerNameRightFaceOfCurb.Enabled = true;
			cmbLayerNameRightBackOfCurb.Enabled = true;
			cmbLayerNameRightFaceOfWalk.Enabled = true;
			cmbLayerNameRightBackOfWalk.Enabled = true;
			cmbLayerNameRightRightOfWay.Enabled = true;
			cmbLayerNameRightPUE.Enabled = true;
		}

		//************************************ OFFSET DISTANCE FUNCTIONS **************/
		// this function disables the right numerics (Offset Distances)
		public void disableRightNumerics()
		{
			// Only the seven right distances are locked; the right use check boxes stay editable
			// while mirroring.
			numRightEdgeOfPavement.Enabled = false;
			numRightFaceOfCurb.Enabled = false;
			numRightBackOfCurb.Enabled = false;
			numRightFaceOfWalk.Enabled = false;
			numRightBackOfWalk.Enabled = false;
			numRightRightOfWay.Enabled = false;
			numRightPUE.Enabled = false;
		}

		// this function enables the right numerics (Offset Distances)
		public void enableRightNumerics()
		{
			numRightEdgeOfPavement.Enabled = true;
			numRightFaceOfCurb.Enabled = true;
			numRightBackOfCurb.Enabled = true;
			numRightFaceOfWalk.Enabled = true;
			numRightBackOfWalk.Enabled = true;
			numRightRightOfWay.Enabled = true;
			numRightPUE.Enabled = true;
		}
		/*********************************** MIRROR FUNCTIONS END **********************************************/

		/*************************** LISTENERS *********************************/
		private void layerNameChanged(object sender, EventArgs e)
		{
			// Raised by selection change or click on any left layer box and by toggling the mirror
			// box. While checked, every call re-copies all seven names, so the right side tracks
			// the left; unchecking only unlocks and keeps the copied names.
			if(chkMirrorLayerNames.Checked)
			{
				disableRightLayers();
				mirrorLayerNames();
			}
			else
			{
				enableRightLayers();
			}
		}
		//------------------------------------- OFFSET DISTANCES 
		private void offsetDistanceChanged(object sender, EventArgs e)
		{
			// Raised by each left numeric and by the mirror box, so checking it copies all seven
			// distances at once. For example, a left face of curb of 12.00 becomes 12.00 on the
			// right, and later left edits keep copying. Unchecking unlocks the right boxes without
			// restoring their earlier values.
			if(chkMirrorOffsetDistances.Checked)
			{
				disableRightNumerics();
				mirrorDistances();
			}
			else
			{
				enableRightNumerics();
			}
		}
		/************************** LISTENERS ENDS ******************************/
#endregion Buttons
	}
}
