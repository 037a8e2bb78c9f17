/*
 * Loads grayscale mask images into Items, combines them cell by cell into output layers with the
 * chosen splatmap blend mode, and saves each output as a numbered PNG. The static LoadItem,
 * CreateLayers and LayerToBitmap do the work without using the form. The form keeps the Items in
 * m_listItems and rebuilds the list box from it through RefreshList after every change. Create
 * must run before Save, and Save is enabled only once the first item has an output. Items are
 * released through Delete on Remove, Clear and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.Splatmap.Common;

namespace QUAMERA.HMES.LayerCreator
{
    /// <summary>
    /// Create > Layer Creator: turns a list of grayscale masks (one image a layer) into material
    /// layers that do not overlap by more than the whole, in the way the splatmap blend modes do:
    /// Blend scales a cell's layers down when they add up to more than the whole, Priority lets
    /// the layers higher in the list take their share first, and Solid gives each cell to its
    /// strongest layer. Each layer is an Item: its image, its mask (Datamap, 0..100) and the
    /// created layer (DatamapOutput), which Save writes as grayscale images.
    /// </summary>
    internal class xformLayerCreator : XtraForm
    {
        /// <summary>
        /// Masks and outputs run from 0 to this value; Blend and Priority keep each cell's layer
        /// sum at or below it, and Solid gives the winning layer exactly this value.
        /// </summary>
        private const float LAYER_FULL = 100.0f;

        /// <summary>
        /// List order is both the priority order for Priority and Solid and the number order of the
        /// saved files; list box indices are taken to match it.
        /// </summary>
        private readonly List<Item> m_listItems = new List<Item>();

        private IContainer components = null;
        private ListBoxControl listBoxControlLayers;
        private PictureBox pictureBoxPreview;
        private SimpleButton simpleButtonAdd;
        private SimpleButton simpleButtonRemove;
        private SimpleButton simpleButtonUp;
        private SimpleButton simpleButtonDown;
        private SimpleButton simpleButtonClear;
        private LabelControl labelControlBlendMode;
        private ComboBoxEdit comboBoxEditBlendMode;
        private SimpleButton simpleButtonCreate;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonClose;

        /// <summary>
        /// InitializeComponent must come first, because InitializeFormContent uses the controls it
        /// creates.
        /// </summary>
        public xformLayerCreator()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            XtraFormx.SetFixedDialogProperties(this);
            SimpleButtonx.DialogResultOK(simpleButtonClose);

            // With the text editor disabled, only listed entries can be chosen, and Create casts
            // the selected index straight to ESplatBlendMode, so SplatBlendModeListRGBAK must be
            // in enum order.
            comboBoxEditBlendMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditBlendMode.Properties.Items.AddRange(SplatBlendModeListRGBAK);
            comboBoxEditBlendMode.SelectedIndex = (int)SPLATBLENDMODE_DEFAULT;

            // With no items and no selection, this leaves only Add, Close and the blend mode list
            // usable.
            SetButtonStates();
        }

        #region Layer work

        /// <summary>
        /// Reads an image into a new layer: its gray level (0..255) becomes the mask (0..100).
        /// Returns null when the file cannot be read as an image.
        /// </summary>
        internal static Item LoadItem(string zFilespec)
        {
            Bitmap cBitmap;
            try
            {
                // The bitmap is drawn into a new 32-bit ARGB copy so GetPixel works whatever the
                // file's pixel format is, and the source Image is disposed right after, so the
                // file is not kept open.
                using (Image cImage = Image.FromFile(zFilespec))
                {
                    cBitmap = new Bitmap(cImage.Width, cImage.Height, PixelFormat.Format32bppArgb);
                    using (Graphics g = Graphics.FromImage(cBitmap))
                    {
                        g.DrawImage(cImage, 0, 0, cImage.Width, cImage.Height);
                    }
                }
            }
            catch
            {
                // Any failure while reading or copying the image, not only a bad format, returns
                // null.
                return null;
            }

            Item cItem = new Item();
            cItem.Filespec = zFilespec;
            cItem.Bitmap = cBitmap;
            if (!cItem.Datamap.Allocate(cBitmap.Width, cBitmap.Height))
            {
                cItem.Delete();
                return null;
            }

            for (int y = 0; y < cBitmap.Height; y++)
            {
                for (int x = 0; x < cBitmap.Width; x++)
                {
                    Color c = cBitmap.GetPixel(x, y);
                    // Rec. 601 luma weights, with alpha ignored: white (255, 255, 255) gives 1.0
                    // and a mask value of 100, and gray 128 gives about 0.502 and 50.2.
                    float fGray = (0.299f * c.R + 0.587f * c.G + 0.114f * c.B) / 255.0f;
                    cItem.Datamap.SetValue(x, y, fGray * LAYER_FULL);
                }
            }

            return cItem;
        }

        /// <summary>
        /// Fills every item's DatamapOutput from the masks, cell by cell, in list order. All masks
        /// must have the same size; otherwise nothing is created and false is returned.
        /// </summary>
        internal static bool CreateLayers(IList<Item> listItems, ESplatBlendMode eBlendMode)
        {
            // Returns false when the list is null or empty, when any mask is empty or differs in
            // size from the first, or when an output cannot be allocated.
            if ((listItems == null) || (listItems.Count == 0)) return false;

            int iWidth = listItems[0].Datamap.Width;
            int iLength = listItems[0].Datamap.Length;
            foreach (Item cItem in listItems)
            {
                if (Datamap.IsNullOrEmpty(cItem.Datamap)) return false;
                if ((cItem.Datamap.Width != iWidth) || (cItem.Datamap.Length != iLength)) return false;
            }

            foreach (Item cItem in listItems)
            {
                if (!cItem.DatamapOutput.Allocate(iWidth, iLength)) return false;
            }

            int iCount = listItems.Count;
            // Reused for every cell; fSum is used only by the Blend (default) case.
            float[] faValues = new float[iCount];

            for (int y = 0; y < iLength; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    float fSum = 0.0f;
                    for (int i = 0; i < iCount; i++)
                    {
                        faValues[i] = listItems[i].Datamap.GetValue(x, y);
                        fSum += faValues[i];
                    }

                    switch (eBlendMode)
                    {
                        case ESplatBlendMode.Priority:
                        {
                            // Each layer takes what it asks for up to what is left: masks 70, 50
                            // and 40 become 70, 30 and 0.
                            float fLeft = LAYER_FULL;
                            for (int i = 0; i < iCount; i++)
                            {
                                faValues[i] = Math.Min(faValues[i], fLeft);
                                fLeft -= faValues[i];
                            }
                            break;
                        }

                        case ESplatBlendMode.Solid:
                        {
                            // Ties go to the layer higher in the list; a cell with no weight at
                            // all stays empty.
                            int iStrongest = 0;
                            // Masks 40, 60 and 60 give 0, 100 and 0, because only a strictly
                            // greater value moves the choice down the list.
                            for (int i = 1; i < iCount; i++)
                            {
                                if (faValues[i] > faValues[iStrongest]) iStrongest = i;
                            }
                            bool nIsEmpty = faValues[iStrongest] <= 0.0f;
                            for (int i = 0; i < iCount; i++)
                            {
                                faValues[i] = ((i == iStrongest) && !nIsEmpty) ? LAYER_FULL : 0.0f;
                            }
                            break;
                        }

                        // Covers Blend and any mode other than Priority and Solid. Masks 80 and 60
                        // sum to 140 and are scaled by 100/140 to about 57.1 and 42.9; sums of 100
                        // or less are left as they are.
                        default:
                        {
                            if (fSum > LAYER_FULL)
                            {
                                float fScale = LAYER_FULL / fSum;
                                for (int i = 0; i < iCount; i++) faValues[i] *= fScale;
                            }
                            break;
                        }
                    }

                    for (int i = 0; i < iCount; i++)
                    {
                        listItems[i].DatamapOutput.SetValue(x, y, faValues[i]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// A layer as a grayscale image, 0..100 mapped to 0..255.
        /// </summary>
        internal static Bitmap LayerToBitmap(Datamap cDatamap)
        {
            // Length is the bitmap height.
            Bitmap cBitmap = new Bitmap(cDatamap.Width, cDatamap.Length, PixelFormat.Format32bppArgb);
            for (int y = 0; y < cDatamap.Length; y++)
            {
                for (int x = 0; x < cDatamap.Width; x++)
                {
                    // Adding 0.5 before truncation rounds half up, so 50 maps to 127.5 + 0.5 =
                    // 128. The clamp keeps values outside 0..100 in 0..255.
                    int iGray = (int)(cDatamap.GetValue(x, y) / LAYER_FULL * 255.0f + 0.5f);
                    iGray = Math.Max(0, Math.Min(255, iGray));
                    cBitmap.SetPixel(x, y, Color.FromArgb(255, iGray, iGray, iGray));
                }
            }
            return cBitmap;
        }

        #endregion

        #region Event Handlers

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            // A new mask goes at the end of the list, so it is the lowest priority, and it is
            // selected.
            string zFilespec = FileDialogx.GetImageOpenFilespec("Open Layer Mask", FileFilter.FilterImageOpen);
            if (String.IsNullOrEmpty(zFilespec)) return;

            Item cItem = LoadItem(zFilespec);
            if (cItem == null)
            {
                MessageBoxx.Exclamation(Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat);
                return;
            }

            m_listItems.Add(cItem);
            RefreshList(m_listItems.Count - 1);
        }

        private void simpleButtonRemove_Click(object sender, EventArgs e)
        {
            int iIndex = listBoxControlLayers.SelectedIndex;
            if ((iIndex < 0) || (iIndex >= m_listItems.Count)) return;

            // The preview may be showing this item's Bitmap, so it is detached before the item is
            // deleted.
            pictureBoxPreview.Image = null;
            m_listItems[iIndex].Delete();
            m_listItems.RemoveAt(iIndex);
            // Selects the item that moved into the removed slot, or the new last item; an empty
            // list gives -1.
            RefreshList(Math.Min(iIndex, m_listItems.Count - 1));
        }

        private void simpleButtonUp_Click(object sender, EventArgs e)
        {
            int iIndex = listBoxControlLayers.SelectedIndex;
            if ((iIndex < 1) || (iIndex >= m_listItems.Count)) return;

            // Swapping with the item above raises its priority and lowers its saved file number by
            // one.
            m_listItems[iIndex].Swap(m_listItems[iIndex - 1]);
            RefreshList(iIndex - 1);
        }

        private void simpleButtonDown_Click(object sender, EventArgs e)
        {
            int iIndex = listBoxControlLayers.SelectedIndex;
            // The last item cannot move down, and a missing selection (-1) is rejected too.
            if ((iIndex < 0) || (iIndex >= m_listItems.Count - 1)) return;

            m_listItems[iIndex].Swap(m_listItems[iIndex + 1]);
            RefreshList(iIndex + 1);
        }

        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            ClearItems();
            RefreshList(-1);
        }

        private void simpleButtonCreate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Math.Max turns a missing selection (-1) into index 0, the first blend mode value.
            bool nResult = CreateLayers(m_listItems, (ESplatBlendMode)Math.Max(0, comboBoxEditBlendMode.SelectedIndex));
            Cursor.Current = Cursors.Default;

            if (!nResult)
            {
                MessageBoxx.Exclamation("The layer masks must all have the same dimensions.");
            }
            // Refreshes the buttons so Save becomes enabled once outputs exist.
            SetButtonStates();
        }

        /// <summary>
        /// Asks for one file name; the layers are written beside it, numbered in list order, for
        /// example terrain_1.png, terrain_2.png.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            string zFilespec = FileDialogx.GetImageSaveFilespec("Save Layers", Properties.Resources.z_FileFilter_PNG, "layer.png");
            if (String.IsNullOrEmpty(zFilespec)) return;

            // The chosen extension is dropped and PNG is always written, so a chosen name of
            // terrain.bmp gives terrain_1.png.
            string zFolder = System.IO.Path.GetDirectoryName(zFilespec);
            string zName = System.IO.Path.GetFileNameWithoutExtension(zFilespec);
            try
            {
                // An exception stops the loop, and files written before it stay on disk.
                for (int i = 0; i < m_listItems.Count; i++)
                {
                    using (Bitmap cBitmap = LayerToBitmap(m_listItems[i].DatamapOutput))
                    {
                        cBitmap.Save(System.IO.Path.Combine(zFolder, zName + "_" + (i + 1) + ".png"), ImageFormat.Png);
                    }
                }
            }
            catch (Exception oEx)
            {
                MessageBoxx.Details(Properties.Resources.z_Error_BitmapModifyError, oEx.Message);
            }
        }

        private void listBoxControlLayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iIndex = listBoxControlLayers.SelectedIndex;
            // The preview shows the loaded source image, not the created layer.
            pictureBoxPreview.Image = ((iIndex >= 0) && (iIndex < m_listItems.Count)) ? m_listItems[iIndex].Bitmap : null;
            SetButtonStates();
        }

        private void xformLayerCreator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases every item when the dialog closes, as Clear does.
            ClearItems();
        }

        #endregion

        #region Form Methods

        private void ClearItems()
        {
            pictureBoxPreview.Image = null;
            foreach (Item cItem in m_listItems) cItem.Delete();
            m_listItems.Clear();
        }

        private void RefreshList(int iSelectedIndex)
        {
            // The list is rebuilt from m_listItems rather than edited, so indices always match the
            // list.
            listBoxControlLayers.Items.BeginUpdate();
            listBoxControlLayers.Items.Clear();
            foreach (Item cItem in m_listItems)
            {
                listBoxControlLayers.Items.Add(System.IO.Path.GetFileName(cItem.Filespec));
            }
            listBoxControlLayers.Items.EndUpdate();

            listBoxControlLayers.SelectedIndex = iSelectedIndex;
            // The handler is called directly so the preview and buttons update even when the new
            // index equals the old one and the control raises no event.
            listBoxControlLayers_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void SetButtonStates()
        {
            int iIndex = listBoxControlLayers.SelectedIndex;
            simpleButtonRemove.Enabled = iIndex >= 0;
            simpleButtonUp.Enabled = iIndex > 0;
            // Down is enabled only for a selected item that is not the last.
            simpleButtonDown.Enabled = (iIndex >= 0) && (iIndex < m_listItems.Count - 1);
            simpleButtonClear.Enabled = m_listItems.Count > 0;
            simpleButtonCreate.Enabled = m_listItems.Count > 0;
            // Only the first item's output is checked as the sign that Create has run.
            simpleButtonSave.Enabled = (m_listItems.Count > 0) && !Datamap.IsNullOrEmpty(m_listItems[0].DatamapOutput);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Every button is 90 by 23. A null handler leaves the button without a Click handler,
        /// which Close uses because it closes through the OK dialog result set in
        /// InitializeFormContent.
        /// </summary>
        private SimpleButton NewButton(string zName, string zText, int iX, int iY, int iTabIndex, EventHandler eventHandler)
        {
            SimpleButton simpleButton = new SimpleButton();
            simpleButton.Location = new Point(iX, iY);
            simpleButton.Name = zName;
            simpleButton.Size = new Size(90, 23);
            simpleButton.TabIndex = iTabIndex;
            simpleButton.Text = zText;
            if (eventHandler != null) simpleButton.Click += eventHandler;
            return simpleButton;
        }

        /// <summary>
        /// Close is both AcceptButton and CancelButton, so Enter and Escape both close the dialog.
        /// The blend mode list is filled afterwards by InitializeFormContent, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxControlLayers = new ListBoxControl();
            this.pictureBoxPreview = new PictureBox();
            this.labelControlBlendMode = new LabelControl();
            this.comboBoxEditBlendMode = new ComboBoxEdit();
            ((ISupportInitialize)(this.listBoxControlLayers)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlLayers
            // 
            this.listBoxControlLayers.Location = new Point(12, 12);
            this.listBoxControlLayers.Name = "listBoxControlLayers";
            this.listBoxControlLayers.Size = new Size(260, 256);
            this.listBoxControlLayers.TabIndex = 0;
            this.listBoxControlLayers.SelectedIndexChanged += new EventHandler(this.listBoxControlLayers_SelectedIndexChanged);
            // 
            // buttons beside the list
            // 
            this.simpleButtonAdd = NewButton("simpleButtonAdd", "Add...", 280, 12, 1, this.simpleButtonAdd_Click);
            this.simpleButtonRemove = NewButton("simpleButtonRemove", "Remove", 280, 41, 2, this.simpleButtonRemove_Click);
            this.simpleButtonUp = NewButton("simpleButtonUp", "Move Up", 280, 70, 3, this.simpleButtonUp_Click);
            this.simpleButtonDown = NewButton("simpleButtonDown", "Move Down", 280, 99, 4, this.simpleButtonDown_Click);
            this.simpleButtonClear = NewButton("simpleButtonClear", "Clear", 280, 128, 5, this.simpleButtonClear_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPreview.Location = new Point(380, 12);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new Size(256, 256);
            this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabStop = false;
            // 
            // labelControlBlendMode
            // 
            this.labelControlBlendMode.Location = new Point(12, 283);
            this.labelControlBlendMode.Name = "labelControlBlendMode";
            this.labelControlBlendMode.Size = new Size(60, 13);
            this.labelControlBlendMode.TabIndex = 6;
            this.labelControlBlendMode.Text = "Blend Mode:";
            // 
            // comboBoxEditBlendMode
            // 
            this.comboBoxEditBlendMode.Location = new Point(90, 280);
            this.comboBoxEditBlendMode.Name = "comboBoxEditBlendMode";
            this.comboBoxEditBlendMode.Size = new Size(182, 20);
            this.comboBoxEditBlendMode.TabIndex = 7;
            // 
            // bottom buttons
            // 
            this.simpleButtonCreate = NewButton("simpleButtonCreate", "Create", 350, 312, 8, this.simpleButtonCreate_Click);
            this.simpleButtonSave = NewButton("simpleButtonSave", "Save...", 446, 312, 9, this.simpleButtonSave_Click);
            this.simpleButtonClose = NewButton("simpleButtonClose", "Close", 546, 312, 10, null);
            // 
            // xformLayerCreator
            // 
            this.AcceptButton = this.simpleButtonClose;
            this.CancelButton = this.simpleButtonClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(648, 347);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonCreate);
            this.Controls.Add(this.comboBoxEditBlendMode);
            this.Controls.Add(this.labelControlBlendMode);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.simpleButtonDown);
            this.Controls.Add(this.simpleButtonUp);
            this.Controls.Add(this.simpleButtonRemove);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.listBoxControlLayers);
            this.Name = "xformLayerCreator";
            this.Text = "Layer Creator";
            this.FormClosed += new FormClosedEventHandler(this.xformLayerCreator_FormClosed);
            ((ISupportInitialize)(this.listBoxControlLayers)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
