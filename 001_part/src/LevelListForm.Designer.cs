using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public sealed partial class LevelListForm
{
    private List<LevelFile> levelFiles = new List<LevelFile>();

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.imagelist = new System.Windows.Forms.ImageList(this.components);
        this.btnPlay = new System.Windows.Forms.Button();
        this.btnRefresh = new System.Windows.Forms.Button();
        this.btnBrowse = new System.Windows.Forms.Button();
        this.btnOpenPath = new System.Windows.Forms.Button();
        this.btnSaveAs = new System.Windows.Forms.Button();
        this.btnDownload = new System.Windows.Forms.Button();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.lstLeveldata = new System.Windows.Forms.ListView();
        this.label1 = new System.Windows.Forms.Label();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.SuspendLayout();
        //
        // splitContainer1
        //
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Panel1.Controls.Add(this.btnPlay);
        this.splitContainer1.Panel1.Controls.Add(this.btnRefresh);
        this.splitContainer1.Panel1.Controls.Add(this.btnBrowse);
        this.splitContainer1.Panel1.Controls.Add(this.btnOpenPath);
        this.splitContainer1.Panel1.Controls.Add(this.btnSaveAs);
        this.splitContainer1.Panel1.Controls.Add(this.btnDownload);
        this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
        this.splitContainer1.Size = new System.Drawing.Size(600, 360);
        this.splitContainer1.SplitterDistance = 150;
        //
        // btnPlay
        //
        this.btnPlay.Location = new System.Drawing.Point(10, 10);
        this.btnPlay.Name = "btnPlay";
        this.btnPlay.Size = new System.Drawing.Size(130, 28);
        this.btnPlay.Text = "Start game";
        this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
        //
        // btnRefresh
        //
        this.btnRefresh.Location = new System.Drawing.Point(10, 48);
        this.btnRefresh.Name = "btnRefresh";
        this.btnRefresh.Size = new System.Drawing.Size(130, 28);
        this.btnRefresh.Text = "Refresh";
        this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
        //
        // btnBrowse
        //
        this.btnBrowse.Location = new System.Drawing.Point(10, 86);
        this.btnBrowse.Name = "btnBrowse";
        this.btnBrowse.Size = new System.Drawing.Size(130, 28);
        this.btnBrowse.Text = "Open file...";
        this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
        //
        // btnOpenPath
        //
        this.btnOpenPath.Location = new System.Drawing.Point(10, 124);
        this.btnOpenPath.Name = "btnOpenPath";
        this.btnOpenPath.Size = new System.Drawing.Size(130, 28);
        this.btnOpenPath.Text = "Open folder";
        this.btnOpenPath.Click += new System.EventHandler(this.btnOpenPath_Click);
        //
        // btnSaveAs
        //
        this.btnSaveAs.Location = new System.Drawing.Point(10, 162);
        this.btnSaveAs.Name = "btnSaveAs";
        this.btnSaveAs.Size = new System.Drawing.Size(130, 28);
        this.btnSaveAs.Text = "Save copy as...";
        this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
        //
        // btnDownload
        //
        this.btnDownload.Location = new System.Drawing.Point(10, 200);
        this.btnDownload.Name = "btnDownload";
        this.btnDownload.Size = new System.Drawing.Size(130, 28);
        this.btnDownload.Text = "Download levels";
        this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
        //
        // splitContainer2
        //
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer2.Panel1.Controls.Add(this.lstLeveldata);
        this.splitContainer2.Panel2.Controls.Add(this.label1);
        this.splitContainer2.Size = new System.Drawing.Size(446, 360);
        this.splitContainer2.SplitterDistance = 280;
        //
        // lstLeveldata
        //
        this.lstLeveldata.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
        this.lstLeveldata.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstLeveldata.FullRowSelect = true;
        this.lstLeveldata.HideSelection = false;
        this.lstLeveldata.MultiSelect = false;
        this.lstLeveldata.Name = "lstLeveldata";
        this.lstLeveldata.View = System.Windows.Forms.View.Details;
        this.lstLeveldata.SelectedIndexChanged += new System.EventHandler(this.lstLeveldata_SelectedIndexChanged);
        //
        // columnHeader1
        //
        this.columnHeader1.Width = 250;
        //
        // columnHeader2
        //
        this.columnHeader2.Width = 170;
        //
        // label1
        //
        this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label1.Name = "label1";
        //
        // LevelListForm
        //
        this.ClientSize = new System.Drawing.Size(600, 360);
        this.Controls.Add(this.splitContainer1);
        this.MinimizeBox = false;
        this.Name = "LevelListForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Level files";
        this.Shown += new System.EventHandler(this.LevelListForm_Shown);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        this.splitContainer2.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    internal static string GetDataFolder()
    {
        return Path.GetDirectoryName(GameSettings.GetSettingsPath());
    }

    internal static List<LevelFile> FindLevelGroups()
    {
        List<LevelFile> files = new List<LevelFile>();
        string[] folders = { GetDataFolder(), Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.Combine("Content", "Maps")) };
        lock (typeof(LevelFile))
        {
            foreach (string folder in folders)
            {
                if (Directory.Exists(folder))
                {
                    foreach (string path in Directory.GetFiles(folder, "*.map"))
                    {
                        LevelFile file = new LevelFile(DateTime.Now);
                        if (file.LoadGroup(path, false, string.Empty, string.Empty))
                        {
                            files.Add(file);
                        }
                    }
                }
            }
        }
        return files;
    }

    private void LevelListForm_Shown(object sender, EventArgs e)
    {
        columnHeader1.Text = Resources.GetString("TitleColumn");
        columnHeader2.Text = Resources.GetString("TypeColumn");
        openFileDialog1.Filter = Resources.GetString("BrowseFilter");
        RefreshList();
    }

    private void RefreshList()
    {
        btnRefresh.Enabled = false;
        lstLeveldata.Items.Clear();
        label1.Text = string.Empty;
        Thread thread = new Thread(new ThreadStart(ReadLevelFiles));
        thread.IsBackground = true;
        thread.Start();
    }

    private void ReadLevelFiles()
    {
        levelFiles = FindLevelGroups();
        Invoke(new ctlProxyEventHandler(ShowLevelFiles));
    }

    private void ShowLevelFiles()
    {
        lstLeveldata.BeginUpdate();
        lstLeveldata.Items.Clear();
        foreach (LevelFile file in levelFiles)
        {
            AddItem(file);
        }
        lstLeveldata.EndUpdate();
        btnRefresh.Enabled = true;
    }

    private ListViewItem AddItem(LevelFile file)
    {
        List<string> types = new List<string>();
        if (file.GetSingleEnabled())
        {
            types.Add(Resources.GetString("SingleGroup"));
        }
        if (file.GetTeamEnabled())
        {
            types.Add(Resources.GetString("TeamGroup"));
        }
        ListViewItem item = lstLeveldata.Items.Add(file.GetGroupTitle());
        item.SubItems.Add(string.Join(", ", types.ToArray()));
        item.Tag = file;
        return item;
    }

    private void lstLeveldata_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lstLeveldata.SelectedItems.Count == 1)
        {
            LevelFile file = (LevelFile)lstLeveldata.SelectedItems[0].Tag;
            label1.Text = file.GetGroupId() + Environment.NewLine + file.GetFilePath();
        }
        else
        {
            label1.Text = string.Empty;
        }
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        RefreshList();
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
        {
            LevelFile file = new LevelFile(DateTime.Now);
            lock (typeof(LevelFile))
            {
                if (!file.LoadGroup(openFileDialog1.FileName, false, string.Empty, string.Empty))
                {
                    MessageBox.Show(this, Resources.GetString("WrongFileFormat"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            levelFiles.Add(file);
            AddItem(file).Selected = true;
        }
    }

    private void btnOpenPath_Click(object sender, EventArgs e)
    {
        MainForm.OpenDocument(GetDataFolder());
    }

    private LevelFile GetSelectedFile()
    {
        if (lstLeveldata.SelectedItems.Count != 1)
        {
            MessageBox.Show(this, Resources.GetString("NoFileSelected"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }
        return (LevelFile)lstLeveldata.SelectedItems[0].Tag;
    }

    private void btnSaveAs_Click(object sender, EventArgs e)
    {
        LevelFile file = GetSelectedFile();
        if (file == null)
        {
            return;
        }
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = Resources.GetString("SaveFilter");
        dialog.InitialDirectory = GetDataFolder();
        dialog.FileName = Path.GetFileName(file.GetFilePath());
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            try
            {
                File.Copy(file.GetFilePath(), dialog.FileName, true);
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.GetString("CannotCopyFile"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshList();
        }
    }

    private void btnPlay_Click(object sender, EventArgs e)
    {
        LevelFile file = GetSelectedFile();
        if (file != null && !MainForm.StartGame("-mapmod \"" + file.GetFilePath() + "\""))
        {
            MessageBox.Show(this, Resources.GetString("CannotStartGame"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void btnDownload_Click(object sender, EventArgs e)
    {
        MainForm.OpenDocument(Resources.GetString("WebLevelsUrl"));
    }
}
