/*
 * Edits the X and Y repeat counts of a RepeatDevice on a working copy. It shows the source
 * datamap's width and length, and the new size after each is multiplied by its count. The caller
 * sets dlgRepeatDevice before the form loads. Load then copies that source into the local device
 * and fills the controls from it. Track bars and spin edits mirror each other through the shared
 * m_nDoBlockEvents flag, which each handler sets while it writes to controls so the echoed
 * ValueChanged events return at once. Only the OK handler writes the local device back into the
 * source.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    class xformModifierRepeat : XtraForm
    {
        /// <summary>
        /// Write-only input. If it is left null, or its datamap is empty, Load closes the form
        /// before anything is shown.
        /// </summary>
        public RepeatDevice dlgRepeatDevice { set { m_cRepeatDeviceSource = value; } }

        /// <summary>
        /// The caller's device. It is read by Load, ResetForm and UpdateNewSize, and written only
        /// by the OK handler.
        /// </summary>
        RepeatDevice m_cRepeatDeviceSource;
        /// <summary>
        /// Working copy that every control, and Copy, Paste, Reset and Default, acts on, so that
        /// edits reach the source only through OK.
        /// </summary>
        RepeatDevice m_cRepeatDeviceLocal = new RepeatDevice();
        /// <summary>
        /// Re-entrancy guard. While it is true, the four ValueChanged handlers return without
        /// touching the device or the other control.
        /// </summary>
        bool         m_nDoBlockEvents;



        public xformModifierRepeat()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it configures controls that
            // InitializeComponent creates.
            InitializeFormContent();
        }
        void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Setting ranges can raise ValueChanged. Without the guard, a handler would call
            // UpdateNewSize, which dereferences m_cRepeatDeviceSource while it is still null at
            // construction.
            m_nDoBlockEvents = true;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Track bar and spin edit share the range 1 to 99, so a value copied from one into the
            // other is always within the target's limits.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXCount, 1, 99);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlXCount);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXCount);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditXCount, 1, 99);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditXCount);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditXCount);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYCount, 1, 99);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlYCount);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYCount);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditYCount, 1, 99);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditYCount);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditYCount);

            m_nDoBlockEvents = false;
        }
        private void xformModifierRepeat_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // No device to edit, so the form closes instead of showing empty controls.
            if (m_cRepeatDeviceSource == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cRepeatDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // ResetForm must run first so that SetControlsToProperties shows the source's counts
            // rather than those of the freshly constructed local device.
            ResetForm();
            SetControlsToProperties();

            labelControlWidthValue.Text  = m_cRepeatDeviceSource.Datamap.Width .ToString();
            labelControlLengthValue.Text = m_cRepeatDeviceSource.Datamap.Length.ToString();
            // With a source width of 10 and CountX 3, the new width label reads 30.
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        private void xformModifierRepeat_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
        private void xformModifierRepeat_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        // ----------
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The only place the source device changes. Cancel has no Click handler, so it never
            // reaches this copy.
            m_cRepeatDeviceSource.Copy(m_cRepeatDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
        }
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cRepeatDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Replaces the working copy with clipboard contents, then pushes its counts into the
            // controls and size labels. The guard keeps those control writes from re-entering the
            // ValueChanged handlers.
            m_cRepeatDeviceLocal.FromClipboard();
            SetControlsToProperties();
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Discards all edits by copying the source into the working copy again.
            ResetForm();
            SetControlsToProperties();
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Sets the working copy to its defaults. Like Paste and Reset, it must resync the
            // controls and labels afterwards.
            m_cRepeatDeviceLocal.Default();
            SetControlsToProperties();
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        // ----------
        private void trackBarControlXCount_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the event when it was caused by another handler or by code that set the
            // value.
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // Dragging to 5 sets the spin edit to 5 and CountX to 5, then recomputes the new
            // width. The spin edit's own ValueChanged returns early because the flag is set.
            spinEditXCount.Value       = trackBarControlXCount.Value;
            m_cRepeatDeviceLocal.CountX = trackBarControlXCount.Value;
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        private void spinEditXCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // The cast to int drops any fraction the decimal value carries.
            trackBarControlXCount.Value = (int)spinEditXCount.Value;
            m_cRepeatDeviceLocal.CountX = (int)spinEditXCount.Value;
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        private void trackBarControlYCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            spinEditYCount.Value       = trackBarControlYCount.Value;
            m_cRepeatDeviceLocal.CountY = trackBarControlYCount.Value;
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        private void spinEditYCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // Y-axis mirror of the X spin edit handler: it updates the track bar and CountY, then
            // the new length.
            trackBarControlYCount.Value = (int)spinEditYCount.Value;
            m_cRepeatDeviceLocal.CountY = (int)spinEditYCount.Value;
            UpdateNewSize();

            m_nDoBlockEvents = false;
        }
        // ----------
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void trackBarControlXCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void spinEditXCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void trackBarControlYCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        private void spinEditYCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
        // ----------
        void ResetForm()
        {
            m_cRepeatDeviceLocal.Copy(m_cRepeatDeviceSource);
        }
        void SetControlsToProperties()
        {
            // Each assignment can raise ValueChanged, so every caller sets m_nDoBlockEvents before
            // calling this.
            trackBarControlXCount.Value = m_cRepeatDeviceLocal.CountX;
            spinEditXCount.Value        =      m_cRepeatDeviceLocal.CountX;

            trackBarControlYCount.Value = m_cRepeatDeviceLocal.CountY;
            spinEditYCount.Value        =      m_cRepeatDeviceLocal.CountY;
        }
        void UpdateNewSize()
        {
            // Sizes come from the source datamap times the working counts. For example, a length
            // of 4 with CountY 2 shows 8.
            labelControlNewWidthValue.Text  = ( m_cRepeatDeviceSource.Datamap.Width  * m_cRepeatDeviceLocal.CountX ).ToString();
            labelControlNewLengthValue.Text = ( m_cRepeatDeviceSource.Datamap.Length * m_cRepeatDeviceLocal.CountY ).ToString();
        }
        // ----------
        System.ComponentModel.IContainer components = null;

        SpinEdit        spinEditYCount;
        TrackBarControl trackBarControlYCount;
        SpinEdit        spinEditXCount;
        TrackBarControl trackBarControlXCount;
        SimpleButton    simpleButtonDefault;
        SimpleButton    simpleButtonReset;
        SimpleButton    simpleButtonPaste;
        SimpleButton    simpleButtonCopy;
        SimpleButton    simpleButtonCancel;
        SimpleButton    simpleButtonOK;
        LabelControl    labelControlYCount;
        LabelControl    labelControlXCount;
        LabelControl    labelControlWidth;
        LabelControl    labelControlLength;
        LabelControl    labelControlNewWidth;
        LabelControl    labelControlNewLength;
        LabelControl    labelControlWidthValue;
        LabelControl    labelControlLengthValue;
        LabelControl    labelControlNewWidthValue;
        LabelControl    labelControlNewLengthValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. It wires each ValueChanged, Click and HelpRequested event to the
        /// handlers above, and gives Cancel no Click handler.
        /// </summary>
        void InitializeComponent()
        {
            this.spinEditYCount = new SpinEdit();
            this.trackBarControlYCount = new TrackBarControl();
            this.spinEditXCount = new SpinEdit();
            this.trackBarControlXCount = new TrackBarControl();
            this.simpleButtonDefault = new SimpleButton();
            this.simpleButtonReset = new SimpleButton();
            this.simpleButtonPaste = new SimpleButton();
            this.simpleButtonCopy = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.labelControlYCount = new LabelControl();
            this.labelControlXCount = new LabelControl();
            this.labelControlWidth = new LabelControl();
            this.labelControlLength = new LabelControl();
            this.labelControlNewWidth = new LabelControl();
            this.labelControlNewLength = new LabelControl();
            this.labelControlWidthValue = new LabelControl();
            this.labelControlLengthValue = new LabelControl();
            this.labelControlNewWidthValue = new LabelControl();
            this.labelControlNewLengthValue = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCount.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // spinEditYCount
            //
            this.spinEditYCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditYCount.Location = new System.Drawing.Point(371, 55);
            this.spinEditYCount.Name = "spinEditYCount";
            this.spinEditYCount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.spinEditYCount.Size = new System.Drawing.Size(79, 20);
            this.spinEditYCount.TabIndex = 11;
            this.spinEditYCount.ValueChanged += new EventHandler(this.spinEditYCount_ValueChanged);
            this.spinEditYCount.HelpRequested += new HelpEventHandler(this.spinEditYCount_HelpRequested);
            //
            // trackBarControlYCount
            //
            this.trackBarControlYCount.EditValue = null;
            this.trackBarControlYCount.Location = new System.Drawing.Point(99, 55);
            this.trackBarControlYCount.Name = "trackBarControlYCount";
            this.trackBarControlYCount.Properties.AutoSize = false;
            this.trackBarControlYCount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlYCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlYCount.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlYCount.TabIndex = 10;
            this.trackBarControlYCount.ValueChanged += new EventHandler(this.trackBarControlYCount_ValueChanged);
            this.trackBarControlYCount.HelpRequested += new HelpEventHandler(this.trackBarControlYCount_HelpRequested);
            //
            // spinEditXCount
            //
            this.spinEditXCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditXCount.Location = new System.Drawing.Point(371, 20);
            this.spinEditXCount.Name = "spinEditXCount";
            this.spinEditXCount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.spinEditXCount.Size = new System.Drawing.Size(79, 20);
            this.spinEditXCount.TabIndex = 8;
            this.spinEditXCount.ValueChanged += new EventHandler(this.spinEditXCount_ValueChanged);
            this.spinEditXCount.HelpRequested += new HelpEventHandler(this.spinEditXCount_HelpRequested);
            //
            // trackBarControlXCount
            //
            this.trackBarControlXCount.EditValue = null;
            this.trackBarControlXCount.Location = new System.Drawing.Point(99, 18);
            this.trackBarControlXCount.Name = "trackBarControlXCount";
            this.trackBarControlXCount.Properties.AutoSize = false;
            this.trackBarControlXCount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlXCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlXCount.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlXCount.TabIndex = 7;
            this.trackBarControlXCount.ValueChanged += new EventHandler(this.trackBarControlXCount_ValueChanged);
            this.trackBarControlXCount.HelpRequested += new HelpEventHandler(this.trackBarControlXCount_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new System.Drawing.Point(483, 202);
            this.simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new System.Drawing.Point(483, 173);
            this.simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new HelpEventHandler(this.simpleButtonReset_HelpRequested);
            //
            // simpleButtonPaste
            //
            this.simpleButtonPaste.Location = new System.Drawing.Point(483, 132);
            this.simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            //
            // simpleButtonCopy
            //
            this.simpleButtonCopy.Location = new System.Drawing.Point(483, 103);
            this.simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(483, 47);
            this.simpleButtonCancel.Margin = new Padding(30, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(483, 18);
            this.simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
            //
            // labelControlYCount
            //
            this.labelControlYCount.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlYCount.Location = new System.Drawing.Point(24, 57);
            this.labelControlYCount.Name = "labelControlYCount";
            this.labelControlYCount.Size = new System.Drawing.Size(69, 15);
            this.labelControlYCount.TabIndex = 9;
            this.labelControlYCount.Text = "Y tile count:";
            //
            // labelControlXCount
            //
            this.labelControlXCount.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlXCount.Location = new System.Drawing.Point(24, 22);
            this.labelControlXCount.Margin = new Padding(15, 0, 0, 0);
            this.labelControlXCount.Name = "labelControlXCount";
            this.labelControlXCount.Size = new System.Drawing.Size(69, 15);
            this.labelControlXCount.TabIndex = 6;
            this.labelControlXCount.Text = "X tile count:";
            //
            // labelControlWidth
            //
            this.labelControlWidth.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlWidth.Location = new System.Drawing.Point(24, 107);
            this.labelControlWidth.Margin = new Padding(15, 0, 0, 0);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlWidth.TabIndex = 12;
            this.labelControlWidth.Text = "Width:";
            //
            // labelControlLength
            //
            this.labelControlLength.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlLength.Location = new System.Drawing.Point(24, 128);
            this.labelControlLength.Margin = new Padding(15, 6, 0, 0);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(69, 15);
            this.labelControlLength.TabIndex = 13;
            this.labelControlLength.Text = "Length:";
            //
            // labelControlNewWidth
            //
            this.labelControlNewWidth.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlNewWidth.Location = new System.Drawing.Point(24, 152);
            this.labelControlNewWidth.Margin = new Padding(15, 9, 0, 0);
            this.labelControlNewWidth.Name = "labelControlNewWidth";
            this.labelControlNewWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlNewWidth.TabIndex = 14;
            this.labelControlNewWidth.Text = "New width:";
            //
            // labelControlNewLength
            //
            this.labelControlNewLength.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlNewLength.Location = new System.Drawing.Point(24, 173);
            this.labelControlNewLength.Margin = new Padding(15, 6, 0, 0);
            this.labelControlNewLength.Name = "labelControlNewLength";
            this.labelControlNewLength.Size = new System.Drawing.Size(69, 15);
            this.labelControlNewLength.TabIndex = 15;
            this.labelControlNewLength.Text = "New length:";
            //
            // labelControlWidthValue
            //
            this.labelControlWidthValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlWidthValue.Location = new System.Drawing.Point(108, 107);
            this.labelControlWidthValue.Margin = new Padding(15, 0, 0, 0);
            this.labelControlWidthValue.Name = "labelControlWidthValue";
            this.labelControlWidthValue.Size = new System.Drawing.Size(100, 15);
            this.labelControlWidthValue.TabIndex = 16;
            this.labelControlWidthValue.Text = "0";
            //
            // labelControlLengthValue
            //
            this.labelControlLengthValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlLengthValue.Location = new System.Drawing.Point(108, 128);
            this.labelControlLengthValue.Margin = new Padding(15, 0, 0, 0);
            this.labelControlLengthValue.Name = "labelControlLengthValue";
            this.labelControlLengthValue.Size = new System.Drawing.Size(100, 15);
            this.labelControlLengthValue.TabIndex = 17;
            this.labelControlLengthValue.Text = "0";
            //
            // labelControlNewWidthValue
            //
            this.labelControlNewWidthValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlNewWidthValue.Location = new System.Drawing.Point(108, 152);
            this.labelControlNewWidthValue.Margin = new Padding(15, 0, 0, 0);
            this.labelControlNewWidthValue.Name = "labelControlNewWidthValue";
            this.labelControlNewWidthValue.Size = new System.Drawing.Size(100, 15);
            this.labelControlNewWidthValue.TabIndex = 18;
            this.labelControlNewWidthValue.Text = "0";
            //
            // labelControlNewLengthValue
            //
            this.labelControlNewLengthValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlNewLengthValue.Location = new System.Drawing.Point(108, 173);
            this.labelControlNewLengthValue.Margin = new Padding(15, 0, 0, 0);
            this.labelControlNewLengthValue.Name = "labelControlNewLengthValue";
            this.labelControlNewLengthValue.Size = new System.Drawing.Size(100, 15);
            this.labelControlNewLengthValue.TabIndex = 19;
            this.labelControlNewLengthValue.Text = "0";
            //
            // xformModifierRepeat
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 248);
            this.Controls.Add(this.labelControlNewLengthValue);
            this.Controls.Add(this.labelControlNewWidthValue);
            this.Controls.Add(this.labelControlLengthValue);
            this.Controls.Add(this.labelControlWidthValue);
            this.Controls.Add(this.labelControlNewLength);
            this.Controls.Add(this.labelControlNewWidth);
            this.Controls.Add(this.labelControlLength);
            this.Controls.Add(this.labelControlWidth);
            this.Controls.Add(this.spinEditYCount);
            this.Controls.Add(this.trackBarControlYCount);
            this.Controls.Add(this.spinEditXCount);
            this.Controls.Add(this.trackBarControlXCount);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlYCount);
            this.Controls.Add(this.labelControlXCount);
            this.Name = "xformModifierRepeat";
            this.Text = "Repeat";
            this.FormClosed += new FormClosedEventHandler(this.xformModifierRepeat_FormClosed);
            this.Load += new EventHandler(this.xformModifierRepeat_Load);
            this.Shown += new EventHandler(this.xformModifierRepeat_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
