/*
 * Wraps a painter region control in a toolbar of DevExpress buttons and spin editors, and passes
 * the user's brush color, size, blend, zoom and pan choices to the painter as properties. Call
 * Initialize with a Datamap after construction. It styles and groups the buttons, sets ranges and
 * defaults, and initializes the painter while m_nDoBlockEvents is true, so the change handlers
 * ignore those settings. After that, each handler forwards one setting. The host calls
 * DrawContents and ResizeChildren to redraw and re-lay out the painter, and mouse moves update the
 * coordinate label.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.WinForms.Painter
{

	internal partial class xUCPainterRegion : XtraUserControl
	{

		/// <summary>
		/// True only inside Initialize, so every change handler returns early while controls are
		/// set from code.
		/// </summary>
		bool							m_nDoBlockEvents;

		
		/// <summary>
		/// Only builds the controls and wires their handlers; Initialize must still run before the
		/// toolbar works.
		/// </summary>
		public xUCPainterRegion()
		{
			InitializeComponent();
		}

		public void Initialize(Datamap cDatamap)
		{
			// Init all form controls
			m_nDoBlockEvents = true;

			// Colors Red|Green|Blue|Black
			CheckButtonx.SetHotFlatButtonProperties(checkButtonBrushColorRed  , Resources.imgColorRed);
			CheckButtonx.SetHotFlatButtonProperties(checkButtonBrushColorGreen, Resources.imgColorGreen);
			CheckButtonx.SetHotFlatButtonProperties(checkButtonBrushColorBlue , Resources.imgColorBlue);
			CheckButtonx.SetHotFlatButtonProperties(checkButtonBrushColorBlack, Resources.imgColorBlack);
			// Group numbers tie buttons into sets: 0 for the colors, 1 for brush shape and 2 for
			// the zoom pair; Pan is in no group, so it toggles on its own.
			CheckButtonx.Group(checkButtonBrushColorRed  , 0);
			CheckButtonx.Group(checkButtonBrushColorGreen, 0);
			CheckButtonx.Group(checkButtonBrushColorBlue , 0);
			CheckButtonx.Group(checkButtonBrushColorBlack, 0);
			checkButtonBrushColorRed.Checked = true;

			// Brush Size
			SpinEditx.MaskNumericDecimal(spinEditBrushSize);
			// Brush size is limited to 1 through 500, and the default is 50.
			SpinEditx.MinimumMaximum(spinEditBrushSize, 1, 500);
			spinEditBrushSize.Value = 50;

			// Brush Shape
			CheckButtonx.SetHotFlatButtonProperties(checkButtonBrushShapeSquare, Resources.imgBrushShapeSquare);
			CheckButtonx.SetHotFlatButtonProperties(checkButtonBrushShapeRound , Resources.imgBrushShapeRound);
			CheckButtonx.Group(checkButtonBrushShapeSquare, 1);
			CheckButtonx.Group(checkButtonBrushShapeRound , 1);

			// Brush blend
			SpinEditx.MaskNumericDecimal(spinEditBrushBlend);
			// Blend is limited to 0 through 100, and the default is 0.
			SpinEditx.MinimumMaximum(spinEditBrushBlend, 0, 100);
			spinEditBrushBlend.Value = 0;

			// Zoom
			CheckButtonx.SetHotFlatButtonProperties(checkButtonZoomToFit);
			CheckButtonx.SetHotFlatButtonProperties(checkButtonZoom100);
			CheckButtonx.SetHotFlatButtonProperties(checkButtonPan);
			SimpleButtonx.SetHotFlatButtonProperties(simpleButtonUndo);
			CheckButtonx.Group(checkButtonZoomToFit, 2);
			CheckButtonx.Group(checkButtonZoom100, 2);
			// Undo starts disabled, and its click handler does nothing.
			simpleButtonUndo.Enabled = false;

			// File...
			SimpleButtonx.SetHotFlatButtonProperties(simpleButtonFileOpen, Resources.imgMenuFileOpen);
			SimpleButtonx.SetHotFlatButtonProperties(simpleButtonFileSave, Resources.imgMenuFileSave);
			ButtonEditx.AddButtonDisk(buttonEditFilespec);
			ButtonEditx.SetMaxLengthToFileSpecMaximum(buttonEditFilespec);

			// Initialize other controls
			painterRegionControlMain.Initialize(cDatamap);



			// Put the painter into a default state
			checkButtonBrushColorRed.Checked = true;
			// These run after the painter is initialized. The flag is still set, so no handler
			// forwards them, and the painter is given the red brush directly below.
			checkButtonBrushShapeSquare.Checked = true;
			// Zoom to fit is the same mode the designer sets on the painter.
			checkButtonZoomToFit.Checked = true;
			painterRegionControlMain.BrushColor = 0xffff0000;

			// Done w/ init'ing form controls
			m_nDoBlockEvents = false;

			return;
		}

		public void DrawContents()
		{
			painterRegionControlMain.DrawControl();
		}

		public void ResizeChildren()
		{
			// Fills the rest of the client area and leaves 9 extra pixels on the right. With the
			// designer sizes (client 850x640, Left 15, Top 80, margins 15) this gives 850-15-15-9
			// = 811 wide and 640-80-15 = 545 high.
			painterRegionControlMain.Width  = ClientSize.Width  - painterRegionControlMain.Left - painterRegionControlMain.Margin.Right - 9;
			painterRegionControlMain.Height = ClientSize.Height - painterRegionControlMain.Top  - painterRegionControlMain.Margin.Bottom;
			// The painter is told to resize only after both dimensions are set.
			painterRegionControlMain.ResizeControl();
			return;
		}

		private void checkButtonBrushColorRed_CheckedChanged(object sender, EventArgs e)
		{
			// When the grouped selection moves, the button being unchecked also raises this event.
			// The Checked test makes only the newly checked color set the brush.
			if(m_nDoBlockEvents || !checkButtonBrushColorRed.Checked) return;
			painterRegionControlMain.BrushColor = 0xffff0000;
			return;
		}

		private void checkButtonBrushColorGreen_CheckedChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents || !checkButtonBrushColorGreen.Checked) return;
			painterRegionControlMain.BrushColor = 0xff00ff00;
			return;
		}

		private void checkButtonBrushColorBlue_CheckedChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents || !checkButtonBrushColorBlue.Checked) return;
			painterRegionControlMain.BrushColor = 0xff0000ff;
			return;
		}

		private void checkButtonBrushColorBlack_CheckedChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents || !checkButtonBrushColorBlack.Checked) return;
			painterRegionControlMain.BrushColor = 0xff000000;
			return;
		}

		private void spinEditBrushSize_ValueChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents) return;
			// The decimal is truncated to int; the range set in Initialize keeps it within 1
			// through 500.
			painterRegionControlMain.BrushSize = (int)spinEditBrushSize.Value;
			return;
		}

		private void spinEditBrushBlend_ValueChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents) return;
			painterRegionControlMain.BrushBlend = (int)spinEditBrushBlend.Value;
			return;
		}

		private void checkButtonZoomToFit_CheckedChanged(object sender, EventArgs e)
		{
			// Only the button being checked sets the zoom mode; unchecking changes nothing.
			if(m_nDoBlockEvents) return;
			if(checkButtonZoomToFit.Checked) 
			{
				painterRegionControlMain.ZoomMode = PainterRegionControl.EZoomMode.ZoomToFit;
			}
			return;
		}

		private void checkButtonZoom100_CheckedChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents) return;
			if(checkButtonZoom100.Checked) 
			{
				painterRegionControlMain.ZoomMode = PainterRegionControl.EZoomMode.Zoom100;
			}
			return;
		}

		private void checkButtonPan_CheckedChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents) return;
			// Pan switches the pointer mode in both directions, back to default when unchecked.
			if(checkButtonPan.Checked) 
			{
				painterRegionControlMain.PointerMode = PainterRegionControl.EPointerMode.PointerPan;
			}
			else
			{
				painterRegionControlMain.PointerMode = PainterRegionControl.EPointerMode.PointerDefault;
			}
			return;
		}

		private void simpleButtonUndo_Click(object sender, EventArgs e)
		{
		}

		private void painterRegionControlMain_MouseMove(object sender, MouseEventArgs e)
		{
			// The label shows the painter's own coordinate properties, not e.X and e.Y, and it
			// updates even while events are blocked.
			labelControlMouseXY.Text = "X: " + painterRegionControlMain.MouseXCoordinate.ToString() + " Y: " + painterRegionControlMain.MouseYCoordinate.ToString();
		}
	}
}
