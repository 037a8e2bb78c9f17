using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.TerrainStack
{
    class xformInformation : XtraForm
    {
        internal class TerrainStackItem : IEquatable<TerrainStackItem>
        {
            public int Index { get; set; }
            public string Title { get; set; }
            public string Name { get; set; }
            public string Comment { get; set; }
            public string GUID { get; set; }
            public string Group { get; set; }
            public string Memory { get; set; }
            public string Threads { get; set; }

            public override string ToString()
            {
                return this.Title;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                { return false; }

                TerrainStackItem itemObj = obj as TerrainStackItem;
                if (itemObj == null)
                { return false; }

                return Equals(itemObj);
            }

            public bool Equals(TerrainStackItem other)
            {
                if (other == null)
                { return false; }

                return (this.Index.Equals(other.Index));
            }

            public override int GetHashCode()
            {
                return this.Index;
            }
        }

        private List<TerrainStackItem> m_listTerrainStackItems;

        #region Constructor and Dispose

        public xformInformation()
        {
            InitializeComponent();

            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(simpleButtonClose, simpleButtonClose);
            simpleButtonClose.DialogResultOK();

            m_listTerrainStackItems = new List<TerrainStackItem>();
            GetTerrainStackInformation();

            gridViewInformation.SetGridViewDefaultProperties();
            gridControlInformation.DataSource = m_listTerrainStackItems;
            gridViewInformation.SetColumnDefaultProperties();
            gridViewInformation.SetGridViewReadOnlyNoCellFocus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion

        #region XtraForm Events

        private void xFormInformation_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Information Methods

        private void GetTerrainStackInformation()
        {
            gridViewInformation.BeginDataUpdate();

            long memoryAmount;
            string title, name, comment, guid, group, memory, threads;
            for (int i = 0; i < Stack.Count; i++)
            {
                if (i == 0)
                {
                    if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
                    { memoryAmount = 0; }
                    else
                    { memoryAmount = Stack.Items[0].Datamap.MemoryUsage; }

                    title = "Base Datamap";
                    name = "Base Terrain";
                    comment = "The Base Terrain Heightmap";
                    guid = Stack.Items[i].ItemGUID.ToString("##00-0000-0000-0000-0000");
                    group = Stack.Items[i].ItemGroup.ToString();
                    memory = Stringx.FormatMemorySize(memoryAmount);
                    threads = "0";

                    m_listTerrainStackItems.Add(new TerrainStackItem { Index = i, Title = title, Name = name, Comment = comment, GUID = guid, Group = group, Memory = memory, Threads = threads });
                }
                else
                {
                    if (Datamap.IsNullOrEmpty(Stack.Items[i].Datamap))
                    { memoryAmount = 0; }
                    else
                    { memoryAmount = Stack.Items[i].Datamap.MemoryUsage; }

                    title = Stack.Items[i].Device.Title;
                    name = Stack.Items[i].Device.Name;
                    comment = Stack.Items[i].Device.Comment;
                    guid = Stack.Items[i].ItemGUID.ToString("##00-0000-0000-0000-0000");
                    group = Stack.Items[i].ItemGroup.ToString();
                    memory = Stringx.FormatMemorySize(memoryAmount + Stack.Items[i].Device.CalculateMemoryUsed());
                    threads = Stack.Items[i].Device.ThreadCount.ToString();

                    m_listTerrainStackItems.Add(new TerrainStackItem { Index = i, Title = title, Name = name, Comment = comment, GUID = guid, Group = group, Memory = memory, Threads = threads });
                }
            }
            gridViewInformation.EndDataUpdate();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlInformation = new DevExpress.XtraGrid.GridControl();
            this.gridViewInformation = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(935, 12);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            // 
            // gridControlInformation
            // 
            this.gridControlInformation.Location = new System.Drawing.Point(21, 12);
            this.gridControlInformation.MainView = this.gridViewInformation;
            this.gridControlInformation.Margin = new System.Windows.Forms.Padding(12, 3, 12, 12);
            this.gridControlInformation.Name = "gridControlInformation";
            this.gridControlInformation.Size = new System.Drawing.Size(899, 535);
            this.gridControlInformation.TabIndex = 1;
            this.gridControlInformation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewInformation});
            // 
            // gridViewInformation
            // 
            this.gridViewInformation.GridControl = this.gridControlInformation;
            this.gridViewInformation.Name = "gridViewInformation";
            // 
            // xformInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 568);
            this.Controls.Add(this.gridControlInformation);
            this.Controls.Add(this.simpleButtonClose);
            this.Name = "xformInformation";
            this.Text = "Terrain Stack Information";
            this.Shown += new System.EventHandler(this.xFormInformation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInformation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButtonClose;
        private DevExpress.XtraGrid.GridControl gridControlInformation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInformation;
    }
}
