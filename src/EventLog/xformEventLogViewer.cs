/*
 * Load and the Refresh button both go through LoadEventLog, which swaps in a new list of
 * EventLogItem rows, binds it to the grid and then reapplies the column and read-only grid
 * settings. The Clear button asks first, calls DataLog.Clear and reloads. ReadEventLog does all
 * parsing from a path alone and is static, so it runs without a form. The cursor is set to
 * AppStarting while the form is built and reset once it is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.EventLog
{
    /// <summary>
    /// Dialog that lists the entries of the event log file that DataLog writes, newest last, in a
    /// searchable grid. Refresh reads the file again, Clear empties it through DataLog.Clear.
    /// </summary>
    class xformEventLogViewer : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One line of the log: the tab-separated fields in the order of DataLog's
        /// EVENTLOG_EVENTFIELD_* indices.
        /// </summary>
        internal class EventLogItem
        {
            /// <summary>
            /// Every field stays the text read from the file, so sorting the grid by DateTime or
            /// EventID compares strings, not dates or numbers.
            /// </summary>
            public string DateTime { get; set; }
            public string Level { get; set; }
            public string EventID { get; set; }
            public string Source { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Each load replaces this list rather than clearing it, and the grid is rebound to
        /// whichever list the latest load built.
        /// </summary>
        private List<EventLogItem> m_listEventLogItems = new List<EventLogItem>();

        private IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControlMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraEditors.SearchControl searchControlMain;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        #region Construction and Destruction
        public xformEventLogViewer()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it configures the grid, search box and close
            // button created there.
            InitializeFormContent();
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

        #region Event Handlers

        private void xformEventLogViewer_Load(object sender, EventArgs e)
        {
            LoadEventLog();
        }

        private void xformEventLogViewer_Shown(object sender, EventArgs e)
        {
            // Undoes the AppStarting cursor set in InitializeFormContent once the dialog is on
            // screen.
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadEventLog();
        }

        /// <summary>
        /// DataLog.Clear backs the file up or deletes it, as the settings say, and starts a new one
        /// with the header only.
        /// </summary>
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            // Declining leaves both the file and the grid as they were.
            if (!MessageBoxx.Question(Properties.Resources.zFormEventLogViewer_Messagebox_EventLogClear)) return;

            DataLog.Clear();
            // Rereads so the grid shows whatever DataLog.Clear left in the file.
            LoadEventLog();
        }
        #endregion

        #region Form Methods

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            XtraFormx.SetSizableDialogProperties(this);

            // InitializeComponent also makes this button both AcceptButton and CancelButton, so
            // Enter and Escape both act through it.
            SimpleButtonx.DialogResultOK(simpleButtonClose);

            DevExpressx.GridControlx.SetGridViewDefaultProperties(gridViewMain);
            // Typed text filters the rows already in the grid; the file is not reread.
            SearchControlx.Client(searchControlMain, gridControlMain);
        }

        /// <summary>
        /// Reads the log file into the grid. With logging off or no file yet the grid is empty and
        /// the status line says why.
        /// </summary>
        private void LoadEventLog()
        {
            labelControlStatus.Text = Properties.Resources.zFormEventLogViewer_Status_LogLoading;

            string zFilespec = DataLog.EventLogFilespec;
            if (!DataLog.IsEventLogEnabled || String.IsNullOrEmpty(zFilespec))
            {
                m_listEventLogItems = new List<EventLogItem>();
                labelControlStatus.Text = Properties.Resources.zFormEventLogViewer_Status_LogDisabled;
            }
            else
            {
                // Any exception from opening or reading ends in an empty grid, with the exception
                // message appended to the status text.
                try
                {
                    m_listEventLogItems = ReadEventLog(zFilespec);
                    labelControlStatus.Text = Properties.Resources.zFormEventLogViewer_Status_LogLoaded;
                }
                catch (Exception oEx)
                {
                    m_listEventLogItems = new List<EventLogItem>();
                    labelControlStatus.Text = Stringx.JoinWithSpace(Properties.Resources.zFormEventLogViewer_Status_LogOpenError, oEx.Message);
                }
            }

            // Column and read-only settings come after binding so they act on the list just bound.
            gridControlMain.DataSource = m_listEventLogItems;
            GridControlx.SetColumnDefaultProperties(gridViewMain);
            GridControlx.SetGridViewReadOnlyNoCellFocus(gridViewMain);
        }

        /// <summary>
        /// Each entry is one line of tab-separated fields; the bracketed file header and blank
        /// lines are skipped. A line with fewer fields keeps the rest empty, and a message that
        /// holds tabs keeps them. The file is opened shared, because DataLog appends to it while
        /// the viewer is open. A missing file gives an empty list.
        /// </summary>
        internal static List<EventLogItem> ReadEventLog(string zFilespec)
        {
            List<EventLogItem> listItems = new List<EventLogItem>();
            if (!File.Exists(zFilespec)) return listItems;

            using (FileStream oStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader oReader = new StreamReader(oStream))
            {
                string zLine;
                while ((zLine = oReader.ReadLine()) != null)
                {
                    // A line holding only spaces or tabs also counts as blank.
                    if (zLine.Trim().Length == 0) continue;
                    // Every line starting with a bracket is skipped, not only the first, and the
                    // test runs on the untrimmed line, so a bracket after leading spaces is read
                    // as an entry.
                    if (zLine.StartsWith("[")) continue;

                    // The count limit makes the last field take the rest of the line; with a limit
                    // of 5, "a\tb\tc\td\te\tf" splits into a, b, c, d and "e\tf".
                    string[] zaFields = zLine.Split(new char[] { '\t' }, DataLog.EVENTLOG_EVENTFIELD_COUNT);
                    // A missing field reads as empty instead of throwing, and spaces around each
                    // tab are trimmed away.
                    string Field(int iIndex) => (iIndex < zaFields.Length) ? zaFields[iIndex].Trim() : String.Empty;

                    listItems.Add(new EventLogItem
                    {
                        DateTime = Field(DataLog.EVENTLOG_EVENTFIELD_DATETIME),
                        Level = Field(DataLog.EVENTLOG_EVENTFIELD_EVENTLEVEL),
                        EventID = Field(DataLog.EVENTLOG_EVENTFIELD_EVENTID),
                        Source = Field(DataLog.EVENTLOG_EVENTFIELD_SOURCECLASS),
                        Message = Field(DataLog.EVENTLOG_EVENTFIELD_MESSAGE),
                    });
                }
            }

            // Rows stay in file order, so entries appended later come last.
            return listItems;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid is anchored on all four sides and grows with the dialog, while the status line
        /// and buttons stay pinned to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlMain = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchControlMain = new DevExpress.XtraEditors.SearchControl();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.gridControlMain)).BeginInit();
            ((ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((ISupportInitialize)(this.searchControlMain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlMain
            // 
            this.gridControlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridControlMain.Location = new Point(12, 38);
            this.gridControlMain.MainView = this.gridViewMain;
            this.gridControlMain.Name = "gridControlMain";
            this.gridControlMain.Size = new Size(960, 480);
            this.gridControlMain.TabIndex = 0;
            this.gridControlMain.ViewCollection.AddRange(new BaseView[] {
            this.gridViewMain});
            // 
            // gridViewMain
            // 
            this.gridViewMain.GridControl = this.gridControlMain;
            this.gridViewMain.Name = "gridViewMain";
            // 
            // searchControlMain
            // 
            this.searchControlMain.Location = new Point(12, 12);
            this.searchControlMain.Name = "searchControlMain";
            this.searchControlMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.searchControlMain.Size = new Size(294, 20);
            this.searchControlMain.TabIndex = 1;
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelControlStatus.Location = new Point(12, 531);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new Size(400, 13);
            this.labelControlStatus.TabIndex = 2;
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonRefresh.Location = new Point(654, 526);
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new Size(100, 23);
            this.simpleButtonRefresh.TabIndex = 3;
            this.simpleButtonRefresh.Text = "Refresh";
            this.simpleButtonRefresh.Click += new EventHandler(this.simpleButtonRefresh_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonClear.Location = new Point(763, 526);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new Size(100, 23);
            this.simpleButtonClear.TabIndex = 4;
            this.simpleButtonClear.Text = "Clear";
            this.simpleButtonClear.Click += new EventHandler(this.simpleButtonClear_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonClose.Location = new Point(872, 526);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new Size(100, 23);
            this.simpleButtonClose.TabIndex = 5;
            this.simpleButtonClose.Text = "Close";
            // 
            // xformEventLogViewer
            // 
            this.AcceptButton = this.simpleButtonClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.simpleButtonRefresh);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.searchControlMain);
            this.Controls.Add(this.gridControlMain);
            this.Name = "xformEventLogViewer";
            this.Text = "Event Log";
            this.Load += new EventHandler(this.xformEventLogViewer_Load);
            this.Shown += new EventHandler(this.xformEventLogViewer_Shown);
            ((ISupportInitialize)(this.gridControlMain)).EndInit();
            ((ISupportInitialize)(this.gridViewMain)).EndInit();
            ((ISupportInitialize)(this.searchControlMain.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
