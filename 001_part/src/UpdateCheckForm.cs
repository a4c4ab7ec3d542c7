/*
 * Shows program and library versions and checks online for a newer revision. Showing the form
 * fills the version labels, turns on the wait cursor and starts a background worker; the worker
 * downloads an XML document, reads a revision number and an info text from the first node's
 * children, and stores a result code in checkResult. The completed handler, on the UI thread, maps
 * that code to a status message and, for a newer revision, reveals the download button. Closing
 * cancels a running worker and clears the cursor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

public sealed class UpdateCheckForm : Form
{
    private IContainer components;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label lblLibraryVersion;
    private Label lblProgramVersion;
    private BackgroundWorker worker;
    private Panel panel1;
    private Label lblStatus;
    private Button btnDownload;
    private ImageList imagelist;
    private Button btnClose;
    /// <summary>
    /// 0 means the check failed or the document was empty, 1 no newer revision, 2 a newer one;
    /// written by the worker, read in the completed handler.
    /// </summary>
    private int checkResult;
    public ResourceManager Resources;
    /// <summary>
    /// Starts empty, so the newer-revision status adds nothing after the separator when no info
    /// element was found.
    /// </summary>
    private string latestInfo = string.Empty;

    public UpdateCheckForm()
    {
        InitializeComponent();
    }

    #region "Dispose"
    protected override void Dispose(bool disposing)
    {
        if ((disposing && components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region "InitializeComponent"
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateCheckForm));
        label1 = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        lblLibraryVersion = new System.Windows.Forms.Label();
        lblProgramVersion = new System.Windows.Forms.Label();
        worker = new System.ComponentModel.BackgroundWorker();
        panel1 = new System.Windows.Forms.Panel();
        lblStatus = new System.Windows.Forms.Label();
        btnDownload = new System.Windows.Forms.Button();
        imagelist = new System.Windows.Forms.ImageList(components);
        btnClose = new System.Windows.Forms.Button();
        panel1.SuspendLayout();
        this.SuspendLayout();
        //
        //label1
        //
        resources.ApplyResources(label1, StringLookup.Get(-621661642));
        label1.Name = StringLookup.Get(-621661642);
        //
        //label2
        //
        resources.ApplyResources(label2, StringLookup.Get(-621659232));
        label2.Name = StringLookup.Get(-621659232);
        //
        //label3
        //
        resources.ApplyResources(label3, StringLookup.Get(-621659219));
        label3.Name = StringLookup.Get(-621659219);
        //
        //lblLibraryVersion
        //
        resources.ApplyResources(lblLibraryVersion, StringLookup.Get(-621659234));
        lblLibraryVersion.Name = StringLookup.Get(-621659234);
        //
        //lblProgramVersion
        //
        resources.ApplyResources(lblProgramVersion, StringLookup.Get(-621659251));
        lblProgramVersion.Name = StringLookup.Get(-621659251);
        //
        //worker
        //
        worker.WorkerSupportsCancellation = true;
        worker.DoWork += new DoWorkEventHandler(worker_DoWork);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        //
        //panel1
        //
        panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        panel1.Controls.Add(lblStatus);
        resources.ApplyResources(panel1, StringLookup.Get(-621660654));
        panel1.Name = StringLookup.Get(-621660654);
        //
        //lblStatus
        //
        resources.ApplyResources(lblStatus, StringLookup.Get(-621659168));
        lblStatus.Name = StringLookup.Get(-621659168);
        //
        //btnDownload
        //
        resources.ApplyResources(btnDownload, StringLookup.Get(-621659181));
        btnDownload.ImageList = imagelist;
        btnDownload.Name = StringLookup.Get(-621659181);
        btnDownload.UseVisualStyleBackColor = true;
        btnDownload.Click += new EventHandler(btnDownload_Click);
        //
        //imagelist
        //
        imagelist.ImageStream = ((ImageListStreamer)(resources.GetObject(StringLookup.Get(-621661651))));
        imagelist.TransparentColor = System.Drawing.Color.Fuchsia;
        imagelist.Images.SetKeyName(0, StringLookup.Get(-621661682));
        imagelist.Images.SetKeyName(1, StringLookup.Get(-621662049));
        //
        //btnClose
        //
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(btnClose, StringLookup.Get(-621662034));
        btnClose.ImageList = imagelist;
        btnClose.Name = StringLookup.Get(-621662034);
        btnClose.UseVisualStyleBackColor = true;
        //
        //UpdateCheckForm
        //
        resources.ApplyResources(this, StringLookup.Get(-621661449));
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnClose;
        this.Controls.Add(btnClose);
        this.Controls.Add(btnDownload);
        this.Controls.Add(panel1);
        this.Controls.Add(label2);
        this.Controls.Add(label3);
        this.Controls.Add(lblLibraryVersion);
        this.Controls.Add(lblProgramVersion);
        this.Controls.Add(label1);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringLookup.Get(-621659194);
        ShowIcon = false;
        ShowInTaskbar = false;
        Shown += new EventHandler(UpdateCheckForm_Shown);
        FormClosing += new FormClosingEventHandler(UpdateCheckForm_FormClosing);
        panel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private void UpdateCheckForm_Shown(object sender, EventArgs e)
    {
        lblProgramVersion.Text = Application.ProductVersion;
        // The library is looked up next to the executable; if it is absent, a resource string is
        // shown instead of a version.
        string libraryPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), StringLookup.Get(-621659459));
        if (File.Exists(libraryPath))
        {
            lblLibraryVersion.Text = FileVersionInfo.GetVersionInfo(libraryPath).ProductVersion;
        }
        else
        {
            lblLibraryVersion.Text = Resources.GetString(StringLookup.Get(-621660102));
        }
        // The cursor is cleared again in the worker's finally block and when the form closes.
        WaitCursor.SetWaitCursor(true);
        worker.RunWorkerAsync();
    }

    private void worker_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            try
            {
                WebRequest request = WebRequest.Create(StringLookup.Get(-621660119));
                XmlDocument document = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities.
                document.XmlResolver = null;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    document.Load(reader);
                if (document.ChildNodes.Count > 0)
                {
                    XmlNode root = document.ChildNodes[0];
                    int latestRevision = 0;
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Names are compared ignoring case, and a repeated element overwrites the
                        // earlier value; a revision that fails to parse sets latestRevision to 0,
                        // which gives result 1.
                        if (string.Compare(node.Name, StringLookup.Get(-621660072), true) == 0)
                        {
                            int.TryParse(node.InnerText, out latestRevision);
                        }
                        else if (string.Compare(node.Name, StringLookup.Get(-621660086), true) == 0)
                        {
                            latestInfo = node.InnerText;
                        }
                    }
                    // MinorRevision is the low 16 bits of the assembly's revision as a short:
                    // revision 70000 gives 4464, so a server value of 5000 counts as newer.
                    if (latestRevision > Assembly.GetExecutingAssembly().GetName().Version.MinorRevision)
                        checkResult = 2;
                    else
                        checkResult = 1;
                }
                else
                {
                    checkResult = 0;
                }
            }
            catch
            {
                // Any exception, from the request through XML parsing, reports result 0.
                checkResult = 0;
            }
        }
        finally
        {
            // Runs whether or not the request succeeded; the completed handler ignores e.Result
            // and reads checkResult.
            WaitCursor.SetWaitCursor(false);
            e.Result = true;
        }
    }

    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        switch (checkResult)
        {
            case 0:
                lblStatus.Text = Resources.GetString(StringLookup.Get(-621659973));
                break;
            case 1:
                lblStatus.Text = Resources.GetString(StringLookup.Get(-621659986));
                break;
            case 2:
                lblStatus.Text = Resources.GetString(StringLookup.Get(-621660003)) + StringLookup.Get(-621659918) + latestInfo;
                btnDownload.Visible = true;
                btnDownload.Focus();
                break;
        }
    }

    private void UpdateCheckForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (worker.IsBusy)
        {
            // CancelAsync only sets a request flag and does not stop a download already in
            // progress.
            worker.CancelAsync();
        }
        WaitCursor.SetWaitCursor(false);
    }

    private void btnDownload_Click(object sender, EventArgs e)
    {
        // Opens the location held in a resource string through MainForm.OpenDocument, then closes
        // this dialog.
        MainForm.OpenDocument(Resources.GetString(StringLookup.Get(-621661121)));
        Close();
    }
}
