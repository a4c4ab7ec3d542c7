/*
 * Shows a fixed-size dialog whose logo and labels take their layout and captions from the form's
 * embedded resources, and fills in the version values only once the form is shown. The Shown
 * handler writes the running program's product version, then the product versions of two files
 * looked up beside the executable, using one fallback string for whichever file is absent. The
 * clickable label's text comes from the Resources manager and is handed to MainForm.OpenDocument
 * when the label is clicked.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

public sealed class AboutForm : Form
{
    // Fields
    private IContainer components;
    private PictureBox logoPictureBox;
    private Label versionCaptionLabel;
    private Label versionLabel;
    private Label libraryCaptionLabel;
    private Label libraryVersionLabel;
    private Label infoLabel1;
    private Label infoLabel2;
    private Label infoLabel3;
    private Label linkLabel;
    private Label gameVersionLabel;
    private Label gameCaptionLabel;
    /// <summary>
    /// Assigned by whoever creates the form; AboutForm_Shown reads the clickable label's text from
    /// it, so it has to be set before the form is shown.
    /// </summary>
    public ResourceManager Resources;

    // Methods
    public AboutForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(AboutForm));
        this.logoPictureBox = new PictureBox();
        this.versionCaptionLabel = new Label();
        this.versionLabel = new Label();
        this.libraryCaptionLabel = new Label();
        this.libraryVersionLabel = new Label();
        this.infoLabel1 = new Label();
        this.infoLabel2 = new Label();
        this.infoLabel3 = new Label();
        this.linkLabel = new Label();
        this.gameVersionLabel = new Label();
        this.gameCaptionLabel = new Label();
        ((ISupportInitialize) this.logoPictureBox).BeginInit();
        base.SuspendLayout();
        this.logoPictureBox.BorderStyle = BorderStyle.Fixed3D;
        manager.ApplyResources(this.logoPictureBox, StringLookup.Get(-621658578));
        this.logoPictureBox.Name = StringLookup.Get(-621658578);
        this.logoPictureBox.TabStop = false;
        manager.ApplyResources(this.versionCaptionLabel, StringLookup.Get(-621661642));
        this.versionCaptionLabel.Name = StringLookup.Get(-621661642);
        manager.ApplyResources(this.versionLabel, StringLookup.Get(-621659251));
        this.versionLabel.Name = StringLookup.Get(-621659251);
        manager.ApplyResources(this.libraryCaptionLabel, StringLookup.Get(-621661617));
        this.libraryCaptionLabel.Name = StringLookup.Get(-621661617);
        manager.ApplyResources(this.libraryVersionLabel, StringLookup.Get(-621659234));
        this.libraryVersionLabel.Name = StringLookup.Get(-621659234);
        manager.ApplyResources(this.infoLabel1, StringLookup.Get(-621661531));
        this.infoLabel1.Name = StringLookup.Get(-621661531);
        manager.ApplyResources(this.infoLabel2, StringLookup.Get(-621659232));
        this.infoLabel2.Name = StringLookup.Get(-621659232);
        manager.ApplyResources(this.infoLabel3, StringLookup.Get(-621659219));
        this.infoLabel3.Name = StringLookup.Get(-621659219);
        manager.ApplyResources(this.linkLabel, StringLookup.Get(-621658170));
        this.linkLabel.Cursor = Cursors.Hand;
        this.linkLabel.ForeColor = Color.Blue;
        this.linkLabel.Name = StringLookup.Get(-621658170);
        this.linkLabel.Click += new EventHandler(this.linkLabel_Click);
        manager.ApplyResources(this.gameVersionLabel, StringLookup.Get(-621659088));
        this.gameVersionLabel.Name = StringLookup.Get(-621659088);
        manager.ApplyResources(this.gameCaptionLabel, StringLookup.Get(-621659097));
        this.gameCaptionLabel.Name = StringLookup.Get(-621659097);
        manager.ApplyResources(this, StringLookup.Get(-621661449));
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.gameCaptionLabel);
        this.Controls.Add(this.gameVersionLabel);
        this.Controls.Add(this.linkLabel);
        this.Controls.Add(this.infoLabel2);
        this.Controls.Add(this.infoLabel3);
        this.Controls.Add(this.infoLabel1);
        this.Controls.Add(this.libraryVersionLabel);
        this.Controls.Add(this.libraryCaptionLabel);
        this.Controls.Add(this.versionLabel);
        this.Controls.Add(this.versionCaptionLabel);
        this.Controls.Add(this.logoPictureBox);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.Get(-621659120);
        this.ShowInTaskbar = false;
        base.Shown += new EventHandler(this.AboutForm_Shown);
        ((ISupportInitialize) this.logoPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private void AboutForm_Shown(object sender, EventArgs e)
    {
        this.versionLabel.Text = Application.ProductVersion;
        // Both files are resolved against the executable's folder, not the working directory.
        string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), StringLookup.Get(-621659459));
        if (File.Exists(path))
        {
            this.libraryVersionLabel.Text = FileVersionInfo.GetVersionInfo(path).ProductVersion;
        }
        else
        {
            this.libraryVersionLabel.Text = StringLookup.Get(-621659136);
        }
        path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), StringLookup.Get(-621659501));
        if (File.Exists(path))
        {
            this.gameVersionLabel.Text = FileVersionInfo.GetVersionInfo(path).ProductVersion;
        }
        else
        {
            this.gameVersionLabel.Text = StringLookup.Get(-621659136);
        }
        this.linkLabel.Text = this.Resources.GetString(StringLookup.Get(-621661121));
    }

    private void linkLabel_Click(object sender, EventArgs e)
    {
        MainForm.OpenDocument(this.linkLabel.Text);
    }
}
