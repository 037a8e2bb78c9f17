/*
 * Hosts four topology tool panels (copy or cut, deform, extend, merge) and shows only the one
 * picked in the tool combo box. Calls from the owner (transform, refresh, undo, dimension changes)
 * are passed on to the child panels, mostly to whichever is selected. Any property change in a
 * child, or a change of tool, is raised again as this control's own SheetPropertyChanged event.
 * SheetInitialize must run once before the control is used. Dispose releases the terrain gizmo,
 * detaches every handler and disposes the children.
 */
using QUAMERA.HMES.DevExpressx;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCTerrainTopology : XtraUserControl
    {
        #region Members

        /// <summary>
        /// True only while SheetInitialize runs, so the SelectedIndexChanged fired by filling and
        /// selecting the combo box neither shows a sheet early nor raises SheetPropertyChanged to
        /// the owner.
        /// </summary>
        private bool m_nDoBlockEvents = false;
        /// <summary>
        /// Each child panel is created with the control, so these fields are non-null from
        /// construction on and are only parented, placed and wired later, in SheetInitialize.
        /// </summary>
        private xUCTerrainTopologyCopy m_xUCTerrainTopologyCopy = new xUCTerrainTopologyCopy();
        private xUCTerrainTopologyDeform m_xUCTerrainTopologyDeform = new xUCTerrainTopologyDeform();
        private xUCTerrainTopologyExtend m_xUCTerrainTopologyExtend = new xUCTerrainTopologyExtend();
        private xUCTerrainTopologyMerge m_xUCTerrainTopologyMerge = new xUCTerrainTopologyMerge();
        /// <summary>
        /// The order must match ETopologyTool, because the combo box's SelectedIndex is cast
        /// straight to that enum; for example index 2, "Extend Heightmap Using Tiles", maps to
        /// ETopologyTool.Extend.
        /// </summary>
        private static string[] TopologyToolList = new string[] { "Copy or Cut Heightmap Region", "Deform the Heightmap Region", "Extend Heightmap Using Tiles", "Merge a File with Heightmap" };

        #endregion

        #region Enumerations

        /// <summary>
        /// Implicit values 0 to 3, matching the positions of the TopologyToolList entries.
        /// </summary>
        private enum ETopologyTool
        {
            Copy,
            Deform,
            Extend,
            Merge
        }

        #endregion

        #region Constructor

        public xUCTerrainTopology()
        {
            InitializeComponent();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Removing a handler with a new delegate instance works because delegates compare equal by
        /// target and method. Detaching from the static default look-and-feel matters most, since
        /// that object outlives this control and would otherwise keep calling into it after
        /// disposal.
        /// </summary>
        private void DisposeCore()
        {
            ///
            /// Release the terrain gizmo.
            /// 
            OpenGL.Topology.GizmoTerrain.Release();

            ///
            /// Unsubscribe from events.
            /// 
            m_xUCTerrainTopologyCopy.SheetPropertyChanged -= new xUCTerrainTopologyCopy.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            m_xUCTerrainTopologyDeform.SheetPropertyChanged -= new xUCTerrainTopologyDeform.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            m_xUCTerrainTopologyExtend.SheetPropertyChanged -= new xUCTerrainTopologyExtend.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            m_xUCTerrainTopologyMerge.SheetPropertyChanged -= new xUCTerrainTopologyMerge.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);

            ///
            /// Dispose of the child controls.
            /// 
            if (m_xUCTerrainTopologyCopy != null) m_xUCTerrainTopologyCopy.Dispose();
            if (m_xUCTerrainTopologyDeform != null) m_xUCTerrainTopologyDeform.Dispose();
            if (m_xUCTerrainTopologyExtend != null) m_xUCTerrainTopologyExtend.Dispose();
            if (m_xUCTerrainTopologyMerge != null) m_xUCTerrainTopologyMerge.Dispose();

            ///
            /// Unsubscribe from global events.
            /// 
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new System.EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
        }

        #endregion

        #region Public Interfaces

        /// <summary>
        /// Must be called once, after construction and before the control is used; the parent is
        /// passed on unchanged to each child's own SheetInitialize.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            ///
            /// Set block events flag for initialization.
            /// 
            m_nDoBlockEvents = true;

            ///
            /// Subscribe to global events.
            /// 
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new System.EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);

            ///
            /// Set the fonts, colors, heights, and such.
            /// 
            this.CustomSkinControls();
            this.comboBoxEditTool.DisableTextEditor();
            this.comboBoxEditTool.AddRange(TopologyToolList);
            // With the block flag set, the SelectedIndexChanged raised here returns early, so the
            // first sheet is shown by the explicit ShowSelectedChildSheet call further down.
            this.comboBoxEditTool.SelectIndexZero();

            ///
            /// Parent and position the child controls.
            /// 
            this.m_xUCTerrainTopologyCopy.Parent = this;
            this.m_xUCTerrainTopologyDeform.Parent = this;
            this.m_xUCTerrainTopologyExtend.Parent = this;
            this.m_xUCTerrainTopologyMerge.Parent = this;
            // All four panels share the spot just below the separator, which is fine because only
            // one is visible at a time; with the designer layout this is 66 + 8 = 74 pixels from
            // the top, before any scaling.
            Point p = new Point(0, this.separatorControlBottom.Top + this.separatorControlBottom.Height);
            this.m_xUCTerrainTopologyCopy.Location = p;
            this.m_xUCTerrainTopologyDeform.Location = p;
            this.m_xUCTerrainTopologyExtend.Location = p;
            this.m_xUCTerrainTopologyMerge.Location = p;

            ///
            /// Call initialize on child controls.
            /// 
            this.m_xUCTerrainTopologyCopy.SheetInitialize(formMain);
            this.m_xUCTerrainTopologyDeform.SheetInitialize(formMain);
            this.m_xUCTerrainTopologyExtend.SheetInitialize(formMain);
            this.m_xUCTerrainTopologyMerge.SheetInitialize(formMain);

            ///
            /// Especially after initialize, subscribe to child control events.
            /// 
            this.m_xUCTerrainTopologyCopy.SheetPropertyChanged += new xUCTerrainTopologyCopy.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainTopologyDeform.SheetPropertyChanged += new xUCTerrainTopologyDeform.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainTopologyExtend.SheetPropertyChanged += new xUCTerrainTopologyExtend.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainTopologyMerge.SheetPropertyChanged += new xUCTerrainTopologyMerge.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);

            ///
            /// Toggle control visibility on.
            /// 
            this.ShowSelectedChildSheet();

            ///
            /// Unset block events flag after initialization.
            /// 
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only the Copy and Deform panels are told about new datamap dimensions, whichever tool is
        /// selected; Extend and Merge receive nothing here.
        /// </summary>
        public void DatamapDimensionsChanged()
        {
            m_xUCTerrainTopologyCopy.DatamapDimensionsChanged();
            m_xUCTerrainTopologyDeform.DatamapDimensionsChanged();
        }

        /// <summary>
        /// Extend has no case, so translation input is dropped while it is selected; a
        /// SelectedIndex outside 0 to 3, such as -1 when nothing is selected, also matches no case.
        /// ObjectRotate and ObjectScale below follow the same pattern.
        /// </summary>
        public void ObjectTranslate(int iTranslateX, int iTranslateY, int iTranslateZ)
        {
            switch ((ETopologyTool)this.comboBoxEditTool.SelectedIndex)
            {
                case ETopologyTool.Copy: m_xUCTerrainTopologyCopy.ObjectTranslate(iTranslateX, iTranslateY, iTranslateZ); break;
                case ETopologyTool.Deform: m_xUCTerrainTopologyDeform.ObjectTranslate(iTranslateX, iTranslateY, iTranslateZ); break;
                case ETopologyTool.Merge:
                    m_xUCTerrainTopologyMerge.ObjectTranslate(iTranslateX, iTranslateY, iTranslateZ); break;
            }
        }

        public void ObjectRotate(int iRotateX, int iRotateY, int iRotateZ)
        {
            switch ((ETopologyTool)this.comboBoxEditTool.SelectedIndex)
            {
                case ETopologyTool.Copy: m_xUCTerrainTopologyCopy.ObjectRotate(iRotateX, iRotateY, iRotateZ); break;
                case ETopologyTool.Deform: m_xUCTerrainTopologyDeform.ObjectRotate(iRotateX, iRotateY, iRotateZ); break;
                case ETopologyTool.Merge:
                    m_xUCTerrainTopologyMerge.ObjectRotate(iRotateX, iRotateY, iRotateZ); break;
            }
        }

        public void ObjectScale(int iScaleX, int iScaleY, int iScaleZ)
        {
            switch ((ETopologyTool)this.comboBoxEditTool.SelectedIndex)
            {
                case ETopologyTool.Copy: m_xUCTerrainTopologyCopy.ObjectScale(iScaleX, iScaleY, iScaleZ); break;
                case ETopologyTool.Deform: m_xUCTerrainTopologyDeform.ObjectScale(iScaleX, iScaleY, iScaleZ); break;
                case ETopologyTool.Merge:
                    m_xUCTerrainTopologyMerge.ObjectScale(iScaleX, iScaleY, iScaleZ); break;
            }
        }

        /// <summary>
        /// Only the visible panel is refreshed; hidden panels are refreshed when they are next
        /// shown, through ShowSelectedChildSheet.
        /// </summary>
        public void RefreshSheet()
        {
            switch ((ETopologyTool)this.comboBoxEditTool.SelectedIndex)
            {
                case ETopologyTool.Copy: m_xUCTerrainTopologyCopy.RefreshSheet(); break;
                case ETopologyTool.Deform: m_xUCTerrainTopologyDeform.RefreshSheet(); break;
                case ETopologyTool.Extend: m_xUCTerrainTopologyExtend.RefreshSheet(); break;
                case ETopologyTool.Merge: m_xUCTerrainTopologyMerge.RefreshSheet(); break;
            }
        }

        /// <summary>
        /// Undo reaches only the currently selected panel, so switching tools changes which panel's
        /// undo is used.
        /// </summary>
        public void UndoSheet()
        {
            switch ((ETopologyTool)this.comboBoxEditTool.SelectedIndex)
            {
                case ETopologyTool.Copy: m_xUCTerrainTopologyCopy.UndoSheet(); break;
                case ETopologyTool.Deform: m_xUCTerrainTopologyDeform.UndoSheet(); break;
                case ETopologyTool.Extend: m_xUCTerrainTopologyExtend.UndoSheet(); break;
                case ETopologyTool.Merge: m_xUCTerrainTopologyMerge.UndoSheet(); break;
            }
        }

        #endregion

        #region User Events

        /// <summary>
        /// Fires for every user change of tool once initialization has finished; the owner is
        /// notified after the new panel has been shown and refreshed.
        /// </summary>
        private void comboBoxEditTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            ///
            /// Block events when members are updated programmatically.
            /// 
            if (m_nDoBlockEvents == true) return;

            this.ShowSelectedChildSheet();

            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Shared by all four children. The child's sender is discarded and the event is raised
        /// again with this control as sender, so the owner cannot tell which panel changed.
        /// </summary>
        private void controlsheetEvent_PropertyChanged(object sender, EventArgs e)
        {
            this.OnSheetPropertyChanged(new EventArgs());
        }

        #endregion

        #region Events

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        public event SheetPropertyChangedHandler? SheetPropertyChanged;
        /// <summary>
        /// With no subscribers the null-conditional invoke does nothing.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            SheetPropertyChanged?.Invoke(this, e);
        }

        #endregion

        #region Global Events

        /// <summary>
        /// Attached in SheetInitialize, so the title is skinned again each time the
        /// application-wide skin changes.
        /// </summary>
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            this.CustomSkinControls();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the title label gets the custom skinned bold color; the combo box and the other
        /// labels keep their default appearance.
        /// </summary>
        [SuppressMessage("Performance", "CA1806:Do not ignore method results", Justification = "<Pending>")]
        private void CustomSkinControls()
        {
            labelControlTitle.SetSkinnedMidColorBold(this);
        }

        /// <summary>
        /// Hides every panel first so that exactly one is visible afterward; if the index matches
        /// no tool, all four stay hidden. Refresh repaints the panel, and RefreshSheet then lets it
        /// reload its own contents.
        /// </summary>
        private void ShowSelectedChildSheet()
        {
            m_xUCTerrainTopologyCopy.Visible = false;
            m_xUCTerrainTopologyDeform.Visible = false;
            m_xUCTerrainTopologyExtend.Visible = false;
            m_xUCTerrainTopologyMerge.Visible = false;

            switch ((ETopologyTool)this.comboBoxEditTool.SelectedIndex)
            {
                case ETopologyTool.Copy:
                    m_xUCTerrainTopologyCopy.Visible = true;
                    m_xUCTerrainTopologyCopy.Refresh();
                    m_xUCTerrainTopologyCopy.RefreshSheet();
                    break;

                case ETopologyTool.Deform:
                    m_xUCTerrainTopologyDeform.Visible = true;
                    m_xUCTerrainTopologyDeform.Refresh();
                    m_xUCTerrainTopologyDeform.RefreshSheet();
                    break;

                case ETopologyTool.Extend:
                    m_xUCTerrainTopologyExtend.Visible = true;
                    m_xUCTerrainTopologyExtend.Refresh();
                    m_xUCTerrainTopologyExtend.RefreshSheet();
                    break;

                case ETopologyTool.Merge:
                    m_xUCTerrainTopologyMerge.Visible = true;
                    m_xUCTerrainTopologyMerge.Refresh();
                    m_xUCTerrainTopologyMerge.RefreshSheet();
                    break;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// DisposeCore runs only when disposing is true, that is, from an explicit Dispose rather
        /// than a finalizer, because it touches other managed objects and global events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) this.DisposeCore();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlBottom;
        private DevExpress.XtraEditors.LabelControl labelControlTool;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTool;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// <exclude/>
        private void InitializeComponent()
        {
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlBottom = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlTool = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditTool = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTool.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "TERRAIN TOPOLOGY";
            // 
            // separatorControlBottom
            // 
            this.separatorControlBottom.Location = new System.Drawing.Point(6, 66);
            this.separatorControlBottom.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.separatorControlBottom.Name = "separatorControlBottom";
            this.separatorControlBottom.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlBottom.Size = new System.Drawing.Size(388, 8);
            this.separatorControlBottom.TabIndex = 3;
            // 
            // labelControlTool
            // 
            this.labelControlTool.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTool.Location = new System.Drawing.Point(9, 40);
            this.labelControlTool.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlTool.Name = "labelControlTool";
            this.labelControlTool.Size = new System.Drawing.Size(75, 17);
            this.labelControlTool.TabIndex = 1;
            this.labelControlTool.Text = "Tool:";
            // 
            // comboBoxEditTool
            // 
            this.comboBoxEditTool.Location = new System.Drawing.Point(90, 39);
            this.comboBoxEditTool.Name = "comboBoxEditTool";
            this.comboBoxEditTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTool.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditTool.TabIndex = 2;
            this.comboBoxEditTool.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTool_SelectedIndexChanged);
            // 
            // xUCTerrainTopology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditTool);
            this.Controls.Add(this.labelControlTool);
            this.Controls.Add(this.separatorControlBottom);
            this.Controls.Add(this.labelControlTitle);
            this.Name = "xUCTerrainTopology";
            this.Size = new System.Drawing.Size(400, 580);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTool.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
