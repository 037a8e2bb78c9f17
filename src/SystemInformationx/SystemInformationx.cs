/*
 * Shows a fixed-size dialog that lists system information in a DevExpress property grid, with a
 * description panel beneath it and a Save button that exports the grid. The constructor builds the
 * controls and then adjusts their behaviour. On Load, a wait form stays up while platform
 * properties are gathered and a new SystemInfo object is placed in the grid. The Shown handler
 * restores the cursor set during construction. The file also declares an array converter that
 * shows object arrays as empty text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;

using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.SystemInformationx;

/// <summary>
/// For an array converted to string, returns an empty string, so such rows show no summary text;
/// other conversions go to ArrayConverter. Through array covariance a string[] also matches
/// object[], but an int[] does not and keeps the base text.
/// </summary>
internal class myArrayConverter : ArrayConverter {
    public override object? ConvertTo(ITypeDescriptorContext? context, CultureInfo? culture, object? value, Type? destinationType) {
        if (destinationType == typeof(string) && value is object[]) {
            return string.Empty;
        }
        return base.ConvertTo(context, culture, value, destinationType);
    }
}

internal class xformSystemInfo : XtraForm {
    private IContainer components;
    private SimpleButton simpleButtonClose;
    private SimpleButton simpleButtonSave;
    private PropertyGridControl propertyGridControlSystemInformation;
    private PropertyDescriptionControl propertyDescriptionControlSystemInformation;

    /// <summary>
    /// InitializeComponent must run first because InitializeFormContent uses the controls it
    /// creates.
    /// </summary>
    public xformSystemInfo() {
        InitializeComponent();
        InitializeFormContent();
    }

    /// <summary>
    /// This method initializes the form GUI code.
    /// </summary>
    private void InitializeFormContent() {
        // The AppStarting cursor stays in place until the Shown handler resets it to Default.
        Cursor.Current = Cursors.AppStarting;

        XtraFormx.SetFixedDialogHelpProperties(this);
        // Close serves as both accept and cancel button, so Enter and Esc both close the dialog.
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);

        SimpleButtonx.DialogResultCancel(simpleButtonClose);

        propertyGridControlSystemInformation.OptionsBehavior.ResizeRowHeaders = false;

        // Binding the description panel to the grid makes it show the Description text of the
        // selected row.
        propertyDescriptionControlSystemInformation.PropertyGrid = propertyGridControlSystemInformation;
        propertyDescriptionControlSystemInformation.TabStop = false;
    }

    private void xformSystemInfo_Load(object sender, EventArgs e) {
        SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Loading);

        QUAMERA.HMES.Platform.GUIResources.GetProperties();
        QUAMERA.HMES.Platform.Memory.GetProperties();

        SystemInfo sysinfo = new SystemInfo();
        // Invoke runs the assignment on the thread that owns the grid; since Load already runs
        // there, it executes at once, before the wait form is closed.
        propertyGridControlSystemInformation.Invoke((MethodInvoker)delegate {
            propertyGridControlSystemInformation.SelectedObject = sysinfo;
        });

        SplashScreenManagerx.CloseWaitForm();
    }

    private void xformSystemInfo_Shown(object sender, EventArgs e) {
        Cursor.Current = Cursors.Default;
    }

    private void simpleButtonSave_Click(object sender, EventArgs e) {
        // DevExpress export to HTML, MHT, PDF, RTF, XLS, XLSX
        // does not capture event viewer property description.

        string spec = HMES.FileDialogx.GetDevExpressExportFilespec(
            string.Join(" ",
                    QUAMERA.HMES.Platform.Application.Name,
                    QUAMERA.HMES.Properties.Resources.zFormSystemInfo_SaveFilename
                ),
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
            QUAMERA.HMES.Properties.Resources.zFormSystemInfo_SaveTitle
            );

        // A null or empty filespec returns without exporting anything.
        if (string.IsNullOrEmpty(spec)) {
            return;
        }

        FileInfo f = new FileInfo(spec);
        // Lower-casing lets ".PDF" match ".pdf"; an extension not in this list matches no case,
        // and nothing is written.
        switch (f.Extension.ToLower()) {
            case ".docx": propertyGridControlSystemInformation.ExportToDocx(spec); break;
            case ".html": propertyGridControlSystemInformation.ExportToHtml(spec); break;
            case ".mht": propertyGridControlSystemInformation.ExportToMht(spec); break;
            case ".pdf": propertyGridControlSystemInformation.ExportToPdf(spec); break;
            case ".rtf": propertyGridControlSystemInformation.ExportToRtf(spec); break;
            case ".txt": propertyGridControlSystemInformation.ExportToText(spec); break;
            case ".xls": propertyGridControlSystemInformation.ExportToXls(spec); break;
            case ".xlsx": propertyGridControlSystemInformation.ExportToXlsx(spec); break;
        }
    }

    private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(this.simpleButtonClose, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
    }

    private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(this.simpleButtonSave, QUAMERA.HMES.Properties.Resources.zFormSystemInfo_ContextHelp_Save, Cursor.Position);
    }

    private void propertyGridControlSystemInformation_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(this.propertyGridControlSystemInformation, QUAMERA.HMES.Properties.Resources.zFormSystemInfo_ContextHelp_Property, Cursor.Position);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        // Releases the components container only on an explicit dispose, then lets the base form
        // release its controls.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        simpleButtonClose = new SimpleButton();
        simpleButtonSave = new SimpleButton();
        propertyGridControlSystemInformation = new PropertyGridControl();
        propertyDescriptionControlSystemInformation = new PropertyDescriptionControl();
        ((ISupportInitialize)propertyGridControlSystemInformation).BeginInit();
        SuspendLayout();
        // 
        // simpleButtonClose
        // 
        simpleButtonClose.Location = new Point(707, 12);
        simpleButtonClose.Name = "simpleButtonClose";
        simpleButtonClose.Size = new Size(75, 23);
        simpleButtonClose.TabIndex = 0;
        simpleButtonClose.Text = "Close";
        simpleButtonClose.HelpRequested += simpleButtonClose_HelpRequested;
        // 
        // simpleButtonSave
        // 
        simpleButtonSave.Location = new Point(707, 53);
        simpleButtonSave.Margin = new Padding(3, 9, 3, 3);
        simpleButtonSave.Name = "simpleButtonSave";
        simpleButtonSave.Size = new Size(75, 23);
        simpleButtonSave.TabIndex = 1;
        simpleButtonSave.Text = "Save";
        simpleButtonSave.Click += simpleButtonSave_Click;
        simpleButtonSave.HelpRequested += simpleButtonSave_HelpRequested;
        // 
        // propertyGridControlSystemInformation
        // 
        propertyGridControlSystemInformation.Location = new Point(12, 12);
        propertyGridControlSystemInformation.Name = "propertyGridControlSystemInformation";
        propertyGridControlSystemInformation.OptionsMenu.EnableContextMenu = false;
        propertyGridControlSystemInformation.Size = new Size(662, 477);
        propertyGridControlSystemInformation.TabIndex = 2;
        propertyGridControlSystemInformation.HelpRequested += propertyGridControlSystemInformation_HelpRequested;
        // 
        // propertyDescriptionControlSystemInformation
        // 
        propertyDescriptionControlSystemInformation.Location = new Point(12, 495);
        propertyDescriptionControlSystemInformation.Name = "propertyDescriptionControlSystemInformation";
        propertyDescriptionControlSystemInformation.Size = new Size(662, 65);
        propertyDescriptionControlSystemInformation.TabIndex = 3;
        propertyDescriptionControlSystemInformation.TabStop = false;
        propertyDescriptionControlSystemInformation.HelpRequested += propertyGridControlSystemInformation_HelpRequested;
        // 
        // xformSystemInfo
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(794, 572);
        Controls.Add(propertyDescriptionControlSystemInformation);
        Controls.Add(propertyGridControlSystemInformation);
        Controls.Add(simpleButtonSave);
        Controls.Add(simpleButtonClose);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "xformSystemInfo";
        ShowIcon = false;
        ShowInTaskbar = false;
        Text = "System Information";
        Load += xformSystemInfo_Load;
        Shown += xformSystemInfo_Shown;
        ((ISupportInitialize)propertyGridControlSystemInformation).EndInit();
        ResumeLayout(false);
    }
}
