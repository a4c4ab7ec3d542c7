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
using LevelFile = launcher::LevelFile;
using LevelListForm = launcher::LevelListForm;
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

    private static EditorForm ShowEditor()
    {
        EditorForm editor = new EditorForm();
        editor.Show();
        ComboBox groups = Field<ComboBox>(editor, "comboBox1");
        WaitFor(() => groups.Items.Count > 0);
        Assert.NotEmpty(groups.Items);
        return editor;
    }

    private static SettingsForm ShowSettings(EditorForm editor)
    {
        SettingsForm form = new SettingsForm();
        form.CurrentSettings = Field<GameSettings>(editor, "settings");
        form.MessageStrings = Field<ResourceManager>(editor, "resourceManager1");
        form.MenuStrings = Field<ResourceManager>(editor, "resourceManager2");
        form.KeyNameStrings = Field<ResourceManager>(editor, "resourceManager3");
        form.Show();
        ComboBox input = Field<ComboBox>(form, "player1InputComboBox");
        WaitFor(() => input.Items.Count == 5);
        Assert.Equal(5, input.Items.Count);
        return form;
    }

    [Fact]
    public void SettingsDialogChangesAreSavedAndReadBack()
    {
        EditorForm editor = ShowEditor();
        SettingsForm form = ShowSettings(editor);
        Field<ComboBox>(form, "player1InputComboBox").SelectedIndex = 3;
        Field<CheckBox>(form, "showNamesCheckBox").Checked = false;
        Field<RadioButton>(form, "difficultyHighRadioButton").Checked = true;
        Click(form, "colorDepthDownButton_Click");
        Click(form, "clearPlayer1UpButton_Click");
        form.SaveSettings();
        form.Close();
        editor.Close();

        GameSettings reread = new GameSettings();
        Assert.True(reread.LoadSettings());
        Assert.Equal(3, reread.ReplayCount);
        Assert.False(reread.ShowTimer);
        Assert.Equal(2, reread.MinLevel);
        Assert.Equal(23, reread.TipDelay);
        Assert.Equal(0, reread.Set1Up);
        Assert.Equal(40, reread.Set1Down);
    }

    [Fact]
    public void KeyCaptureReturnsTheRightHandModifier()
    {
        DetailsForm form = new DetailsForm();
        form.Title = "Player 1 :: Modifier";
        form.Show();
        Assert.Equal("Player 1 :: Modifier", Field<Label>(form, "label1").Text);
        Message message = Message.Create(form.Handle, 0x100, (IntPtr)(int)Keys.ShiftKey, (IntPtr)0x003E0001);
        Assert.True(form.PreProcessMessage(ref message));
        Assert.Equal(ReplayStep.RShiftKey, form.Step);
        Assert.Equal(DialogResult.OK, form.DialogResult);
    }

    [Fact]
    public void KeyCaptureEscapeCancels()
    {
        DetailsForm form = new DetailsForm();
        form.Show();
        Message message = Message.Create(form.Handle, 0x100, (IntPtr)(int)Keys.Escape, (IntPtr)0x00090001);
        form.PreProcessMessage(ref message);
        Assert.Equal(ReplayStep.None, form.Step);
        Assert.Equal(DialogResult.Cancel, form.DialogResult);
    }

    [Fact]
    public void LevelListShowsTheGroupOfAMapFile()
    {
        WriteMap(MapPath, "Launcher Test", "LauncherTest", false, Level, Level, Level);
        LevelListForm form = new LevelListForm();
        form.Resources = Strings;
        form.Show();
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
    }

    [Fact]
    public void HandicapIsSetAndSaved()
    {
        WriteMap(MapPath, "Launcher Test", "LauncherTest", false, Level, Level, Level);
        EditorForm editor = ShowEditor();
        GameSettings settings = Field<GameSettings>(editor, "settings");
        LevelFile group = Field<List<LevelFile>>(editor, "levelGroups").Find(g => g.GetGroupId() == "LauncherTest");
        group.LoadFile(settings.Options.nn(), settings.Options.nm());
        Assert.Equal(3, group.GetLevelCount());

        ValuePromptDialog dialog = new ValuePromptDialog();
        dialog.SetValues(group.GetGroupTitle(), group.GetLevelCount(), settings.GetHandicap(group.GetGroupId()));
        dialog.Show();
        Field<NumericUpDown>(dialog, "num_newvalue").Value = 3;
        Click(dialog, "OnButtonOkClick");
        settings.SetHandicap(group.GetGroupId(), dialog.GetValue());
        Assert.True(settings.SaveSettings());
        editor.Close();

        GameSettings reread = new GameSettings();
        reread.LoadSettings();
        Assert.Equal(3, reread.GetHandicap("LauncherTest"));
    }

    [Fact]
    public void AboutShowsTheVersions()
    {
        AboutForm form = new AboutForm();
        form.Resources = Strings;
        form.Show();
        Label version = Field<Label>(form, "versionLabel");
        WaitFor(() => version.Text.Length > 0);
        Assert.Equal("1.0.0.1", version.Text);
        string game = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DuckGame.exe");
        if (File.Exists(game))
            Assert.Equal(FileVersionInfo.GetVersionInfo(game).ProductVersion, Field<Label>(form, "secondLibraryVersionLabel").Text);
        Assert.Equal(Strings.GetString("WebsiteUrl"), Field<Label>(form, "linkLabel").Text);
        form.Close();
    }

    [Theory]
    [InlineData(2, "NewVersionAvailable")]
    [InlineData(1, "NoNewVersion")]
    [InlineData(null, "CheckFailed")]
    public void UpdateCheckReportsTheOutcome(int? revision, string expected)
    {
        Assert.Equal(1, typeof(UpdateCheckForm).Assembly.GetName().Version.MinorRevision);
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:8731/duckgame/");
        UpdateCheckForm form = new UpdateCheckForm();
        form.Resources = Strings;
        if (revision.HasValue)
        {
            listener.Start();
            IAsyncResult request = listener.BeginGetContext(null, null);
            form.Show();
            WaitFor(() => request.IsCompleted);
            Assert.True(request.IsCompleted);
            HttpListenerContext context = listener.EndGetContext(request);
            byte[] xml = Encoding.UTF8.GetBytes("<update><revision>" + revision + "</revision><info>Fixes</info></update>");
            context.Response.OutputStream.Write(xml, 0, xml.Length);
            context.Response.Close();
        }
        else
        {
            form.Show();
        }
        Label status = Field<Label>(form, "lblStatus");
        string text = Strings.GetString(expected) + (revision == 2 ? "\r\nFixes" : string.Empty);
        WaitFor(() => status.Text == text);
        Assert.Equal(text, status.Text);
        Assert.Equal(revision == 2, Field<Button>(form, "btnDownload").Visible);
        form.Close();
        listener.Close();
    }

    [Theory]
    [InlineData("", "cdf26213a150dc3ecb610f18f6b38b46")]
    [InlineData("abc", "c14a12199c66e4ba84636b0f69144c77")]
    [InlineData("message digest", "9e327b3d6e523062afc1132d7df9d1b8")]
    public void Md4HashComputesRipemd128(string text, string digest)
    {
        Md4Hash hash = new Md4Hash();
        byte[] input = Encoding.ASCII.GetBytes(text);
        hash.BlockUpdate(input, 0, input.Length);
        byte[] output = new byte[hash.GetDigestSize()];
        hash.WriteDigest(output, 0);
        Assert.Equal(digest, BitConverter.ToString(output).Replace("-", string.Empty).ToLowerInvariant());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MissingOrCorruptSettingsFileGivesTheDefaults(bool corrupt)
    {
        if (corrupt)
            File.WriteAllText(GameSettings.GetSettingsPath(), "<settings><game>");
        EditorForm editor = ShowEditor();
        SettingsForm form = ShowSettings(editor);
        Assert.Equal(2, Field<ComboBox>(form, "player1InputComboBox").SelectedIndex);
        Assert.Equal(24, Field<ProgressBar>(form, "colorDepthProgressBar").Value);
        form.Close();
        editor.Close();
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
        SettingsForm form = ShowSettings(editor);
        Assert.False(form.CurrentSettings.Options.bob());
        form.SaveSettings();
        form.Close();
        editor.Close();

        GameSettings reread = new GameSettings();
        reread.LoadSettings();
        Assert.Equal("Someone", reread.Options.nn());
        Assert.Equal("ABCD-1234", reread.Options.nm());
        Assert.False(reread.Options.bob());
    }
}
