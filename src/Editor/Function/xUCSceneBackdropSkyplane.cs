/*
 * Edits the skyplane part of the viewport backdrop: radius, thickness, segment count, Y offset,
 * rotation, color, texture file and texture tiling. SheetInitialize must run first. It takes the
 * Backdrop from the main form, sets the ranges and formats of the editors, and copies the current
 * skyplane values into them. Each change handler writes its value back to BackdropSkyplane,
 * rebuilds the display or texture list when that setting needs it, and raises
 * SheetPropertyChanged. For radius, thickness, Y offset and rotation, a spin edit and a track bar
 * mirror each other, and m_nDoBlockEvents keeps those mirrored updates from re-entering the
 * handlers.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

#nullable disable
namespace QUAMERA.HMES.Editor.Function;

internal class xUCSceneBackdropSkyplane : XtraUserControl
{
	public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

	/// <summary>
	/// Set in SheetInitialize from the main form's viewport control. Every handler reads and writes
	/// through its BackdropSkyplane, so no handler may act before SheetInitialize has run.
	/// </summary>
	private Backdrop m_cBackdrop;

	/// <summary>
	/// While true, every value and color change handler returns without doing anything. It is
	/// raised while controls are filled from the model, and while a handler copies its value into
	/// the paired control, so that copy does not loop back.
	/// </summary>
	private bool m_nDoBlockEvents;

	/// <summary>
	/// Button indexes matched by the ButtonClick switch. The designer adds button 0, and
	/// SheetInitialize appends button 1.
	/// </summary>
	private const int BUTTONEDIT_BUTTON_BROWSE = 0;

	private const int BUTTONEDIT_BUTTON_LOAD = 1;

	private System.ComponentModel.IContainer components;

	private LabelControl labelControlTriangleCount;

	private LabelControl labelControlTextureInformation;

	private LabelControl labelControlTextureTileUV;

	private LabelControl labelControlRadius;

	private LabelControl labelControlTexture;

	private LabelControl labelControlRotation;

	private LabelControl labelControlYoffset;

	private LabelControl labelControlSegments;

	private LabelControl labelControlThickness;

	private SpinEdit spinEditRadius;

	private SpinEdit spinEditThickness;

	private SpinEdit spinEditSegments;

	private SpinEdit spinEditYOffset;

	private SpinEdit spinEditRotation;

	private ButtonEdit buttonEditTextureFilespec;

	private SpinEdit spinEditTextureTileUV;

	private ColorPickEdit colorPickEditColor;

	private LabelControl labelControlColor;

	private TrackBarControl trackBarControlRotation;

	private TrackBarControl trackBarControlYOffset;

	private TrackBarControl trackBarControlRadius;

	private TrackBarControl trackBarControlThickness;

	public xUCSceneBackdropSkyplane()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Raises the block flag before anything else, so that narrowing ranges or loading values
	/// cannot fire a handler that writes to the backdrop or raises SheetPropertyChanged.
	/// </summary>
	public void SheetInitialize(xformMain formMain)
	{
		m_nDoBlockEvents = true;
		m_cBackdrop = formMain.dlgViewportControl.Backdrop;
		SpinEditx.FiringModeDefault(spinEditRadius);
		SpinEditx.MaskNumericDecimal(spinEditRadius);
		// The spin edit and its track bar get the same bounds, so a value copied from one to the
		// other stays in range. The same holds for thickness, Y offset and rotation.
		SpinEditx.MinimumMaximum(spinEditRadius, 655360m, 83886080m);
		TrackBarControlx.MinimumMaximum(trackBarControlRadius, 655360, 83886080);
		TrackBarControlx.TickFrequency(trackBarControlRadius);
		SpinEditx.FiringModeDefault(spinEditThickness);
		SpinEditx.MaskNumericDecimal(spinEditThickness);
		SpinEditx.MinimumMaximum(spinEditThickness, 10240m, 2621440m);
		TrackBarControlx.MinimumMaximum(trackBarControlThickness, 10240, 2621440);
		TrackBarControlx.TickFrequency(trackBarControlThickness);
		SpinEditx.FiringModeDefault(spinEditSegments);
		SpinEditx.MaskNumericDecimal(spinEditSegments);
		// Segments has no track bar, so only the spin edit is bounded.
		SpinEditx.MinimumMaximum(spinEditSegments, 8m, 64m);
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
		buttonEditTextureFilespec.Properties.MaxLength = 256;
		// Appended after the designer's default button, so this one takes index 1, the load case
		// in the ButtonClick switch.
		buttonEditTextureFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
		labelControlTextureInformation.Text = m_cBackdrop.TextureInformation;
		SpinEditx.FiringModeDefault(spinEditTextureTileUV);
		SpinEditx.MaskNumericDecimal(spinEditTextureTileUV);
		SpinEditx.MinimumMaximum(spinEditTextureTileUV, 1m, 256m);
		// Runs after the ranges are set, so the loaded values meet the configured bounds. The flag
		// is cleared only afterwards.
		SetControlsToClassValues();
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Re-reads the model into the controls after it has changed elsewhere. The flag stops the
	/// refresh from writing back to the model or raising SheetPropertyChanged.
	/// </summary>
	public void GetClassProperties()
	{
		m_nDoBlockEvents = true;
		SetControlsToClassValues();
		m_nDoBlockEvents = false;
	}

	public void ShowMeshTriangleCount()
	{
		// Joins the count and a resource word with a space. For example, a count of 512 shows as
		// "512" followed by that word.
		labelControlTriangleCount.Text = Stringx.JoinWithSpace(Convert.ToString(m_cBackdrop.BackdropSkyplane.SkyplaneTriangleCount), Resources.z_triangles_lc);
	}

	public void ShowTextureInformation()
	{
		labelControlTextureInformation.Text = m_cBackdrop.TextureInformation;
	}

	private void spinEditRadius_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			// Stays set until the end, so the track bar assignment below returns early in
			// trackBarControlRadius_ValueChanged instead of writing the radius a second time.
			m_nDoBlockEvents = true;
			// The decimal value is truncated by the int cast. For example, 1000.7 becomes 1000 for
			// both the track bar and the model.
			trackBarControlRadius.Value = (int)spinEditRadius.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneRadius = (int)spinEditRadius.Value;
			// Radius changes the mesh, so the display list is rebuilt before listeners are told.
			m_cBackdrop.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	/// <summary>
	/// Mirror of the spin edit handler: the track bar drives the spin edit and the model.
	/// </summary>
	private void trackBarControlRadius_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			spinEditRadius.Value = trackBarControlRadius.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneRadius = trackBarControlRadius.Value;
			m_cBackdrop.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	private void spinEditThickness_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			trackBarControlThickness.Value = (int)spinEditThickness.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneThickness = (int)spinEditThickness.Value;
			m_cBackdrop.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	private void trackBarControlThickness_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			spinEditThickness.Value = trackBarControlThickness.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneThickness = trackBarControlThickness.Value;
			m_cBackdrop.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	/// <summary>
	/// No paired control, so the flag is not raised. After the rebuild the triangle count is
	/// refreshed, because the segment count changes the mesh.
	/// </summary>
	private void spinEditSegments_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_cBackdrop.BackdropSkyplane.SkyplaneSegments = (int)spinEditSegments.Value;
			m_cBackdrop.UpdateDisplayList();
			ShowMeshTriangleCount();
			OnSheetPropertyChanged(new EventArgs());
		}
	}

	private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			// Y offset is stored without rebuilding the display list, unlike radius, thickness,
			// segments and tile UV.
			m_nDoBlockEvents = true;
			trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneYOffset = (int)spinEditYOffset.Value;
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			spinEditYOffset.Value = trackBarControlYOffset.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneYOffset = trackBarControlYOffset.Value;
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	private void spinEditRotation_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			// Rotation, like Y offset, only stores the value and notifies listeners.
			m_nDoBlockEvents = true;
			trackBarControlRotation.Value = (int)spinEditRotation.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneRotation = (int)spinEditRotation.Value;
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	private void trackBarControlRotation_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			spinEditRotation.Value = trackBarControlRotation.Value;
			m_cBackdrop.BackdropSkyplane.SkyplaneRotation = trackBarControlRotation.Value;
			OnSheetPropertyChanged(new EventArgs());
			m_nDoBlockEvents = false;
		}
	}

	private void colorPickEditColor_ColorChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			// The color goes to the skyplane directly, with no display list rebuild.
			m_cBackdrop.BackdropSkyplane.SkyplaneColor = colorPickEditColor.Color;
			OnSheetPropertyChanged(new EventArgs());
		}
	}

	/// <summary>
	/// Not guarded by m_nDoBlockEvents, because button clicks come only from the user and not from
	/// loading values.
	/// </summary>
	private void buttonEditTextureFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		EditorButton button = e.Button;
		// The index of the pressed button picks the action. Case 0 opens the file dialog; case 1
		// reuses the text already in the box.
		switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
			string zFilespec = FileDialogx.GetSkyOpenFilespec();
			// A cancelled or empty dialog result leaves the text, the model and the texture
			// unchanged.
			if (string.IsNullOrEmpty(zFilespec))
			{
				break;
			}
			buttonEditTextureFilespec.Text = zFilespec;
			m_cBackdrop.BackdropSkyplane.SkyplaneTextureFilespec = buttonEditTextureFilespec.Text;
			// The texture list is reloaded after the filespec is stored, so the information label
			// then shows the new texture.
			m_cBackdrop.UpdateTextureList();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		case 1:
			// Takes whatever text was typed, without a dialog, and reloads the texture from it.
			m_cBackdrop.BackdropSkyplane.SkyplaneTextureFilespec = buttonEditTextureFilespec.Text;
			m_cBackdrop.UpdateTextureList();
			ShowTextureInformation();
			OnSheetPropertyChanged(new EventArgs());
			break;
		}
	}

	private void spinEditTextureTileUV_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			// Tiling changes the geometry's texture coordinates here, so the display list is
			// rebuilt.
			m_cBackdrop.BackdropSkyplane.SkyplaneTextureTileUV = (int)spinEditTextureTileUV.Value;
			m_cBackdrop.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
		}
	}

	public event SheetPropertyChangedHandler SheetPropertyChanged;

	protected virtual void OnSheetPropertyChanged(EventArgs e)
	{
		// Does nothing when no one is subscribed.
		this.SheetPropertyChanged?.Invoke(this, e);
	}

	/// <summary>
	/// Assigning these values fires the change handlers, so callers must raise m_nDoBlockEvents
	/// first, as SheetInitialize and GetClassProperties do.
	/// </summary>
	private void SetControlsToClassValues()
	{
		spinEditRadius.Value = m_cBackdrop.BackdropSkyplane.SkyplaneRadius;
		trackBarControlRadius.Value = m_cBackdrop.BackdropSkyplane.SkyplaneRadius;
		spinEditThickness.Value = m_cBackdrop.BackdropSkyplane.SkyplaneThickness;
		trackBarControlThickness.Value = m_cBackdrop.BackdropSkyplane.SkyplaneThickness;
		spinEditSegments.Value = m_cBackdrop.BackdropSkyplane.SkyplaneSegments;
		spinEditYOffset.Value = m_cBackdrop.BackdropSkyplane.SkyplaneYOffset;
		trackBarControlYOffset.Value = m_cBackdrop.BackdropSkyplane.SkyplaneYOffset;
		spinEditRotation.Value = m_cBackdrop.BackdropSkyplane.SkyplaneRotation;
		trackBarControlRotation.Value = m_cBackdrop.BackdropSkyplane.SkyplaneRotation;
		colorPickEditColor.Color = m_cBackdrop.BackdropSkyplane.SkyplaneColor;
		buttonEditTextureFilespec.Text = m_cBackdrop.BackdropSkyplane.SkyplaneTextureFilespec;
		spinEditTextureTileUV.Value = m_cBackdrop.BackdropSkyplane.SkyplaneTextureTileUV;
	}

	/// <summary>
	/// Frees designer-created components before the base control is released.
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
	/// Each handler is attached after its control's EditValue is set to zero, so those initial
	/// assignments do not reach the still-null backdrop.
	/// </summary>
	private void InitializeComponent()
	{
		labelControlTriangleCount = new LabelControl();
		labelControlTextureInformation = new LabelControl();
		labelControlTextureTileUV = new LabelControl();
		labelControlRadius = new LabelControl();
		labelControlTexture = new LabelControl();
		labelControlRotation = new LabelControl();
		labelControlYoffset = new LabelControl();
		labelControlSegments = new LabelControl();
		labelControlThickness = new LabelControl();
		spinEditRadius = new SpinEdit();
		spinEditThickness = new SpinEdit();
		spinEditSegments = new SpinEdit();
		spinEditYOffset = new SpinEdit();
		spinEditRotation = new SpinEdit();
		buttonEditTextureFilespec = new ButtonEdit();
		spinEditTextureTileUV = new SpinEdit();
		colorPickEditColor = new ColorPickEdit();
		labelControlColor = new LabelControl();
		trackBarControlRotation = new TrackBarControl();
		trackBarControlYOffset = new TrackBarControl();
		trackBarControlRadius = new TrackBarControl();
		trackBarControlThickness = new TrackBarControl();
		((System.ComponentModel.ISupportInitialize)spinEditRadius.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditThickness.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditSegments.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditYOffset.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditRotation.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)buttonEditTextureFilespec.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditTextureTileUV.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)colorPickEditColor.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRotation).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRotation.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlYOffset).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlYOffset.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRadius).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRadius.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlThickness).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlThickness.Properties).BeginInit();
		SuspendLayout();
		labelControlTriangleCount.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTriangleCount.Location = new Point(189, 56);
		labelControlTriangleCount.Name = "labelControlTriangleCount";
		labelControlTriangleCount.Size = new Size(96, 17);
		labelControlTriangleCount.TabIndex = 8;
		labelControlTriangleCount.Text = "-";
		labelControlTextureInformation.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureInformation.Location = new Point(104, 188);
		labelControlTextureInformation.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
		labelControlTextureInformation.Name = "labelControlTextureInformation";
		labelControlTextureInformation.Size = new Size(178, 17);
		labelControlTextureInformation.TabIndex = 19;
		labelControlTextureInformation.Text = "-";
		labelControlTextureTileUV.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTextureTileUV.Location = new Point(9, 212);
		labelControlTextureTileUV.Name = "labelControlTextureTileUV";
		labelControlTextureTileUV.Size = new Size(89, 17);
		labelControlTextureTileUV.TabIndex = 20;
		labelControlTextureTileUV.Text = "Tile UV:";
		labelControlRadius.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlRadius.Location = new Point(9, 4);
		labelControlRadius.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
		labelControlRadius.Name = "labelControlRadius";
		labelControlRadius.Size = new Size(89, 17);
		labelControlRadius.TabIndex = 0;
		labelControlRadius.Text = "Radius:";
		labelControlTexture.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTexture.Location = new Point(9, 160);
		labelControlTexture.Name = "labelControlTexture";
		labelControlTexture.Size = new Size(89, 17);
		labelControlTexture.TabIndex = 17;
		labelControlTexture.Text = "Texture:";
		labelControlRotation.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlRotation.Location = new Point(9, 108);
		labelControlRotation.Name = "labelControlRotation";
		labelControlRotation.Size = new Size(89, 17);
		labelControlRotation.TabIndex = 12;
		labelControlRotation.Text = "Rotation:";
		labelControlYoffset.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlYoffset.Location = new Point(9, 82);
		labelControlYoffset.Name = "labelControlYoffset";
		labelControlYoffset.Size = new Size(89, 17);
		labelControlYoffset.TabIndex = 9;
		labelControlYoffset.Text = "Y offset:";
		labelControlSegments.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlSegments.Location = new Point(9, 56);
		labelControlSegments.Name = "labelControlSegments";
		labelControlSegments.Size = new Size(89, 17);
		labelControlSegments.TabIndex = 6;
		labelControlSegments.Text = "Segments:";
		labelControlThickness.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlThickness.Location = new Point(9, 30);
		labelControlThickness.Name = "labelControlThickness";
		labelControlThickness.Size = new Size(89, 17);
		labelControlThickness.TabIndex = 3;
		labelControlThickness.Text = "Thickness:";
		spinEditRadius.EditValue = new decimal(new int[4]);
		spinEditRadius.Location = new Point(104, 3);
		spinEditRadius.Name = "spinEditRadius";
		spinEditRadius.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		spinEditRadius.Size = new Size(79, 20);
		spinEditRadius.TabIndex = 1;
		spinEditRadius.ValueChanged += new EventHandler(spinEditRadius_ValueChanged);
		spinEditThickness.EditValue = new decimal(new int[4]);
		spinEditThickness.Location = new Point(104, 29);
		spinEditThickness.Name = "spinEditThickness";
		spinEditThickness.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		spinEditThickness.Size = new Size(79, 20);
		spinEditThickness.TabIndex = 4;
		spinEditThickness.ValueChanged += new EventHandler(spinEditThickness_ValueChanged);
		spinEditSegments.EditValue = new decimal(new int[4]);
		spinEditSegments.Location = new Point(104, 55);
		spinEditSegments.Name = "spinEditSegments";
		spinEditSegments.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		spinEditSegments.Size = new Size(79, 20);
		spinEditSegments.TabIndex = 7;
		spinEditSegments.ValueChanged += new EventHandler(spinEditSegments_ValueChanged);
		spinEditYOffset.EditValue = new decimal(new int[4]);
		spinEditYOffset.Location = new Point(104, 81);
		spinEditYOffset.Name = "spinEditYOffset";
		spinEditYOffset.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		spinEditYOffset.Size = new Size(79, 20);
		spinEditYOffset.TabIndex = 10;
		spinEditYOffset.ValueChanged += new EventHandler(spinEditYOffset_ValueChanged);
		spinEditRotation.EditValue = new decimal(new int[4]);
		spinEditRotation.Location = new Point(104, 107);
		spinEditRotation.Name = "spinEditRotation";
		spinEditRotation.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		spinEditRotation.Size = new Size(79, 20);
		spinEditRotation.TabIndex = 13;
		spinEditRotation.ValueChanged += new EventHandler(spinEditRotation_ValueChanged);
		buttonEditTextureFilespec.Location = new Point(104, 159);
		buttonEditTextureFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
		buttonEditTextureFilespec.Name = "buttonEditTextureFilespec";
		buttonEditTextureFilespec.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton()
		});
		buttonEditTextureFilespec.Size = new Size(287, 20);
		buttonEditTextureFilespec.TabIndex = 18;
		buttonEditTextureFilespec.ButtonClick += new ButtonPressedEventHandler(buttonEditTextureFilespec_ButtonClick);
		spinEditTextureTileUV.EditValue = new decimal(new int[4]);
		spinEditTextureTileUV.Location = new Point(104, 211);
		spinEditTextureTileUV.Name = "spinEditTextureTileUV";
		spinEditTextureTileUV.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		spinEditTextureTileUV.Size = new Size(79, 20);
		spinEditTextureTileUV.TabIndex = 21;
		spinEditTextureTileUV.ValueChanged += new EventHandler(spinEditTextureTileUV_ValueChanged);
		colorPickEditColor.EditValue = Color.Empty;
		colorPickEditColor.Location = new Point(104, 133);
		colorPickEditColor.Name = "colorPickEditColor";
		colorPickEditColor.Properties.AutomaticColor = Color.Black;
		colorPickEditColor.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		colorPickEditColor.Size = new Size(131, 20);
		colorPickEditColor.TabIndex = 16;
		colorPickEditColor.ColorChanged += new EventHandler(colorPickEditColor_ColorChanged);
		labelControlColor.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlColor.Location = new Point(9, 134);
		labelControlColor.Name = "labelControlColor";
		labelControlColor.Size = new Size(89, 17);
		labelControlColor.TabIndex = 15;
		labelControlColor.Text = "Color:";
		trackBarControlRotation.EditValue = null;
		trackBarControlRotation.Location = new Point(189, 107);
		trackBarControlRotation.Name = "trackBarControlRotation";
		trackBarControlRotation.Properties.AutoSize = false;
		trackBarControlRotation.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlRotation.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		trackBarControlRotation.Size = new Size(205, 21);
		trackBarControlRotation.TabIndex = 14;
		trackBarControlRotation.ValueChanged += new EventHandler(trackBarControlRotation_ValueChanged);
		trackBarControlYOffset.EditValue = null;
		trackBarControlYOffset.Location = new Point(189, 81);
		trackBarControlYOffset.Name = "trackBarControlYOffset";
		trackBarControlYOffset.Properties.AutoSize = false;
		trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		trackBarControlYOffset.Size = new Size(205, 21);
		trackBarControlYOffset.TabIndex = 11;
		trackBarControlYOffset.ValueChanged += new EventHandler(trackBarControlYOffset_ValueChanged);
		trackBarControlRadius.EditValue = null;
		trackBarControlRadius.Location = new Point(189, 3);
		trackBarControlRadius.Name = "trackBarControlRadius";
		trackBarControlRadius.Properties.AutoSize = false;
		trackBarControlRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		trackBarControlRadius.Size = new Size(205, 21);
		trackBarControlRadius.TabIndex = 2;
		trackBarControlRadius.ValueChanged += new EventHandler(trackBarControlRadius_ValueChanged);
		trackBarControlThickness.EditValue = null;
		trackBarControlThickness.Location = new Point(189, 29);
		trackBarControlThickness.Name = "trackBarControlThickness";
		trackBarControlThickness.Properties.AutoSize = false;
		trackBarControlThickness.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlThickness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		trackBarControlThickness.Size = new Size(205, 21);
		trackBarControlThickness.TabIndex = 5;
		trackBarControlThickness.ValueChanged += new EventHandler(trackBarControlThickness_ValueChanged);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(trackBarControlThickness);
		Controls.Add(trackBarControlRotation);
		Controls.Add(trackBarControlYOffset);
		Controls.Add(trackBarControlRadius);
		Controls.Add(colorPickEditColor);
		Controls.Add(labelControlColor);
		Controls.Add(spinEditTextureTileUV);
		Controls.Add(buttonEditTextureFilespec);
		Controls.Add(spinEditRotation);
		Controls.Add(spinEditYOffset);
		Controls.Add(spinEditSegments);
		Controls.Add(spinEditThickness);
		Controls.Add(spinEditRadius);
		Controls.Add(labelControlTriangleCount);
		Controls.Add(labelControlTextureInformation);
		Controls.Add(labelControlTextureTileUV);
		Controls.Add(labelControlRadius);
		Controls.Add(labelControlTexture);
		Controls.Add(labelControlRotation);
		Controls.Add(labelControlYoffset);
		Controls.Add(labelControlSegments);
		Controls.Add(labelControlThickness);
		Name = "xUCSceneBackdropSkyplane";
		Size = new Size(400, 246);
		((System.ComponentModel.ISupportInitialize)spinEditRadius.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditThickness.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditSegments.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditYOffset.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditRotation.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)buttonEditTextureFilespec.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditTextureTileUV.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)colorPickEditColor.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRotation.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRotation).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlYOffset.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlYOffset).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRadius.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlRadius).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlThickness.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlThickness).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
