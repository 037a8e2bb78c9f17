namespace QUAMERA.HMES.Material
{
   partial class xformColorPresetsEdit
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
         this.listBoxControlPresets = new DevExpress.XtraEditors.ListBoxControl();
         this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
         this.simpleButtonRename = new DevExpress.XtraEditors.SimpleButton();
         this.simpleButtonSort = new DevExpress.XtraEditors.SimpleButton();
         ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPresets)).BeginInit();
         this.SuspendLayout();
         // 
         // simpleButtonClose
         // 
         this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.simpleButtonClose.Location = new System.Drawing.Point( 426, 12 );
         this.simpleButtonClose.Margin = new System.Windows.Forms.Padding( 30, 3, 3, 3 );
         this.simpleButtonClose.Name = "simpleButtonClose";
         this.simpleButtonClose.Size = new System.Drawing.Size( 75, 23 );
         this.simpleButtonClose.TabIndex = 0;
         this.simpleButtonClose.Text = "Close";
         // 
         // listBoxControlPresets
         // 
         this.listBoxControlPresets.Location = new System.Drawing.Point( 12, 12 );
         this.listBoxControlPresets.Name = "listBoxControlPresets";
         this.listBoxControlPresets.Size = new System.Drawing.Size( 300, 300 );
         this.listBoxControlPresets.TabIndex = 1;
         this.listBoxControlPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.listBoxControlPresets_HelpRequested );
         // 
         // simpleButtonDelete
         // 
         this.simpleButtonDelete.Location = new System.Drawing.Point( 318, 12 );
         this.simpleButtonDelete.Name = "simpleButtonDelete";
         this.simpleButtonDelete.Size = new System.Drawing.Size( 75, 23 );
         this.simpleButtonDelete.TabIndex = 2;
         this.simpleButtonDelete.Text = "Delete";
         this.simpleButtonDelete.Click += new System.EventHandler( this.simpleButtonDelete_Click );
         this.simpleButtonDelete.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.simpleButtonDelete_HelpRequested );
         // 
         // simpleButtonRename
         // 
         this.simpleButtonRename.Location = new System.Drawing.Point( 318, 41 );
         this.simpleButtonRename.Name = "simpleButtonRename";
         this.simpleButtonRename.Size = new System.Drawing.Size( 75, 23 );
         this.simpleButtonRename.TabIndex = 3;
         this.simpleButtonRename.Text = "Rename";
         this.simpleButtonRename.Click += new System.EventHandler( this.simpleButtonRename_Click );
         this.simpleButtonRename.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.simpleButtonRename_HelpRequested );
         // 
         // simpleButtonSort
         // 
         this.simpleButtonSort.Location = new System.Drawing.Point( 318, 70 );
         this.simpleButtonSort.Name = "simpleButtonSort";
         this.simpleButtonSort.Size = new System.Drawing.Size( 75, 23 );
         this.simpleButtonSort.TabIndex = 4;
         this.simpleButtonSort.Text = "Sort";
         this.simpleButtonSort.Click += new System.EventHandler( this.simpleButtonSort_Click );
         this.simpleButtonSort.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.simpleButtonSort_HelpRequested );
         // 
         // xformAMPresetsEdit
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size( 513, 325 );
         this.Controls.Add( this.simpleButtonSort );
         this.Controls.Add( this.simpleButtonRename );
         this.Controls.Add( this.simpleButtonDelete );
         this.Controls.Add( this.listBoxControlPresets );
         this.Controls.Add( this.simpleButtonClose );
         this.Name = "xformAMPresetsEdit";
         this.Text = "Auto-Material Presets Edit";
         this.Load += new System.EventHandler( this.xformColorPresetsEdit_Load );
         this.Shown += new System.EventHandler( this.xformColorPresetsEdit_Shown );
         ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPresets)).EndInit();
         this.ResumeLayout( false );

      }

      #endregion

      private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
      private DevExpress.XtraEditors.ListBoxControl listBoxControlPresets;
      private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
      private DevExpress.XtraEditors.SimpleButton simpleButtonRename;
      private DevExpress.XtraEditors.SimpleButton simpleButtonSort;
   }
}
