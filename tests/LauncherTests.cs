extern alias game;
extern alias launcher;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using AboutForm = launcher::AboutForm;
using DetailsForm = launcher::DetailsForm;
using EditorForm = launcher::EditorForm;
using GameSettings = launcher::GameSettings;
using Hasher = game::Hasher;
using LevelFile = launcher::LevelFile;
using LevelListForm = launcher::LevelListForm;
using MainForm = launcher::MainForm;
using Md4Hash = launcher::Md4Hash;
using ReplayStep = launcher::ReplayInterop.ReplayStep;
using SettingsForm = launcher::SettingsForm;
using UpdateCheckForm = launcher::UpdateCheckForm;
using ValuePromptDialog = launcher::ValuePromptDialog;

public class LauncherTests : DataFolderTests
{
    private static readonly string MapPath = Path.Combine(DataFolder, "launchertest.map");
    private static readonly ResourceManager Strings = new ResourceManager("LocalizedStrings", typeof(EditorForm).Assembly);
    private static readonly string[] Level = { "P.", "aE" };

    private static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    private static void Click(object target, string handler)
    {
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, EventArgs.Empty });
    }

    private static void WaitFor(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition() && watch.Elapsed.TotalSeconds < 15)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    // Clicks a button that opens a dialog of type T and hands the shown dialog to use, which closes it.
    private static void ClickAndUse<T>(object target, string handler, Action<T> use) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is T && form.Visible)
                {
                    timer.Stop();
                    use((T)form);
                    return;
                }
            }
        };
        timer.Start();
        Click(target, handler);
        timer.Dispose();
    }

    private static EditorForm ShowEditor()
    {
        EditorForm editor = new EditorForm();
        editor.Show();
        ComboBox groups = Field<ComboBox>(editor, "comboBox1");
        WaitFor(() => groups.Items.Count > 0);
        Assert.NotEmpty(groups.Items);
        return editor;
    }

    private static void UseSettings(EditorForm editor, Action<SettingsForm> use)
    {
        ClickAndUse<SettingsForm>(editor, "button2_Click", form =>
        {
            WaitFor(() => Field<ComboBox>(form, "player1InputComboBox").Items.Count == 5);
            use(form);
        });
    }

    [Fact]
    public void SettingsDialogChangesAreSavedAndReadBack()
    {
        EditorForm editor = ShowEditor();
        UseSettings(editor, form =>
        {
            Field<ComboBox>(form, "player1InputComboBox").SelectedIndex = 3;
            Field<CheckBox>(form, "showNamesCheckBox").Checked = false;
            Field<RadioButton>(form, "difficultyHighRadioButton").Checked = true;
            Field<RadioButton>(form, "player2CustomInputRadioButton").Checked = true;
            Assert.True(Field<ComboBox>(form, "player2InputComboBox").Enabled);
            Click(form, "colorDepthDownButton_Click");
            Click(form, "clearPlayer1UpButton_Click");
            Click(form, "okButton_Click");
        });
        editor.Close();

        GameSettings reread = new GameSettings();
        Assert.True(reread.LoadSettings());
        Assert.Equal(3, reread.Player1Input);
        Assert.False(reread.ShowNames);
        Assert.False(reread.SharedInput);
        Assert.Equal(2, reread.StartScreen);
        Assert.Equal(23, reread.SoundVolume);
        Assert.Equal(0, reread.Set1Up);
        Assert.Equal(40, reread.Set1Down);
    }

    [Theory]
    [InlineData(Keys.ShiftKey, 0x003E0001, ReplayStep.RShiftKey, DialogResult.OK)]
    [InlineData(Keys.Escape, 0x00090001, ReplayStep.None, DialogResult.Cancel)]
    public void KeyCaptureReturnsThePressedKey(Keys key, int lParam, ReplayStep step, DialogResult result)
    {
        DetailsForm form = new DetailsForm();
        form.Title = "Player 1 :: Modifier";
        form.Show();
        Assert.Equal("Player 1 :: Modifier", Field<Label>(form, "label1").Text);
        Message message = Message.Create(form.Handle, 0x100, (IntPtr)(int)key, (IntPtr)lParam);
        Assert.True(form.PreProcessMessage(ref message));
        Assert.Equal(step, form.Key);
        Assert.Equal(result, form.DialogResult);
    }

    [Fact]
    public void LevelListShowsTheGroupOfAMapFile()
    {
        WriteMap(MapPath, "Launcher Test", "LauncherTest", false, Level, Level, Level);
        EditorForm editor = ShowEditor();
        ClickAndUse<LevelListForm>(editor, "button3_Click", form =>
        {
            ListView list = Field<ListView>(form, "lstLeveldata");
            Button refresh = Field<Button>(form, "btnRefresh");
            WaitFor(() => refresh.Enabled && list.Items.Count > 0);
            ListViewItem item = null;
            foreach (ListViewItem listed in list.Items)
                if (listed.Text == "Launcher Test")
                    item = listed;
            Assert.NotNull(item);
            Assert.Equal(Strings.GetString("SingleGroup") + ", " + Strings.GetString("TeamGroup"), item.SubItems[1].Text);
            item.Selected = true;
            Assert.Equal("LauncherTest" + Environment.NewLine + MapPath, Field<Label>(form, "label1").Text);
            form.Close();
        });
        editor.Close();
    }

    [Fact]
    public void HandicapIsSetAndSaved()
    {
        WriteMap(MapPath, "Launcher Test", "LauncherTest", false, Level, Level, Level);
        EditorForm editor = ShowEditor();
        Field<ComboBox>(editor, "comboBox1").SelectedIndex = Field<List<LevelFile>>(editor, "levelGroups").FindIndex(g => g.GetGroupId() == "LauncherTest");
        ClickAndUse<ValuePromptDialog>(editor, "button5_Click", dialog =>
        {
            NumericUpDown value = Field<NumericUpDown>(dialog, "num_newvalue");
            Assert.Equal(3, value.Maximum);
            value.Value = 3;
            Click(dialog, "OnButtonOkClick");
        });
        editor.Close();

        GameSettings reread = new GameSettings();
        reread.LoadSettings();
        Assert.Equal(3, reread.GetHandicap("LauncherTest"));
    }

    [Fact]
    public void AboutShowsTheVersions()
    {
        EditorForm editor = ShowEditor();
        ClickAndUse<AboutForm>(editor, "button8_Click", form =>
        {
            Label version = Field<Label>(form, "versionLabel");
            WaitFor(() => version.Text.Length > 0);
            Assert.Equal("1.0.0.1", version.Text);
            string game = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DuckGame.exe");
            Assert.Equal(FileVersionInfo.GetVersionInfo(game).ProductVersion, Field<Label>(form, "gameVersionLabel").Text);
            form.Close();
        });
        editor.Close();
    }

    [Theory]
    [InlineData(2, "NewVersionAvailable")]
    [InlineData(1, "NoNewVersion")]
    [InlineData(null, "CheckFailed")]
    public void UpdateCheckReportsTheOutcome(int? revision, string expected)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:8731/duckgame/");
        IAsyncResult request = null;
        if (revision.HasValue)
        {
            listener.Start();
            request = listener.BeginGetContext(null, null);
        }
        EditorForm editor = ShowEditor();
        ClickAndUse<UpdateCheckForm>(editor, "button7_Click", form =>
        {
            if (revision.HasValue)
            {
                WaitFor(() => request.IsCompleted);
                HttpListenerContext context = listener.EndGetContext(request);
                byte[] xml = Encoding.UTF8.GetBytes("<update><revision>" + revision + "</revision><info>Fixes</info></update>");
                context.Response.OutputStream.Write(xml, 0, xml.Length);
                context.Response.Close();
            }
            Label status = Field<Label>(form, "lblStatus");
            string text = Strings.GetString(expected) + (revision == 2 ? "\r\nFixes" : string.Empty);
            WaitFor(() => status.Text == text);
            Assert.Equal(text, status.Text);
            Assert.Equal(revision == 2, Field<Button>(form, "btnDownload").Visible);
            form.Close();
        });
        editor.Close();
        listener.Close();
    }

    public static readonly object[][] Ripemd128Vectors =
    {
        new object[] { "abc", "c14a12199c66e4ba84636b0f69144c77" },
        new object[] { "12345678901234567890123456789012345678901234567890123456789012345678901234567890", "3f45ef194732c2dbb2c4a2c769795fa3" }
    };

    private static string Hex(byte[] output)
    {
        return BitConverter.ToString(output).Replace("-", string.Empty).ToLowerInvariant();
    }

    [Theory]
    [MemberData(nameof(Ripemd128Vectors))]
    public void Md4HashComputesRipemd128(string text, string digest)
    {
        Md4Hash hash = new Md4Hash();
        foreach (byte b in Encoding.ASCII.GetBytes(text))
            hash.Update(b);
        byte[] output = new byte[hash.GetDigestSize()];
        hash.WriteDigest(output, 0);
        Assert.Equal(digest, Hex(output));
    }

    [Theory]
    [MemberData(nameof(Ripemd128Vectors))]
    public void HasherComputesRipemd128(string text, string digest)
    {
        Hasher hash = new Hasher();
        foreach (byte b in Encoding.ASCII.GetBytes(text))
            hash.Update(b);
        byte[] output = new byte[16];
        Assert.Equal(16, hash.ProcessBlock(output, 0));
        Assert.Equal(digest, Hex(output));
    }

    [Fact]
    public void SavedStarterNameIsTheExecutableThatStartGameLaunches()
    {
        EditorForm editor = ShowEditor();
        ClickAndUse<MainForm>(editor, "button6_Click", form =>
        {
            Assert.Equal("DuckGame.exe", Field<TextBox>(form, "txtExeName").Text);
            Field<TextBox>(form, "txtExeName").Text = "NoSuchGame.exe";
            Click(form, "cmdSaveStarter_Click");
            form.Close();
        });
        editor.Close();

        Assert.Equal("NoSuchGame.exe", File.ReadAllText(Path.Combine(DataFolder, "starter.txt")));
        Assert.False(MainForm.StartGame(string.Empty));
    }

    [Fact]
    public void UnreadableLevelFileIsNotListed()
    {
        string bad = Path.Combine(DataFolder, "launcherbad.map");
        File.WriteAllText(bad, "DUCKMAP but not a level group");
        Assert.False(new LevelFile(DateTime.Now).LoadGroup(bad, false, string.Empty, string.Empty));
        Assert.DoesNotContain(LevelListForm.FindLevelGroups(), group => group.GetFilePath() == bad);
    }

    [Fact]
    public void RegistrationIsRefusedButKeptWhenTheLauncherSaves()
    {
        GameSettings stored = new GameSettings();
        stored.Options.no("Someone");
        stored.Options.bnx("ABCD-1234");
        Assert.True(stored.SaveSettings());
        EditorForm editor = ShowEditor();
        UseSettings(editor, form => Click(form, "okButton_Click"));
        editor.Close();

        GameSettings reread = new GameSettings();
        reread.LoadSettings();
        Assert.Equal("Someone", reread.Options.nn());
        Assert.Equal("ABCD-1234", reread.Options.nm());
    }
}
