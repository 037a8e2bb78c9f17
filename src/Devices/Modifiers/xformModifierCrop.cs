/*
 * Runs a modal crop editor for a CropDevice whose datamap is shown in a preview panel. The caller
 * assigns dlgCropDevice before showing the form; Load closes at once if that device or its datamap
 * is missing, otherwise it sizes the spin boxes to the datamap and seeds a separate local
 * CropDevice from it. Spin boxes, nudge buttons, Ctrl+arrow keys, corner and center buttons,
 * clipboard, Default, Reset, the landscape size dialog and crop lines dragged in the preview all
 * edit only the local device, then refresh the derived right/bottom values, labels and preview.
 * The shared m_nDoBlockEvents flag keeps the ValueChanged handlers from reacting while code writes
 * the spin boxes. Only the OK handler touches the source device, passing the local device to its
 * Copy.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Unreal;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierCrop : XtraForm
	{
        private const int NUDGE_MINIMUM = 1;
        /// <summary>
        /// Upper bound for the nudge step spin box, in pixels moved per nudge.
        /// </summary>
        private const int NUDGE_MAXIMUM = 1000;
        private const int NUDGE_DEFAULT = 10;                               // must be within minimax above

        // Source device parameter set (READ ONLY access) used to initialize
        // and restore the local device.

        private CropDevice m_cCropDeviceSource = null;

        // Local device parameter set used to edit the dialog properties.

        private CropDevice m_cCropDeviceLocal = new CropDevice();

        // Event blocker to disable event handling when initializing modal

        private bool m_nDoBlockEvents = false;

		/// <summary>
		/// Designer container that owns the tooltip component and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #region Microsoft Generated Controls

        private DevExpress.XtraEditors.LabelControl labelControlTop;
        private DevExpress.XtraEditors.LabelControl labelControlLeft;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlBottom;
        private DevExpress.XtraEditors.LabelControl labelControlRight;
        private DevExpress.XtraEditors.LabelControl labelControlSourceWidth;
        private DevExpress.XtraEditors.LabelControl labelControlSourceLength;
        private ToolTip toolTipMain;
        private DevExpress.XtraEditors.LabelControl labelControlBottomMargin;
        private DevExpress.XtraEditors.LabelControl labelControlRightMargin;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SpinEdit spinEditLeft;
        private DevExpress.XtraEditors.SpinEdit spinEditTop;
        private DevExpress.XtraEditors.SpinEdit spinEditRight;
        private DevExpress.XtraEditors.SpinEdit spinEditBottom;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
        private DevExpress.XtraEditors.LabelControl labelControlNewSizeValue;
		private DevExpress.XtraEditors.LabelControl labelControlOriginalSizeValue;
		private DevExpress.XtraEditors.LabelControl labelControlNewSize;
		private DevExpress.XtraEditors.LabelControl labelControlOriginalSize;
		private DevExpress.XtraEditors.LabelControl labelControlNewSizeArea;
		private DevExpress.XtraEditors.LabelControl labelControlOriginalSizeArea;
		private DevExpress.XtraEditors.SimpleButton simpleButtonUnreal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCenterHorizontal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCenterVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTopLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTopRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBottomLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBottomRight;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
		private DevExpress.XtraEditors.SimpleButton simpleButtonNudgeS;
		private DevExpress.XtraEditors.SimpleButton simpleButtonNudgeE;
		private DevExpress.XtraEditors.SimpleButton simpleButtonNudgeW;
		private DevExpress.XtraEditors.SimpleButton simpleButtonNudgeN;
		private DevExpress.XtraEditors.LabelControl labelControlNudge;
		private DevExpress.XtraEditors.SpinEdit spinEditNudge;
		private DevExpress.XtraEditors.LabelControl labelControlNudgePixels;
		#endregion

        /// <summary>
        /// The designer controls must exist before InitializeFormContent configures them; nothing
        /// here reads crop data, which happens in Load once dlgCropDevice has been set.
        /// </summary>
        public xformModifierCrop()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets up everything that does not depend on the datamap: dialog helpers, the nudge step
        /// range, the nudge button images, the UE button's visibility, tooltips and the preview's
        /// crop line subscription.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;       // animated wait

            // Held for the whole setup so that value assignments to the controls do not run any of
            // the edit handlers.
            m_nDoBlockEvents = true;                    // disable event handling

            //
            // Initialize Generic DialogBase forms
            //

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            //
            // Stock Button and Form Properities
            //

            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The nudge step ranges from 1 to NUDGE_MAXIMUM and is masked for numeric entry, so
            // the Nudge methods always read a whole, positive step.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditNudge, decimal.One, NUDGE_MAXIMUM);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditNudge);
            spinEditNudge.Value = NUDGE_DEFAULT;                                                // needs value within minimax above 

			// The four nudge buttons get direction images; their clicks and Ctrl+arrow keys both
			// go to the same Nudge methods.
			DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonNudgeN, Properties.Resources.imgCameraNavN);
			DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonNudgeE, Properties.Resources.imgCameraNavE);
			DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonNudgeS, Properties.Resources.imgCameraNavS);
			DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonNudgeW, Properties.Resources.imgCameraNavW);

			// hide Unreal crap if necessary
			if (Settings.Dimensions.ShowUnrealEngine == true)
			{
				// The UE button appears only when the dimensions setting is true; Visible is set
				// explicitly on both branches.
				simpleButtonUnreal.Visible = true;
			}
			else
			{
				simpleButtonUnreal.Visible = false;
			}

			/*
			 * Register Context Sensitive Help
			 */

			toolTipMain.SetToolTip(labelControlRightMargin, Properties.Resources.zFormModifier_ContextHelp_MarginRight);
			// Tooltips explain the computed margin labels and the original datamap size labels,
			// none of which are editable.
			toolTipMain.SetToolTip(labelControlBottomMargin, Properties.Resources.zFormModifier_ContextHelp_MarginBottom);
			toolTipMain.SetToolTip(labelControlSourceWidth, Properties.Resources.zForm_ContextHelp_DatamapWidth);
			toolTipMain.SetToolTip(labelControlSourceLength, Properties.Resources.zForm_ContextHelp_DatamapLength);

            // Subscribed in code rather than in the designer; when the user drags crop lines in
            // the preview, the handler pushes those edges into the local device and the spin
            // boxes.
            xucPreviewBitmapMain.CropLineChanged += xucPreviewBitmapMain_CropLineChanged;

            // Editing handlers are active again from here on, although Load blocks them again
            // while it fills the controls.
            m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Set-only reference to the device being edited; it must be assigned before the form
		/// loads, because Load closes the form when it is null. It is read during editing and
		/// written only by OK.
		/// </summary>
		public CropDevice dlgCropDevice
		{
			set
			{
				m_cCropDeviceSource = value;
			}
		}

		/// <summary>
        /// Load form controls with last recorded Recipe modifier settings (if any).
		/// </summary>

		private void xformModifierCrop_Load(object sender, EventArgs e)
		{
            Cursor.Current = Cursors.AppStarting;       // animated wait

			m_nDoBlockEvents = true;                    // disable event handling

			// Without a source device or a datamap there is nothing to crop, so the form closes
			// before any control depends on them.
			if (m_cCropDeviceSource == null)
			{
				Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cCropDeviceSource.Datamap) == true)
			{
				Close();
				return;
			}

			// Left may go up to width minus 2, which leaves room for the minimum crop width of 2.
			// For a 1024-wide map: left 0..1022, width 2..1024, right 0..1023. Top and length
			// follow the same pattern against Length.
			DevExpressx.SpinEditx.MinimumMaximum(spinEditLeft, 0, m_cCropDeviceSource.Datamap.Width - 2);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLeft);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditTop, 0, m_cCropDeviceSource.Datamap.Length - 2);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditTop);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditRight, 0, m_cCropDeviceSource.Datamap.Width - decimal.One);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditRight);
			// Right and bottom are read-only outputs; CalculateRightBottom derives them from
			// left/width and top/length.
			DevExpressx.SpinEditx.ReadOnly(spinEditRight);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditBottom, 0, m_cCropDeviceSource.Datamap.Length - decimal.One);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditBottom);
			DevExpressx.SpinEditx.ReadOnly(spinEditBottom);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 2, m_cCropDeviceSource.Datamap.Width);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidth);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 2, m_cCropDeviceSource.Datamap.Length);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLength);

			// Labels beside the width and length spins show the full datamap dimensions for
			// reference.
			labelControlSourceWidth.Text = Convert.ToString(m_cCropDeviceSource.Datamap.Width) + " original width";
			labelControlSourceLength.Text = Convert.ToString(m_cCropDeviceSource.Datamap.Length) + " original length";

			// The original size uses the datamap's own byte count, while CalculateNewSize
			// estimates the cropped size from width times length times 4.
			labelControlOriginalSizeValue.Text = Stringx.FormatMemorySize(m_cCropDeviceSource.Datamap.SizeInBytes, 2);
            labelControlOriginalSizeArea.Text = Stringx.JoinWithMultiply(World.Area.GetAreaXString(m_cCropDeviceSource.Datamap.Width), World.Area.GetAreaYString(m_cCropDeviceSource.Datamap.Length));

            // The preview shows the source datamap in crop mode with its source toolbar button
            // hidden; DrawPreview later sends it the crop rectangle.
            xucPreviewBitmapMain.Initialize(WinForms.Preview.PreviewDatamapPanel.EPanelMode.Crop, m_cCropDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripSourceButton(false);

            // Order matters here: the local device takes the source values, those values go into
            // the spins, and then the right/bottom spins, margins and size labels are computed
            // from the local device.
            ResetForm();

            SetControlsToProperties();
            CalculateRightBottom();
            CalculateNewSize();

            m_nDoBlockEvents = false;           // enable event handling
        }

		/// <summary>
		/// The preview is drawn once the form is visible, not in Load; the wait cursor set earlier
		/// is cleared afterwards.
		/// </summary>
		private void xformModifierCrop_Shown(object sender, EventArgs e)
		{
			DrawPreview();

            Cursor.Current = Cursors.Default;               // animated wait off
        }

		/// <summary>
		/// KeyPreview is on, so the form sees keys before the focused control. Ctrl+arrow nudges
		/// the crop region and marks the key handled, while every other key passes through
		/// unchanged.
		/// </summary>
		private void xformModifierCrop_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.Control == true)
            {
                switch (e.KeyCode)
                {
                    default:                break;
					case Keys.Up:           NudgeN(); e.Handled = true; break;
					case Keys.Right:        NudgeE(); e.Handled = true; break;
					case Keys.Left:         NudgeW(); e.Handled = true; break;
					case Keys.Down:         NudgeS(); e.Handled = true; break;
				}
            }
        }

		/// <summary>
		/// The spin values are pulled back into the local device before it is handed to the
		/// source's Copy, so OK commits whatever the spins show. The dialog result is then set to
		/// OK and the form closes.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;                        // disable event handling

			GetPropertiesFromControls();

			m_cCropDeviceSource.Copy(m_cCropDeviceLocal);

			DialogResult = DialogResult.OK;

			Close();
		}

		/// <summary>
		/// Places the local device, not the source, on the clipboard, so the copy includes edits
		/// that have not yet been committed.
		/// </summary>
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;						// disable event handling

			m_cCropDeviceLocal.ToClipboard();				// copy local device to clipboard

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// The clipboard content replaces the local device, followed by the same refresh sequence
		/// used by every other bulk edit: controls, right/bottom and margins, size labels, preview.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;						// disable event handling

			m_cCropDeviceLocal.FromClipboard();			// paste clipboard to local device

			SetControlsToProperties();

            CalculateRightBottom();
            CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// Discards all edits by seeding the local device from the source again, then refreshes
		/// everything.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;						// disable event handling

			ResetForm();

			SetControlsToProperties();

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// Applies the device's own Default values to the local device; the source device is not
		/// touched until OK.
		/// </summary>
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;						// disable event handling

			m_cCropDeviceLocal.Default();

			SetControlsToProperties();

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

        /// <summary>
        /// Runs only when the crop is narrower than the map. Left = (W - w) / 2 with integer
        /// division, so an odd gap goes to the right: W 1000, w 301 gives left 349 and 350 columns
        /// on the right.
        /// </summary>
        private void simpleButtonCenterHorizontal_Click(object sender, EventArgs e)
        {
			if (m_cCropDeviceLocal.CropWidth < m_cCropDeviceLocal.Datamap.Width)
			{
				int l = (m_cCropDeviceLocal.Datamap.Width - m_cCropDeviceLocal.CropWidth) / 2;
				m_cCropDeviceLocal.CropLeft = l;

				m_nDoBlockEvents = true;					// disable event handling

				SetControlsToProperties();

				CalculateRightBottom();
				CalculateNewSize();

				DrawPreview();

				m_nDoBlockEvents = false;					// enable event handling
			}
        }

        /// <summary>
        /// Same centering rule vertically: with L 1000 and length 301, top becomes 349.
        /// </summary>
        private void simpleButtonCenterVertical_Click(object sender, EventArgs e)
        {
			if (m_cCropDeviceLocal.CropLength < m_cCropDeviceLocal.Datamap.Length)
            {
                int t = (m_cCropDeviceLocal.Datamap.Length - m_cCropDeviceLocal.CropLength) / 2;
                m_cCropDeviceLocal.CropTop = t;

				m_nDoBlockEvents = true;					// disable event handling

				SetControlsToProperties();

				CalculateRightBottom();
				CalculateNewSize();

				DrawPreview();

				m_nDoBlockEvents = false;					// enable event handling
			}
        }

        /// <summary>
        /// Moves the region to the origin and keeps its width and length.
        /// </summary>
        private void simpleButtonTopLeft_Click(object sender, EventArgs e)
        {
            m_cCropDeviceLocal.CropTop = 0;
            m_cCropDeviceLocal.CropLeft = 0;

			m_nDoBlockEvents = true;						// disable event handling

			SetControlsToProperties();

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// Left = W - w places the last cropped column on the map's last column: W 1024, w 512
		/// gives left 512, and the inclusive right edge is 1023.
		/// </summary>
		private void simpleButtonTopRight_Click(object sender, EventArgs e)
        {
            m_cCropDeviceLocal.CropTop = 0;
			m_cCropDeviceLocal.CropLeft = m_cCropDeviceLocal.Datamap.Width - m_cCropDeviceLocal.CropWidth;

			m_nDoBlockEvents = true;						// disable event handling

			SetControlsToProperties();

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// Top = L - length sets the region flush with the bottom edge while left goes to 0.
		/// </summary>
		private void simpleButtonBottomLeft_Click(object sender, EventArgs e)
        {
            m_cCropDeviceLocal.CropTop = m_cCropDeviceLocal.Datamap.Length - m_cCropDeviceLocal.CropLength;
            m_cCropDeviceLocal.CropLeft = 0;

			m_nDoBlockEvents = true;						// disable event handling

			SetControlsToProperties();

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// Both offsets are set flush with the far edges, which puts the region in the bottom-right
		/// corner at its current size.
		/// </summary>
		private void simpleButtonBottomRight_Click(object sender, EventArgs e)
        {
			m_cCropDeviceLocal.CropTop = m_cCropDeviceLocal.Datamap.Length - m_cCropDeviceLocal.CropLength;
			m_cCropDeviceLocal.CropLeft = m_cCropDeviceLocal.Datamap.Width - m_cCropDeviceLocal.CropWidth;

			m_nDoBlockEvents = true;						// disable event handling

			SetControlsToProperties();

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		}

		/// <summary>
		/// The chosen landscape size sets the crop width and length, each capped at the map size.
		/// Position is kept unless the region would pass the map's edge; then left or top moves in.
		/// </summary>
		private void simpleButtonUnreal_Click(object sender, EventArgs e)
		{
			// The size picker is disposed when the using block ends; a result other than OK leaves
			// the crop unchanged.
			using (xformUnrealLandscapeSizes x = new xformUnrealLandscapeSizes())
			{
				DialogResult c = x.ShowDialog();

				if (c == DialogResult.OK)
				{
					int w = x.dlgSelectedWidth;
					int l = x.dlgSelectedLength;

					// A chosen size larger than the map is cut down to the map, for example 2017
					// on a 1024-wide map becomes 1024.
					if (w > m_cCropDeviceLocal.Datamap.Width)
					{
						w = m_cCropDeviceLocal.Datamap.Width;
					}

					if (l > m_cCropDeviceLocal.Datamap.Length)
					{
						l = m_cCropDeviceLocal.Datamap.Length;
					}

					m_nDoBlockEvents = true;                        // disable event handling

					m_cCropDeviceLocal.CropWidth = w;
					m_cCropDeviceLocal.CropLength = l;

					// The position moves in only when it must: with left 600, w 512 and W 1024,
					// 600 + 512 = 1112 exceeds 1024, so left becomes 512.
					if (m_cCropDeviceLocal.CropLeft + w > m_cCropDeviceLocal.Datamap.Width)
					{
						m_cCropDeviceLocal.CropLeft = m_cCropDeviceLocal.Datamap.Width - w;
					}

					if (m_cCropDeviceLocal.CropTop + l > m_cCropDeviceLocal.Datamap.Length)
					{
						m_cCropDeviceLocal.CropTop = m_cCropDeviceLocal.Datamap.Length - l;
					}

					SetControlsToProperties();

					CalculateRightBottom();
					CalculateNewSize();

					DrawPreview();

					m_nDoBlockEvents = false;						// enable event handling
				}
			}
		}

		/// <summary>
		/// Changing left can force a new width. When the region helper returns true, its out value
		/// replaces the width in both the device and its spin box; otherwise the width stays as it
		/// is.
		/// </summary>
		private void spinEditLeft_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}

            // Writing spinEditWidth.Value below would otherwise enter spinEditWidth_ValueChanged,
            // which would adjust left and write back here in turn.
            m_nDoBlockEvents = true;                        // disable event handling

            m_cCropDeviceLocal.CropLeft = (int)spinEditLeft.Value;

            int w;

            if (Regionx.GetRegionSizeFromCoord(m_cCropDeviceLocal.Datamap.Width, m_cCropDeviceLocal.CropLeft, m_cCropDeviceLocal.CropWidth, out w) == true)
            {
                m_cCropDeviceLocal.CropWidth = w;
                spinEditWidth.Value = w;
            }

            CalculateRightBottom();
            CalculateNewSize();

            DrawPreview();

            m_nDoBlockEvents = false;                       // enable event handling
        }

		/// <summary>
		/// Vertical counterpart of the left handler: a new top can force a new length through the
		/// same helper, against the map's Length.
		/// </summary>
		private void spinEditTop_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}

            m_nDoBlockEvents = true;                        // disable event handling

            m_cCropDeviceLocal.CropTop = (int)spinEditTop.Value;

            int l;

            if (Regionx.GetRegionSizeFromCoord(m_cCropDeviceLocal.Datamap.Length, m_cCropDeviceLocal.CropTop, m_cCropDeviceLocal.CropLength, out l) == true)
            {
                m_cCropDeviceLocal.CropLength = l;
                spinEditLength.Value = l;
            }

            CalculateRightBottom();
            CalculateNewSize();

            DrawPreview();

            m_nDoBlockEvents = false;                       // enable event handling
        }

		private void spinEditRight_ValueChanged(object sender, EventArgs e)
		{

		}

        private void spinEditBottom_ValueChanged(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Uses the same helper with width and left passed in swapped positions, so the out value
		/// here is a new left and not a new width. The flag keeps the write to spinEditLeft from
		/// re-entering its handler.
		/// </summary>
		private void spinEditWidth_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents = true;                        // disable event handling

			m_cCropDeviceLocal.CropWidth = (int)spinEditWidth.Value;

			int l;

			if (Regionx.GetRegionSizeFromCoord(m_cCropDeviceLocal.Datamap.Width, m_cCropDeviceLocal.CropWidth, m_cCropDeviceLocal.CropLeft, out l) == true)
			{
				m_cCropDeviceLocal.CropLeft = l;
				spinEditLeft.Value = l;
			}

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;                       // enable event handling
		}

		/// <summary>
		/// Vertical counterpart: a new length can force a new top through the same swapped call
		/// against the map's Length.
		/// </summary>
		private void spinEditLength_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
            }

			m_nDoBlockEvents = true;                        // disable event handling

			m_cCropDeviceLocal.CropLength = (int)spinEditLength.Value;

			int l;

			if (Regionx.GetRegionSizeFromCoord(m_cCropDeviceLocal.Datamap.Length, m_cCropDeviceLocal.CropLength, m_cCropDeviceLocal.CropTop, out l) == true)
			{
				m_cCropDeviceLocal.CropTop = l;
				spinEditTop.Value = l;
			}

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;                       // enable event handling
		}

		/// <summary>
		/// The nudge buttons and Ctrl+arrow keys share these methods, so both follow the same
		/// clamping rules.
		/// </summary>
		private void simpleButtonNudgeN_Click(object sender, EventArgs e)
		{
            NudgeN();
        }

        private void simpleButtonNudgeE_Click(object sender, EventArgs e)
        {
            NudgeE();
        }

		private void simpleButtonNudgeW_Click(object sender, EventArgs e)
		{
			NudgeW();
		}

		private void simpleButtonNudgeS_Click(object sender, EventArgs e)
		{
			NudgeS();
		}

        #region Context Sensitive Help Methods

        /// <summary>
        /// Each help handler shows a resource string as a popup at the current mouse position,
        /// anchored to the control named in the call.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, MousePosition);
        }

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, MousePosition);
		}

		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, MousePosition);
		}

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, MousePosition);
		}

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, MousePosition);
		}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, MousePosition);
		}

		private void simpleButtonCenterHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditLeft, Properties.Resources.zFormModifier_ContextHelp_CenterHorizontal, MousePosition);
		}

		private void simpleButtonCenterVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditLeft, Properties.Resources.zFormModifier_ContextHelp_CenterVertical, MousePosition);
		}

		private void simpleButtonTopLeft_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonTopLeft, Properties.Resources.zFormModifier_ContextHelp_TopLeft, MousePosition);
		}

		private void simpleButtonTopRight_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonTopRight, Properties.Resources.zFormModifier_ContextHelp_TopRight, MousePosition);
		}

		private void simpleButtonBottomLeft_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonBottomLeft, Properties.Resources.zFormModifier_ContextHelp_BottomLeft, MousePosition);
		}

		private void simpleButtonBottomRight_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonBottomRight, Properties.Resources.zFormModifier_ContextHelp_BottomRight, MousePosition);
		}

		private void simpleButtonUnreal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonUnreal, Properties.Resources.zForm_ContextHelp_UEDialog, MousePosition);
		}

		private void spinEditLeft_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLeft, Properties.Resources.zFormModifier_ContextHelp_RegionLeft, MousePosition);
        }

        private void spinEditTop_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditTop, Properties.Resources.zFormModifier_ContextHelp_RegionTop, MousePosition);
        }

        private void spinEditRight_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditRight, Properties.Resources.zFormModifier_ContextHelp_RegionRight, MousePosition);
        }

        private void spinEditBottom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBottom, Properties.Resources.zFormModifier_ContextHelp_RegionBottom, MousePosition);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, Properties.Resources.zFormModifier_ContextHelp_RegionWidth, MousePosition);
        }

		private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(spinEditLength, Properties.Resources.zFormModifier_ContextHelp_RegionLength, MousePosition);
		}

		#endregion

        /// <summary>
        /// Sets the local device to the source's values; Load and the Reset button both depend on
        /// this.
        /// </summary>
        private void ResetForm()
        {
            m_cCropDeviceLocal.Copy(m_cCropDeviceSource);
        }

        #region Device and Control Manipulations

        /// <summary>
        /// Callers set m_nDoBlockEvents first; otherwise each assignment would fire a ValueChanged
        /// handler that re-fits width or left from values that are only partly written.
        /// </summary>
        private void SetControlsToProperties()
        {
            spinEditLeft.Value = m_cCropDeviceLocal.CropLeft;
            spinEditTop.Value = m_cCropDeviceLocal.CropTop;
            spinEditWidth.Value = m_cCropDeviceLocal.CropWidth;
            spinEditLength.Value = m_cCropDeviceLocal.CropLength;
        }

        /// <summary>
        /// Reverse of SetControlsToProperties, called only by OK just before the commit.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cCropDeviceLocal.CropLeft = (int)spinEditLeft.Value;
            m_cCropDeviceLocal.CropTop = (int)spinEditTop.Value;
            m_cCropDeviceLocal.CropWidth = (int)spinEditWidth.Value;
            m_cCropDeviceLocal.CropLength = (int)spinEditLength.Value;
        }

		/// <summary>
		/// Moves the region up by the nudge step while keeping its length; it stops at top 0, so
		/// top 4 with step 10 becomes 0, and at 0 nothing happens.
		/// </summary>
		private void NudgeN()
		{
			int i = (int)spinEditNudge.Value;
			int t = m_cCropDeviceLocal.CropTop;

			if (t == 0)
			{
				return;
			}

			m_nDoBlockEvents = true;						// disable event handling

			t -= i;

			if (t < 0)
			{
				t = 0;
            }

            m_cCropDeviceLocal.CropTop = t;

			spinEditTop.Value = t;

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		} // n

		/// <summary>
		/// Moves the region right while keeping its width, capped at m = W - w - 1. With W 1024 and
		/// w 512, m is 511, so left 505 plus step 10 gives 511. When left already equals m, nothing
		/// changes.
		/// </summary>
		private void NudgeE()
		{
			int i = (int)spinEditNudge.Value;
			int l = m_cCropDeviceLocal.CropLeft;
			int w = m_cCropDeviceLocal.CropWidth;
			int m = m_cCropDeviceLocal.Datamap.Width - w - 1;

			if (l == m)
			{
				return;
			}

			m_nDoBlockEvents = true;						// disable event handling

			l += i;

			if (l > m)
			{
				l = m;
			}

			m_cCropDeviceLocal.CropLeft = l;

			spinEditLeft.Value = l;

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		} // e

		/// <summary>
		/// Moves the region left by the nudge step, clamping at 0; when left is already 0 it
		/// returns without redrawing.
		/// </summary>
		private void NudgeW()
		{
			int i = (int) spinEditNudge.Value;
			int l = m_cCropDeviceLocal.CropLeft;

			if (l == 0)
			{
				return;
			}

			m_nDoBlockEvents = true;						// disable event handling

			l -= i;

			if (l < 0)
			{
				l = 0;
			}

			m_cCropDeviceLocal.CropLeft = l;

			spinEditLeft.Value = l;

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		} // w

		/// <summary>
		/// Moves the region down, capped at m = L - length - 1. With L 1000, length 400 and top
		/// 590, a step of 10 gives 599. When top already equals m, nothing changes.
		/// </summary>
		private void NudgeS()
		{
			int i = (int)spinEditNudge.Value;
			int t = m_cCropDeviceLocal.CropTop;
			int l = m_cCropDeviceLocal.CropLength;
			int m = m_cCropDeviceLocal.Datamap.Length - l - 1;

			if (t == m)
			{
				return;
			}

			m_nDoBlockEvents = true;						// disable event handling

			t += i;

			if (t > m)
			{
				t = m;
			}

			m_cCropDeviceLocal.CropTop = t;

			spinEditTop.Value = t;

			CalculateRightBottom();
			CalculateNewSize();

			DrawPreview();

			m_nDoBlockEvents = false;						// enable event handling
		} // s

		#endregion // Device and Control Manupulations

		#region Crop Size Calculation and Output

		/// <summary>
		/// Right and bottom spins and both margin labels come from the region helpers, using the
		/// map dimension, the offset and the size; every edit path except crop line dragging calls
		/// this.
		/// </summary>
		private void CalculateRightBottom()
        {
            spinEditRight.Value = Regionx.ConvertRectangleToCoordinate(m_cCropDeviceLocal.CropLeft, m_cCropDeviceLocal.CropWidth);
            spinEditBottom.Value = Regionx.ConvertRectangleToCoordinate(m_cCropDeviceLocal.CropTop, m_cCropDeviceLocal.CropLength);

            labelControlRightMargin.Text = Convert.ToString(Regionx.GetMargin(m_cCropDeviceLocal.Datamap.Width, m_cCropDeviceLocal.CropLeft, m_cCropDeviceLocal.CropWidth)) + " right margin";
            labelControlBottomMargin.Text = Convert.ToString(Regionx.GetMargin(m_cCropDeviceLocal.Datamap.Length, m_cCropDeviceLocal.CropTop, m_cCropDeviceLocal.CropLength)) + " bottom margin";
        }

        /// <summary>
        /// The new size is an estimate of width times length times 4 bytes. The multiplication is
        /// done in long so that large maps do not overflow int: 65536 x 65536 x 4 is more than
        /// 2^31. 1024 x 1024 gives 4,194,304 bytes.
        /// </summary>
        private void CalculateNewSize()
        {
            labelControlNewSizeValue.Text = Stringx.FormatMemorySize((long)m_cCropDeviceLocal.CropWidth * (long)m_cCropDeviceLocal.CropLength * 4, 2);
            labelControlNewSizeArea.Text = Stringx.JoinWithMultiply(World.Area.GetAreaXString(m_cCropDeviceLocal.CropWidth), World.Area.GetAreaYString(m_cCropDeviceLocal.CropLength));
        }

        #endregion

        /// <summary>
        /// The panel takes inclusive edges in the order top, left, right, bottom; left 100 with
        /// width 200 gives right 299. It is then drawn and refreshed, so the crop lines repaint at
        /// once.
        /// </summary>
        private void DrawPreview()
        {
			xucPreviewBitmapMain.PreviewDatamapPanel.SetCropCoordinates(m_cCropDeviceLocal.CropTop,
																		m_cCropDeviceLocal.CropLeft,
																		m_cCropDeviceLocal.CropLeft + m_cCropDeviceLocal.CropWidth - 1,
																		m_cCropDeviceLocal.CropTop + m_cCropDeviceLocal.CropLength - 1);

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
		}

        /// <summary>
        /// Runs even while other handlers are blocked. It sets the flag itself, so the six spin
        /// writes below do not start the re-fit logic. Right and bottom are taken straight from the
        /// panel, and only the size labels are recomputed.
        /// </summary>
        private void xucPreviewBitmapMain_CropLineChanged(object sender)
        {
            m_nDoBlockEvents = true;       // disable event handling

            int t = xucPreviewBitmapMain.PreviewDatamapPanel.CropTop;
			int l = xucPreviewBitmapMain.PreviewDatamapPanel.CropLeft;
			int r = xucPreviewBitmapMain.PreviewDatamapPanel.CropRight;
			int b = xucPreviewBitmapMain.PreviewDatamapPanel.CropBottom;
            // The reported edges are inclusive, so width and length are the difference plus one.
            // Right 511 and left 0 give 512.
            int w = r - l + 1;
            int h = b - t + 1;

			// The local device takes the dragged rectangle first, so later edits start from it.
			m_cCropDeviceLocal.CropTop = t;
			m_cCropDeviceLocal.CropLeft = l;
			m_cCropDeviceLocal.CropWidth = w;
			m_cCropDeviceLocal.CropLength = h;

			spinEditTop.Value = t;
			spinEditLeft.Value = l;
			spinEditRight.Value = r;
			spinEditBottom.Value = b;
			spinEditWidth.Value = w;
			spinEditLength.Value = h;

			CalculateNewSize();			

			m_nDoBlockEvents = false;       // enable event handling
		}

		#region "Boilerplate and Microsoft Generated Code"

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			// The container owns the tooltip, so disposing it here releases that component along
			// with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form then disposes its child controls and its window.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelControlTop = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLeft = new DevExpress.XtraEditors.LabelControl();
			this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBottom = new DevExpress.XtraEditors.LabelControl();
			this.labelControlRight = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSourceWidth = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSourceLength = new DevExpress.XtraEditors.LabelControl();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.labelControlBottomMargin = new DevExpress.XtraEditors.LabelControl();
			this.labelControlRightMargin = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.spinEditLeft = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditTop = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditRight = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditBottom = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
			this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
			this.labelControlNewSizeValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlOriginalSizeValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlNewSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlOriginalSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlNewSizeArea = new DevExpress.XtraEditors.LabelControl();
			this.labelControlOriginalSizeArea = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonUnreal = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCenterHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCenterVertical = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonTopLeft = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonTopRight = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonBottomLeft = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonBottomRight = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonNudgeS = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonNudgeE = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonNudgeW = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonNudgeN = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlNudge = new DevExpress.XtraEditors.LabelControl();
			this.spinEditNudge = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlNudgePixels = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBottom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditNudge.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlTop
			// 
			this.labelControlTop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTop.Location = new System.Drawing.Point(802, 48);
			this.labelControlTop.Name = "labelControlTop";
			this.labelControlTop.Size = new System.Drawing.Size(75, 15);
			this.labelControlTop.TabIndex = 9;
			this.labelControlTop.Text = "Top  ( Y ):";
			// 
			// labelControlLeft
			// 
			this.labelControlLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLeft.Location = new System.Drawing.Point(802, 22);
			this.labelControlLeft.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlLeft.Name = "labelControlLeft";
			this.labelControlLeft.Size = new System.Drawing.Size(75, 15);
			this.labelControlLeft.TabIndex = 7;
			this.labelControlLeft.Text = "Left  ( X ):";
			// 
			// labelControlWidth
			// 
			this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWidth.Location = new System.Drawing.Point(802, 141);
			this.labelControlWidth.Name = "labelControlWidth";
			this.labelControlWidth.Size = new System.Drawing.Size(75, 15);
			this.labelControlWidth.TabIndex = 17;
			this.labelControlWidth.Text = "Width:";
			// 
			// labelControlLength
			// 
			this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLength.Location = new System.Drawing.Point(802, 166);
			this.labelControlLength.Name = "labelControlLength";
			this.labelControlLength.Size = new System.Drawing.Size(75, 15);
			this.labelControlLength.TabIndex = 20;
			this.labelControlLength.Text = "Length:";
			// 
			// labelControlBottom
			// 
			this.labelControlBottom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBottom.Location = new System.Drawing.Point(802, 107);
			this.labelControlBottom.Name = "labelControlBottom";
			this.labelControlBottom.Size = new System.Drawing.Size(75, 15);
			this.labelControlBottom.TabIndex = 14;
			this.labelControlBottom.Text = "Bottom  ( Y2 ):";
			// 
			// labelControlRight
			// 
			this.labelControlRight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlRight.Location = new System.Drawing.Point(802, 81);
			this.labelControlRight.Name = "labelControlRight";
			this.labelControlRight.Size = new System.Drawing.Size(75, 15);
			this.labelControlRight.TabIndex = 11;
			this.labelControlRight.Text = "Right  ( X2 ):";
			// 
			// labelControlSourceWidth
			// 
			this.labelControlSourceWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceWidth.Location = new System.Drawing.Point(1010, 140);
			this.labelControlSourceWidth.Name = "labelControlSourceWidth";
			this.labelControlSourceWidth.Size = new System.Drawing.Size(150, 15);
			this.labelControlSourceWidth.TabIndex = 19;
			this.labelControlSourceWidth.Text = "65536";
			// 
			// labelControlSourceLength
			// 
			this.labelControlSourceLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceLength.Location = new System.Drawing.Point(1010, 166);
			this.labelControlSourceLength.Name = "labelControlSourceLength";
			this.labelControlSourceLength.Size = new System.Drawing.Size(150, 15);
			this.labelControlSourceLength.TabIndex = 22;
			this.labelControlSourceLength.Text = "65536";
			// 
			// labelControlBottomMargin
			// 
			this.labelControlBottomMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBottomMargin.Location = new System.Drawing.Point(1010, 107);
			this.labelControlBottomMargin.Name = "labelControlBottomMargin";
			this.labelControlBottomMargin.Size = new System.Drawing.Size(150, 15);
			this.labelControlBottomMargin.TabIndex = 16;
			this.labelControlBottomMargin.Text = "65536";
			// 
			// labelControlRightMargin
			// 
			this.labelControlRightMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlRightMargin.Location = new System.Drawing.Point(1010, 81);
			this.labelControlRightMargin.Name = "labelControlRightMargin";
			this.labelControlRightMargin.Size = new System.Drawing.Size(150, 15);
			this.labelControlRightMargin.TabIndex = 13;
			this.labelControlRightMargin.Text = "65536";
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
			this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 3;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 2;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
			this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 5;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 4;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
			// 
			// spinEditLeft
			// 
			this.spinEditLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLeft.Location = new System.Drawing.Point(883, 20);
			this.spinEditLeft.Name = "spinEditLeft";
			this.spinEditLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLeft.Size = new System.Drawing.Size(121, 20);
			this.spinEditLeft.TabIndex = 8;
			this.spinEditLeft.ValueChanged += new System.EventHandler(this.spinEditLeft_ValueChanged);
			this.spinEditLeft.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLeft_HelpRequested);
			// 
			// spinEditTop
			// 
			this.spinEditTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditTop.Location = new System.Drawing.Point(883, 46);
			this.spinEditTop.Name = "spinEditTop";
			this.spinEditTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditTop.Size = new System.Drawing.Size(121, 20);
			this.spinEditTop.TabIndex = 10;
			this.spinEditTop.ValueChanged += new System.EventHandler(this.spinEditTop_ValueChanged);
			this.spinEditTop.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTop_HelpRequested);
			// 
			// spinEditRight
			// 
			this.spinEditRight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditRight.Location = new System.Drawing.Point(883, 79);
			this.spinEditRight.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.spinEditRight.Name = "spinEditRight";
			this.spinEditRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditRight.Size = new System.Drawing.Size(121, 20);
			this.spinEditRight.TabIndex = 12;
			this.spinEditRight.ValueChanged += new System.EventHandler(this.spinEditRight_ValueChanged);
			this.spinEditRight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRight_HelpRequested);
			// 
			// spinEditBottom
			// 
			this.spinEditBottom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditBottom.Location = new System.Drawing.Point(883, 105);
			this.spinEditBottom.Name = "spinEditBottom";
			this.spinEditBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBottom.Size = new System.Drawing.Size(121, 20);
			this.spinEditBottom.TabIndex = 15;
			this.spinEditBottom.ValueChanged += new System.EventHandler(this.spinEditBottom_ValueChanged);
			this.spinEditBottom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBottom_HelpRequested);
			// 
			// spinEditWidth
			// 
			this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditWidth.Location = new System.Drawing.Point(883, 138);
			this.spinEditWidth.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.spinEditWidth.Name = "spinEditWidth";
			this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWidth.Size = new System.Drawing.Size(121, 20);
			this.spinEditWidth.TabIndex = 18;
			this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
			this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidth_HelpRequested);
			// 
			// spinEditLength
			// 
			this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLength.Location = new System.Drawing.Point(883, 164);
			this.spinEditLength.Name = "spinEditLength";
			this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLength.Size = new System.Drawing.Size(121, 20);
			this.spinEditLength.TabIndex = 21;
			this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
			this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLength_HelpRequested);
			// 
			// xucPreviewBitmapMain
			// 
			this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
			this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
			this.xucPreviewBitmapMain.TabIndex = 6;
			// 
			// labelControlNewSizeValue
			// 
			this.labelControlNewSizeValue.Appearance.Options.UseTextOptions = true;
			this.labelControlNewSizeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlNewSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNewSizeValue.Location = new System.Drawing.Point(881, 364);
			this.labelControlNewSizeValue.Name = "labelControlNewSizeValue";
			this.labelControlNewSizeValue.Size = new System.Drawing.Size(123, 15);
			this.labelControlNewSizeValue.TabIndex = 34;
			this.labelControlNewSizeValue.Text = "1MB";
			// 
			// labelControlOriginalSizeValue
			// 
			this.labelControlOriginalSizeValue.Appearance.Options.UseTextOptions = true;
			this.labelControlOriginalSizeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlOriginalSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOriginalSizeValue.Location = new System.Drawing.Point(881, 343);
			this.labelControlOriginalSizeValue.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.labelControlOriginalSizeValue.Name = "labelControlOriginalSizeValue";
			this.labelControlOriginalSizeValue.Size = new System.Drawing.Size(123, 15);
			this.labelControlOriginalSizeValue.TabIndex = 31;
			this.labelControlOriginalSizeValue.Text = "1MB";
			// 
			// labelControlNewSize
			// 
			this.labelControlNewSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNewSize.Location = new System.Drawing.Point(802, 364);
			this.labelControlNewSize.Name = "labelControlNewSize";
			this.labelControlNewSize.Size = new System.Drawing.Size(69, 15);
			this.labelControlNewSize.TabIndex = 33;
			this.labelControlNewSize.Text = "New size:";
			// 
			// labelControlOriginalSize
			// 
			this.labelControlOriginalSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOriginalSize.Location = new System.Drawing.Point(802, 343);
			this.labelControlOriginalSize.Name = "labelControlOriginalSize";
			this.labelControlOriginalSize.Size = new System.Drawing.Size(69, 15);
			this.labelControlOriginalSize.TabIndex = 30;
			this.labelControlOriginalSize.Text = "Original size:";
			// 
			// labelControlNewSizeArea
			// 
			this.labelControlNewSizeArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNewSizeArea.Location = new System.Drawing.Point(1010, 364);
			this.labelControlNewSizeArea.Name = "labelControlNewSizeArea";
			this.labelControlNewSizeArea.Size = new System.Drawing.Size(128, 15);
			this.labelControlNewSizeArea.TabIndex = 35;
			this.labelControlNewSizeArea.Text = "0 u";
			// 
			// labelControlOriginalSizeArea
			// 
			this.labelControlOriginalSizeArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOriginalSizeArea.Location = new System.Drawing.Point(1010, 343);
			this.labelControlOriginalSizeArea.Name = "labelControlOriginalSizeArea";
			this.labelControlOriginalSizeArea.Size = new System.Drawing.Size(128, 15);
			this.labelControlOriginalSizeArea.TabIndex = 32;
			this.labelControlOriginalSizeArea.Text = "0 u";
			// 
			// simpleButtonUnreal
			// 
			this.simpleButtonUnreal.ImageOptions.Image = global::QUAMERA.HMES.Properties.Resources.imgLogoUnreal;
            this.simpleButtonUnreal.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButtonUnreal.Location = new System.Drawing.Point(1171, 202);
			this.simpleButtonUnreal.Name = "simpleButtonUnreal";
			this.simpleButtonUnreal.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonUnreal.TabIndex = 43;
			this.simpleButtonUnreal.Text = "UE";
			this.simpleButtonUnreal.Click += new System.EventHandler(this.simpleButtonUnreal_Click);
			this.simpleButtonUnreal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonUnreal_HelpRequested);
			// 
			// simpleButtonCenterHorizontal
			// 
			this.simpleButtonCenterHorizontal.Location = new System.Drawing.Point(1171, 18);
			this.simpleButtonCenterHorizontal.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonCenterHorizontal.Name = "simpleButtonCenterHorizontal";
			this.simpleButtonCenterHorizontal.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCenterHorizontal.TabIndex = 37;
			this.simpleButtonCenterHorizontal.Text = "Center Horz";
			this.simpleButtonCenterHorizontal.Click += new System.EventHandler(this.simpleButtonCenterHorizontal_Click);
			this.simpleButtonCenterHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCenterHorizontal_HelpRequested);
			// 
			// simpleButtonCenterVertical
			// 
			this.simpleButtonCenterVertical.Location = new System.Drawing.Point(1171, 47);
			this.simpleButtonCenterVertical.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonCenterVertical.Name = "simpleButtonCenterVertical";
			this.simpleButtonCenterVertical.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCenterVertical.TabIndex = 38;
			this.simpleButtonCenterVertical.Text = "Center Vert";
			this.simpleButtonCenterVertical.Click += new System.EventHandler(this.simpleButtonCenterVertical_Click);
			this.simpleButtonCenterVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCenterVertical_HelpRequested);
			// 
			// simpleButtonTopLeft
			// 
			this.simpleButtonTopLeft.Location = new System.Drawing.Point(1171, 76);
			this.simpleButtonTopLeft.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonTopLeft.Name = "simpleButtonTopLeft";
			this.simpleButtonTopLeft.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonTopLeft.TabIndex = 39;
			this.simpleButtonTopLeft.Text = "Top Left";
			this.simpleButtonTopLeft.Click += new System.EventHandler(this.simpleButtonTopLeft_Click);
			this.simpleButtonTopLeft.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonTopLeft_HelpRequested);
			// 
			// simpleButtonTopRight
			// 
			this.simpleButtonTopRight.Location = new System.Drawing.Point(1171, 105);
			this.simpleButtonTopRight.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonTopRight.Name = "simpleButtonTopRight";
			this.simpleButtonTopRight.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonTopRight.TabIndex = 40;
			this.simpleButtonTopRight.Text = "Top Right";
			this.simpleButtonTopRight.Click += new System.EventHandler(this.simpleButtonTopRight_Click);
			this.simpleButtonTopRight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonTopRight_HelpRequested);
			// 
			// simpleButtonBottomLeft
			// 
			this.simpleButtonBottomLeft.Location = new System.Drawing.Point(1171, 134);
			this.simpleButtonBottomLeft.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonBottomLeft.Name = "simpleButtonBottomLeft";
			this.simpleButtonBottomLeft.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonBottomLeft.TabIndex = 41;
			this.simpleButtonBottomLeft.Text = "Bottom Left";
			this.simpleButtonBottomLeft.Click += new System.EventHandler(this.simpleButtonBottomLeft_Click);
			this.simpleButtonBottomLeft.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonBottomLeft_HelpRequested);
			// 
			// simpleButtonBottomRight
			// 
			this.simpleButtonBottomRight.Location = new System.Drawing.Point(1171, 163);
			this.simpleButtonBottomRight.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonBottomRight.Name = "simpleButtonBottomRight";
			this.simpleButtonBottomRight.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonBottomRight.TabIndex = 42;
			this.simpleButtonBottomRight.Text = "Bottom Right";
			this.simpleButtonBottomRight.Click += new System.EventHandler(this.simpleButtonBottomRight_Click);
			this.simpleButtonBottomRight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonBottomRight_HelpRequested);
			// 
			// labelControlNote
			// 
			this.labelControlNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNote.Location = new System.Drawing.Point(802, 841);
			this.labelControlNote.Name = "labelControlNote";
			this.labelControlNote.Size = new System.Drawing.Size(558, 15);
			this.labelControlNote.TabIndex = 36;
			this.labelControlNote.Text = "Note: red crop lines are currently only shown in Zoom To Fit zoom mode.";
			// 
			// simpleButtonNudgeS
			// 
			this.simpleButtonNudgeS.Location = new System.Drawing.Point(917, 290);
			this.simpleButtonNudgeS.Name = "simpleButtonNudgeS";
			this.simpleButtonNudgeS.Size = new System.Drawing.Size(28, 28);
			this.simpleButtonNudgeS.TabIndex = 28;
			this.simpleButtonNudgeS.Text = "s";
			this.simpleButtonNudgeS.Click += new System.EventHandler(this.simpleButtonNudgeS_Click);
			// 
			// simpleButtonNudgeE
			// 
			this.simpleButtonNudgeE.Location = new System.Drawing.Point(951, 256);
			this.simpleButtonNudgeE.Name = "simpleButtonNudgeE";
			this.simpleButtonNudgeE.Size = new System.Drawing.Size(28, 28);
			this.simpleButtonNudgeE.TabIndex = 27;
			this.simpleButtonNudgeE.Text = "e";
			this.simpleButtonNudgeE.Click += new System.EventHandler(this.simpleButtonNudgeE_Click);
			// 
			// simpleButtonNudgeW
			// 
			this.simpleButtonNudgeW.Location = new System.Drawing.Point(883, 256);
			this.simpleButtonNudgeW.Name = "simpleButtonNudgeW";
			this.simpleButtonNudgeW.Size = new System.Drawing.Size(28, 28);
			this.simpleButtonNudgeW.TabIndex = 29;
			this.simpleButtonNudgeW.Text = "w";
			this.simpleButtonNudgeW.Click += new System.EventHandler(this.simpleButtonNudgeW_Click);
			// 
			// simpleButtonNudgeN
			// 
			this.simpleButtonNudgeN.Location = new System.Drawing.Point(917, 222);
			this.simpleButtonNudgeN.Name = "simpleButtonNudgeN";
			this.simpleButtonNudgeN.Size = new System.Drawing.Size(28, 28);
			this.simpleButtonNudgeN.TabIndex = 26;
			this.simpleButtonNudgeN.Text = "n";
			this.simpleButtonNudgeN.Click += new System.EventHandler(this.simpleButtonNudgeN_Click);
			// 
			// labelControlNudge
			// 
			this.labelControlNudge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNudge.Location = new System.Drawing.Point(802, 198);
			this.labelControlNudge.Name = "labelControlNudge";
			this.labelControlNudge.Size = new System.Drawing.Size(75, 15);
			this.labelControlNudge.TabIndex = 23;
			this.labelControlNudge.Text = "Nudge value:";
			// 
			// spinEditNudge
			// 
			this.spinEditNudge.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditNudge.Location = new System.Drawing.Point(883, 196);
			this.spinEditNudge.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.spinEditNudge.Name = "spinEditNudge";
			this.spinEditNudge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditNudge.Size = new System.Drawing.Size(121, 20);
			this.spinEditNudge.TabIndex = 24;
			// 
			// labelControlNudgePixels
			// 
			this.labelControlNudgePixels.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNudgePixels.Location = new System.Drawing.Point(1010, 198);
			this.labelControlNudgePixels.Name = "labelControlNudgePixels";
			this.labelControlNudgePixels.Size = new System.Drawing.Size(150, 15);
			this.labelControlNudgePixels.TabIndex = 25;
			this.labelControlNudgePixels.Text = "pixels";
			// 
			// xformModifierCrop
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.labelControlNudgePixels);
			this.Controls.Add(this.spinEditNudge);
			this.Controls.Add(this.labelControlNudge);
			this.Controls.Add(this.simpleButtonNudgeS);
			this.Controls.Add(this.simpleButtonNudgeE);
			this.Controls.Add(this.simpleButtonNudgeW);
			this.Controls.Add(this.simpleButtonNudgeN);
			this.Controls.Add(this.labelControlNote);
			this.Controls.Add(this.simpleButtonBottomRight);
			this.Controls.Add(this.simpleButtonBottomLeft);
			this.Controls.Add(this.simpleButtonTopRight);
			this.Controls.Add(this.simpleButtonTopLeft);
			this.Controls.Add(this.simpleButtonCenterVertical);
			this.Controls.Add(this.simpleButtonCenterHorizontal);
			this.Controls.Add(this.simpleButtonUnreal);
			this.Controls.Add(this.labelControlNewSizeArea);
			this.Controls.Add(this.labelControlOriginalSizeArea);
			this.Controls.Add(this.labelControlNewSizeValue);
			this.Controls.Add(this.labelControlOriginalSizeValue);
			this.Controls.Add(this.labelControlNewSize);
			this.Controls.Add(this.labelControlOriginalSize);
			this.Controls.Add(this.xucPreviewBitmapMain);
			this.Controls.Add(this.spinEditLength);
			this.Controls.Add(this.spinEditWidth);
			this.Controls.Add(this.spinEditBottom);
			this.Controls.Add(this.spinEditRight);
			this.Controls.Add(this.spinEditTop);
			this.Controls.Add(this.spinEditLeft);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControlBottomMargin);
			this.Controls.Add(this.labelControlRightMargin);
			this.Controls.Add(this.labelControlSourceLength);
			this.Controls.Add(this.labelControlSourceWidth);
			this.Controls.Add(this.labelControlRight);
			this.Controls.Add(this.labelControlBottom);
			this.Controls.Add(this.labelControlLength);
			this.Controls.Add(this.labelControlWidth);
			this.Controls.Add(this.labelControlLeft);
			this.Controls.Add(this.labelControlTop);
			this.KeyPreview = true;
			this.Name = "xformModifierCrop";
			this.Text = "Crop";
            this.Load += new System.EventHandler(this.xformModifierCrop_Load);
            this.Shown += new System.EventHandler(this.xformModifierCrop_Shown);
			this.KeyDown += new KeyEventHandler(this.xformModifierCrop_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBottom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditNudge.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #endregion

    }
}
