using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

public sealed partial class MainForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label1 = new System.Windows.Forms.Label();
        this.btnSchliessen = new System.Windows.Forms.Button();
        this.mainmenuimages = new System.Windows.Forms.ImageList(this.components);
        this.lblVersion = new System.Windows.Forms.Label();
        this.txtExeName = new System.Windows.Forms.TextBox();
        this.lblExecutable = new System.Windows.Forms.Label();
        this.cmdSaveStarter = new System.Windows.Forms.Button();
        this.lnkGuide = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        //
        // label1
        //
        this.label1.Location = new System.Drawing.Point(12, 12);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(380, 32);
        //
        // lblExecutable
        //
        this.lblExecutable.Location = new System.Drawing.Point(12, 56);
        this.lblExecutable.Name = "lblExecutable";
        this.lblExecutable.Size = new System.Drawing.Size(80, 20);
        this.lblExecutable.Text = "Executable:";
        //
        // txtExeName
        //
        this.txtExeName.Location = new System.Drawing.Point(92, 53);
        this.txtExeName.Name = "txtExeName";
        this.txtExeName.Size = new System.Drawing.Size(300, 20);
        //
        // cmdSaveStarter
        //
        this.cmdSaveStarter.Location = new System.Drawing.Point(92, 82);
        this.cmdSaveStarter.Name = "cmdSaveStarter";
        this.cmdSaveStarter.Size = new System.Drawing.Size(140, 28);
        this.cmdSaveStarter.Text = "Save starter";
        this.cmdSaveStarter.Click += new System.EventHandler(this.cmdSaveStarter_Click);
        //
        // lnkGuide
        //
        this.lnkGuide.Location = new System.Drawing.Point(12, 124);
        this.lnkGuide.Name = "lnkGuide";
        this.lnkGuide.Size = new System.Drawing.Size(380, 20);
        this.lnkGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGuide_LinkClicked);
        //
        // lblVersion
        //
        this.lblVersion.Location = new System.Drawing.Point(12, 160);
        this.lblVersion.Name = "lblVersion";
        this.lblVersion.Size = new System.Drawing.Size(220, 20);
        //
        // btnSchliessen
        //
        this.btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnSchliessen.Location = new System.Drawing.Point(292, 154);
        this.btnSchliessen.Name = "btnSchliessen";
        this.btnSchliessen.Size = new System.Drawing.Size(100, 28);
        this.btnSchliessen.Text = "Close";
        //
        // MainForm
        //
        this.CancelButton = this.btnSchliessen;
        this.ClientSize = new System.Drawing.Size(404, 194);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.lblExecutable);
        this.Controls.Add(this.txtExeName);
        this.Controls.Add(this.cmdSaveStarter);
        this.Controls.Add(this.lnkGuide);
        this.Controls.Add(this.lblVersion);
        this.Controls.Add(this.btnSchliessen);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        Text = Resources.GetString("StarterButton");
        label1.Text = Resources.GetString("StarterLabel");
        lblVersion.Text = Application.ProductVersion;
        txtExeName.Text = GetExeName();
        lnkGuide.Text = Resources.GetString("GuideUrl");
    }

    private void cmdSaveStarter_Click(object sender, EventArgs e)
    {
        File.WriteAllText(GetStarterPath(), txtExeName.Text);
    }

    private void lnkGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        OpenDocument(lnkGuide.Text);
    }

    public static void OpenDocument(string target)
    {
        if (Type.GetType("Mono.Runtime") != null)
        {
            Process.Start("xdg-open", "\"" + target + "\"");
        }
        else
        {
            Process.Start(target);
        }
    }

    private static string GetStarterPath()
    {
        return Path.Combine(LevelListForm.GetDataFolder(), "starter.txt");
    }

    private static string GetExeName()
    {
        if (File.Exists(GetStarterPath()))
        {
            return File.ReadAllText(GetStarterPath());
        }
        return "DuckGame.exe";
    }

    public static bool StartGame(string arguments)
    {
        string exe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), GetExeName());
        if (!File.Exists(exe))
        {
            return false;
        }
        Process.Start(exe, arguments);
        return true;
    }
}
