/*
 * A modal dialog lets the user choose the data type an XML export will use, and shows the target
 * path and the size of the datamap being exported. The three-argument constructor stores the XML
 * object, path and datamap, builds the controls, then fills them. The combo box is loaded from
 * FileLayout.DataTypeSubsetList and preselected from the XML object's current DataType. Only the
 * OK handler writes the chosen index back into that object, so closing any other way leaves
 * DataType as it was. The caller reads DialogResult to decide whether to go on.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QUAMERA.HMES;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Heightmap
   {
    ///----------------------------------------------------------------
    /// <summary>
    /// Form to specify the setup for exporting an XML file.
    /// </summary>
    ///----------------------------------------------------------------
    internal partial class xformExportXML : DevExpress.XtraEditors.XtraForm
        {
        #region Variable Declarations

        /// <summary>
        /// Export settings object: its DataType is read to preselect the combo box and written back
        /// on OK. It stays null when the parameterless constructor is used.
        /// </summary>
        private XML m_cXML = null;
        /// <summary>
        /// Target path. It is only displayed in the status group and never opened here.
        /// </summary>
        private string m_zFilespec = null;
        /// <summary>
        /// Source datamap. Only its formatted size and dimensions are read, for the status text.
        /// </summary>
        private Datamap m_cDatamap = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDataType;
        private DevExpress.XtraEditors.LabelControl labelControlDataType;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls only. InitializeFormContent is not called, so the fields stay null
        /// and the combo box has no items.
        /// </summary>
        public xformExportXML ()
            {
            InitializeComponent();
            }

        public xformExportXML ( XML cXML , string zFilespec , Datamap cDatamap )
            {
            // This must come before InitializeFormContent, which writes into controls created
            // here.
            InitializeComponent();

            m_cXML = cXML;
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;

            // Runs after the three fields are set, because it reads all of them.
            InitializeFormContent();
            }

        /// <summary>
        /// Applies shared dialog settings, fills the data-type list, and writes the path and
        /// statistics into the status labels. It needs non-null m_cXML, m_zFilespec and m_cDatamap.
        /// </summary>
        void InitializeFormContent ()
            {
            // The busy cursor stays up until the Shown handler puts back the default cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties( this );
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons( this , this.simpleButtonOK , this.simpleButtonCancel );
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult( this.simpleButtonOK , this.simpleButtonCancel );
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor( this.comboBoxEditDataType );
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange( this.comboBoxEditDataType , FileLayout.DataTypeSubsetList );
            // The enum value is used directly as a list index, so DataTypeSubsetList must be in
            // the same order as EDataTypeSubset's numbering. For example, a DataType whose value
            // is 2 selects the third item. simpleButtonOK_Click relies on the same mapping in
            // reverse.
            this.comboBoxEditDataType.SelectedIndex = ( int ) m_cXML.DataType;
            // Filespec.Compact is given the target label as well as the path, and its result
            // replaces the "-" placeholder.
            this.labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.Filespec.Compact( m_zFilespec , this.labelControlFilespecValue );
            // This produces text of the form "<z_Samples>: <FormattedSize>    <z_Resolution>:
            // <FormattedDimensions>", with the two parts separated by four spaces.
            this.labelControlStatisticsValue.Text = QUAMERA.HMES.Properties.Resources.z_Samples + ": " + m_cDatamap.FormattedSize +
                                        "    " + QUAMERA.HMES.Properties.Resources.z_Resolution + ": " +
                                        m_cDatamap.FormattedDimensions;
            }

        /// <summary>
        /// Shown is raised once, on first display, which ends the AppStarting cursor set during
        /// InitializeFormContent.
        /// </summary>
        private void xformExportXML_Shown ( object sender , EventArgs e )
            {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        #endregion

        #region Control Handlers

        private void simpleButtonOK_Click ( object sender , EventArgs e )
            {
            // This reverses the cast from InitializeFormContent: list position n becomes the enum
            // value n. A SelectedIndex of -1 would pass through the cast unchanged.
            m_cXML.DataType = ( QUAMERA.HMES.FileLayout.EDataTypeSubset ) this.comboBoxEditDataType.SelectedIndex;
            // Setting DialogResult before Close is what makes ShowDialog return OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
            }

        /// <summary>
        /// This and the two handlers below show a resource string as a popup at the current mouse
        /// position, each anchored to its own control.
        /// </summary>
        private void simpleButtonOK_HelpRequested ( object sender , HelpEventArgs hlpevent )
            {
            System.Windows.Forms.Help.ShowPopup
                (
                this.simpleButtonOK ,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK ,
                System.Windows.Forms.Cursor.Position
                );
            }

        private void simpleButtonCancel_HelpRequested ( object sender , HelpEventArgs hlpevent )
            {
            System.Windows.Forms.Help.ShowPopup
                (
                this.simpleButtonCancel ,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel ,
                System.Windows.Forms.Cursor.Position
                );
            }

        private void comboBoxEditDataType_HelpRequested ( object sender , HelpEventArgs hlpevent )
            {
            System.Windows.Forms.Help.ShowPopup
                (
                this.comboBoxEditDataType ,
                QUAMERA.HMES.Properties.Resources.zFormExport_ContextHelp_DataType ,
                System.Windows.Forms.Cursor.Position
                );
            }

        #endregion

        #region Code generated by the Windows Form Designer

        /// <summary>
        /// Disposes the components container only if it was created and the call comes from Dispose
        /// rather than a finalizer, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose ( bool disposing )
            {
            if ( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
            }

        /// <summary>
        /// Creates the controls, sets their position, size, tab order and text, and wires their
        /// events. BeginInit and SuspendLayout on the two groups, the combo properties and the form
        /// hold back layout until all properties are set. The matching EndInit and ResumeLayout
        /// calls at the end must stay paired with them.
        /// </summary>
        private void InitializeComponent ()
            {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlDataType = new DevExpress.XtraEditors.LabelControl();
            (( System.ComponentModel.ISupportInitialize )(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )(this.comboBoxEditDataType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // The help handlers are attached here rather than in InitializeFormContent, so they
            // work even with the parameterless constructor.
            this.simpleButtonCancel.HelpRequested += new HelpEventHandler( this.simpleButtonCancel_HelpRequested );
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            // Only OK gets a Click handler, so only OK copies the selection into m_cXML. Cancel
            // gets no Click handler in this method.
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new HelpEventHandler( this.simpleButtonOK_HelpRequested );
            // 
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            // This sits just below the settings group, which spans y 12 to 320.
            this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 13);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 13);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 13);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 13);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.comboBoxEditDataType);
            this.groupControlSettings.Controls.Add(this.labelControlDataType);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // comboBoxEditDataType
            // 
            this.comboBoxEditDataType.Location = new System.Drawing.Point(100, 30);
            this.comboBoxEditDataType.Name = "comboBoxEditDataType";
            // The Combo predefined button gives the editor its drop-down arrow. Its items are
            // added later, in InitializeFormContent.
            this.comboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDataType.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditDataType.TabIndex = 1;
            this.comboBoxEditDataType.HelpRequested += new HelpEventHandler( this.comboBoxEditDataType_HelpRequested );
            // 
            // labelControlDataType
            // 
            this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDataType.Location = new System.Drawing.Point(14, 32);
            this.labelControlDataType.Margin = new System.Windows.Forms.Padding(12);
            this.labelControlDataType.Name = "labelControlDataType";
            this.labelControlDataType.Size = new System.Drawing.Size(80, 13);
            this.labelControlDataType.TabIndex = 0;
            this.labelControlDataType.Text = "Data type:";
            // 
            // xformExportXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            // A fixed dialog border stops the user from resizing the form, so the absolute
            // positions above stay valid.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportXML";
            this.Text = "Export XML";
            // This is the handler that restores the default cursor once the dialog first appears.
            this.Shown += new System.EventHandler(xformExportXML_Shown);
            (( System.ComponentModel.ISupportInitialize )(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )(this.comboBoxEditDataType.Properties)).EndInit();
            // Passing false resumes layout without forcing an immediate layout pass; the form is
            // laid out when it is shown.
            this.ResumeLayout( false );
            }
        #endregion
        }
   }
