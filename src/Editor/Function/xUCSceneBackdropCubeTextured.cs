/*
 * Binds a property sheet to the textured-cube backdrop that the main form's viewport control owns.
 * SheetInitialize fetches that backdrop, sets the ranges and extra buttons on the editors, then
 * loads the backdrop's values into them. Each user edit copies the value into the partner editor
 * and writes it to BackdropCubeTextured. Some edits then rebuild the display list or texture list,
 * and each raises SheetPropertyChanged. The shared m_nDoBlockEvents flag stops these programmatic
 * copies from re-entering the handlers or writing loaded values back to the backdrop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Function;

/// <summary>
/// Size, height, Y offset and rotation each have a spin edit and a track bar that are kept at the
/// same value. The six faces each have a ButtonEdit that holds a texture path.
/// </summary>
internal class xUCSceneBackdropCubeTextured : XtraUserControl
{
	/// <summary>
	/// Handler signature for SheetPropertyChanged; OnSheetPropertyChanged always passes this
	/// control as sender.
	/// </summary>
	public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

	/// <summary>
	/// Position of the designer-created button in each texture ButtonEdit's Buttons collection; the
	/// click handlers test the literal 0, which equals this.
	/// </summary>
	private const int BUTTONEDIT_BUTTON_BROWSE = 0;

	/// <summary>
	/// Position of the ButtonPredefines.Left button that SheetInitialize appends after the
	/// designer's button; the click handlers test the literal 1.
	/// </summary>
	private const int BUTTONEDIT_BUTTON_LOAD = 1;

	/// <summary>
	/// Set only in SheetInitialize, so SheetInitialize must run before GetClassProperties,
	/// ShowTextureInformation or any handler that reaches the backdrop.
	/// </summary>
	private Backdrop m_cBackdrop;

	/// <summary>
	/// While true, the value and colour handlers return at once, so setting one control from code
	/// does not re-enter its partner's handler.
	/// </summary>
	private bool m_nDoBlockEvents;

	private IContainer components;

	private LabelControl labelControlRotation;

	private LabelControl labelControlYoffset;

	private LabelControl labelControlHeight;

	private LabelControl labelControlSize;

	private LabelControl labelControlTextureInformation;

	private LabelControl labelControlTextureTop;

	private LabelControl labelControlTextureBack;

	private LabelControl labelControlTextureRight;

	private LabelControl labelControlTextureFront;

	private LabelControl labelControlTextureBottom;

	private LabelControl labelControlTextureLeft;

	private SpinEdit spinEditSize;

	private CheckEdit checkEditCube;

	private SpinEdit spinEditHeight;

	private SpinEdit spinEditYOffset;

	private SpinEdit spinEditRotation;

	private ButtonEdit buttonEditTextureTopFilespec;

	private ButtonEdit buttonEditTextureBottomFilespec;

	private ButtonEdit buttonEditTextureFrontFilespec;

	private ButtonEdit buttonEditTextureBackFilespec;

	private ButtonEdit buttonEditTextureLeftFilespec;

	private ButtonEdit buttonEditTextureRightFilespec;

	private SimpleButton simpleButtonAutoFillTextures;

	private LabelControl labelControlColor;

	private ColorPickEdit colorPickEditColor;

	private SimpleButton simpleButtonClearAllTextures;

	private TrackBarControl trackBarControlSize;

	private TrackBarControl trackBarControlHeight;

	private TrackBarControl trackBarControlYOffset;

	private TrackBarControl trackBarControlRotation;

	public xUCSceneBackdropCubeTextured()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Needs the main form so it can take the viewport control's Backdrop. The flag stays set
	/// across the whole setup so that the range changes and value loads below raise no property
	/// changes.
	/// </summary>
	public void SheetInitialize(xformMain formMain)
	{
		m_nDoBlockEvents = true;
		m_cBackdrop = formMain.dlgViewportControl.Backdrop;
		SpinEditx.FiringModeDefault(spinEditSize);
		SpinEditx.MaskNumericDecimal(spinEditSize);
		// The spin edit and its track bar get identical bounds, so a value copied from one always
		// lies in the other's range. Height uses the same bounds, so a copied cube size always
		// fits.
		SpinEditx.MinimumMaximum(spinEditSize, 327680m, 20971520m);
		TrackBarControlx.MinimumMaximum(trackBarControlSize, 327680, 20971520);
		TrackBarControlx.TickFrequency(trackBarControlSize);
		// Set while events are blocked, so checkEditCube_CheckedChanged does not run; that is why
		// the height editors are disabled by hand below.
		checkEditCube.Checked = true;
		SpinEditx.FiringModeDefault(spinEditHeight);
		SpinEditx.MaskNumericDecimal(spinEditHeight);
		SpinEditx.MinimumMaximum(spinEditHeight, 327680m, 20971520m);
		spinEditHeight.Enabled = false;
		TrackBarControlx.MinimumMaximum(trackBarControlHeight, 327680, 20971520);
		TrackBarControlx.TickFrequency(trackBarControlHeight);
		trackBarControlHeight.Enabled = false;
		SpinEditx.FiringModeDefault(spinEditYOffset);
		SpinEditx.MaskNumericDecimal(spinEditYOffset);
		SpinEditx.MinimumMaximum(spinEditYOffset, -5242880m, 5242880m);
		TrackBarControlx.MinimumMaximum(trackBarControlYOffset, -5242880, 5242880);
		TrackBarControlx.TickFrequency(trackBarControlYOffset);
		SpinEditx.FiringModeDefault(spinEditRotation);
		SpinEditx.MaskNumericDecimal(spinEditRotation);
		SpinEditx.MinimumMaximum(spinEditRotation, 0m, 360m);
		TrackBarControlx.MinimumMaximum(trackBarControlRotation, 0, 360);
		TrackBarControlx.TickFrequency(trackBarControlRotation);
		colorPickEditColor.Properties.ShowAutomaticButton = false;
		colorPickEditColor.Properties.ShowWebSafeColors = true;
		// Each texture box gets a second button at index 1 after the designer's index-0 button;
		// the click handlers rely on this order.
		buttonEditTextureTopFilespec.Properties.MaxLength = 256;
		buttonEditTextureTopFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		simpleButtonAutoFillTextures.Image = Resources.imgbtnPreviewMenu;
		simpleButtonAutoFillTextures.ImageLocation = ImageLocation.MiddleLeft;
		simpleButtonAutoFillTextures.ImageToTextAlignment = ImageAlignToText.None;
		simpleButtonAutoFillTextures.ToolTip = Resources.zUCSceneBackdropCubeTextured_AutoFill_Tooltip;
		buttonEditTextureBottomFilespec.Properties.MaxLength = 256;
		buttonEditTextureBottomFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		buttonEditTextureFrontFilespec.Properties.MaxLength = 256;
		buttonEditTextureFrontFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		buttonEditTextureBackFilespec.Properties.MaxLength = 256;
		buttonEditTextureBackFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		buttonEditTextureLeftFilespec.Properties.MaxLength = 256;
		buttonEditTextureLeftFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		buttonEditTextureRightFilespec.Properties.MaxLength = 256;
		buttonEditTextureRightFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		// Must run after m_cBackdrop is assigned; SetControlsToClassValues then fills the editors
		// while events are still blocked.
		labelControlTextureInformation.Text = m_cBackdrop.TextureInformation;
		SetControlsToClassValues();
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Reloads every editor from the backdrop after it has changed elsewhere. Blocking events keeps
	/// the reload from writing values back or raising SheetPropertyChanged.
	/// </summary>
	public void GetClassProperties()
	{
		m_nDoBlockEvents = true;
		SetControlsToClassValues();
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Copies the backdrop's current texture summary into the label; the texture actions call it
	/// after UpdateTextureList so that the summary reflects the new list.
	/// </summary>
	public void ShowTextureInformation()
	{
		labelControlTextureInformation.Text = m_cBackdrop.TextureInformation;
	}

	/// <summary>
	/// The cast truncates toward zero, so a spin value of 1000.9 becomes 1000 for both the track
	/// bar and CubeSize.
	/// </summary>
	private void spinEditSize_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		trackBarControlSize.Value = (int)spinEditSize.Value;
		// In cube mode height follows size: with size 400000, the height spin edit, its track bar
		// and CubeHeight all become 400000.
		if (checkEditCube.Checked)
		{
			spinEditHeight.Value = spinEditSize.Value;
			trackBarControlHeight.Value = trackBarControlSize.Value;
			m_cBackdrop.BackdropCubeTextured.CubeHeight = (int)spinEditHeight.Value;
		}
		m_cBackdrop.BackdropCubeTextured.CubeSize = (int)spinEditSize.Value;
		// Only size and height changes rebuild the display list; Y offset, rotation and colour
		// only store the value.
		m_cBackdrop.UpdateDisplayList();
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Same steps as the spin-edit handler; the track-bar value is already an int, so no truncation
	/// happens.
	/// </summary>
	private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		spinEditSize.Value = trackBarControlSize.Value;
		if (checkEditCube.Checked)
		{
			spinEditHeight.Value = spinEditSize.Value;
			trackBarControlHeight.Value = trackBarControlSize.Value;
			m_cBackdrop.BackdropCubeTextured.CubeHeight = trackBarControlHeight.Value;
		}
		m_cBackdrop.BackdropCubeTextured.CubeSize = trackBarControlSize.Value;
		m_cBackdrop.UpdateDisplayList();
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Toggles whether height is edited freely or forced to equal size.
	/// </summary>
	private void checkEditCube_CheckedChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		// Unchecking only unlocks the height editors; height keeps its current value, and nothing
		// is written or raised.
		if (!checkEditCube.Checked)
		{
			spinEditHeight.Enabled = true;
			trackBarControlHeight.Enabled = true;
		}
		else
		{
			spinEditHeight.Enabled = false;
			trackBarControlHeight.Enabled = false;
			// Re-checking copies size into height and pushes both to the backdrop at once, so the
			// cube is square again without waiting for a size edit.
			spinEditHeight.Value = spinEditSize.Value;
			trackBarControlHeight.Value = trackBarControlSize.Value;
			m_cBackdrop.BackdropCubeTextured.CubeSize = (int)spinEditSize.Value;
			m_cBackdrop.BackdropCubeTextured.CubeHeight = (int)spinEditHeight.Value;
			m_cBackdrop.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
		}
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Reachable only when the cube box is unchecked, because the height editors are disabled
	/// otherwise.
	/// </summary>
	private void spinEditHeight_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		trackBarControlHeight.Value = (int)spinEditHeight.Value;
		m_cBackdrop.BackdropCubeTextured.CubeHeight = (int)spinEditHeight.Value;
		m_cBackdrop.UpdateDisplayList();
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	private void trackBarControlHeight_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		spinEditHeight.Value = trackBarControlHeight.Value;
		m_cBackdrop.BackdropCubeTextured.CubeHeight = trackBarControlHeight.Value;
		m_cBackdrop.UpdateDisplayList();
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Stores the offset without calling UpdateDisplayList, unlike the size and height handlers.
	/// </summary>
	private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
		m_cBackdrop.BackdropCubeTextured.CubeYOffset = (int)spinEditYOffset.Value;
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		spinEditYOffset.Value = trackBarControlYOffset.Value;
		m_cBackdrop.BackdropCubeTextured.CubeYOffset = trackBarControlYOffset.Value;
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Range 0–360 comes from SheetInitialize; the value is truncated to whole units like the
	/// others.
	/// </summary>
	private void spinEditRotation_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		trackBarControlRotation.Value = (int)spinEditRotation.Value;
		m_cBackdrop.BackdropCubeTextured.CubeRotation = (int)spinEditRotation.Value;
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	private void trackBarControlRotation_ValueChanged(object sender, EventArgs e)
	{
		if (m_nDoBlockEvents)
		{
			return;
		}
		m_nDoBlockEvents = true;
		spinEditRotation.Value = trackBarControlRotation.Value;
		m_cBackdrop.BackdropCubeTextured.CubeRotation = trackBarControlRotation.Value;
		OnSheetPropertyChanged(new EventArgs());
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Same guard as the other editors, but the flag is not set here because no partner control
	/// needs updating.
	/// </summary>
	private void colorPickEditColor_ColorChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_cBackdrop.BackdropCubeTextured.CubeColor = colorPickEditColor.Color;
			OnSheetPropertyChanged(new EventArgs());
		}
	}

	/// <summary>
	/// Derives the five other face paths from the top path. The supported naming schemes are tried
	/// in order; if the name matches neither, nothing changes.
	/// </summary>
	private void simpleButtonAutoFillTextures_Click(object sender, EventArgs e)
	{
		string topFilespec = buttonEditTextureTopFilespec.Text;
		if (string.IsNullOrEmpty(topFilespec))
		{
			return;
		}
		// The directory and extension are reused as returned, and the pieces are joined with a
		// literal backslash.
		string directoryName = Directory.GetDirectoryName(topFilespec);
		string fileNameWithoutExtension = FileName.GetFileNameWithoutExtension(topFilespec);
		string extension = FileSystem.Extension.GetExtension(topFilespec);
		string bottomFilespec = null;
		string frontFilespec = null;
		string backFilespec = null;
		string leftFilespec = null;
		string rightFilespec = null;
		// Case-insensitive test, so "day_TOP" matches too. For "day_top" the base is "day", giving
		// "day_bottom", "day_front", "day_back", "day_left" and "day_right".
		if (string.Equals(Stringx.Right(fileNameWithoutExtension, 4), "_top", StringComparison.InvariantCultureIgnoreCase))
		{
			string baseName = Stringx.Left(fileNameWithoutExtension, fileNameWithoutExtension.Length - 4);
			bottomFilespec = directoryName + "\\" + baseName + "_bottom" + extension;
			frontFilespec = directoryName + "\\" + baseName + "_front" + extension;
			backFilespec = directoryName + "\\" + baseName + "_back" + extension;
			leftFilespec = directoryName + "\\" + baseName + "_left" + extension;
			rightFilespec = directoryName + "\\" + baseName + "_right" + extension;
		}
		else
		{
			// Only the last two characters are tested, but seven are removed below.
			if (!string.Equals(Stringx.Right(fileNameWithoutExtension, 2), "+Y", StringComparison.InvariantCultureIgnoreCase))
			{
				return;
			}
			// For a name such as "sky_4_Up+Y" (ten characters), removing seven leaves "sky", so
			// the bottom becomes "sky_5_Down-Y" plus the extension.
			string baseName = Stringx.Left(fileNameWithoutExtension, fileNameWithoutExtension.Length - 7);
			bottomFilespec = directoryName + "\\" + baseName + "_5_Down-Y" + extension;
			frontFilespec = directoryName + "\\" + baseName + "_0_Front+Z" + extension;
			backFilespec = directoryName + "\\" + baseName + "_1_Back-Z" + extension;
			leftFilespec = directoryName + "\\" + baseName + "_3_Right-X" + extension;
			rightFilespec = directoryName + "\\" + baseName + "_2_Left+X" + extension;
		}
		// The top path is only read here; CubeTopFilespec is set only by the top box's own
		// buttons.
		buttonEditTextureBottomFilespec.Text = bottomFilespec;
		buttonEditTextureFrontFilespec.Text = frontFilespec;
		buttonEditTextureBackFilespec.Text = backFilespec;
		buttonEditTextureLeftFilespec.Text = leftFilespec;
		buttonEditTextureRightFilespec.Text = rightFilespec;
		m_cBackdrop.BackdropCubeTextured.CubeBottomFilespec = bottomFilespec;
		m_cBackdrop.BackdropCubeTextured.CubeFrontFilespec = frontFilespec;
		m_cBackdrop.BackdropCubeTextured.CubeBackFilespec = backFilespec;
		m_cBackdrop.BackdropCubeTextured.CubeLeftFilespec = leftFilespec;
		m_cBackdrop.BackdropCubeTextured.CubeRightFilespec = rightFilespec;
		// The backdrop's paths must be set before UpdateTextureList, and that update must come
		// before ShowTextureInformation so the label shows the new textures.
		m_cBackdrop.UpdateTextureList();
		SetButtonEditToolTipsToFilespecs();
		ShowTextureInformation();
		OnSheetPropertyChanged(new EventArgs());
	}

	/// <summary>
	/// Index 0 browses for a file and applies it; index 1 applies whatever text is typed in the
	/// box.
	/// </summary>
	private void buttonEditTextureTopFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			// A cancelled dialog gives no path and leaves the box and the backdrop as they were.
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureTopFilespec.Text = zFilespec;
			m_cBackdrop.BackdropCubeTextured.CubeTopFilespec = buttonEditTextureTopFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		// Applies the typed text as is, including an empty box, without checking that the file
		// exists.
		case 1:
			m_cBackdrop.BackdropCubeTextured.CubeTopFilespec = buttonEditTextureTopFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	/// <summary>
	/// Same two-button pattern as the top face, applied to CubeBottomFilespec.
	/// </summary>
	private void buttonEditTextureBottomFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureBottomFilespec.Text = zFilespec;
			m_cBackdrop.BackdropCubeTextured.CubeBottomFilespec = buttonEditTextureBottomFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		case 1:
			m_cBackdrop.BackdropCubeTextured.CubeBottomFilespec = buttonEditTextureBottomFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	/// <summary>
	/// Same two-button pattern, applied to CubeFrontFilespec.
	/// </summary>
	private void buttonEditTextureFrontFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureFrontFilespec.Text = zFilespec;
			m_cBackdrop.BackdropCubeTextured.CubeFrontFilespec = buttonEditTextureFrontFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		case 1:
			m_cBackdrop.BackdropCubeTextured.CubeFrontFilespec = buttonEditTextureFrontFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	/// <summary>
	/// Same two-button pattern, applied to CubeBackFilespec.
	/// </summary>
	private void buttonEditTextureBackFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureBackFilespec.Text = zFilespec;
			m_cBackdrop.BackdropCubeTextured.CubeBackFilespec = buttonEditTextureBackFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		case 1:
			m_cBackdrop.BackdropCubeTextured.CubeBackFilespec = buttonEditTextureBackFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	/// <summary>
	/// Same two-button pattern, applied to CubeLeftFilespec.
	/// </summary>
	private void buttonEditTextureLeftFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureLeftFilespec.Text = zFilespec;
			m_cBackdrop.BackdropCubeTextured.CubeLeftFilespec = buttonEditTextureLeftFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		case 1:
			m_cBackdrop.BackdropCubeTextured.CubeLeftFilespec = buttonEditTextureLeftFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	/// <summary>
	/// Same two-button pattern, applied to CubeRightFilespec.
	/// </summary>
	private void buttonEditTextureRightFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureRightFilespec.Text = zFilespec;
			m_cBackdrop.BackdropCubeTextured.CubeRightFilespec = buttonEditTextureRightFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		case 1:
			m_cBackdrop.BackdropCubeTextured.CubeRightFilespec = buttonEditTextureRightFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			SetButtonEditToolTipsToFilespecs();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	/// <summary>
	/// Sets all six boxes and all six backdrop paths to null, then runs the same texture refresh
	/// sequence as the single-face buttons.
	/// </summary>
	private void simpleButtonClearAllTextures_Click(object sender, EventArgs e)
	{
		buttonEditTextureTopFilespec.Text = null;
		buttonEditTextureBottomFilespec.Text = null;
		buttonEditTextureFrontFilespec.Text = null;
		buttonEditTextureBackFilespec.Text = null;
		buttonEditTextureLeftFilespec.Text = null;
		buttonEditTextureRightFilespec.Text = null;
		m_cBackdrop.BackdropCubeTextured.CubeTopFilespec = null;
		m_cBackdrop.BackdropCubeTextured.CubeBottomFilespec = null;
		m_cBackdrop.BackdropCubeTextured.CubeFrontFilespec = null;
		m_cBackdrop.BackdropCubeTextured.CubeBackFilespec = null;
		m_cBackdrop.BackdropCubeTextured.CubeLeftFilespec = null;
		m_cBackdrop.BackdropCubeTextured.CubeRightFilespec = null;
		m_cBackdrop.UpdateTextureList();
		SetButtonEditToolTipsToFilespecs();
		ShowTextureInformation();
		OnSheetPropertyChanged(new EventArgs());
	}

	public event SheetPropertyChangedHandler SheetPropertyChanged;

	/// <summary>
	/// Skips the call when no handler is subscribed.
	/// </summary>
	protected virtual void OnSheetPropertyChanged(EventArgs e)
	{
		if (this.SheetPropertyChanged != null)
		{
			this.SheetPropertyChanged(this, e);
		}
	}

	/// <summary>
	/// Each box's tooltip is set to its current path. This runs only after texture actions, not
	/// from SetControlsToClassValues, so after a reload the tooltips stay stale until a texture
	/// action runs.
	/// </summary>
	private void SetButtonEditToolTipsToFilespecs()
	{
		buttonEditTextureTopFilespec.ToolTip = buttonEditTextureTopFilespec.Text;
		buttonEditTextureBottomFilespec.ToolTip = buttonEditTextureBottomFilespec.Text;
		buttonEditTextureFrontFilespec.ToolTip = buttonEditTextureFrontFilespec.Text;
		buttonEditTextureBackFilespec.ToolTip = buttonEditTextureBackFilespec.Text;
		buttonEditTextureLeftFilespec.ToolTip = buttonEditTextureLeftFilespec.Text;
		buttonEditTextureRightFilespec.ToolTip = buttonEditTextureRightFilespec.Text;
	}

	/// <summary>
	/// Callers must set m_nDoBlockEvents first; otherwise each assignment would fire its
	/// ValueChanged handler and write the value back to the backdrop. Both halves of each pair are
	/// set directly because the blocked handlers will not copy values across.
	/// </summary>
	private void SetControlsToClassValues()
	{
		spinEditSize.Value = m_cBackdrop.BackdropCubeTextured.CubeSize;
		trackBarControlSize.Value = m_cBackdrop.BackdropCubeTextured.CubeSize;
		spinEditHeight.Value = m_cBackdrop.BackdropCubeTextured.CubeHeight;
		trackBarControlHeight.Value = m_cBackdrop.BackdropCubeTextured.CubeHeight;
		spinEditYOffset.Value = m_cBackdrop.BackdropCubeTextured.CubeYOffset;
		trackBarControlYOffset.Value = m_cBackdrop.BackdropCubeTextured.CubeYOffset;
		spinEditRotation.Value = m_cBackdrop.BackdropCubeTextured.CubeRotation;
		trackBarControlRotation.Value = m_cBackdrop.BackdropCubeTextured.CubeRotation;
		colorPickEditColor.Color = m_cBackdrop.BackdropCubeTextured.CubeColor;
		buttonEditTextureTopFilespec.Text = m_cBackdrop.BackdropCubeTextured.CubeTopFilespec;
		buttonEditTextureBottomFilespec.Text = m_cBackdrop.BackdropCubeTextured.CubeBottomFilespec;
		buttonEditTextureFrontFilespec.Text = m_cBackdrop.BackdropCubeTextured.CubeFrontFilespec;
		buttonEditTextureBackFilespec.Text = m_cBackdrop.BackdropCubeTextured.CubeBackFilespec;
		buttonEditTextureLeftFilespec.Text = m_cBackdrop.BackdropCubeTextured.CubeLeftFilespec;
		buttonEditTextureRightFilespec.Text = m_cBackdrop.BackdropCubeTextured.CubeRightFilespec;
	}

	/// <summary>
	/// Frees the designer's component container and then lets the base class dispose the child
	/// controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: each texture ButtonEdit gets exactly one button here, which becomes index
	/// 0. The spin edits start at zero and the track bars start with no value until SheetInitialize
	/// sets their ranges and loads values.
	/// </summary>
	private void InitializeComponent()
	{
		labelControlRotation = new LabelControl();
		labelControlYoffset = new LabelControl();
		labelControlHeight = new LabelControl();
		labelControlSize = new LabelControl();
		labelControlTextureInformation = new LabelControl();
		labelControlTextureTop = new LabelControl();
		labelControlTextureBack = new LabelControl();
		labelControlTextureRight = new LabelControl();
		labelControlTextureFront = new LabelControl();
		labelControlTextureBottom = new LabelControl();
		labelControlTextureLeft = new LabelControl();
		spinEditSize = new SpinEdit();
		checkEditCube = new CheckEdit();
		spinEditHeight = new SpinEdit();
		spinEditYOffset = new SpinEdit();
		spinEditRotation = new SpinEdit();
		buttonEditTextureTopFilespec = new ButtonEdit();
		buttonEditTextureBottomFilespec = new ButtonEdit();
		buttonEditTextureFrontFilespec = new ButtonEdit();
		buttonEditTextureBackFilespec = new ButtonEdit();
		buttonEditTextureLeftFilespec = new ButtonEdit();
		buttonEditTextureRightFilespec = new ButtonEdit();
		simpleButtonAutoFillTextures = new SimpleButton();
		labelControlColor = new LabelControl();
		colorPickEditColor = new ColorPickEdit();
		simpleButtonClearAllTextures = new SimpleButton();
		trackBarControlSize = new TrackBarControl();
		trackBarControlHeight = new TrackBarControl();
		trackBarControlYOffset = new TrackBarControl();
		trackBarControlRotation = new TrackBarControl();
		((ISupportInitialize)spinEditSize.Properties).BeginInit();
		((ISupportInitialize)checkEditCube.Properties).BeginInit();
		((ISupportInitialize)spinEditHeight.Properties).BeginInit();
		((ISupportInitialize)spinEditYOffset.Properties).BeginInit();
		((ISupportInitialize)spinEditRotation.Properties).BeginInit();
		((ISupportInitialize)buttonEditTextureTopFilespec.Properties).BeginInit();
		((ISupportInitialize)buttonEditTextureBottomFilespec.Properties).BeginInit();
		((ISupportInitialize)buttonEditTextureFrontFilespec.Properties).BeginInit();
		((ISupportInitialize)buttonEditTextureBackFilespec.Properties).BeginInit();
		((ISupportInitialize)buttonEditTextureLeftFilespec.Properties).BeginInit();
		((ISupportInitialize)buttonEditTextureRightFilespec.Properties).BeginInit();
		((ISupportInitialize)colorPickEditColor.Properties).BeginInit();
		((ISupportInitialize)trackBarControlSize).BeginInit();
		((ISupportInitialize)trackBarControlSize.Properties).BeginInit();
		((ISupportInitialize)trackBarControlHeight).BeginInit();
		((ISupportInitialize)trackBarControlHeight.Properties).BeginInit();
		((ISupportInitialize)trackBarControlYOffset).BeginInit();
		((ISupportInitialize)trackBarControlYOffset.Properties).BeginInit();
		((ISupportInitialize)trackBarControlRotation).BeginInit();
		((ISupportInitialize)trackBarControlRotation.Properties).BeginInit();
		SuspendLayout();
		labelControlRotation.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlRotation.Location = new Point(9, 82);
		labelControlRotation.Name = "labelControlRotation";
		labelControlRotation.Size = new Size(89, 17);
		labelControlRotation.TabIndex = 10;
		labelControlRotation.Text = "Rotation:";
		labelControlYoffset.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlYoffset.Location = new Point(9, 56);
		labelControlYoffset.Name = "labelControlYoffset";
		labelControlYoffset.Size = new Size(89, 17);
		labelControlYoffset.TabIndex = 7;
		labelControlYoffset.Text = "Y offset:";
		labelControlHeight.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlHeight.Location = new Point(9, 30);
		labelControlHeight.Name = "labelControlHeight";
		labelControlHeight.Size = new Size(89, 17);
		labelControlHeight.TabIndex = 4;
		labelControlHeight.Text = "Height:";
		labelControlSize.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlSize.Location = new Point(9, 4);
		labelControlSize.Margin = new Padding(9, 12, 3, 0);
		labelControlSize.Name = "labelControlSize";
		labelControlSize.Size = new Size(89, 17);
		labelControlSize.TabIndex = 0;
		labelControlSize.Text = "Size:";
		labelControlTextureInformation.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureInformation.Location = new Point(101, 321);
		labelControlTextureInformation.Margin = new Padding(3, 6, 3, 0);
		labelControlTextureInformation.Name = "labelControlTextureInformation";
		labelControlTextureInformation.Size = new Size(290, 17);
		labelControlTextureInformation.TabIndex = 29;
		labelControlTextureInformation.Text = "-";
		labelControlTextureTop.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureTop.Location = new Point(9, 134);
		labelControlTextureTop.Name = "labelControlTextureTop";
		labelControlTextureTop.Size = new Size(89, 17);
		labelControlTextureTop.TabIndex = 15;
		labelControlTextureTop.Text = "Top texture:";
		labelControlTextureBack.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureBack.Location = new Point(9, 212);
		labelControlTextureBack.Name = "labelControlTextureBack";
		labelControlTextureBack.Size = new Size(89, 17);
		labelControlTextureBack.TabIndex = 22;
		labelControlTextureBack.Text = "Back texture:";
		labelControlTextureRight.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureRight.Location = new Point(9, 264);
		labelControlTextureRight.Name = "labelControlTextureRight";
		labelControlTextureRight.Size = new Size(89, 17);
		labelControlTextureRight.TabIndex = 26;
		labelControlTextureRight.Text = "Right texture:";
		labelControlTextureFront.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureFront.Location = new Point(9, 186);
		labelControlTextureFront.Name = "labelControlTextureFront";
		labelControlTextureFront.Size = new Size(89, 17);
		labelControlTextureFront.TabIndex = 20;
		labelControlTextureFront.Text = "Front texture:";
		labelControlTextureBottom.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureBottom.Location = new Point(9, 160);
		labelControlTextureBottom.Name = "labelControlTextureBottom";
		labelControlTextureBottom.Size = new Size(89, 17);
		labelControlTextureBottom.TabIndex = 18;
		labelControlTextureBottom.Text = "Bottom texture:";
		labelControlTextureLeft.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureLeft.Location = new Point(9, 238);
		labelControlTextureLeft.Name = "labelControlTextureLeft";
		labelControlTextureLeft.Size = new Size(89, 17);
		labelControlTextureLeft.TabIndex = 24;
		labelControlTextureLeft.Text = "Left texture:";
		spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		spinEditSize.Location = new Point(104, 3);
		spinEditSize.Name = "spinEditSize";
		spinEditSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		spinEditSize.Size = new Size(79, 20);
		spinEditSize.TabIndex = 1;
		spinEditSize.ValueChanged += spinEditSize_ValueChanged;
		checkEditCube.Location = new Point(189, 3);
		checkEditCube.Name = "checkEditCube";
		checkEditCube.Properties.Caption = "Cube";
		checkEditCube.Size = new Size(50, 20);
		checkEditCube.TabIndex = 2;
		checkEditCube.CheckedChanged += checkEditCube_CheckedChanged;
		spinEditHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		spinEditHeight.Location = new Point(104, 29);
		spinEditHeight.Name = "spinEditHeight";
		spinEditHeight.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		spinEditHeight.Size = new Size(79, 20);
		spinEditHeight.TabIndex = 5;
		spinEditHeight.ValueChanged += spinEditHeight_ValueChanged;
		spinEditYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		spinEditYOffset.Location = new Point(104, 55);
		spinEditYOffset.Name = "spinEditYOffset";
		spinEditYOffset.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		spinEditYOffset.Size = new Size(79, 20);
		spinEditYOffset.TabIndex = 8;
		spinEditYOffset.ValueChanged += spinEditYOffset_ValueChanged;
		spinEditRotation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		spinEditRotation.Location = new Point(104, 81);
		spinEditRotation.Name = "spinEditRotation";
		spinEditRotation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		spinEditRotation.Size = new Size(79, 20);
		spinEditRotation.TabIndex = 11;
		spinEditRotation.ValueChanged += spinEditRotation_ValueChanged;
		buttonEditTextureTopFilespec.Location = new Point(104, 133);
		buttonEditTextureTopFilespec.Name = "buttonEditTextureTopFilespec";
		buttonEditTextureTopFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		buttonEditTextureTopFilespec.Size = new Size(264, 20);
		buttonEditTextureTopFilespec.TabIndex = 16;
		buttonEditTextureTopFilespec.ButtonClick += buttonEditTextureTopFilespec_ButtonClick;
		buttonEditTextureBottomFilespec.Location = new Point(104, 159);
		buttonEditTextureBottomFilespec.Name = "buttonEditTextureBottomFilespec";
		buttonEditTextureBottomFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		buttonEditTextureBottomFilespec.Size = new Size(264, 20);
		buttonEditTextureBottomFilespec.TabIndex = 19;
		buttonEditTextureBottomFilespec.ButtonClick += buttonEditTextureBottomFilespec_ButtonClick;
		buttonEditTextureFrontFilespec.Location = new Point(104, 185);
		buttonEditTextureFrontFilespec.Name = "buttonEditTextureFrontFilespec";
		buttonEditTextureFrontFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		buttonEditTextureFrontFilespec.Size = new Size(264, 20);
		buttonEditTextureFrontFilespec.TabIndex = 21;
		buttonEditTextureFrontFilespec.ButtonClick += buttonEditTextureFrontFilespec_ButtonClick;
		buttonEditTextureBackFilespec.Location = new Point(104, 211);
		buttonEditTextureBackFilespec.Name = "buttonEditTextureBackFilespec";
		buttonEditTextureBackFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		buttonEditTextureBackFilespec.Size = new Size(264, 20);
		buttonEditTextureBackFilespec.TabIndex = 23;
		buttonEditTextureBackFilespec.ButtonClick += buttonEditTextureBackFilespec_ButtonClick;
		buttonEditTextureLeftFilespec.Location = new Point(104, 237);
		buttonEditTextureLeftFilespec.Name = "buttonEditTextureLeftFilespec";
		buttonEditTextureLeftFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		buttonEditTextureLeftFilespec.Size = new Size(264, 20);
		buttonEditTextureLeftFilespec.TabIndex = 25;
		buttonEditTextureLeftFilespec.ButtonClick += buttonEditTextureLeftFilespec_ButtonClick;
		buttonEditTextureRightFilespec.Location = new Point(104, 263);
		buttonEditTextureRightFilespec.Name = "buttonEditTextureRightFilespec";
		buttonEditTextureRightFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		buttonEditTextureRightFilespec.Size = new Size(264, 20);
		buttonEditTextureRightFilespec.TabIndex = 27;
		buttonEditTextureRightFilespec.ButtonClick += buttonEditTextureRightFilespec_ButtonClick;
		simpleButtonAutoFillTextures.Location = new Point(374, 133);
		simpleButtonAutoFillTextures.Margin = new Padding(3, 3, 9, 3);
		simpleButtonAutoFillTextures.Name = "simpleButtonAutoFillTextures";
		simpleButtonAutoFillTextures.Size = new Size(17, 20);
		simpleButtonAutoFillTextures.TabIndex = 17;
		simpleButtonAutoFillTextures.Click += simpleButtonAutoFillTextures_Click;
		labelControlColor.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlColor.Location = new Point(9, 108);
		labelControlColor.Name = "labelControlColor";
		labelControlColor.Size = new Size(89, 17);
		labelControlColor.TabIndex = 13;
		labelControlColor.Text = "Color:";
		colorPickEditColor.EditValue = Color.Empty;
		colorPickEditColor.Location = new Point(104, 107);
		colorPickEditColor.Name = "colorPickEditColor";
		colorPickEditColor.Properties.AutomaticColor = Color.Black;
		colorPickEditColor.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		colorPickEditColor.Size = new Size(131, 20);
		colorPickEditColor.TabIndex = 14;
		colorPickEditColor.ColorChanged += colorPickEditColor_ColorChanged;
		simpleButtonClearAllTextures.Location = new Point(104, 289);
		simpleButtonClearAllTextures.Name = "simpleButtonClearAllTextures";
		simpleButtonClearAllTextures.Size = new Size(75, 23);
		simpleButtonClearAllTextures.TabIndex = 28;
		simpleButtonClearAllTextures.Text = "Clear All";
		simpleButtonClearAllTextures.Click += simpleButtonClearAllTextures_Click;
		trackBarControlSize.EditValue = null;
		trackBarControlSize.Location = new Point(245, 3);
		trackBarControlSize.Name = "trackBarControlSize";
		trackBarControlSize.Properties.AutoSize = false;
		trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
		trackBarControlSize.Size = new Size(149, 21);
		trackBarControlSize.TabIndex = 3;
		trackBarControlSize.ValueChanged += trackBarControlSize_ValueChanged;
		trackBarControlHeight.EditValue = null;
		trackBarControlHeight.Location = new Point(189, 29);
		trackBarControlHeight.Name = "trackBarControlHeight";
		trackBarControlHeight.Properties.AutoSize = false;
		trackBarControlHeight.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlHeight.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
		trackBarControlHeight.Size = new Size(205, 21);
		trackBarControlHeight.TabIndex = 6;
		trackBarControlHeight.ValueChanged += trackBarControlHeight_ValueChanged;
		trackBarControlYOffset.EditValue = null;
		trackBarControlYOffset.Location = new Point(189, 55);
		trackBarControlYOffset.Name = "trackBarControlYOffset";
		trackBarControlYOffset.Properties.AutoSize = false;
		trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
		trackBarControlYOffset.Size = new Size(205, 21);
		trackBarControlYOffset.TabIndex = 9;
		trackBarControlYOffset.ValueChanged += trackBarControlYOffset_ValueChanged;
		trackBarControlRotation.EditValue = null;
		trackBarControlRotation.Location = new Point(189, 81);
		trackBarControlRotation.Name = "trackBarControlRotation";
		trackBarControlRotation.Properties.AutoSize = false;
		trackBarControlRotation.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlRotation.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
		trackBarControlRotation.Size = new Size(205, 21);
		trackBarControlRotation.TabIndex = 12;
		trackBarControlRotation.ValueChanged += trackBarControlRotation_ValueChanged;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(trackBarControlRotation);
		Controls.Add(trackBarControlYOffset);
		Controls.Add(trackBarControlSize);
		Controls.Add(trackBarControlHeight);
		Controls.Add(simpleButtonClearAllTextures);
		Controls.Add(colorPickEditColor);
		Controls.Add(labelControlColor);
		Controls.Add(simpleButtonAutoFillTextures);
		Controls.Add(buttonEditTextureRightFilespec);
		Controls.Add(buttonEditTextureLeftFilespec);
		Controls.Add(buttonEditTextureBackFilespec);
		Controls.Add(buttonEditTextureFrontFilespec);
		Controls.Add(buttonEditTextureBottomFilespec);
		Controls.Add(buttonEditTextureTopFilespec);
		Controls.Add(spinEditRotation);
		Controls.Add(spinEditYOffset);
		Controls.Add(spinEditHeight);
		Controls.Add(checkEditCube);
		Controls.Add(spinEditSize);
		Controls.Add(labelControlRotation);
		Controls.Add(labelControlYoffset);
		Controls.Add(labelControlHeight);
		Controls.Add(labelControlSize);
		Controls.Add(labelControlTextureInformation);
		Controls.Add(labelControlTextureTop);
		Controls.Add(labelControlTextureBack);
		Controls.Add(labelControlTextureRight);
		Controls.Add(labelControlTextureFront);
		Controls.Add(labelControlTextureBottom);
		Controls.Add(labelControlTextureLeft);
		Name = "xUCSceneBackdropCubeTextured";
		Size = new Size(400, 350);
		((ISupportInitialize)spinEditSize.Properties).EndInit();
		((ISupportInitialize)checkEditCube.Properties).EndInit();
		((ISupportInitialize)spinEditHeight.Properties).EndInit();
		((ISupportInitialize)spinEditYOffset.Properties).EndInit();
		((ISupportInitialize)spinEditRotation.Properties).EndInit();
		((ISupportInitialize)buttonEditTextureTopFilespec.Properties).EndInit();
		((ISupportInitialize)buttonEditTextureBottomFilespec.Properties).EndInit();
		((ISupportInitialize)buttonEditTextureFrontFilespec.Properties).EndInit();
		((ISupportInitialize)buttonEditTextureBackFilespec.Properties).EndInit();
		((ISupportInitialize)buttonEditTextureLeftFilespec.Properties).EndInit();
		((ISupportInitialize)buttonEditTextureRightFilespec.Properties).EndInit();
		((ISupportInitialize)colorPickEditColor.Properties).EndInit();
		((ISupportInitialize)trackBarControlSize.Properties).EndInit();
		((ISupportInitialize)trackBarControlSize).EndInit();
		((ISupportInitialize)trackBarControlHeight.Properties).EndInit();
		((ISupportInitialize)trackBarControlHeight).EndInit();
		((ISupportInitialize)trackBarControlYOffset.Properties).EndInit();
		((ISupportInitialize)trackBarControlYOffset).EndInit();
		((ISupportInitialize)trackBarControlRotation.Properties).EndInit();
		((ISupportInitialize)trackBarControlRotation).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
