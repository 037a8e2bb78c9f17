/*
 * Edits four terrain texture layers and five colors (four layer colors plus a base color), and
 * keeps the controls, the static Layer settings and the viewport's Terrain in step.
 * SheetInitialize must run first. It captures the Terrain, sets up the editors and fills them from
 * Layer, with m_nDoBlockEvents raised so that code-driven assignments are not treated as user
 * edits. User edits flow one way, from a control into Layer and then into the terrain. A committed
 * filespec rebuilds the whole terrain through UpdateTerrain, while a color change only calls
 * Layer.Update and Terrain.UpdateColors. Colors travel between controls as comma-separated drag
 * text, and each committed user change ends by raising SheetPropertyChanged.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.ImageColorPicker;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Editor.Function
{
    /// <summary>
    /// All persistent values live in the static Layer class. The control's own state is only the
    /// Terrain reference, the event-blocking flag and its designer-built controls.
    /// </summary>
    internal class xUCTerrainMaterialLayer : XtraUserControl
    {
        /// <summary>
        /// Position of the ellipsis button in each filespec ButtonEdit's Buttons collection. The
        /// designer adds this button as the only one.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Position of the second button, which ButtonEditx.AddButtonOK appends in SheetInitialize.
        /// It commits the typed path without opening a dialog.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_LOAD = 1;
        /// <summary>
        /// Viewport terrain captured in SheetInitialize. It is null until then, so every handler
        /// that rebuilds or recolors assumes SheetInitialize has already run.
        /// </summary>
        private Terrain m_cTerrain;
        /// <summary>
        /// Raised while code writes to the color pickers, so the ColorChanged handlers return early
        /// instead of pushing each intermediate value into Layer and the terrain. Each method that
        /// raises it lowers it again before returning normally.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Designer container, disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components;
        private LabelControl labelControlLayer4Color;
        /// <summary>
        /// Color pickers for the four layers and the base color. Each ColorChanged writes its
        /// picker's value to Layer and recolors the terrain, unless events are blocked.
        /// </summary>
        private ColorPickEdit colorPickEditLayer4Color;
        private LabelControl labelControlLayer3Color;
        private ColorPickEdit colorPickEditLayer3Color;
        private LabelControl labelControlLayer2Color;
        private ColorPickEdit colorPickEditLayer2Color;
        private LabelControl labelControlLayer1Color;
        private ColorPickEdit colorPickEditLayer1Color;
        private LabelControl labelControlLayer1;
        /// <summary>
        /// Filespec editors for the four texture layers. Enter, the ellipsis button or the load
        /// button commits their text to Layer and rebuilds the terrain.
        /// </summary>
        private ButtonEdit buttonEditLayer1Filespec;
        private LabelControl labelControlBaseColor;
        private ColorPickEdit colorPickEditBaseColor;
        private SeparatorControl separatorControlColorset;
        /// <summary>
        /// Opens the image color picker form. The pickers accept drops of text tagged
        /// ImageColorPicker.
        /// </summary>
        private SimpleButton simpleButtonColorPicker;
        /// <summary>
        /// The five 20x20 panels are drag handles. Pressing one starts a drag of its slot's color,
        /// and dropping on another panel swaps the colors of the two slots.
        /// </summary>
        private Panel panelLayer1ColorDragDrop;
        private Panel panelLayer2ColorDragDrop;
        private Panel panelLayer3ColorDragDrop;
        private Panel panelLayer4ColorDragDrop;
        private Panel panelBaseColorDragDrop;
        private LabelControl labelControlLayer2;
        private ButtonEdit buttonEditLayer2Filespec;
        private LabelControl labelControlLayer3;
        private ButtonEdit buttonEditLayer3Filespec;
        private LabelControl labelControlLayer4;
        private ButtonEdit buttonEditLayer4Filespec;

        /// <summary>
        /// Only builds the controls. The sheet cannot be used until SheetInitialize supplies the
        /// terrain.
        /// </summary>
        public xUCTerrainMaterialLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this once before the sheet is shown or edited. It takes the terrain from the main
        /// form's viewport control, sets up every editor and drag handle, and fills the controls
        /// from Layer.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            // Blocks ColorChanged for the whole setup, because SetControlsToClassValues assigns
            // all five pickers.
            m_nDoBlockEvents = true;

            m_cTerrain = formMain.dlgViewportControl.Terrain;

            // Layer.Default runs before SetControlsToClassValues, so the controls show Layer's
            // values as they stand after Default.
            Layer.Default();

            // AddButtonOK must come before the two ButtonToolTip calls. The tooltip for
            // BUTTONEDIT_BUTTONINDEX_LOAD (index 1) targets the button that AddButtonOK adds, and
            // the designer gives each filespec editor only the button at index 0.
            ButtonEditx.AddButtonOK(buttonEditLayer1Filespec);
            ButtonEditx.ButtonToolTip(buttonEditLayer1Filespec, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditLayer1Filespec, BUTTONEDIT_BUTTONINDEX_LOAD, Resources.z_ToolTip_FileLoad);
            // Limits typed paths to the path-length maximum used by ButtonEditx.
            ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditLayer1Filespec);
            // Each picker shows web-safe colors and accepts drops, which lets the picker DragDrop
            // handlers below receive text.
            ColorPickEditx.ShowWebSafeColors(colorPickEditLayer1Color);
            ColorPickEditx.AllowDrop(colorPickEditLayer1Color);

            // Layers 2 to 4 repeat the layer 1 setup in the same order: OK button first, then
            // tooltips by index, then length limit and picker setup.
            ButtonEditx.AddButtonOK(buttonEditLayer2Filespec);
            ButtonEditx.ButtonToolTip(buttonEditLayer2Filespec, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditLayer2Filespec, BUTTONEDIT_BUTTONINDEX_LOAD, Resources.z_ToolTip_FileLoad);
            ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditLayer2Filespec);
            ColorPickEditx.ShowWebSafeColors(colorPickEditLayer2Color);
            ColorPickEditx.AllowDrop(colorPickEditLayer2Color);

            ButtonEditx.AddButtonOK(buttonEditLayer3Filespec);
            ButtonEditx.ButtonToolTip(buttonEditLayer3Filespec, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditLayer3Filespec, BUTTONEDIT_BUTTONINDEX_LOAD, Resources.z_ToolTip_FileLoad);
            ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditLayer3Filespec);
            ColorPickEditx.ShowWebSafeColors(colorPickEditLayer3Color);
            ColorPickEditx.AllowDrop(colorPickEditLayer3Color);

            ButtonEditx.AddButtonOK(buttonEditLayer4Filespec);
            ButtonEditx.ButtonToolTip(buttonEditLayer4Filespec, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditLayer4Filespec, BUTTONEDIT_BUTTONINDEX_LOAD, Resources.z_ToolTip_FileLoad);
            ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditLayer4Filespec);
            ColorPickEditx.ShowWebSafeColors(colorPickEditLayer4Color);
            ColorPickEditx.AllowDrop(colorPickEditLayer4Color);

            // The base color has no filespec, so only its picker is configured.
            ColorPickEditx.ShowWebSafeColors(colorPickEditBaseColor);
            ColorPickEditx.AllowDrop(colorPickEditBaseColor);

            // Each drag-handle panel gets the move icon and drop acceptance, so it can be both the
            // source and the target of a swap.
            Panelx.BackgroundImage(panelLayer1ColorDragDrop, Resources.imgMoveUpDown);
            Panelx.AllowDrop(panelLayer1ColorDragDrop);
            Panelx.BackgroundImage(panelLayer2ColorDragDrop, Resources.imgMoveUpDown);
            Panelx.AllowDrop(panelLayer2ColorDragDrop);
            Panelx.BackgroundImage(panelLayer3ColorDragDrop, Resources.imgMoveUpDown);
            Panelx.AllowDrop(panelLayer3ColorDragDrop);
            Panelx.BackgroundImage(panelLayer4ColorDragDrop, Resources.imgMoveUpDown);
            Panelx.AllowDrop(panelLayer4ColorDragDrop);
            Panelx.BackgroundImage(panelBaseColorDragDrop, Resources.imgMoveUpDown);
            Panelx.AllowDrop(panelBaseColorDragDrop);

            // Places the color-picker icon at the middle left of the button that opens the image
            // color picker.
            SimpleButtonx.Image(simpleButtonColorPicker, Resources.imgImageColorPicker, ImageLocation.MiddleLeft);

            SetControlsToClassValues();

            // Lowered only after every assignment, so later user edits reach Layer and the terrain
            // again.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Re-reads Layer into the controls, with events blocked. Nothing is written back, the
        /// terrain is not touched and SheetPropertyChanged is not raised.
        /// </summary>
        public void RefreshSheet()
        {
            m_nDoBlockEvents = true;

            SetControlsToClassValues();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Restores fixed defaults: no texture files, layers red, green, blue and yellow, and a
        /// black base. Only Layer and the controls change. The terrain is neither rebuilt nor
        /// recolored here, and SheetPropertyChanged is not raised.
        /// </summary>
        public void ResetSheet()
        {
            m_nDoBlockEvents = true;

            // Filespecs are set to null, not to empty strings, and SetControlsToClassValues then
            // passes that null to each editor's Text.
            Layer.Layer1Filespec = null;
            Layer.Layer2Filespec = null; 
            Layer.Layer3Filespec = null;
            Layer.Layer4Filespec = null;
            Layer.Layer1Color = Color.Red;
            Layer.Layer2Color = Color.Green;
            Layer.Layer3Color = Color.Blue;
            Layer.Layer4Color = Color.Yellow;
            Layer.BaseColor = Color.Black;

            // Runs while events are blocked, so the five picker assignments do not reach the
            // ColorChanged handlers.
            SetControlsToClassValues();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Copies every control value into Layer without blocking events or touching the terrain.
        /// Text typed into a filespec but never committed with Enter or a button is stored here as
        /// well.
        /// </summary>
        public void SaveSheet()
        {
            Layer.Layer1Filespec = buttonEditLayer1Filespec.Text;
            Layer.Layer2Filespec = buttonEditLayer2Filespec.Text;
            Layer.Layer3Filespec = buttonEditLayer3Filespec.Text;
            Layer.Layer4Filespec = buttonEditLayer4Filespec.Text;
            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.BaseColor = colorPickEditBaseColor.Color;
        }

        #region Events

        /// <summary>
        /// Dispatches on the position of the pressed button, not on its kind. Index 0 opens a
        /// texture file dialog, index 1 commits the typed text, and any other index does nothing.
        /// </summary>
        private void buttonEditLayer1Filespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int k;
            ButtonEdit buttonEdit;
            string sFilespec;

            buttonEdit = (ButtonEdit)sender;
            // IndexOf gives -1 for a button not in the collection, which matches no case.
            k = buttonEdit.Properties.Buttons.IndexOf(e.Button);
            switch (k)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    sFilespec = FileDialogx.GetTextureOpenFilespec();
                    // A null or empty result from the dialog leaves the editor, Layer and the
                    // terrain unchanged.
                    if (string.IsNullOrEmpty(sFilespec))
                    {
                        break;
                    }
                    // The chosen path goes into the editor as well as Layer, so both show the same
                    // value when the terrain is rebuilt.
                    buttonEditLayer1Filespec.Text = sFilespec;
                    Layer.Layer1Filespec = sFilespec;
                    // A new texture needs a full rebuild, which UpdateTerrain does synchronously
                    // under a wait cursor. ErrorManager.ShowErrorMsgbox is called right after it,
                    // and listeners are notified last.
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
                case BUTTONEDIT_BUTTONINDEX_LOAD:
                    // Uses whatever the user typed, including an empty string. This handler does
                    // not check the text before it reaches Layer.
                    sFilespec = buttonEditLayer1Filespec.Text;
                    Layer.Layer1Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Enter, seen as a carriage return, commits the typed path just as the load button does.
        /// Other keys fall through to normal editing.
        /// </summary>
        private void buttonEditLayer1Filespec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Layer.Layer1Filespec = buttonEditLayer1Filespec.Text;
                UpdateTerrain();
                ErrorManager.ShowErrorMsgbox();
                OnSheetPropertyChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Same dispatch as the layer 1 handler, applied to the layer 2 editor and
        /// Layer.Layer2Filespec.
        /// </summary>
        private void buttonEditLayer2Filespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int k;
            ButtonEdit buttonEdit;
            string sFilespec;

            buttonEdit = (ButtonEdit)sender;
            k = buttonEdit.Properties.Buttons.IndexOf(e.Button);
            switch (k)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    sFilespec = FileDialogx.GetTextureOpenFilespec();
                    // A null or empty dialog result leaves layer 2 unchanged.
                    if (string.IsNullOrEmpty(sFilespec))
                    {
                        break;
                    }
                    buttonEditLayer2Filespec.Text = sFilespec;
                    Layer.Layer2Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
                case BUTTONEDIT_BUTTONINDEX_LOAD:
                    // Commits the typed layer 2 text as is and rebuilds the terrain.
                    sFilespec = buttonEditLayer2Filespec.Text;
                    Layer.Layer2Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Enter commits the layer 2 path and rebuilds the terrain.
        /// </summary>
        private void buttonEditLayer2Filespec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Layer.Layer2Filespec = buttonEditLayer2Filespec.Text;
                UpdateTerrain();
                ErrorManager.ShowErrorMsgbox();
                OnSheetPropertyChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Same dispatch as for layer 1, applied to the layer 3 editor and Layer.Layer3Filespec.
        /// </summary>
        private void buttonEditLayer3Filespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int k;
            ButtonEdit buttonEdit;
            string sFilespec;

            buttonEdit = (ButtonEdit)sender;
            k = buttonEdit.Properties.Buttons.IndexOf(e.Button);
            switch (k)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    sFilespec = FileDialogx.GetTextureOpenFilespec();
                    // A null or empty dialog result leaves layer 3 unchanged.
                    if (string.IsNullOrEmpty(sFilespec))
                    {
                        break;
                    }
                    buttonEditLayer3Filespec.Text = sFilespec;
                    Layer.Layer3Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
                case BUTTONEDIT_BUTTONINDEX_LOAD:
                    sFilespec = buttonEditLayer3Filespec.Text;
                    Layer.Layer3Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Enter commits the layer 3 path and rebuilds the terrain.
        /// </summary>
        private void buttonEditLayer3Filespec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Layer.Layer3Filespec = buttonEditLayer3Filespec.Text;
                UpdateTerrain();
                ErrorManager.ShowErrorMsgbox();
                OnSheetPropertyChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Same dispatch as for layer 1, applied to the layer 4 editor and Layer.Layer4Filespec.
        /// </summary>
        private void buttonEditLayer4Filespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int k;
            ButtonEdit buttonEdit;
            string sFilespec;

            buttonEdit = (ButtonEdit)sender;
            k = buttonEdit.Properties.Buttons.IndexOf(e.Button);
            switch (k)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    sFilespec = FileDialogx.GetTextureOpenFilespec();
                    // A null or empty dialog result leaves layer 4 unchanged.
                    if (string.IsNullOrEmpty(sFilespec))
                    {
                        break;
                    }
                    buttonEditLayer4Filespec.Text = sFilespec;
                    Layer.Layer4Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
                case BUTTONEDIT_BUTTONINDEX_LOAD:
                    sFilespec = buttonEditLayer4Filespec.Text;
                    Layer.Layer4Filespec = sFilespec;
                    UpdateTerrain();
                    ErrorManager.ShowErrorMsgbox();
                    OnSheetPropertyChanged(new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Enter commits the layer 4 path and rebuilds the terrain.
        /// </summary>
        private void buttonEditLayer4Filespec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Layer.Layer4Filespec = buttonEditLayer4Filespec.Text;
                UpdateTerrain();
                ErrorManager.ShowErrorMsgbox();
                OnSheetPropertyChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Handles both user picks and unblocked code assignments, such as the DragDrop handler on
        /// this picker. It writes the color to Layer and recolors the existing terrain without
        /// rebuilding it.
        /// </summary>
        private void colorPickEditLayer1Color_ColorChanged(object sender, EventArgs e)
        {
            // Returns early while code is filling or swapping pickers, so those writes are not
            // treated as edits.
            if (m_nDoBlockEvents)
            {
                return;
            }

            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            // Layer.Update comes before Terrain.UpdateColors, the same order every color path in
            // this file uses.
            Layer.Update();
            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = true;
            m_nDoBlockEvents = false;

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Accepts text of the form ImageColorPicker,r,g,b and sets the picker. That assignment
        /// fires ColorChanged, which pushes the color through Layer to the terrain. For example,
        /// ImageColorPicker,12,200,34 yields Color.FromArgb(12, 200, 34) with alpha 255.
        /// </summary>
        private void colorPickEditLayer1Color_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            // GetData gives null when no text is present, and the drop is then ignored.
            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            // Exactly four comma-separated parts are required. An extra comma or a missing part
            // makes the drop do nothing.
            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            // The prefix is compared case-sensitively. Drags from the panels carry Reorder tags
            // and are ignored here.
            if (!sPrefix.Equals("ImageColorPicker"))
            {
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            // A part that does not parse leaves its component at 0, so ImageColorPicker,x,10,20
            // gives (0, 10, 20).
            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            // Color.FromArgb throws ArgumentException if any component is outside 0 to 255.
            colorPickEditLayer1Color.Color = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Shows a copy cursor for any text. Whether the text is a color is decided only on drop.
        /// </summary>
        private void colorPickEditLayer1Color_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Layer 2 counterpart of the layer 1 ColorChanged handler, writing Layer.Layer2Color.
        /// </summary>
        private void colorPickEditLayer2Color_ColorChanged(object sender, EventArgs e)
        {
            // Blocked during fills and panel swaps.
            if (m_nDoBlockEvents)
            {
                return;
            }

            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Update();
            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = true;
            m_nDoBlockEvents = false;

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Same ImageColorPicker parsing as for layer 1, targeting the layer 2 picker. Its
        /// ColorChanged then updates Layer and the terrain.
        /// </summary>
        private void colorPickEditLayer2Color_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (!sPrefix.Equals("ImageColorPicker"))
            {
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            colorPickEditLayer2Color.Color = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Accepts any text drag over the layer 2 picker.
        /// </summary>
        private void colorPickEditLayer2Color_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Layer 3 counterpart, writing Layer.Layer3Color and recoloring the terrain.
        /// </summary>
        private void colorPickEditLayer3Color_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Update();
            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = true;
            m_nDoBlockEvents = false;

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Same ImageColorPicker parsing, targeting the layer 3 picker.
        /// </summary>
        private void colorPickEditLayer3Color_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (!sPrefix.Equals("ImageColorPicker"))
            {
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            colorPickEditLayer3Color.Color = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Accepts any text drag over the layer 3 picker.
        /// </summary>
        private void colorPickEditLayer3Color_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Layer 4 counterpart, writing Layer.Layer4Color and recoloring the terrain.
        /// </summary>
        private void colorPickEditLayer4Color_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.Update();
            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = true;
            m_nDoBlockEvents = false;

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Same ImageColorPicker parsing, targeting the layer 4 picker.
        /// </summary>
        private void colorPickEditLayer4Color_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (!sPrefix.Equals("ImageColorPicker"))
            {
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            colorPickEditLayer4Color.Color = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Accepts any text drag over the layer 4 picker.
        /// </summary>
        private void colorPickEditLayer4Color_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Base color counterpart, writing Layer.BaseColor and recoloring the terrain.
        /// </summary>
        private void colorPickEditBaseColor_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            Layer.BaseColor = colorPickEditBaseColor.Color;
            Layer.Update();
            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = true;
            m_nDoBlockEvents = false;

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Same ImageColorPicker parsing, targeting the base color picker.
        /// </summary>
        private void colorPickEditBaseColor_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (!sPrefix.Equals("ImageColorPicker"))
            {
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            colorPickEditBaseColor.Color = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Accepts any text drag over the base color picker.
        /// </summary>
        private void colorPickEditBaseColor_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Starts a drag whose text is the slot tag ReorderRed followed by the layer 1 color's red,
        /// green and blue, for example ReorderRed,255,0,0. Alpha is not carried.
        /// </summary>
        private void panelLayer1ColorDragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string sr;
            string sg;
            string sb;
            string sData;
            string[] sArray;

            sr = colorPickEditLayer1Color.Color.R.ToString();
            sg = colorPickEditLayer1Color.Color.G.ToString();
            sb = colorPickEditLayer1Color.Color.B.ToString();
            sArray = new string[] { "ReorderRed", sr, sg, sb };
            sData = string.Join(",", sArray);

            // DoDragDrop does not return until the drag ends, so a drop on another panel is fully
            // handled before this handler finishes.
            panelLayer1ColorDragDrop.DoDragDrop(sData, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Swaps colors with the slot named by the dragged tag. The source slot's picker receives
        /// this slot's layer 1 color, and this picker receives the dragged RGB. Dragging layer 2
        /// holding (0,128,0) here while layer 1 is (255,0,0) leaves layer 1 at (0,128,0) and layer
        /// 2 at (255,0,0).
        /// </summary>
        private void panelLayer1ColorDragDrop_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            // Each branch raises m_nDoBlockEvents before writing, so the source picker's
            // ColorChanged does not trigger a separate recolor mid-swap. Its own tag ReorderRed
            // and ImageColorPicker drops reach the else branch and change nothing.
            if (sPrefix.Equals("ReorderGreen"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer2Color.Color = colorPickEditLayer1Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlue"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer3Color.Color = colorPickEditLayer1Color.Color;
            }
            else if (sPrefix.Equals("ReorderAlpha"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer4Color.Color = colorPickEditLayer1Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlack"))
            {
                m_nDoBlockEvents = true;
                colorPickEditBaseColor.Color = colorPickEditLayer1Color.Color;
            }
            else
            {
                // Not intended for us
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            // Parts that do not parse become 0, as in the picker drops.
            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            // Assigned while still blocked, so neither picker's ColorChanged handler runs for the
            // swap.
            colorPickEditLayer1Color.Color = Color.FromArgb(r, g, b);

            // All five colors are copied to Layer, not only the two swapped ones, followed by one
            // Layer.Update and one recolor.
            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.BaseColor = colorPickEditBaseColor.Color;
            Layer.Update();

            m_cTerrain.UpdateColors();

            // Lowered before notifying listeners, so later user edits are handled again.
            m_nDoBlockEvents = false;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Any text drag shows the copy cursor. The tag is checked on drop.
        /// </summary>
        private void panelLayer1ColorDragDrop_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Same as the layer 1 handle, but tagged ReorderGreen and carrying the layer 2 color.
        /// </summary>
        private void panelLayer2ColorDragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string sr;
            string sg;
            string sb;
            string sData;
            string[] sArray;

            sr = colorPickEditLayer2Color.Color.R.ToString();
            sg = colorPickEditLayer2Color.Color.G.ToString();
            sb = colorPickEditLayer2Color.Color.B.ToString();
            sArray = new string[] { "ReorderGreen", sr, sg, sb };
            sData = string.Join(",", sArray);

            panelLayer2ColorDragDrop.DoDragDrop(sData, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Swap handler for the layer 2 slot. Its own tag ReorderGreen is not in the list, so
        /// dropping a handle on itself does nothing.
        /// </summary>
        private void panelLayer2ColorDragDrop_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (sPrefix.Equals("ReorderRed"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer1Color.Color = colorPickEditLayer2Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlue"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer3Color.Color = colorPickEditLayer2Color.Color;
            }
            else if (sPrefix.Equals("ReorderAlpha"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer4Color.Color = colorPickEditLayer2Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlack"))
            {
                m_nDoBlockEvents = true;
                colorPickEditBaseColor.Color = colorPickEditLayer2Color.Color;
            }
            else
            {
                // Not intended for us
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            // The dragged RGB becomes layer 2's color after the source slot has taken the old one.
            colorPickEditLayer2Color.Color = Color.FromArgb(r, g, b);

            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.BaseColor = colorPickEditBaseColor.Color;
            Layer.Update();

            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = false;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Any text drag shows the copy cursor over the layer 2 handle.
        /// </summary>
        private void panelLayer2ColorDragDrop_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Tag ReorderBlue carries the layer 3 color.
        /// </summary>
        private void panelLayer3ColorDragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string sr;
            string sg;
            string sb;
            string sData;
            string[] sArray;

            sr = colorPickEditLayer3Color.Color.R.ToString();
            sg = colorPickEditLayer3Color.Color.G.ToString();
            sb = colorPickEditLayer3Color.Color.B.ToString();
            sArray = new string[] { "ReorderBlue", sr, sg, sb };
            sData = string.Join(",", sArray);

            panelLayer3ColorDragDrop.DoDragDrop(sData, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Swap handler for the layer 3 slot. It follows the same steps as layer 1 and ignores its
        /// own tag ReorderBlue.
        /// </summary>
        private void panelLayer3ColorDragDrop_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (sPrefix.Equals("ReorderRed"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer1Color.Color = colorPickEditLayer3Color.Color;
            }
            else if (sPrefix.Equals("ReorderGreen"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer2Color.Color = colorPickEditLayer3Color.Color;
            }
            else if (sPrefix.Equals("ReorderAlpha"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer4Color.Color = colorPickEditLayer3Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlack"))
            {
                m_nDoBlockEvents = true;
                colorPickEditBaseColor.Color = colorPickEditLayer3Color.Color;
            }
            else
            {
                // Not intended for us
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            // The dragged RGB becomes layer 3's color after the source slot has taken the old one.
            colorPickEditLayer3Color.Color = Color.FromArgb(r, g, b);

            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.BaseColor = colorPickEditBaseColor.Color;
            Layer.Update();

            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = false;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Any text drag shows the copy cursor over the layer 3 handle.
        /// </summary>
        private void panelLayer3ColorDragDrop_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Tag ReorderAlpha carries the layer 4 color, for example ReorderAlpha,255,255,0 for
        /// yellow.
        /// </summary>
        private void panelLayer4ColorDragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string sr;
            string sg;
            string sb;
            string sData;
            string[] sArray;

            sr = colorPickEditLayer4Color.Color.R.ToString();
            sg = colorPickEditLayer4Color.Color.G.ToString();
            sb = colorPickEditLayer4Color.Color.B.ToString();
            sArray = new string[] { "ReorderAlpha", sr, sg, sb };
            sData = string.Join(",", sArray);

            panelLayer4ColorDragDrop.DoDragDrop(sData, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Swap handler for the layer 4 slot. It ignores its own tag ReorderAlpha.
        /// </summary>
        private void panelLayer4ColorDragDrop_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (sPrefix.Equals("ReorderRed"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer1Color.Color = colorPickEditLayer4Color.Color;
            }
            else if (sPrefix.Equals("ReorderGreen"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer2Color.Color = colorPickEditLayer4Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlue"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer3Color.Color = colorPickEditLayer4Color.Color;
            }
            else if (sPrefix.Equals("ReorderBlack"))
            {
                m_nDoBlockEvents = true;
                colorPickEditBaseColor.Color = colorPickEditLayer4Color.Color;
            }
            else
            {
                // Not intended for us
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            // The dragged RGB becomes layer 4's color after the source slot has taken the old one.
            colorPickEditLayer4Color.Color = Color.FromArgb(r, g, b);

            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.BaseColor = colorPickEditBaseColor.Color;
            Layer.Update();

            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = false;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Any text drag shows the copy cursor over the layer 4 handle.
        /// </summary>
        private void panelLayer4ColorDragDrop_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Tag ReorderBlack carries the base color.
        /// </summary>
        private void panelBaseColorDragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string sr;
            string sg;
            string sb;
            string sData;
            string[] sArray;

            sr = colorPickEditBaseColor.Color.R.ToString();
            sg = colorPickEditBaseColor.Color.G.ToString();
            sb = colorPickEditBaseColor.Color.B.ToString();
            sArray = new string[] { "ReorderBlack", sr, sg, sb };
            sData = string.Join(",", sArray);
            panelBaseColorDragDrop.DoDragDrop(sData, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Swap handler for the base color slot. It accepts the four layer tags and ignores its own
        /// tag ReorderBlack.
        /// </summary>
        private void panelBaseColorDragDrop_DragDrop(object sender, DragEventArgs e)
        {
            int r;
            int g;
            int b;
            string sData;
            string[] sArray;
            string sPrefix;
            string sr;
            string sg;
            string sb;

            sData = (string)e.Data.GetData(DataFormats.Text);
            if (sData is null)
            {
                return;
            }

            sArray = sData.Split(',');
            if (sArray.Length != 4)
            {
                return;
            }

            sPrefix = sArray[0];
            if (sPrefix.Equals("ReorderRed"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer1Color.Color = colorPickEditBaseColor.Color;
            }
            else if (sPrefix.Equals("ReorderGreen"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer2Color.Color = colorPickEditBaseColor.Color;
            }
            else if (sPrefix.Equals("ReorderBlue"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer3Color.Color = colorPickEditBaseColor.Color;
            }
            else if (sPrefix.Equals("ReorderAlpha"))
            {
                m_nDoBlockEvents = true;
                colorPickEditLayer4Color.Color = colorPickEditBaseColor.Color;
            }
            else
            {
                // Not intended for us
                return;
            }

            sr = sArray[1];
            sg = sArray[2];
            sb = sArray[3];

            int.TryParse(sr, out r);
            int.TryParse(sg, out g);
            int.TryParse(sb, out b);

            // The dragged RGB becomes the base color after the source slot has taken the old one.
            colorPickEditBaseColor.Color = Color.FromArgb(r, g, b);

            Layer.Layer1Color = colorPickEditLayer1Color.Color;
            Layer.Layer2Color = colorPickEditLayer2Color.Color;
            Layer.Layer3Color = colorPickEditLayer3Color.Color;
            Layer.Layer4Color = colorPickEditLayer4Color.Color;
            Layer.BaseColor = colorPickEditBaseColor.Color;
            Layer.Update();

            m_cTerrain.UpdateColors();

            m_nDoBlockEvents = false;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Any text drag shows the copy cursor over the base color handle.
        /// </summary>
        private void panelBaseColorDragDrop_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Each click creates and shows a new modeless xformImageColorPicker, so several can be
        /// open at once.
        /// </summary>
        private void simpleButtonColorPicker_Click(object sender, EventArgs e)
        {
            xformImageColorPicker form = new xformImageColorPicker();
            form.Show();
        }

        #endregion

        #region SheetPropertyChanged

        /// <summary>
        /// Signature used by SheetPropertyChanged. Every call in this file passes a new empty
        /// EventArgs.
        /// </summary>
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after each committed user change: filespec commit, color pick, color drop or
        /// swap. SheetInitialize, RefreshSheet, ResetSheet and SaveSheet never raise it.
        /// </summary>
        public event SheetPropertyChangedHandler SheetPropertyChanged;

        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            // The null check skips the call when nothing is subscribed.
            if (SheetPropertyChanged != null)
            {
                SheetPropertyChanged(this, e);
            }
        }

        #endregion

        #region xUCTerrainMaterial

        /// <summary>
        /// Copies Layer into all nine controls. Callers raise m_nDoBlockEvents first, because the
        /// five picker assignments can fire ColorChanged.
        /// </summary>
        private void SetControlsToClassValues()
        {
            buttonEditLayer1Filespec.Text = Layer.Layer1Filespec;
            buttonEditLayer2Filespec.Text = Layer.Layer2Filespec;
            buttonEditLayer3Filespec.Text = Layer.Layer3Filespec;
            buttonEditLayer4Filespec.Text = Layer.Layer4Filespec;
            colorPickEditLayer1Color.Color = Layer.Layer1Color;
            colorPickEditLayer2Color.Color = Layer.Layer2Color;
            colorPickEditLayer3Color.Color = Layer.Layer3Color;
            colorPickEditLayer4Color.Color = Layer.Layer4Color;
            colorPickEditBaseColor.Color = Layer.BaseColor;
        }

        /// <summary>
        /// Rebuilds the terrain with Terrain.Create under a wait cursor. The call is synchronous on
        /// the UI thread, so the sheet does not respond until it returns.
        /// </summary>
        private void UpdateTerrain()
        {
            Cursor.Current = Cursors.WaitCursor;
            m_cTerrain.Create();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class always runs, so the child controls are released too.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlLayer4Color = new LabelControl();
            colorPickEditLayer4Color = new ColorPickEdit();
            labelControlLayer3Color = new LabelControl();
            colorPickEditLayer3Color = new ColorPickEdit();
            labelControlLayer2Color = new LabelControl();
            colorPickEditLayer2Color = new ColorPickEdit();
            labelControlLayer1Color = new LabelControl();
            colorPickEditLayer1Color = new ColorPickEdit();
            labelControlLayer1 = new LabelControl();
            buttonEditLayer1Filespec = new ButtonEdit();
            labelControlBaseColor = new LabelControl();
            colorPickEditBaseColor = new ColorPickEdit();
            separatorControlColorset = new SeparatorControl();
            simpleButtonColorPicker = new SimpleButton();
            panelLayer1ColorDragDrop = new Panel();
            panelLayer2ColorDragDrop = new Panel();
            panelLayer3ColorDragDrop = new Panel();
            panelLayer4ColorDragDrop = new Panel();
            panelBaseColorDragDrop = new Panel();
            labelControlLayer2 = new LabelControl();
            buttonEditLayer2Filespec = new ButtonEdit();
            labelControlLayer3 = new LabelControl();
            buttonEditLayer3Filespec = new ButtonEdit();
            labelControlLayer4 = new LabelControl();
            buttonEditLayer4Filespec = new ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer4Color.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer3Color.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer2Color.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer1Color.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer1Filespec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditBaseColor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlColorset).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer2Filespec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer3Filespec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer4Filespec.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlLayer4Color
            // 
            labelControlLayer4Color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer4Color.Location = new Point(9, 189);
            labelControlLayer4Color.Name = "labelControlLayer4Color";
            labelControlLayer4Color.Size = new Size(75, 17);
            labelControlLayer4Color.TabIndex = 17;
            labelControlLayer4Color.Text = "Layer 4 color:";
            // 
            // colorPickEditLayer4Color
            // 
            colorPickEditLayer4Color.EditValue = Color.Empty;
            colorPickEditLayer4Color.Location = new Point(90, 188);
            colorPickEditLayer4Color.Name = "colorPickEditLayer4Color";
            colorPickEditLayer4Color.Properties.AutomaticColor = Color.Black;
            colorPickEditLayer4Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditLayer4Color.Properties.NullColor = Color.Empty;
            colorPickEditLayer4Color.Size = new Size(173, 20);
            colorPickEditLayer4Color.TabIndex = 18;
            colorPickEditLayer4Color.ColorChanged += colorPickEditLayer4Color_ColorChanged;
            colorPickEditLayer4Color.DragDrop += colorPickEditLayer4Color_DragDrop;
            colorPickEditLayer4Color.DragEnter += colorPickEditLayer4Color_DragEnter;
            // 
            // labelControlLayer3Color
            // 
            labelControlLayer3Color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer3Color.Location = new Point(9, 137);
            labelControlLayer3Color.Name = "labelControlLayer3Color";
            labelControlLayer3Color.Size = new Size(75, 17);
            labelControlLayer3Color.TabIndex = 12;
            labelControlLayer3Color.Text = "Layer 3 color:";
            // 
            // colorPickEditLayer3Color
            // 
            colorPickEditLayer3Color.EditValue = Color.Empty;
            colorPickEditLayer3Color.Location = new Point(90, 136);
            colorPickEditLayer3Color.Name = "colorPickEditLayer3Color";
            colorPickEditLayer3Color.Properties.AutomaticColor = Color.Black;
            colorPickEditLayer3Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditLayer3Color.Properties.NullColor = Color.Empty;
            colorPickEditLayer3Color.Size = new Size(173, 20);
            colorPickEditLayer3Color.TabIndex = 13;
            colorPickEditLayer3Color.ColorChanged += colorPickEditLayer3Color_ColorChanged;
            colorPickEditLayer3Color.DragDrop += colorPickEditLayer3Color_DragDrop;
            colorPickEditLayer3Color.DragEnter += colorPickEditLayer3Color_DragEnter;
            // 
            // labelControlLayer2Color
            // 
            labelControlLayer2Color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer2Color.Location = new Point(9, 85);
            labelControlLayer2Color.Name = "labelControlLayer2Color";
            labelControlLayer2Color.Size = new Size(75, 17);
            labelControlLayer2Color.TabIndex = 7;
            labelControlLayer2Color.Text = "Layer 2 color:";
            // 
            // colorPickEditLayer2Color
            // 
            colorPickEditLayer2Color.EditValue = Color.Empty;
            colorPickEditLayer2Color.Location = new Point(90, 84);
            colorPickEditLayer2Color.Name = "colorPickEditLayer2Color";
            colorPickEditLayer2Color.Properties.AutomaticColor = Color.Black;
            colorPickEditLayer2Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditLayer2Color.Properties.NullColor = Color.Empty;
            colorPickEditLayer2Color.Size = new Size(173, 20);
            colorPickEditLayer2Color.TabIndex = 8;
            colorPickEditLayer2Color.ColorChanged += colorPickEditLayer2Color_ColorChanged;
            colorPickEditLayer2Color.DragDrop += colorPickEditLayer2Color_DragDrop;
            colorPickEditLayer2Color.DragEnter += colorPickEditLayer2Color_DragEnter;
            // 
            // labelControlLayer1Color
            // 
            labelControlLayer1Color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer1Color.Location = new Point(9, 33);
            labelControlLayer1Color.Name = "labelControlLayer1Color";
            labelControlLayer1Color.Size = new Size(75, 17);
            labelControlLayer1Color.TabIndex = 2;
            labelControlLayer1Color.Text = "Layer 1 color:";
            // 
            // colorPickEditLayer1Color
            // 
            colorPickEditLayer1Color.EditValue = Color.Empty;
            colorPickEditLayer1Color.Location = new Point(90, 32);
            colorPickEditLayer1Color.Name = "colorPickEditLayer1Color";
            colorPickEditLayer1Color.Properties.AutomaticColor = Color.Black;
            colorPickEditLayer1Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditLayer1Color.Properties.NullColor = Color.Empty;
            colorPickEditLayer1Color.Size = new Size(173, 20);
            colorPickEditLayer1Color.TabIndex = 3;
            colorPickEditLayer1Color.ColorChanged += colorPickEditLayer1Color_ColorChanged;
            colorPickEditLayer1Color.DragDrop += colorPickEditLayer1Color_DragDrop;
            colorPickEditLayer1Color.DragEnter += colorPickEditLayer1Color_DragEnter;
            // 
            // labelControlLayer1
            // 
            labelControlLayer1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer1.Location = new Point(9, 7);
            labelControlLayer1.Margin = new Padding(9, 15, 3, 3);
            labelControlLayer1.Name = "labelControlLayer1";
            labelControlLayer1.Size = new Size(75, 17);
            labelControlLayer1.TabIndex = 0;
            labelControlLayer1.Text = "Layer 1:";
            // 
            // buttonEditLayer1Filespec
            // 
            buttonEditLayer1Filespec.Location = new Point(90, 6);
            buttonEditLayer1Filespec.Margin = new Padding(3, 6, 9, 3);
            buttonEditLayer1Filespec.Name = "buttonEditLayer1Filespec";
            buttonEditLayer1Filespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditLayer1Filespec.Size = new Size(301, 20);
            buttonEditLayer1Filespec.TabIndex = 1;
            buttonEditLayer1Filespec.ButtonClick += buttonEditLayer1Filespec_ButtonClick;
            buttonEditLayer1Filespec.KeyPress += buttonEditLayer1Filespec_KeyPress;
            // 
            // labelControlBaseColor
            // 
            labelControlBaseColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlBaseColor.Location = new Point(9, 215);
            labelControlBaseColor.Name = "labelControlBaseColor";
            labelControlBaseColor.Size = new Size(75, 17);
            labelControlBaseColor.TabIndex = 20;
            labelControlBaseColor.Text = "Base color:";
            // 
            // colorPickEditBaseColor
            // 
            colorPickEditBaseColor.EditValue = Color.Empty;
            colorPickEditBaseColor.Location = new Point(90, 214);
            colorPickEditBaseColor.Name = "colorPickEditBaseColor";
            colorPickEditBaseColor.Properties.AutomaticColor = Color.Black;
            colorPickEditBaseColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditBaseColor.Properties.NullColor = Color.Empty;
            colorPickEditBaseColor.Size = new Size(173, 20);
            colorPickEditBaseColor.TabIndex = 21;
            colorPickEditBaseColor.ColorChanged += colorPickEditBaseColor_ColorChanged;
            colorPickEditBaseColor.DragDrop += colorPickEditBaseColor_DragDrop;
            colorPickEditBaseColor.DragEnter += colorPickEditBaseColor_DragEnter;
            // 
            // separatorControlColorset
            // 
            separatorControlColorset.Location = new Point(6, 240);
            separatorControlColorset.Margin = new Padding(6, 3, 6, 3);
            separatorControlColorset.Name = "separatorControlColorset";
            separatorControlColorset.Padding = new Padding(0);
            separatorControlColorset.Size = new Size(388, 8);
            separatorControlColorset.TabIndex = 24;
            // 
            // simpleButtonColorPicker
            // 
            simpleButtonColorPicker.Location = new Point(331, 200);
            simpleButtonColorPicker.Name = "simpleButtonColorPicker";
            simpleButtonColorPicker.Size = new Size(25, 23);
            simpleButtonColorPicker.TabIndex = 23;
            simpleButtonColorPicker.Click += simpleButtonColorPicker_Click;
            // 
            // panelLayer1ColorDragDrop
            // 
            panelLayer1ColorDragDrop.Location = new Point(272, 32);
            panelLayer1ColorDragDrop.Margin = new Padding(6, 3, 3, 3);
            panelLayer1ColorDragDrop.Name = "panelLayer1ColorDragDrop";
            panelLayer1ColorDragDrop.Size = new Size(20, 20);
            panelLayer1ColorDragDrop.TabIndex = 4;
            panelLayer1ColorDragDrop.DragDrop += panelLayer1ColorDragDrop_DragDrop;
            panelLayer1ColorDragDrop.DragEnter += panelLayer1ColorDragDrop_DragEnter;
            panelLayer1ColorDragDrop.MouseDown += panelLayer1ColorDragDrop_MouseDown;
            // 
            // panelLayer2ColorDragDrop
            // 
            panelLayer2ColorDragDrop.Location = new Point(272, 84);
            panelLayer2ColorDragDrop.Margin = new Padding(6, 3, 3, 3);
            panelLayer2ColorDragDrop.Name = "panelLayer2ColorDragDrop";
            panelLayer2ColorDragDrop.Size = new Size(20, 20);
            panelLayer2ColorDragDrop.TabIndex = 9;
            panelLayer2ColorDragDrop.DragDrop += panelLayer2ColorDragDrop_DragDrop;
            panelLayer2ColorDragDrop.DragEnter += panelLayer2ColorDragDrop_DragEnter;
            panelLayer2ColorDragDrop.MouseDown += panelLayer2ColorDragDrop_MouseDown;
            // 
            // panelLayer3ColorDragDrop
            // 
            panelLayer3ColorDragDrop.Location = new Point(272, 136);
            panelLayer3ColorDragDrop.Margin = new Padding(6, 3, 3, 3);
            panelLayer3ColorDragDrop.Name = "panelLayer3ColorDragDrop";
            panelLayer3ColorDragDrop.Size = new Size(20, 20);
            panelLayer3ColorDragDrop.TabIndex = 14;
            panelLayer3ColorDragDrop.DragDrop += panelLayer3ColorDragDrop_DragDrop;
            panelLayer3ColorDragDrop.DragEnter += panelLayer3ColorDragDrop_DragEnter;
            panelLayer3ColorDragDrop.MouseDown += panelLayer3ColorDragDrop_MouseDown;
            // 
            // panelLayer4ColorDragDrop
            // 
            panelLayer4ColorDragDrop.Location = new Point(272, 188);
            panelLayer4ColorDragDrop.Margin = new Padding(6, 3, 3, 3);
            panelLayer4ColorDragDrop.Name = "panelLayer4ColorDragDrop";
            panelLayer4ColorDragDrop.Size = new Size(20, 20);
            panelLayer4ColorDragDrop.TabIndex = 19;
            panelLayer4ColorDragDrop.DragDrop += panelLayer4ColorDragDrop_DragDrop;
            panelLayer4ColorDragDrop.DragEnter += panelLayer4ColorDragDrop_DragEnter;
            panelLayer4ColorDragDrop.MouseDown += panelLayer4ColorDragDrop_MouseDown;
            // 
            // panelBaseColorDragDrop
            // 
            panelBaseColorDragDrop.Location = new Point(272, 214);
            panelBaseColorDragDrop.Margin = new Padding(6, 3, 3, 3);
            panelBaseColorDragDrop.Name = "panelBaseColorDragDrop";
            panelBaseColorDragDrop.Size = new Size(20, 20);
            panelBaseColorDragDrop.TabIndex = 22;
            panelBaseColorDragDrop.DragDrop += panelBaseColorDragDrop_DragDrop;
            panelBaseColorDragDrop.DragEnter += panelBaseColorDragDrop_DragEnter;
            panelBaseColorDragDrop.MouseDown += panelBaseColorDragDrop_MouseDown;
            // 
            // labelControlLayer2
            // 
            labelControlLayer2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer2.Location = new Point(9, 59);
            labelControlLayer2.Margin = new Padding(9, 15, 3, 3);
            labelControlLayer2.Name = "labelControlLayer2";
            labelControlLayer2.Size = new Size(75, 17);
            labelControlLayer2.TabIndex = 5;
            labelControlLayer2.Text = "Layer 2:";
            // 
            // buttonEditLayer2Filespec
            // 
            buttonEditLayer2Filespec.Location = new Point(90, 58);
            buttonEditLayer2Filespec.Margin = new Padding(3, 3, 9, 3);
            buttonEditLayer2Filespec.Name = "buttonEditLayer2Filespec";
            buttonEditLayer2Filespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditLayer2Filespec.Size = new Size(301, 20);
            buttonEditLayer2Filespec.TabIndex = 6;
            buttonEditLayer2Filespec.ButtonClick += buttonEditLayer2Filespec_ButtonClick;
            buttonEditLayer2Filespec.KeyPress += buttonEditLayer2Filespec_KeyPress;
            // 
            // labelControlLayer3
            // 
            labelControlLayer3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer3.Location = new Point(9, 111);
            labelControlLayer3.Margin = new Padding(9, 15, 3, 3);
            labelControlLayer3.Name = "labelControlLayer3";
            labelControlLayer3.Size = new Size(75, 17);
            labelControlLayer3.TabIndex = 10;
            labelControlLayer3.Text = "Layer 3:";
            // 
            // buttonEditLayer3Filespec
            // 
            buttonEditLayer3Filespec.Location = new Point(90, 110);
            buttonEditLayer3Filespec.Margin = new Padding(3, 3, 9, 3);
            buttonEditLayer3Filespec.Name = "buttonEditLayer3Filespec";
            buttonEditLayer3Filespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditLayer3Filespec.Size = new Size(301, 20);
            buttonEditLayer3Filespec.TabIndex = 11;
            buttonEditLayer3Filespec.ButtonClick += buttonEditLayer3Filespec_ButtonClick;
            buttonEditLayer3Filespec.KeyPress += buttonEditLayer3Filespec_KeyPress;
            // 
            // labelControlLayer4
            // 
            labelControlLayer4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLayer4.Location = new Point(9, 163);
            labelControlLayer4.Margin = new Padding(9, 15, 3, 3);
            labelControlLayer4.Name = "labelControlLayer4";
            labelControlLayer4.Size = new Size(75, 17);
            labelControlLayer4.TabIndex = 15;
            labelControlLayer4.Text = "Layer 4:";
            // 
            // buttonEditLayer4Filespec
            // 
            buttonEditLayer4Filespec.Location = new Point(90, 162);
            buttonEditLayer4Filespec.Margin = new Padding(3, 3, 9, 3);
            buttonEditLayer4Filespec.Name = "buttonEditLayer4Filespec";
            buttonEditLayer4Filespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditLayer4Filespec.Size = new Size(301, 20);
            buttonEditLayer4Filespec.TabIndex = 16;
            buttonEditLayer4Filespec.ButtonClick += buttonEditLayer4Filespec_ButtonClick;
            buttonEditLayer4Filespec.KeyPress += buttonEditLayer4Filespec_KeyPress;
            // 
            // xUCTerrainMaterialLayer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelControlLayer4);
            Controls.Add(buttonEditLayer4Filespec);
            Controls.Add(labelControlLayer3);
            Controls.Add(buttonEditLayer3Filespec);
            Controls.Add(labelControlLayer2);
            Controls.Add(buttonEditLayer2Filespec);
            Controls.Add(panelBaseColorDragDrop);
            Controls.Add(panelLayer4ColorDragDrop);
            Controls.Add(panelLayer3ColorDragDrop);
            Controls.Add(panelLayer2ColorDragDrop);
            Controls.Add(panelLayer1ColorDragDrop);
            Controls.Add(simpleButtonColorPicker);
            Controls.Add(separatorControlColorset);
            Controls.Add(labelControlBaseColor);
            Controls.Add(colorPickEditBaseColor);
            Controls.Add(labelControlLayer4Color);
            Controls.Add(colorPickEditLayer4Color);
            Controls.Add(labelControlLayer3Color);
            Controls.Add(colorPickEditLayer3Color);
            Controls.Add(labelControlLayer2Color);
            Controls.Add(colorPickEditLayer2Color);
            Controls.Add(labelControlLayer1Color);
            Controls.Add(colorPickEditLayer1Color);
            Controls.Add(labelControlLayer1);
            Controls.Add(buttonEditLayer1Filespec);
            Name = "xUCTerrainMaterialLayer";
            Size = new Size(400, 251);
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer4Color.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer3Color.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer2Color.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditLayer1Color.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer1Filespec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditBaseColor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlColorset).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer2Filespec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer3Filespec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditLayer4Filespec.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
