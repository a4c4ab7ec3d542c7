using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

public sealed partial class EditorForm
{
    private List<LevelFile> levelGroups = new List<LevelFile>();
    private string commandLine = string.Empty;

    [STAThread]
    private static void Main()
    {
        Application.Run(new EditorForm());
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.button5 = new System.Windows.Forms.Button();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.button8 = new System.Windows.Forms.Button();
        this.button9 = new System.Windows.Forms.Button();
        this.imagelist = new System.Windows.Forms.ImageList(this.components);
        this.label5 = new System.Windows.Forms.Label();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        //
        // splitContainer1
        //
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer1.IsSplitterFixed = true;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer1.Panel1.Controls.Add(this.panel1);
        this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
        this.splitContainer1.Size = new System.Drawing.Size(640, 400);
        this.splitContainer1.SplitterDistance = 84;
        //
        // panel1
        //
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.comboBox1);
        this.panel1.Controls.Add(this.button5);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Name = "panel1";
        //
        // comboBox1
        //
        this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox1.Location = new System.Drawing.Point(10, 14);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new System.Drawing.Size(150, 21);
        //
        // button5
        //
        this.button5.Enabled = false;
        this.button5.Location = new System.Drawing.Point(10, 44);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(150, 28);
        this.button5.Click += new System.EventHandler(this.button5_Click);
        //
        // label5
        //
        this.label5.Location = new System.Drawing.Point(170, 50);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(460, 20);
        //
        // splitContainer2
        //
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.IsSplitterFixed = true;
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer2.Panel1.Controls.Add(this.button1);
        this.splitContainer2.Panel1.Controls.Add(this.label1);
        this.splitContainer2.Panel1.Controls.Add(this.button2);
        this.splitContainer2.Panel1.Controls.Add(this.label2);
        this.splitContainer2.Panel1.Controls.Add(this.button3);
        this.splitContainer2.Panel1.Controls.Add(this.label3);
        this.splitContainer2.Panel1.Controls.Add(this.button4);
        this.splitContainer2.Panel1.Controls.Add(this.label4);
        this.splitContainer2.Panel2.Controls.Add(this.button6);
        this.splitContainer2.Panel2.Controls.Add(this.label6);
        this.splitContainer2.Panel2.Controls.Add(this.button7);
        this.splitContainer2.Panel2.Controls.Add(this.label7);
        this.splitContainer2.Panel2.Controls.Add(this.button8);
        this.splitContainer2.Panel2.Controls.Add(this.label8);
        this.splitContainer2.Panel2.Controls.Add(this.button9);
        this.splitContainer2.Panel2.Controls.Add(this.label9);
        this.splitContainer2.Size = new System.Drawing.Size(640, 312);
        this.splitContainer2.SplitterDistance = 156;
        //
        // button1
        //
        this.button1.Location = new System.Drawing.Point(10, 10);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(150, 28);
        this.button1.Click += new System.EventHandler(this.button1_Click);
        //
        // label1
        //
        this.label1.Location = new System.Drawing.Point(170, 16);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(460, 20);
        //
        // button2
        //
        this.button2.Location = new System.Drawing.Point(10, 48);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(150, 28);
        this.button2.Click += new System.EventHandler(this.button2_Click);
        //
        // label2
        //
        this.label2.Location = new System.Drawing.Point(170, 54);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(460, 20);
        //
        // button3
        //
        this.button3.Location = new System.Drawing.Point(10, 86);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(150, 28);
        this.button3.Click += new System.EventHandler(this.button3_Click);
        //
        // label3
        //
        this.label3.Location = new System.Drawing.Point(170, 92);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(460, 20);
        //
        // button4
        //
        this.button4.Location = new System.Drawing.Point(10, 124);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(150, 28);
        this.button4.Text = "Command line...";
        this.button4.Click += new System.EventHandler(this.button4_Click);
        //
        // label4
        //
        this.label4.Location = new System.Drawing.Point(170, 130);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(460, 20);
        //
        // button6
        //
        this.button6.Location = new System.Drawing.Point(10, 10);
        this.button6.Name = "button6";
        this.button6.Size = new System.Drawing.Size(150, 28);
        this.button6.Click += new System.EventHandler(this.button6_Click);
        //
        // label6
        //
        this.label6.Location = new System.Drawing.Point(170, 16);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(460, 20);
        //
        // button7
        //
        this.button7.Location = new System.Drawing.Point(10, 48);
        this.button7.Name = "button7";
        this.button7.Size = new System.Drawing.Size(150, 28);
        this.button7.Click += new System.EventHandler(this.button7_Click);
        //
        // label7
        //
        this.label7.Location = new System.Drawing.Point(170, 54);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(460, 20);
        //
        // button8
        //
        this.button8.Location = new System.Drawing.Point(10, 86);
        this.button8.Name = "button8";
        this.button8.Size = new System.Drawing.Size(150, 28);
        this.button8.Click += new System.EventHandler(this.button8_Click);
        //
        // label8
        //
        this.label8.Location = new System.Drawing.Point(170, 92);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(460, 20);
        //
        // button9
        //
        this.button9.Location = new System.Drawing.Point(10, 124);
        this.button9.Name = "button9";
        this.button9.Size = new System.Drawing.Size(150, 28);
        this.button9.Click += new System.EventHandler(this.button9_Click);
        //
        // label9
        //
        this.label9.Location = new System.Drawing.Point(170, 130);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(460, 20);
        //
        // EditorForm
        //
        this.ClientSize = new System.Drawing.Size(640, 400);
        this.Controls.Add(this.splitContainer1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "EditorForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Shown += new System.EventHandler(this.EditorForm_Shown);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        this.splitContainer2.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void EditorForm_Shown(object sender, EventArgs e)
    {
        Text = localizedStrings.GetString("AppTitle");
        button1.Text = localizedStrings.GetString("PlayButton");
        label1.Text = localizedStrings.GetString("PlayLabel");
        button2.Text = localizedStrings.GetString("SettingsButton");
        label2.Text = localizedStrings.GetString("SettingsLabel");
        button3.Text = localizedStrings.GetString("ViewLevelsButton");
        label3.Text = localizedStrings.GetString("ViewLevelsLabel");
        button5.Text = localizedStrings.GetString("ChangeLevelButton");
        label5.Text = localizedStrings.GetString("ChangeLevelLabel");
        button6.Text = localizedStrings.GetString("StarterButton");
        label6.Text = localizedStrings.GetString("StarterLabel");
        button7.Text = localizedStrings.GetString("UpdateButton");
        label7.Text = localizedStrings.GetString("UpdateLabel");
        button8.Text = localizedStrings.GetString("AboutButton");
        label8.Text = localizedStrings.GetString("AboutLabel");
        button9.Text = localizedStrings.GetString("ExitButton");
        label9.Text = localizedStrings.GetString("ExitLabel");
        settings.LoadSettings();
        FindLevelGroups();
    }

    private void FindLevelGroups()
    {
        Thread thread = new Thread(new ThreadStart(ReadLevelGroups));
        thread.IsBackground = true;
        thread.Start();
    }

    private void ReadLevelGroups()
    {
        levelGroups = LevelListForm.FindLevelGroups();
        Invoke(new ctlProxyEventHandler(ShowLevelGroups));
    }

    private void ShowLevelGroups()
    {
        comboBox1.Items.Clear();
        foreach (LevelFile group in levelGroups)
        {
            comboBox1.Items.Add(group.GetGroupTitle());
        }
        if (levelGroups.Count == 0)
        {
            comboBox1.Items.Add(localizedStrings.GetString("NoGroupsFound"));
        }
        comboBox1.SelectedIndex = 0;
        button5.Enabled = levelGroups.Count > 0;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        if (!MainForm.StartGame(commandLine))
        {
            MessageBox.Show(this, localizedStrings.GetString("CannotStartGame"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void button2_Click(object sender, EventArgs e)
    {
        SettingsForm form = new SettingsForm();
        form.CurrentSettings = settings;
        form.MessageStrings = localizedStrings;
        form.MenuStrings = menuStrings;
        form.KeyNameStrings = keyNameStrings;
        if (form.ShowDialog(this) == DialogResult.OK)
        {
            form.SaveSettings();
        }
    }

    private void button3_Click(object sender, EventArgs e)
    {
        LevelListForm form = new LevelListForm();
        form.Resources = localizedStrings;
        form.ShowDialog(this);
        FindLevelGroups();
    }

    private void button4_Click(object sender, EventArgs e)
    {
        InputForm form = new InputForm();
        form.Value = commandLine;
        if (form.ShowDialog(this) == DialogResult.OK)
        {
            commandLine = form.Value;
            label4.Text = commandLine;
        }
    }

    private void button5_Click(object sender, EventArgs e)
    {
        LevelFile group = levelGroups[comboBox1.SelectedIndex];
        lock (typeof(LevelFile))
        {
            group.LoadFile(settings.Options.nn(), settings.Options.nm());
        }
        ValuePromptDialog dialog = new ValuePromptDialog();
        dialog.SetValues(group.GetGroupTitle(), group.GetLevelCount(), settings.GetHandicap(group.GetGroupId()));
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            settings.SetHandicap(group.GetGroupId(), dialog.GetValue());
            settings.SaveSettings();
        }
    }

    private void button6_Click(object sender, EventArgs e)
    {
        MainForm form = new MainForm();
        form.CurrentSettings = settings;
        form.Resources = localizedStrings;
        form.ShowDialog(this);
    }

    private void button7_Click(object sender, EventArgs e)
    {
        UpdateCheckForm form = new UpdateCheckForm();
        form.Resources = localizedStrings;
        form.ShowDialog(this);
    }

    private void button8_Click(object sender, EventArgs e)
    {
        AboutForm form = new AboutForm();
        form.Resources = localizedStrings;
        form.ShowDialog(this);
    }

    private void button9_Click(object sender, EventArgs e)
    {
        Close();
    }
}
