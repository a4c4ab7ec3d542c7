/*
 * Runs a modal dialog that edits a GameSettings object. SettingsForm_Shown copies CurrentSettings
 * into the controls and into thirty-two private ReplayStep fields, and builds the resolution lists
 * from the DirectDraw display modes. The click handlers change only those fields and controls, and
 * SaveSettings writes everything back and asks GameSettings to persist it. Each key assignment
 * goes through AskForKey, which shows a DetailsForm, then ClearKeyAssignments, which removes the
 * chosen key from every other slot, then RefreshKeyButtons. CurrentSettings, MenuStrings and
 * KeyNameStrings must be assigned before the form is shown, and MessageStrings before a save can
 * fail, because all four are dereferenced directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.DirectX.DirectDraw;
using ReplayStep = ReplayInterop.ReplayStep;

/// <summary>
/// Sealed form whose only inputs from outside are the public CurrentSettings and the three
/// ResourceManager fields. All other state lives in the controls and the private key fields below.
/// </summary>
public sealed class SettingsForm : Form
{
    /// <summary>
    /// Container for the non-control components created in InitializeComponent, here the button
    /// image list, so that Dispose can release them.
    /// </summary>
    private IContainer components;
    private Panel buttonPanel;
    private Button cancelButton;
    private Button okButton;
    private ImageList buttonImageList;
    private TabControl mainTabControl;
    private TabPage generalTabPage;
    private TabPage keysTabPage;
    private TabPage displayTabPage;
    private TabPage resolutionTabPage;
    private CheckBox verticalSyncCheckBox;
    private Label colorDepthLabel;
    private ComboBox player1InputComboBox;
    private Label player1InputLabel;
    private Label player2InputLabel;
    private GroupBox player2InputGroupBox;
    private ComboBox player2InputComboBox;
    private RadioButton player2CustomInputRadioButton;
    private RadioButton player2SharedInputRadioButton;
    private CheckBox showNamesCheckBox;
    private TabControl keysTabControl;
    private TabPage player1TabPage;
    private TabPage player2TabPage;
    private TabPage otherKeysTabPage;
    private Button player1AltUpButton;
    private Button player1UpButton;
    private Label player1UpLabel;
    private Button player1AltActionButton;
    private Button player1ActionButton;
    private Label player1ActionLabel;
    private Button player1AltModifierButton;
    private Button player1ModifierButton;
    private Label player1ModifierLabel;
    private Button player1AltRightButton;
    private Button player1RightButton;
    private Label player1RightLabel;
    private Button player1AltLeftButton;
    private Button player1LeftButton;
    private Label player1LeftLabel;
    private Button player1AltDownButton;
    private Button player1DownButton;
    private Label player1DownLabel;
    private Button player2AltActionButton;
    private Button player2ActionButton;
    private Label player2ActionLabel;
    private Button player2AltModifierButton;
    private Button player2ModifierButton;
    private Label player2ModifierLabel;
    private Button player2AltRightButton;
    private Button player2RightButton;
    private Label player2RightLabel;
    private Button player2AltLeftButton;
    private Button player2LeftButton;
    private Label player2LeftLabel;
    private Button player2AltDownButton;
    private Button player2DownButton;
    private Label player2DownLabel;
    private Button player2AltUpButton;
    private Button player2UpButton;
    private Label player2UpLabel;
    private Label menuIndexLabel;
    private Button menuAltActionButton;
    private Label menuAltActionLabel;
    private Button quickLoadButton;
    private Label quickLoadLabel;
    private Button quickSaveButton;
    private Label quickSaveLabel;
    private Button pauseButton;
    private Label pauseLabel;
    private TextBox escapeKeyTextBox;
    private Button exitButton;
    private Label exitLabel;
    private Button resetButton;
    private Label resetLabel;
    private Button menuAltButton;
    private Label menuAltLabel;
    private Button colorDepthUpButton;
    private Button colorDepthDownButton;
    private ProgressBar colorDepthProgressBar;
    private Button clearPlayer1AltUpButton;
    private Button clearPlayer1ActionButton;
    private Button clearPlayer1ModifierButton;
    private Button clearPlayer1RightButton;
    private Button clearPlayer1LeftButton;
    private Button clearPlayer1DownButton;
    private Button clearPlayer1UpButton;
    private Button clearPlayer1AltActionButton;
    private Button clearPlayer1AltModifierButton;
    private Button clearPlayer1AltRightButton;
    private Button clearPlayer1AltLeftButton;
    private Button clearPlayer1AltDownButton;
    private Button clearPlayer2AltActionButton;
    private Button clearPlayer2AltModifierButton;
    private Button clearPlayer2AltRightButton;
    private Button clearPlayer2AltLeftButton;
    private Button clearPlayer2AltDownButton;
    private Button clearPlayer2AltUpButton;
    private Button clearPlayer2ActionButton;
    private Button clearPlayer2ModifierButton;
    private Button clearPlayer2RightButton;
    private Button clearPlayer2LeftButton;
    private Button clearPlayer2DownButton;
    private Button clearPlayer2UpButton;
    private Button clearExitButton;
    private Button clearResetButton;
    private Button clearMenuAltButton;
    private Button clearMenuAltActionButton;
    private Button clearQuickLoadButton;
    private Button clearQuickSaveButton;
    private Button clearPauseButton;
    private Button clearMenuIndexButton;
    private Button menuIndexButton;
    private Label difficultyLabel;
    private GroupBox difficultyGroupBox;
    private RadioButton difficultyHighRadioButton;
    private RadioButton difficultyMediumRadioButton;
    private RadioButton difficultyLowRadioButton;
    private SplitContainer resolutionSplitContainer;
    private Label fullscreenTitleLabel;
    private Label fullscreenLabel;
    private ListView fullscreenListView;
    private ColumnHeader fullscreenIconColumnHeader;
    private ColumnHeader fullscreenWidthColumnHeader;
    private ColumnHeader fullscreenSeparatorColumnHeader;
    private ColumnHeader fullscreenHeightColumnHeader;
    private CheckBox fullscreenCheckBox;
    private Label windowTitleLabel;
    private Label windowLabel;
    private ListView windowListView;
    private ColumnHeader windowIconColumnHeader;
    private ColumnHeader windowWidthColumnHeader;
    private ColumnHeader windowSeparatorColumnHeader;
    private ColumnHeader windowHeightColumnHeader;
    private CheckBox windowedCheckBox;
    private Label speedLabel;
    private GroupBox speedGroupBox;
    private RadioButton speedHighRadioButton;
    private RadioButton speedMediumRadioButton;
    private RadioButton speedLowRadioButton;

    /// <summary>
    /// Settings object the dialog edits. It is read in SettingsForm_Shown and overwritten field by
    /// field in SaveSettings. The form writes to it nowhere else, so closing without SaveSettings
    /// leaves it as it was.
    /// </summary>
    public GameSettings CurrentSettings;

    /// <summary>
    /// Resource managers for message, menu and key-name text. MenuStrings and KeyNameStrings are
    /// used while the form is shown; MessageStrings is used only when the save reports failure.
    /// </summary>
    public System.Resources.ResourceManager MessageStrings;
    public System.Resources.ResourceManager MenuStrings;
    public System.Resources.ResourceManager KeyNameStrings;
    /// <summary>
    /// Working copies of every key binding. They start as None, are loaded from CurrentSettings
    /// when the form is shown, change only through the assign and clear handlers, and are cast to
    /// int and copied back in SaveSettings.
    /// </summary>
    private ReplayStep player1UpKey = ReplayStep.None;
    private ReplayStep player1DownKey = ReplayStep.None;
    private ReplayStep player1LeftKey = ReplayStep.None;
    private ReplayStep player1RightKey = ReplayStep.None;
    private ReplayStep player1ModifierKey = ReplayStep.None;
    private ReplayStep player1ActionKey = ReplayStep.None;
    private ReplayStep player1AltUpKey = ReplayStep.None;
    private ReplayStep player1AltDownKey = ReplayStep.None;
    private ReplayStep player1AltLeftKey = ReplayStep.None;
    private ReplayStep player1AltRightKey = ReplayStep.None;
    private ReplayStep player1AltModifierKey = ReplayStep.None;
    private ReplayStep player1AltActionKey = ReplayStep.None;
    private ReplayStep player2UpKey = ReplayStep.None;
    private ReplayStep player2DownKey = ReplayStep.None;
    private ReplayStep player2LeftKey = ReplayStep.None;
    private ReplayStep player2RightKey = ReplayStep.None;
    private ReplayStep player2ModifierKey = ReplayStep.None;
    private ReplayStep player2ActionKey = ReplayStep.None;
    private ReplayStep player2AltUpKey = ReplayStep.None;
    private ReplayStep player2AltDownKey = ReplayStep.None;
    private ReplayStep player2AltLeftKey = ReplayStep.None;
    private ReplayStep player2AltRightKey = ReplayStep.None;
    private ReplayStep player2AltModifierKey = ReplayStep.None;
    private ReplayStep player2AltActionKey = ReplayStep.None;
    /// <summary>
    /// Keys on the other-keys tab. Assigning one of these clears the chosen key from all thirty-two
    /// slots, including both players' primary modifier and action keys.
    /// </summary>
    private ReplayStep menuIndexKey = ReplayStep.None;
    private ReplayStep pauseKey = ReplayStep.None;
    private ReplayStep quickSaveKey = ReplayStep.None;
    private ReplayStep quickLoadKey = ReplayStep.None;
    private ReplayStep resetKey = ReplayStep.None;
    private ReplayStep exitKey = ReplayStep.None;
    private ReplayStep menuAltKey = ReplayStep.None;
    private ReplayStep menuAltActionKey = ReplayStep.None;

    public SettingsForm()
    {
        // Only builds the controls. No setting is loaded until the Shown event, so fields assigned
        // after construction but before showing are still picked up.
        InitializeComponent();
    }

    /// <summary>
    /// Disposing the container also releases the image list that was created with it. The child
    /// controls are released by the base Form disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree and wires every event handler. Each control's localized properties
    /// come from the form's resource file through ApplyResources, keyed by the string
    /// StringLookup.Get returns, and that same string becomes the control's Name. Layout is
    /// suspended on every container first and resumed at the end, so the many property changes do
    /// not each start a layout pass. Defaults set here (low speed and difficulty, shared input, bar
    /// value 12 of 24, one resource list item per view) are all replaced in SettingsForm_Shown.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
        resolutionSplitContainer = new SplitContainer();
        fullscreenTitleLabel = new Label();
        fullscreenLabel = new Label();
        fullscreenListView = new ListView();
        fullscreenIconColumnHeader = new ColumnHeader();
        fullscreenWidthColumnHeader = new ColumnHeader();
        fullscreenSeparatorColumnHeader = new ColumnHeader();
        fullscreenHeightColumnHeader = new ColumnHeader();
        fullscreenCheckBox = new CheckBox();
        windowTitleLabel = new Label();
        windowLabel = new Label();
        windowListView = new ListView();
        windowIconColumnHeader = new ColumnHeader();
        windowWidthColumnHeader = new ColumnHeader();
        windowSeparatorColumnHeader = new ColumnHeader();
        windowHeightColumnHeader = new ColumnHeader();
        windowedCheckBox = new CheckBox();
        buttonPanel = new Panel();
        cancelButton = new Button();
        buttonImageList = new ImageList(components);
        okButton = new Button();
        mainTabControl = new TabControl();
        generalTabPage = new TabPage();
        speedLabel = new Label();
        speedGroupBox = new GroupBox();
        speedHighRadioButton = new RadioButton();
        speedMediumRadioButton = new RadioButton();
        speedLowRadioButton = new RadioButton();
        difficultyLabel = new Label();
        difficultyGroupBox = new GroupBox();
        difficultyHighRadioButton = new RadioButton();
        difficultyMediumRadioButton = new RadioButton();
        difficultyLowRadioButton = new RadioButton();
        showNamesCheckBox = new CheckBox();
        player2InputLabel = new Label();
        player2InputGroupBox = new GroupBox();
        player2InputComboBox = new ComboBox();
        player2CustomInputRadioButton = new RadioButton();
        player2SharedInputRadioButton = new RadioButton();
        player1InputComboBox = new ComboBox();
        player1InputLabel = new Label();
        keysTabPage = new TabPage();
        keysTabControl = new TabControl();
        player1TabPage = new TabPage();
        clearPlayer1AltActionButton = new Button();
        clearPlayer1AltModifierButton = new Button();
        clearPlayer1AltRightButton = new Button();
        clearPlayer1AltLeftButton = new Button();
        clearPlayer1AltDownButton = new Button();
        clearPlayer1AltUpButton = new Button();
        clearPlayer1ActionButton = new Button();
        clearPlayer1ModifierButton = new Button();
        clearPlayer1RightButton = new Button();
        clearPlayer1LeftButton = new Button();
        clearPlayer1DownButton = new Button();
        clearPlayer1UpButton = new Button();
        player1AltActionButton = new Button();
        player1ActionButton = new Button();
        player1ActionLabel = new Label();
        player1AltModifierButton = new Button();
        player1ModifierButton = new Button();
        player1ModifierLabel = new Label();
        player1AltRightButton = new Button();
        player1RightButton = new Button();
        player1RightLabel = new Label();
        player1AltLeftButton = new Button();
        player1LeftButton = new Button();
        player1LeftLabel = new Label();
        player1AltDownButton = new Button();
        player1DownButton = new Button();
        player1DownLabel = new Label();
        player1AltUpButton = new Button();
        player1UpButton = new Button();
        player1UpLabel = new Label();
        player2TabPage = new TabPage();
        clearPlayer2AltActionButton = new Button();
        clearPlayer2AltModifierButton = new Button();
        clearPlayer2AltRightButton = new Button();
        clearPlayer2AltLeftButton = new Button();
        clearPlayer2AltDownButton = new Button();
        clearPlayer2AltUpButton = new Button();
        clearPlayer2ActionButton = new Button();
        clearPlayer2ModifierButton = new Button();
        clearPlayer2RightButton = new Button();
        clearPlayer2LeftButton = new Button();
        clearPlayer2DownButton = new Button();
        clearPlayer2UpButton = new Button();
        player2AltActionButton = new Button();
        player2ActionButton = new Button();
        player2ActionLabel = new Label();
        player2AltModifierButton = new Button();
        player2ModifierButton = new Button();
        player2ModifierLabel = new Label();
        player2AltRightButton = new Button();
        player2RightButton = new Button();
        player2RightLabel = new Label();
        player2AltLeftButton = new Button();
        player2LeftButton = new Button();
        player2LeftLabel = new Label();
        player2AltDownButton = new Button();
        player2DownButton = new Button();
        player2DownLabel = new Label();
        player2AltUpButton = new Button();
        player2UpButton = new Button();
        player2UpLabel = new Label();
        otherKeysTabPage = new TabPage();
        clearMenuIndexButton = new Button();
        menuIndexButton = new Button();
        clearExitButton = new Button();
        clearResetButton = new Button();
        clearMenuAltButton = new Button();
        clearMenuAltActionButton = new Button();
        clearQuickLoadButton = new Button();
        clearQuickSaveButton = new Button();
        clearPauseButton = new Button();
        escapeKeyTextBox = new TextBox();
        exitButton = new Button();
        exitLabel = new Label();
        resetButton = new Button();
        resetLabel = new Label();
        menuAltButton = new Button();
        menuAltLabel = new Label();
        menuAltActionButton = new Button();
        menuAltActionLabel = new Label();
        quickLoadButton = new Button();
        quickLoadLabel = new Label();
        quickSaveButton = new Button();
        quickSaveLabel = new Label();
        pauseButton = new Button();
        pauseLabel = new Label();
        menuIndexLabel = new Label();
        displayTabPage = new TabPage();
        colorDepthUpButton = new Button();
        colorDepthDownButton = new Button();
        colorDepthProgressBar = new ProgressBar();
        colorDepthLabel = new Label();
        verticalSyncCheckBox = new CheckBox();
        resolutionTabPage = new TabPage();
        resolutionSplitContainer.Panel1.SuspendLayout();
        resolutionSplitContainer.Panel2.SuspendLayout();
        resolutionSplitContainer.SuspendLayout();
        buttonPanel.SuspendLayout();
        mainTabControl.SuspendLayout();
        generalTabPage.SuspendLayout();
        speedGroupBox.SuspendLayout();
        difficultyGroupBox.SuspendLayout();
        player2InputGroupBox.SuspendLayout();
        keysTabPage.SuspendLayout();
        keysTabControl.SuspendLayout();
        player1TabPage.SuspendLayout();
        player2TabPage.SuspendLayout();
        otherKeysTabPage.SuspendLayout();
        displayTabPage.SuspendLayout();
        resolutionTabPage.SuspendLayout();
        SuspendLayout();

        resources.ApplyResources(resolutionSplitContainer, StringLookup.Get(-621661260));
        resolutionSplitContainer.BorderStyle = BorderStyle.Fixed3D;
        resolutionSplitContainer.Name = StringLookup.Get(-621661260);
        resources.ApplyResources(resolutionSplitContainer.Panel1, StringLookup.Get(-621665764));
        resolutionSplitContainer.Panel1.Controls.Add(fullscreenTitleLabel);
        resolutionSplitContainer.Panel1.Controls.Add(fullscreenLabel);
        resolutionSplitContainer.Panel1.Controls.Add(fullscreenListView);
        resolutionSplitContainer.Panel1.Controls.Add(fullscreenCheckBox);
        resources.ApplyResources(resolutionSplitContainer.Panel2, StringLookup.Get(-621665671));
        resolutionSplitContainer.Panel2.Controls.Add(windowTitleLabel);
        resolutionSplitContainer.Panel2.Controls.Add(windowLabel);
        resolutionSplitContainer.Panel2.Controls.Add(windowListView);
        resolutionSplitContainer.Panel2.Controls.Add(windowedCheckBox);

        resources.ApplyResources(fullscreenTitleLabel, StringLookup.Get(-621659097));
        fullscreenTitleLabel.Name = StringLookup.Get(-621659097);

        resources.ApplyResources(fullscreenLabel, StringLookup.Get(-621661642));
        fullscreenLabel.Name = StringLookup.Get(-621661642);

        resources.ApplyResources(fullscreenListView, StringLookup.Get(-621665702));
        fullscreenListView.Columns.AddRange(new ColumnHeader[] {
            fullscreenIconColumnHeader,
            fullscreenWidthColumnHeader,
            fullscreenSeparatorColumnHeader,
            fullscreenHeightColumnHeader});
        fullscreenListView.FullRowSelect = true;
        fullscreenListView.HeaderStyle = ColumnHeaderStyle.None;
        fullscreenListView.HideSelection = false;
        fullscreenListView.Items.AddRange(new ListViewItem[] {
            (ListViewItem)resources.GetObject(StringLookup.Get(-621665713))});
        fullscreenListView.MultiSelect = false;
        fullscreenListView.Name = StringLookup.Get(-621665702);
        fullscreenListView.UseCompatibleStateImageBehavior = false;
        fullscreenListView.View = View.Details;
        resources.ApplyResources(fullscreenIconColumnHeader, StringLookup.Get(-621661303));
        resources.ApplyResources(fullscreenWidthColumnHeader, StringLookup.Get(-621661187));
        resources.ApplyResources(fullscreenSeparatorColumnHeader, StringLookup.Get(-621660961));
        resources.ApplyResources(fullscreenHeightColumnHeader, StringLookup.Get(-621660850));

        resources.ApplyResources(fullscreenCheckBox, StringLookup.Get(-621665622));
        fullscreenCheckBox.Name = StringLookup.Get(-621665622);
        fullscreenCheckBox.UseVisualStyleBackColor = true;

        resources.ApplyResources(windowTitleLabel, StringLookup.Get(-621658764));
        windowTitleLabel.Name = StringLookup.Get(-621658764);

        resources.ApplyResources(windowLabel, StringLookup.Get(-621658783));
        windowLabel.Name = StringLookup.Get(-621658783);

        resources.ApplyResources(windowListView, StringLookup.Get(-621665633));
        windowListView.Columns.AddRange(new ColumnHeader[] {
            windowIconColumnHeader,
            windowWidthColumnHeader,
            windowSeparatorColumnHeader,
            windowHeightColumnHeader});
        windowListView.FullRowSelect = true;
        windowListView.HeaderStyle = ColumnHeaderStyle.None;
        windowListView.HideSelection = false;
        windowListView.Items.AddRange(new ListViewItem[] {
            (ListViewItem)resources.GetObject(StringLookup.Get(-621665552))});
        windowListView.MultiSelect = false;
        windowListView.Name = StringLookup.Get(-621665633);
        windowListView.UseCompatibleStateImageBehavior = false;
        windowListView.View = View.Details;
        resources.ApplyResources(windowIconColumnHeader, StringLookup.Get(-621660766));
        resources.ApplyResources(windowWidthColumnHeader, StringLookup.Get(-621660778));
        resources.ApplyResources(windowSeparatorColumnHeader, StringLookup.Get(-621665553));
        resources.ApplyResources(windowHeightColumnHeader, StringLookup.Get(-621665597));

        resources.ApplyResources(windowedCheckBox, StringLookup.Get(-621665481));
        windowedCheckBox.Name = StringLookup.Get(-621665481);
        windowedCheckBox.UseVisualStyleBackColor = true;

        resources.ApplyResources(buttonPanel, StringLookup.Get(-621659051));
        buttonPanel.Controls.Add(cancelButton);
        buttonPanel.Controls.Add(okButton);
        buttonPanel.Name = StringLookup.Get(-621659051);

        resources.ApplyResources(cancelButton, StringLookup.Get(-621662034));
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.ImageList = buttonImageList;
        cancelButton.Name = StringLookup.Get(-621662034);
        cancelButton.UseVisualStyleBackColor = true;

        buttonImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringLookup.Get(-621661651));
        buttonImageList.TransparentColor = System.Drawing.Color.Fuchsia;
        buttonImageList.Images.SetKeyName(0, StringLookup.Get(-621662049));
        buttonImageList.Images.SetKeyName(1, StringLookup.Get(-621662068));
        buttonImageList.Images.SetKeyName(2, StringLookup.Get(-621662159));

        resources.ApplyResources(okButton, StringLookup.Get(-621661959));
        okButton.ImageList = buttonImageList;
        okButton.Name = StringLookup.Get(-621661959);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(okButton_Click);

        resources.ApplyResources(mainTabControl, StringLookup.Get(-621665496));
        mainTabControl.Controls.Add(generalTabPage);
        mainTabControl.Controls.Add(keysTabPage);
        mainTabControl.Controls.Add(displayTabPage);
        mainTabControl.Controls.Add(resolutionTabPage);
        mainTabControl.Name = StringLookup.Get(-621665496);
        mainTabControl.SelectedIndex = 0;

        resources.ApplyResources(generalTabPage, StringLookup.Get(-621665506));
        generalTabPage.Controls.Add(speedLabel);
        generalTabPage.Controls.Add(speedGroupBox);
        generalTabPage.Controls.Add(difficultyLabel);
        generalTabPage.Controls.Add(difficultyGroupBox);
        generalTabPage.Controls.Add(showNamesCheckBox);
        generalTabPage.Controls.Add(player2InputLabel);
        generalTabPage.Controls.Add(player2InputGroupBox);
        generalTabPage.Controls.Add(player1InputComboBox);
        generalTabPage.Controls.Add(player1InputLabel);
        generalTabPage.Name = StringLookup.Get(-621665506);
        generalTabPage.UseVisualStyleBackColor = true;

        resources.ApplyResources(speedLabel, StringLookup.Get(-621658893));
        speedLabel.Name = StringLookup.Get(-621658893);

        resources.ApplyResources(speedGroupBox, StringLookup.Get(-621665527));
        speedGroupBox.Controls.Add(speedHighRadioButton);
        speedGroupBox.Controls.Add(speedMediumRadioButton);
        speedGroupBox.Controls.Add(speedLowRadioButton);
        speedGroupBox.Name = StringLookup.Get(-621665527);
        speedGroupBox.TabStop = false;

        resources.ApplyResources(speedHighRadioButton, StringLookup.Get(-621665415));
        speedHighRadioButton.Name = StringLookup.Get(-621665415);
        speedHighRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(speedMediumRadioButton, StringLookup.Get(-621665432));
        speedMediumRadioButton.Name = StringLookup.Get(-621665432);
        speedMediumRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(speedLowRadioButton, StringLookup.Get(-621665445));
        speedLowRadioButton.Checked = true;
        speedLowRadioButton.Name = StringLookup.Get(-621665445);
        speedLowRadioButton.TabStop = true;
        speedLowRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(difficultyLabel, StringLookup.Get(-621659219));
        difficultyLabel.Name = StringLookup.Get(-621659219);

        resources.ApplyResources(difficultyGroupBox, StringLookup.Get(-621665462));
        difficultyGroupBox.Controls.Add(difficultyHighRadioButton);
        difficultyGroupBox.Controls.Add(difficultyMediumRadioButton);
        difficultyGroupBox.Controls.Add(difficultyLowRadioButton);
        difficultyGroupBox.Name = StringLookup.Get(-621665462);
        difficultyGroupBox.TabStop = false;

        resources.ApplyResources(difficultyHighRadioButton, StringLookup.Get(-621665350));
        difficultyHighRadioButton.Name = StringLookup.Get(-621665350);
        difficultyHighRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(difficultyMediumRadioButton, StringLookup.Get(-621665366));
        difficultyMediumRadioButton.Name = StringLookup.Get(-621665366);
        difficultyMediumRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(difficultyLowRadioButton, StringLookup.Get(-621665382));
        difficultyLowRadioButton.Checked = true;
        difficultyLowRadioButton.Name = StringLookup.Get(-621665382);
        difficultyLowRadioButton.TabStop = true;
        difficultyLowRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(showNamesCheckBox, StringLookup.Get(-621665398));
        showNamesCheckBox.Name = StringLookup.Get(-621665398);
        showNamesCheckBox.UseVisualStyleBackColor = true;

        resources.ApplyResources(player2InputLabel, StringLookup.Get(-621659232));
        player2InputLabel.Name = StringLookup.Get(-621659232);

        resources.ApplyResources(player2InputGroupBox, StringLookup.Get(-621665291));
        player2InputGroupBox.Controls.Add(player2InputComboBox);
        player2InputGroupBox.Controls.Add(player2CustomInputRadioButton);
        player2InputGroupBox.Controls.Add(player2SharedInputRadioButton);
        player2InputGroupBox.Name = StringLookup.Get(-621665291);
        player2InputGroupBox.TabStop = false;

        resources.ApplyResources(player2InputComboBox, StringLookup.Get(-621665307));
        player2InputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        player2InputComboBox.FormattingEnabled = true;
        player2InputComboBox.Name = StringLookup.Get(-621665307);

        resources.ApplyResources(player2CustomInputRadioButton, StringLookup.Get(-621665320));
        player2CustomInputRadioButton.Name = StringLookup.Get(-621665320);
        player2CustomInputRadioButton.UseVisualStyleBackColor = true;
        player2CustomInputRadioButton.CheckedChanged += new EventHandler(player2CustomInputRadioButton_CheckedChanged);

        resources.ApplyResources(player2SharedInputRadioButton, StringLookup.Get(-621665333));
        player2SharedInputRadioButton.Checked = true;
        player2SharedInputRadioButton.Name = StringLookup.Get(-621665333);
        player2SharedInputRadioButton.TabStop = true;
        player2SharedInputRadioButton.UseVisualStyleBackColor = true;

        resources.ApplyResources(player1InputComboBox, StringLookup.Get(-621666246));
        player1InputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        player1InputComboBox.FormattingEnabled = true;
        player1InputComboBox.Name = StringLookup.Get(-621666246);

        resources.ApplyResources(player1InputLabel, StringLookup.Get(-621661531));
        player1InputLabel.Name = StringLookup.Get(-621661531);

        resources.ApplyResources(keysTabPage, StringLookup.Get(-621666263));
        keysTabPage.Controls.Add(keysTabControl);
        keysTabPage.Name = StringLookup.Get(-621666263);
        keysTabPage.UseVisualStyleBackColor = true;

        resources.ApplyResources(keysTabControl, StringLookup.Get(-621666276));
        keysTabControl.Controls.Add(player1TabPage);
        keysTabControl.Controls.Add(player2TabPage);
        keysTabControl.Controls.Add(otherKeysTabPage);
        keysTabControl.Name = StringLookup.Get(-621666276);
        keysTabControl.SelectedIndex = 0;

        resources.ApplyResources(player1TabPage, StringLookup.Get(-621666190));
        player1TabPage.Controls.Add(clearPlayer1AltActionButton);
        player1TabPage.Controls.Add(clearPlayer1AltModifierButton);
        player1TabPage.Controls.Add(clearPlayer1AltRightButton);
        player1TabPage.Controls.Add(clearPlayer1AltLeftButton);
        player1TabPage.Controls.Add(clearPlayer1AltDownButton);
        player1TabPage.Controls.Add(clearPlayer1AltUpButton);
        player1TabPage.Controls.Add(clearPlayer1ActionButton);
        player1TabPage.Controls.Add(clearPlayer1ModifierButton);
        player1TabPage.Controls.Add(clearPlayer1RightButton);
        player1TabPage.Controls.Add(clearPlayer1LeftButton);
        player1TabPage.Controls.Add(clearPlayer1DownButton);
        player1TabPage.Controls.Add(clearPlayer1UpButton);
        player1TabPage.Controls.Add(player1AltActionButton);
        player1TabPage.Controls.Add(player1ActionButton);
        player1TabPage.Controls.Add(player1ActionLabel);
        player1TabPage.Controls.Add(player1AltModifierButton);
        player1TabPage.Controls.Add(player1ModifierButton);
        player1TabPage.Controls.Add(player1ModifierLabel);
        player1TabPage.Controls.Add(player1AltRightButton);
        player1TabPage.Controls.Add(player1RightButton);
        player1TabPage.Controls.Add(player1RightLabel);
        player1TabPage.Controls.Add(player1AltLeftButton);
        player1TabPage.Controls.Add(player1LeftButton);
        player1TabPage.Controls.Add(player1LeftLabel);
        player1TabPage.Controls.Add(player1AltDownButton);
        player1TabPage.Controls.Add(player1DownButton);
        player1TabPage.Controls.Add(player1DownLabel);
        player1TabPage.Controls.Add(player1AltUpButton);
        player1TabPage.Controls.Add(player1UpButton);
        player1TabPage.Controls.Add(player1UpLabel);
        player1TabPage.Name = StringLookup.Get(-621666190);
        player1TabPage.UseVisualStyleBackColor = true;

        resources.ApplyResources(clearPlayer1AltActionButton, StringLookup.Get(-621666205));
        clearPlayer1AltActionButton.ImageList = buttonImageList;
        clearPlayer1AltActionButton.Name = StringLookup.Get(-621666205);
        clearPlayer1AltActionButton.UseVisualStyleBackColor = true;
        clearPlayer1AltActionButton.Click += new EventHandler(clearPlayer1AltActionButton_Click);

        resources.ApplyResources(clearPlayer1AltModifierButton, StringLookup.Get(-621666214));
        clearPlayer1AltModifierButton.ImageList = buttonImageList;
        clearPlayer1AltModifierButton.Name = StringLookup.Get(-621666214);
        clearPlayer1AltModifierButton.UseVisualStyleBackColor = true;
        clearPlayer1AltModifierButton.Click += new EventHandler(clearPlayer1AltModifierButton_Click);

        resources.ApplyResources(clearPlayer1AltRightButton, StringLookup.Get(-621666227));
        clearPlayer1AltRightButton.ImageList = buttonImageList;
        clearPlayer1AltRightButton.Name = StringLookup.Get(-621666227);
        clearPlayer1AltRightButton.UseVisualStyleBackColor = true;
        clearPlayer1AltRightButton.Click += new EventHandler(clearPlayer1AltRightButton_Click);

        resources.ApplyResources(clearPlayer1AltLeftButton, StringLookup.Get(-621666140));
        clearPlayer1AltLeftButton.ImageList = buttonImageList;
        clearPlayer1AltLeftButton.Name = StringLookup.Get(-621666140);
        clearPlayer1AltLeftButton.UseVisualStyleBackColor = true;
        clearPlayer1AltLeftButton.Click += new EventHandler(clearPlayer1AltLeftButton_Click);

        resources.ApplyResources(clearPlayer1AltDownButton, StringLookup.Get(-621666146));
        clearPlayer1AltDownButton.ImageList = buttonImageList;
        clearPlayer1AltDownButton.Name = StringLookup.Get(-621666146);
        clearPlayer1AltDownButton.UseVisualStyleBackColor = true;
        clearPlayer1AltDownButton.Click += new EventHandler(clearPlayer1AltDownButton_Click);

        resources.ApplyResources(clearPlayer1AltUpButton, StringLookup.Get(-621666064));
        clearPlayer1AltUpButton.ImageList = buttonImageList;
        clearPlayer1AltUpButton.Name = StringLookup.Get(-621666064);
        clearPlayer1AltUpButton.UseVisualStyleBackColor = true;
        clearPlayer1AltUpButton.Click += new EventHandler(clearPlayer1AltUpButton_Click);

        resources.ApplyResources(clearPlayer1ActionButton, StringLookup.Get(-621666076));
        clearPlayer1ActionButton.ImageList = buttonImageList;
        clearPlayer1ActionButton.Name = StringLookup.Get(-621666076);
        clearPlayer1ActionButton.UseVisualStyleBackColor = true;
        clearPlayer1ActionButton.Click += new EventHandler(clearPlayer1ActionButton_Click);

        resources.ApplyResources(clearPlayer1ModifierButton, StringLookup.Get(-621666081));
        clearPlayer1ModifierButton.ImageList = buttonImageList;
        clearPlayer1ModifierButton.Name = StringLookup.Get(-621666081);
        clearPlayer1ModifierButton.UseVisualStyleBackColor = true;
        clearPlayer1ModifierButton.Click += new EventHandler(clearPlayer1ModifierButton_Click);

        resources.ApplyResources(clearPlayer1RightButton, StringLookup.Get(-621665994));
        clearPlayer1RightButton.ImageList = buttonImageList;
        clearPlayer1RightButton.Name = StringLookup.Get(-621665994);
        clearPlayer1RightButton.UseVisualStyleBackColor = true;
        clearPlayer1RightButton.Click += new EventHandler(clearPlayer1RightButton_Click);

        resources.ApplyResources(clearPlayer1LeftButton, StringLookup.Get(-621666007));
        clearPlayer1LeftButton.ImageList = buttonImageList;
        clearPlayer1LeftButton.Name = StringLookup.Get(-621666007);
        clearPlayer1LeftButton.UseVisualStyleBackColor = true;
        clearPlayer1LeftButton.Click += new EventHandler(clearPlayer1LeftButton_Click);

        resources.ApplyResources(clearPlayer1DownButton, StringLookup.Get(-621666045));
        clearPlayer1DownButton.ImageList = buttonImageList;
        clearPlayer1DownButton.Name = StringLookup.Get(-621666045);
        clearPlayer1DownButton.UseVisualStyleBackColor = true;
        clearPlayer1DownButton.Click += new EventHandler(clearPlayer1DownButton_Click);

        resources.ApplyResources(clearPlayer1UpButton, StringLookup.Get(-621665931));
        clearPlayer1UpButton.ImageList = buttonImageList;
        clearPlayer1UpButton.Name = StringLookup.Get(-621665931);
        clearPlayer1UpButton.UseVisualStyleBackColor = true;
        clearPlayer1UpButton.Click += new EventHandler(clearPlayer1UpButton_Click);

        resources.ApplyResources(player1AltActionButton, StringLookup.Get(-621665943));
        player1AltActionButton.Name = StringLookup.Get(-621665943);
        player1AltActionButton.UseVisualStyleBackColor = true;
        player1AltActionButton.Click += new EventHandler(player1AltActionButton_Click);

        resources.ApplyResources(player1ActionButton, StringLookup.Get(-621665955));
        player1ActionButton.Name = StringLookup.Get(-621665955);
        player1ActionButton.UseVisualStyleBackColor = true;
        player1ActionButton.Click += new EventHandler(player1ActionButton_Click);

        resources.ApplyResources(player1ActionLabel, StringLookup.Get(-621665871));
        player1ActionLabel.Name = StringLookup.Get(-621665871);

        resources.ApplyResources(player1AltModifierButton, StringLookup.Get(-621665887));
        player1AltModifierButton.Name = StringLookup.Get(-621665887);
        player1AltModifierButton.UseVisualStyleBackColor = true;
        player1AltModifierButton.Click += new EventHandler(player1AltModifierButton_Click);

        resources.ApplyResources(player1ModifierButton, StringLookup.Get(-621665899));
        player1ModifierButton.Name = StringLookup.Get(-621665899);
        player1ModifierButton.UseVisualStyleBackColor = true;
        player1ModifierButton.Click += new EventHandler(player1ModifierButton_Click);

        resources.ApplyResources(player1ModifierLabel, StringLookup.Get(-621665911));
        player1ModifierLabel.Name = StringLookup.Get(-621665911);

        resources.ApplyResources(player1AltRightButton, StringLookup.Get(-621665799));
        player1AltRightButton.Name = StringLookup.Get(-621665799);
        player1AltRightButton.UseVisualStyleBackColor = true;
        player1AltRightButton.Click += new EventHandler(player1AltRightButton_Click);

        resources.ApplyResources(player1RightButton, StringLookup.Get(-621665811));
        player1RightButton.Name = StringLookup.Get(-621665811);
        player1RightButton.UseVisualStyleBackColor = true;
        player1RightButton.Click += new EventHandler(player1RightButton_Click);

        resources.ApplyResources(player1RightLabel, StringLookup.Get(-621665855));
        player1RightLabel.Name = StringLookup.Get(-621665855);

        resources.ApplyResources(player1AltLeftButton, StringLookup.Get(-621664719));
        player1AltLeftButton.Name = StringLookup.Get(-621664719);
        player1AltLeftButton.UseVisualStyleBackColor = true;
        player1AltLeftButton.Click += new EventHandler(player1AltLeftButton_Click);

        resources.ApplyResources(player1LeftButton, StringLookup.Get(-621664732));
        player1LeftButton.Name = StringLookup.Get(-621664732);
        player1LeftButton.UseVisualStyleBackColor = true;
        player1LeftButton.Click += new EventHandler(player1LeftButton_Click);

        resources.ApplyResources(player1LeftLabel, StringLookup.Get(-621664741));
        player1LeftLabel.Name = StringLookup.Get(-621664741);

        resources.ApplyResources(player1AltDownButton, StringLookup.Get(-621664758));
        player1AltDownButton.Name = StringLookup.Get(-621664758);
        player1AltDownButton.UseVisualStyleBackColor = true;
        player1AltDownButton.Click += new EventHandler(player1AltDownButton_Click);

        resources.ApplyResources(player1DownButton, StringLookup.Get(-621664647));
        player1DownButton.Name = StringLookup.Get(-621664647);
        player1DownButton.UseVisualStyleBackColor = true;
        player1DownButton.Click += new EventHandler(player1DownButton_Click);

        resources.ApplyResources(player1DownLabel, StringLookup.Get(-621664660));
        player1DownLabel.Name = StringLookup.Get(-621664660);

        resources.ApplyResources(player1AltUpButton, StringLookup.Get(-621664673));
        player1AltUpButton.Name = StringLookup.Get(-621664673);
        player1AltUpButton.UseVisualStyleBackColor = true;
        player1AltUpButton.Click += new EventHandler(player1AltUpButton_Click);

        resources.ApplyResources(player1UpButton, StringLookup.Get(-621664692));
        player1UpButton.Name = StringLookup.Get(-621664692);
        player1UpButton.UseVisualStyleBackColor = true;
        player1UpButton.Click += new EventHandler(player1UpButton_Click);

        resources.ApplyResources(player1UpLabel, StringLookup.Get(-621664579));
        player1UpLabel.Name = StringLookup.Get(-621664579);

        resources.ApplyResources(player2TabPage, StringLookup.Get(-621664594));
        player2TabPage.Controls.Add(clearPlayer2AltActionButton);
        player2TabPage.Controls.Add(clearPlayer2AltModifierButton);
        player2TabPage.Controls.Add(clearPlayer2AltRightButton);
        player2TabPage.Controls.Add(clearPlayer2AltLeftButton);
        player2TabPage.Controls.Add(clearPlayer2AltDownButton);
        player2TabPage.Controls.Add(clearPlayer2AltUpButton);
        player2TabPage.Controls.Add(clearPlayer2ActionButton);
        player2TabPage.Controls.Add(clearPlayer2ModifierButton);
        player2TabPage.Controls.Add(clearPlayer2RightButton);
        player2TabPage.Controls.Add(clearPlayer2LeftButton);
        player2TabPage.Controls.Add(clearPlayer2DownButton);
        player2TabPage.Controls.Add(clearPlayer2UpButton);
        player2TabPage.Controls.Add(player2AltActionButton);
        player2TabPage.Controls.Add(player2ActionButton);
        player2TabPage.Controls.Add(player2ActionLabel);
        player2TabPage.Controls.Add(player2AltModifierButton);
        player2TabPage.Controls.Add(player2ModifierButton);
        player2TabPage.Controls.Add(player2ModifierLabel);
        player2TabPage.Controls.Add(player2AltRightButton);
        player2TabPage.Controls.Add(player2RightButton);
        player2TabPage.Controls.Add(player2RightLabel);
        player2TabPage.Controls.Add(player2AltLeftButton);
        player2TabPage.Controls.Add(player2LeftButton);
        player2TabPage.Controls.Add(player2LeftLabel);
        player2TabPage.Controls.Add(player2AltDownButton);
        player2TabPage.Controls.Add(player2DownButton);
        player2TabPage.Controls.Add(player2DownLabel);
        player2TabPage.Controls.Add(player2AltUpButton);
        player2TabPage.Controls.Add(player2UpButton);
        player2TabPage.Controls.Add(player2UpLabel);
        player2TabPage.Name = StringLookup.Get(-621664594);
        player2TabPage.UseVisualStyleBackColor = true;

        resources.ApplyResources(clearPlayer2AltActionButton, StringLookup.Get(-621664609));
        clearPlayer2AltActionButton.ImageList = buttonImageList;
        clearPlayer2AltActionButton.Name = StringLookup.Get(-621664609);
        clearPlayer2AltActionButton.UseVisualStyleBackColor = true;
        clearPlayer2AltActionButton.Click += new EventHandler(clearPlayer2AltActionButton_Click);

        resources.ApplyResources(clearPlayer2AltModifierButton, StringLookup.Get(-621664522));
        clearPlayer2AltModifierButton.ImageList = buttonImageList;
        clearPlayer2AltModifierButton.Name = StringLookup.Get(-621664522);
        clearPlayer2AltModifierButton.UseVisualStyleBackColor = true;
        clearPlayer2AltModifierButton.Click += new EventHandler(clearPlayer2AltModifierButton_Click);

        resources.ApplyResources(clearPlayer2AltRightButton, StringLookup.Get(-621664535));
        clearPlayer2AltRightButton.ImageList = buttonImageList;
        clearPlayer2AltRightButton.Name = StringLookup.Get(-621664535);
        clearPlayer2AltRightButton.UseVisualStyleBackColor = true;
        clearPlayer2AltRightButton.Click += new EventHandler(clearPlayer2AltRightButton_Click);

        resources.ApplyResources(clearPlayer2AltLeftButton, StringLookup.Get(-621664576));
        clearPlayer2AltLeftButton.ImageList = buttonImageList;
        clearPlayer2AltLeftButton.Name = StringLookup.Get(-621664576);
        clearPlayer2AltLeftButton.UseVisualStyleBackColor = true;
        clearPlayer2AltLeftButton.Click += new EventHandler(clearPlayer2AltLeftButton_Click);

        resources.ApplyResources(clearPlayer2AltDownButton, StringLookup.Get(-621664454));
        clearPlayer2AltDownButton.ImageList = buttonImageList;
        clearPlayer2AltDownButton.Name = StringLookup.Get(-621664454);
        clearPlayer2AltDownButton.UseVisualStyleBackColor = true;
        clearPlayer2AltDownButton.Click += new EventHandler(clearPlayer2AltDownButton_Click);

        resources.ApplyResources(clearPlayer2AltUpButton, StringLookup.Get(-621664468));
        clearPlayer2AltUpButton.ImageList = buttonImageList;
        clearPlayer2AltUpButton.Name = StringLookup.Get(-621664468);
        clearPlayer2AltUpButton.UseVisualStyleBackColor = true;
        clearPlayer2AltUpButton.Click += new EventHandler(clearPlayer2AltUpButton_Click);

        resources.ApplyResources(clearPlayer2ActionButton, StringLookup.Get(-621664512));
        clearPlayer2ActionButton.ImageList = buttonImageList;
        clearPlayer2ActionButton.Name = StringLookup.Get(-621664512);
        clearPlayer2ActionButton.UseVisualStyleBackColor = true;
        clearPlayer2ActionButton.Click += new EventHandler(clearPlayer2ActionButton_Click);

        resources.ApplyResources(clearPlayer2ModifierButton, StringLookup.Get(-621664389));
        clearPlayer2ModifierButton.ImageList = buttonImageList;
        clearPlayer2ModifierButton.Name = StringLookup.Get(-621664389);
        clearPlayer2ModifierButton.UseVisualStyleBackColor = true;
        clearPlayer2ModifierButton.Click += new EventHandler(clearPlayer2ModifierButton_Click);

        resources.ApplyResources(clearPlayer2RightButton, StringLookup.Get(-621664430));
        clearPlayer2RightButton.ImageList = buttonImageList;
        clearPlayer2RightButton.Name = StringLookup.Get(-621664430);
        clearPlayer2RightButton.UseVisualStyleBackColor = true;
        clearPlayer2RightButton.Click += new EventHandler(clearPlayer2RightButton_Click);

        resources.ApplyResources(clearPlayer2LeftButton, StringLookup.Get(-621664443));
        clearPlayer2LeftButton.ImageList = buttonImageList;
        clearPlayer2LeftButton.Name = StringLookup.Get(-621664443);
        clearPlayer2LeftButton.UseVisualStyleBackColor = true;
        clearPlayer2LeftButton.Click += new EventHandler(clearPlayer2LeftButton_Click);

        resources.ApplyResources(clearPlayer2DownButton, StringLookup.Get(-621664321));
        clearPlayer2DownButton.ImageList = buttonImageList;
        clearPlayer2DownButton.Name = StringLookup.Get(-621664321);
        clearPlayer2DownButton.UseVisualStyleBackColor = true;
        clearPlayer2DownButton.Click += new EventHandler(clearPlayer2DownButton_Click);

        resources.ApplyResources(clearPlayer2UpButton, StringLookup.Get(-621664367));
        clearPlayer2UpButton.ImageList = buttonImageList;
        clearPlayer2UpButton.Name = StringLookup.Get(-621664367);
        clearPlayer2UpButton.UseVisualStyleBackColor = true;
        clearPlayer2UpButton.Click += new EventHandler(clearPlayer2UpButton_Click);

        resources.ApplyResources(player2AltActionButton, StringLookup.Get(-621664379));
        player2AltActionButton.Name = StringLookup.Get(-621664379);
        player2AltActionButton.UseVisualStyleBackColor = true;
        player2AltActionButton.Click += new EventHandler(player2AltActionButton_Click);

        resources.ApplyResources(player2ActionButton, StringLookup.Get(-621664263));
        player2ActionButton.Name = StringLookup.Get(-621664263);
        player2ActionButton.UseVisualStyleBackColor = true;
        player2ActionButton.Click += new EventHandler(player2ActionButton_Click);

        resources.ApplyResources(player2ActionLabel, StringLookup.Get(-621664275));
        player2ActionLabel.Name = StringLookup.Get(-621664275);

        resources.ApplyResources(player2AltModifierButton, StringLookup.Get(-621664289));
        player2AltModifierButton.Name = StringLookup.Get(-621664289);
        player2AltModifierButton.UseVisualStyleBackColor = true;
        player2AltModifierButton.Click += new EventHandler(player2AltModifierButton_Click);

        resources.ApplyResources(player2ModifierButton, StringLookup.Get(-621665229));
        player2ModifierButton.Name = StringLookup.Get(-621665229);
        player2ModifierButton.UseVisualStyleBackColor = true;
        player2ModifierButton.Click += new EventHandler(player2ModifierButton_Click);

        resources.ApplyResources(player2ModifierLabel, StringLookup.Get(-621665241));
        player2ModifierLabel.Name = StringLookup.Get(-621665241);

        resources.ApplyResources(player2AltRightButton, StringLookup.Get(-621665263));
        player2AltRightButton.Name = StringLookup.Get(-621665263);
        player2AltRightButton.UseVisualStyleBackColor = true;
        player2AltRightButton.Click += new EventHandler(player2AltRightButton_Click);

        resources.ApplyResources(player2RightButton, StringLookup.Get(-621665275));
        player2RightButton.Name = StringLookup.Get(-621665275);
        player2RightButton.UseVisualStyleBackColor = true;
        player2RightButton.Click += new EventHandler(player2RightButton_Click);

        resources.ApplyResources(player2RightLabel, StringLookup.Get(-621665159));
        player2RightLabel.Name = StringLookup.Get(-621665159);

        resources.ApplyResources(player2AltLeftButton, StringLookup.Get(-621665173));
        player2AltLeftButton.Name = StringLookup.Get(-621665173);
        player2AltLeftButton.UseVisualStyleBackColor = true;
        player2AltLeftButton.Click += new EventHandler(player2AltLeftButton_Click);

        resources.ApplyResources(player2LeftButton, StringLookup.Get(-621665186));
        player2LeftButton.Name = StringLookup.Get(-621665186);
        player2LeftButton.UseVisualStyleBackColor = true;
        player2LeftButton.Click += new EventHandler(player2LeftButton_Click);

        resources.ApplyResources(player2LeftLabel, StringLookup.Get(-621665203));
        player2LeftLabel.Name = StringLookup.Get(-621665203);

        resources.ApplyResources(player2AltDownButton, StringLookup.Get(-621665089));
        player2AltDownButton.Name = StringLookup.Get(-621665089);
        player2AltDownButton.UseVisualStyleBackColor = true;
        player2AltDownButton.Click += new EventHandler(player2AltDownButton_Click);

        resources.ApplyResources(player2DownButton, StringLookup.Get(-621665134));
        player2DownButton.Name = StringLookup.Get(-621665134);
        player2DownButton.UseVisualStyleBackColor = true;
        player2DownButton.Click += new EventHandler(player2DownButton_Click);

        resources.ApplyResources(player2DownLabel, StringLookup.Get(-621665151));
        player2DownLabel.Name = StringLookup.Get(-621665151);

        resources.ApplyResources(player2AltUpButton, StringLookup.Get(-621665037));
        player2AltUpButton.Name = StringLookup.Get(-621665037);
        player2AltUpButton.UseVisualStyleBackColor = true;
        player2AltUpButton.Click += new EventHandler(player2AltUpButton_Click);

        resources.ApplyResources(player2UpButton, StringLookup.Get(-621665056));
        player2UpButton.Name = StringLookup.Get(-621665056);
        player2UpButton.UseVisualStyleBackColor = true;
        player2UpButton.Click += new EventHandler(player2UpButton_Click);

        resources.ApplyResources(player2UpLabel, StringLookup.Get(-621665071));
        player2UpLabel.Name = StringLookup.Get(-621665071);

        resources.ApplyResources(otherKeysTabPage, StringLookup.Get(-621665085));
        otherKeysTabPage.Controls.Add(clearMenuIndexButton);
        otherKeysTabPage.Controls.Add(menuIndexButton);
        otherKeysTabPage.Controls.Add(clearExitButton);
        otherKeysTabPage.Controls.Add(clearResetButton);
        otherKeysTabPage.Controls.Add(clearMenuAltButton);
        otherKeysTabPage.Controls.Add(clearMenuAltActionButton);
        otherKeysTabPage.Controls.Add(clearQuickLoadButton);
        otherKeysTabPage.Controls.Add(clearQuickSaveButton);
        otherKeysTabPage.Controls.Add(clearPauseButton);
        otherKeysTabPage.Controls.Add(escapeKeyTextBox);
        otherKeysTabPage.Controls.Add(exitButton);
        otherKeysTabPage.Controls.Add(exitLabel);
        otherKeysTabPage.Controls.Add(resetButton);
        otherKeysTabPage.Controls.Add(resetLabel);
        otherKeysTabPage.Controls.Add(menuAltButton);
        otherKeysTabPage.Controls.Add(menuAltLabel);
        otherKeysTabPage.Controls.Add(menuAltActionButton);
        otherKeysTabPage.Controls.Add(menuAltActionLabel);
        otherKeysTabPage.Controls.Add(quickLoadButton);
        otherKeysTabPage.Controls.Add(quickLoadLabel);
        otherKeysTabPage.Controls.Add(quickSaveButton);
        otherKeysTabPage.Controls.Add(quickSaveLabel);
        otherKeysTabPage.Controls.Add(pauseButton);
        otherKeysTabPage.Controls.Add(pauseLabel);
        otherKeysTabPage.Controls.Add(menuIndexLabel);
        otherKeysTabPage.Name = StringLookup.Get(-621665085);
        otherKeysTabPage.UseVisualStyleBackColor = true;

        resources.ApplyResources(clearMenuIndexButton, StringLookup.Get(-621664973));
        clearMenuIndexButton.ImageList = buttonImageList;
        clearMenuIndexButton.Name = StringLookup.Get(-621664973);
        clearMenuIndexButton.UseVisualStyleBackColor = true;
        clearMenuIndexButton.Click += new EventHandler(clearMenuIndexButton_Click);

        resources.ApplyResources(menuIndexButton, StringLookup.Get(-621664985));
        menuIndexButton.Name = StringLookup.Get(-621664985);
        menuIndexButton.UseVisualStyleBackColor = true;
        menuIndexButton.Click += new EventHandler(menuIndexButton_Click);

        resources.ApplyResources(clearExitButton, StringLookup.Get(-621665001));
        clearExitButton.ImageList = buttonImageList;
        clearExitButton.Name = StringLookup.Get(-621665001);
        clearExitButton.UseVisualStyleBackColor = true;
        clearExitButton.Click += new EventHandler(clearExitButton_Click);

        resources.ApplyResources(clearResetButton, StringLookup.Get(-621665013));
        clearResetButton.ImageList = buttonImageList;
        clearResetButton.Name = StringLookup.Get(-621665013);
        clearResetButton.UseVisualStyleBackColor = true;
        clearResetButton.Click += new EventHandler(clearResetButton_Click);

        resources.ApplyResources(clearMenuAltButton, StringLookup.Get(-621664897));
        clearMenuAltButton.ImageList = buttonImageList;
        clearMenuAltButton.Name = StringLookup.Get(-621664897);
        clearMenuAltButton.UseVisualStyleBackColor = true;
        clearMenuAltButton.Click += new EventHandler(clearMenuAltButton_Click);

        resources.ApplyResources(clearMenuAltActionButton, StringLookup.Get(-621664941));
        clearMenuAltActionButton.ImageList = buttonImageList;
        clearMenuAltActionButton.Name = StringLookup.Get(-621664941);
        clearMenuAltActionButton.UseVisualStyleBackColor = true;
        clearMenuAltActionButton.Click += new EventHandler(clearMenuAltActionButton_Click);

        resources.ApplyResources(clearQuickLoadButton, StringLookup.Get(-621664950));
        clearQuickLoadButton.ImageList = buttonImageList;
        clearQuickLoadButton.Name = StringLookup.Get(-621664950);
        clearQuickLoadButton.UseVisualStyleBackColor = true;
        clearQuickLoadButton.Click += new EventHandler(clearQuickLoadButton_Click);

        resources.ApplyResources(clearQuickSaveButton, StringLookup.Get(-621664834));
        clearQuickSaveButton.ImageList = buttonImageList;
        clearQuickSaveButton.Name = StringLookup.Get(-621664834);
        clearQuickSaveButton.UseVisualStyleBackColor = true;
        clearQuickSaveButton.Click += new EventHandler(clearQuickSaveButton_Click);

        resources.ApplyResources(clearPauseButton, StringLookup.Get(-621664878));
        clearPauseButton.ImageList = buttonImageList;
        clearPauseButton.Name = StringLookup.Get(-621664878);
        clearPauseButton.UseVisualStyleBackColor = true;
        clearPauseButton.Click += new EventHandler(clearPauseButton_Click);

        resources.ApplyResources(escapeKeyTextBox, StringLookup.Get(-621664889));
        escapeKeyTextBox.Name = StringLookup.Get(-621664889);
        escapeKeyTextBox.ReadOnly = true;

        resources.ApplyResources(exitButton, StringLookup.Get(-621664778));
        exitButton.Name = StringLookup.Get(-621664778);
        exitButton.UseVisualStyleBackColor = true;
        exitButton.Click += new EventHandler(exitButton_Click);

        resources.ApplyResources(exitLabel, StringLookup.Get(-621664794));
        exitLabel.Name = StringLookup.Get(-621664794);

        resources.ApplyResources(resetButton, StringLookup.Get(-621664815));
        resetButton.Name = StringLookup.Get(-621664815);
        resetButton.UseVisualStyleBackColor = true;
        resetButton.Click += new EventHandler(resetButton_Click);

        resources.ApplyResources(resetLabel, StringLookup.Get(-621664831));
        resetLabel.Name = StringLookup.Get(-621664831);

        resources.ApplyResources(menuAltButton, StringLookup.Get(-621663696));
        menuAltButton.Name = StringLookup.Get(-621663696);
        menuAltButton.UseVisualStyleBackColor = true;
        menuAltButton.Click += new EventHandler(menuAltButton_Click);

        resources.ApplyResources(menuAltLabel, StringLookup.Get(-621663712));
        menuAltLabel.Name = StringLookup.Get(-621663712);

        resources.ApplyResources(menuAltActionButton, StringLookup.Get(-621663725));
        menuAltActionButton.Name = StringLookup.Get(-621663725);
        menuAltActionButton.UseVisualStyleBackColor = true;
        menuAltActionButton.Click += new EventHandler(menuAltActionButton_Click);

        resources.ApplyResources(menuAltActionLabel, StringLookup.Get(-621663738));
        menuAltActionLabel.Name = StringLookup.Get(-621663738);

        resources.ApplyResources(quickLoadButton, StringLookup.Get(-621663628));
        quickLoadButton.Name = StringLookup.Get(-621663628);
        quickLoadButton.UseVisualStyleBackColor = true;
        quickLoadButton.Click += new EventHandler(quickLoadButton_Click);

        resources.ApplyResources(quickLoadLabel, StringLookup.Get(-621663644));
        quickLoadLabel.Name = StringLookup.Get(-621663644);

        resources.ApplyResources(quickSaveButton, StringLookup.Get(-621663657));
        quickSaveButton.Name = StringLookup.Get(-621663657);
        quickSaveButton.UseVisualStyleBackColor = true;
        quickSaveButton.Click += new EventHandler(quickSaveButton_Click);

        resources.ApplyResources(quickSaveLabel, StringLookup.Get(-621663673));
        quickSaveLabel.Name = StringLookup.Get(-621663673);

        resources.ApplyResources(pauseButton, StringLookup.Get(-621663562));
        pauseButton.Name = StringLookup.Get(-621663562);
        pauseButton.UseVisualStyleBackColor = true;
        pauseButton.Click += new EventHandler(pauseButton_Click);

        resources.ApplyResources(pauseLabel, StringLookup.Get(-621663577));
        pauseLabel.Name = StringLookup.Get(-621663577);

        resources.ApplyResources(menuIndexLabel, StringLookup.Get(-621663593));
        menuIndexLabel.Name = StringLookup.Get(-621663593);

        resources.ApplyResources(displayTabPage, StringLookup.Get(-621663610));
        displayTabPage.Controls.Add(colorDepthUpButton);
        displayTabPage.Controls.Add(colorDepthDownButton);
        displayTabPage.Controls.Add(colorDepthProgressBar);
        displayTabPage.Controls.Add(colorDepthLabel);
        displayTabPage.Controls.Add(verticalSyncCheckBox);
        displayTabPage.Name = StringLookup.Get(-621663610);
        displayTabPage.UseVisualStyleBackColor = true;

        resources.ApplyResources(colorDepthUpButton, StringLookup.Get(-621663498));
        colorDepthUpButton.Name = StringLookup.Get(-621663498);
        colorDepthUpButton.UseVisualStyleBackColor = true;
        colorDepthUpButton.Click += new EventHandler(colorDepthUpButton_Click);

        resources.ApplyResources(colorDepthDownButton, StringLookup.Get(-621663516));
        colorDepthDownButton.Name = StringLookup.Get(-621663516);
        colorDepthDownButton.UseVisualStyleBackColor = true;
        colorDepthDownButton.Click += new EventHandler(colorDepthDownButton_Click);

        resources.ApplyResources(colorDepthProgressBar, StringLookup.Get(-621663525));
        colorDepthProgressBar.Maximum = 24;
        colorDepthProgressBar.Name = StringLookup.Get(-621663525);
        colorDepthProgressBar.Value = 12;

        resources.ApplyResources(colorDepthLabel, StringLookup.Get(-621661617));
        colorDepthLabel.Name = StringLookup.Get(-621661617);

        resources.ApplyResources(verticalSyncCheckBox, StringLookup.Get(-621663541));
        verticalSyncCheckBox.Name = StringLookup.Get(-621663541);
        verticalSyncCheckBox.UseVisualStyleBackColor = true;

        resources.ApplyResources(resolutionTabPage, StringLookup.Get(-621663430));
        resolutionTabPage.Controls.Add(resolutionSplitContainer);
        resolutionTabPage.Name = StringLookup.Get(-621663430);
        resolutionTabPage.UseVisualStyleBackColor = true;

        AcceptButton = okButton;
        resources.ApplyResources(this, StringLookup.Get(-621661449));
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        Controls.Add(mainTabControl);
        Controls.Add(buttonPanel);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringLookup.Get(-621663446);
        ShowInTaskbar = false;
        Shown += new EventHandler(SettingsForm_Shown);
        resolutionSplitContainer.Panel1.ResumeLayout(false);
        resolutionSplitContainer.Panel2.ResumeLayout(false);
        resolutionSplitContainer.ResumeLayout(false);
        buttonPanel.ResumeLayout(false);
        mainTabControl.ResumeLayout(false);
        generalTabPage.ResumeLayout(false);
        speedGroupBox.ResumeLayout(false);
        speedGroupBox.PerformLayout();
        difficultyGroupBox.ResumeLayout(false);
        difficultyGroupBox.PerformLayout();
        player2InputGroupBox.ResumeLayout(false);
        player2InputGroupBox.PerformLayout();
        keysTabPage.ResumeLayout(false);
        keysTabControl.ResumeLayout(false);
        player1TabPage.ResumeLayout(false);
        player2TabPage.ResumeLayout(false);
        otherKeysTabPage.ResumeLayout(false);
        otherKeysTabPage.PerformLayout();
        displayTabPage.ResumeLayout(false);
        resolutionTabPage.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Copies every control and key field into CurrentSettings, then persists it. No handler in
    /// this class calls it, the OK button's included, so whether changes are kept depends on
    /// whoever shows the dialog. If it runs before the form was ever shown, the key fields are
    /// still None and the combo boxes are empty, so -1 would be stored as each input index.
    /// </summary>
    public void SaveSettings()
    {
        // SelectedIndex is the position in the five-entry list built in SettingsForm_Shown, from 0
        // to 4. The stored value is that position, not the displayed text.
        CurrentSettings.Player1Input = player1InputComboBox.SelectedIndex;
        CurrentSettings.Player2Input = player2InputComboBox.SelectedIndex;
        // Only the shared radio button is read. The custom button is always its complement,
        // because both sit in the same group box.
        CurrentSettings.SharedInput = player2SharedInputRadioButton.Checked;
        CurrentSettings.ShowNames = showNamesCheckBox.Checked;

        // Each binding is stored as the integer value of its ReplayStep. An unassigned slot stores
        // the integer value of ReplayStep.None.
        CurrentSettings.Set1Up = (int)(player1UpKey);
        CurrentSettings.Set1Down = (int)(player1DownKey);
        CurrentSettings.Set1Left = (int)(player1LeftKey);
        CurrentSettings.Set1Right = (int)(player1RightKey);
        // The primary modifier and action keys go to Set1Fire and Set1Bomb. The player 1 alternate
        // keys fill set 2 in the same order.
        CurrentSettings.Set1Fire = (int)(player1ModifierKey);
        CurrentSettings.Set1Bomb = (int)(player1ActionKey);
        CurrentSettings.Set2Up = (int)(player1AltUpKey);
        CurrentSettings.Set2Down = (int)(player1AltDownKey);
        CurrentSettings.Set2Left = (int)(player1AltLeftKey);
        CurrentSettings.Set2Right = (int)(player1AltRightKey);
        CurrentSettings.Set2Fire = (int)(player1AltModifierKey);
        CurrentSettings.Set2Bomb = (int)(player1AltActionKey);
        // Player 2's primary keys go to WKey, SKey, AKey, DKey, LeftControl and LeftAlt, and its
        // alternate keys go to set 3. SettingsForm_Shown reads exactly these fields back, so a
        // change to this pairing must be made there as well.
        CurrentSettings.WKey = (int)(player2UpKey);
        CurrentSettings.SKey = (int)(player2DownKey);
        CurrentSettings.AKey = (int)(player2LeftKey);
        CurrentSettings.DKey = (int)(player2RightKey);
        CurrentSettings.LeftControl = (int)(player2ModifierKey);
        CurrentSettings.LeftAlt = (int)(player2ActionKey);
        CurrentSettings.Set3Up = (int)(player2AltUpKey);
        CurrentSettings.Set3Down = (int)(player2AltDownKey);
        CurrentSettings.Set3Left = (int)(player2AltLeftKey);
        CurrentSettings.Set3Right = (int)(player2AltRightKey);
        CurrentSettings.Set3Fire = (int)(player2AltModifierKey);
        CurrentSettings.Set3Bomb = (int)(player2AltActionKey);
        // The eight other-tab keys are stored in the Bonus fields, using the same pairing
        // SettingsForm_Shown reads them from.
        CurrentSettings.BonusCount = (int)(menuIndexKey);
        CurrentSettings.BonusStep = (int)(pauseKey);
        CurrentSettings.BonusMin = (int)(quickSaveKey);
        CurrentSettings.BonusMax = (int)(quickLoadKey);
        CurrentSettings.BonusFirst = (int)(resetKey);
        CurrentSettings.BonusLast = (int)(exitKey);
        CurrentSettings.BonusIndex = (int)(menuAltKey);
        CurrentSettings.BonusSpeed = (int)(menuAltActionKey);

        // The vertical sync check box and the colour depth bar are saved into SoundEnabled and
        // SoundVolume, and they are loaded from those same fields when the form is shown.
        CurrentSettings.SoundEnabled = verticalSyncCheckBox.Checked;
        CurrentSettings.SoundVolume = colorDepthProgressBar.Value;
        CurrentSettings.Fullscreen = fullscreenCheckBox.Checked;
        // Both list views below reuse these locals. The numbers are parsed back from the text the
        // rows were built with.
        int width, height;
        // The size is updated only when a row is selected and both cells parse. MultiSelect is
        // off, so at most one row can be selected. The cells are: 0 empty, 1 width, 2 the x
        // separator, 3 height. With no selection, for example when the saved size matched no
        // display mode, the previous ScreenWidth and ScreenHeight are kept.
        if (fullscreenListView.SelectedItems.Count == 1 &&
            int.TryParse(fullscreenListView.SelectedItems[0].SubItems[1].Text, out width) &&
            int.TryParse(fullscreenListView.SelectedItems[0].SubItems[3].Text, out height))
        {
            // Example: a selected row with cells "", "1024", "x", "768" sets ScreenWidth 1024 and
            // ScreenHeight 768.
            CurrentSettings.ScreenWidth = width;
            CurrentSettings.ScreenHeight = height;
        }
        // The windowed check box is saved as Borderless. The window size follows the same
        // selection-and-parse rule as the full-screen size.
        CurrentSettings.Borderless = windowedCheckBox.Checked;
        if (windowListView.SelectedItems.Count == 1 &&
            int.TryParse(windowListView.SelectedItems[0].SubItems[1].Text, out width) &&
            int.TryParse(windowListView.SelectedItems[0].SubItems[3].Text, out height))
        {
            CurrentSettings.WindowWidth = width;
            CurrentSettings.WindowHeight = height;
        }
        // Maps the difficulty buttons to StartScreen: medium gives 1, high gives 2, and low, or
        // any state with neither of those checked, gives 0.
        if (difficultyMediumRadioButton.Checked)
            CurrentSettings.StartScreen = 1;
        else if (difficultyHighRadioButton.Checked)
            CurrentSettings.StartScreen = 2;
        else
            CurrentSettings.StartScreen = 0;
        // Speed uses the same 0, 1, 2 mapping, with low as the fallback.
        if (speedMediumRadioButton.Checked)
            CurrentSettings.Speed = 1;
        else if (speedHighRadioButton.Checked)
            CurrentSettings.Speed = 2;
        else
            CurrentSettings.Speed = 0;

        // When the settings object's own save returns false, an error box shows the localized
        // texts and the path from GameSettings.GetSettingsPath. CurrentSettings keeps the new
        // values either way, and nothing is reported back to the caller.
        if (CurrentSettings.SaveSettings() == false)
        {
            MessageBox.Show(this, MessageStrings.GetString("InputNotAllKeysSet") + Environment.NewLine + GameSettings.GetSettingsPath() + Environment.NewLine + MessageStrings.GetString("UseDefaultSettings"), MessageStrings.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Loads CurrentSettings into the controls each time the form is shown, instead of in the
    /// constructor. This means CurrentSettings and the resource managers can be assigned after
    /// construction. Every value set here replaces what InitializeComponent put in place.
    /// </summary>
    private void SettingsForm_Shown(object sender, EventArgs e)
    {
        // The list is rebuilt from MenuStrings so its entries are localized. BeginUpdate and
        // EndUpdate avoid a repaint per item. The order of the five Add calls fixes the meaning of
        // the index saved as Player1Input.
        player1InputComboBox.BeginUpdate();
        player1InputComboBox.Items.Clear();
        player1InputComboBox.Items.Add(MenuStrings.GetString("None"));
        player1InputComboBox.Items.Add(MenuStrings.GetString("Keyboard"));
        player1InputComboBox.Items.Add(MenuStrings.GetString("DI_RGBButtons"));
        player1InputComboBox.Items.Add(MenuStrings.GetString("DI_Axis_XY"));
        player1InputComboBox.Items.Add(MenuStrings.GetString("DI_POV"));
        player1InputComboBox.EndUpdate();
        // Assigning SelectedIndex outside -1 to 4 throws ArgumentOutOfRangeException. A stored
        // value such as 5 therefore stops the rest of this method, and none of the settings below
        // get loaded.
        player1InputComboBox.SelectedIndex = CurrentSettings.Player1Input;

        // Built in the same order as player 1's list, so both saved indices refer to the same five
        // entries.
        player2InputComboBox.BeginUpdate();
        player2InputComboBox.Items.Clear();
        player2InputComboBox.Items.Add(MenuStrings.GetString("None"));
        player2InputComboBox.Items.Add(MenuStrings.GetString("Keyboard"));
        player2InputComboBox.Items.Add(MenuStrings.GetString("DI_RGBButtons"));
        player2InputComboBox.Items.Add(MenuStrings.GetString("DI_Axis_XY"));
        player2InputComboBox.Items.Add(MenuStrings.GetString("DI_POV"));
        player2InputComboBox.EndUpdate();
        // Same range rule as player 1: a stored index outside -1 to 4 throws here.
        player2InputComboBox.SelectedIndex = CurrentSettings.Player2Input;

        // The shared button is already checked by default, so checking it again raises no
        // CheckedChanged event. Enabled is therefore set directly in both branches rather than
        // left to the handler.
        if (CurrentSettings.SharedInput)
        {
            player2SharedInputRadioButton.Checked = true;
            player2InputComboBox.Enabled = false;
        }
        else
        {
            player2CustomInputRadioButton.Checked = true;
            player2InputComboBox.Enabled = true;
        }

        showNamesCheckBox.Checked = CurrentSettings.ShowNames;
        // Values other than 1 and 2, negatives included, select the low button, which SaveSettings
        // then writes back as 0. Example: StartScreen 7 shows as low and is saved as 0.
        switch (CurrentSettings.StartScreen)
        {
            case 1:
                difficultyMediumRadioButton.Checked = true;
                break;
            case 2:
                difficultyHighRadioButton.Checked = true;
                break;
            default:
                difficultyLowRadioButton.Checked = true;
                break;
        }
        // Speed uses the same fallback: anything other than 1 or 2 shows low and is saved as 0.
        switch (CurrentSettings.Speed)
        {
            case 1:
                speedMediumRadioButton.Checked = true;
                break;
            case 2:
                speedHighRadioButton.Checked = true;
                break;
            default:
                speedLowRadioButton.Checked = true;
                break;
        }

        // Each stored int is cast straight to ReplayStep without a range check. A value with no
        // matching enum member is kept as it is and later passed to the key-name lookup.
        player1UpKey = (ReplayStep)(CurrentSettings.Set1Up);
        player1DownKey = (ReplayStep)(CurrentSettings.Set1Down);
        player1LeftKey = (ReplayStep)(CurrentSettings.Set1Left);
        player1RightKey = (ReplayStep)(CurrentSettings.Set1Right);
        player1ModifierKey = (ReplayStep)(CurrentSettings.Set1Fire);
        player1ActionKey = (ReplayStep)(CurrentSettings.Set1Bomb);
        player1AltUpKey = (ReplayStep)(CurrentSettings.Set2Up);
        player1AltDownKey = (ReplayStep)(CurrentSettings.Set2Down);
        player1AltLeftKey = (ReplayStep)(CurrentSettings.Set2Left);
        player1AltRightKey = (ReplayStep)(CurrentSettings.Set2Right);
        player1AltModifierKey = (ReplayStep)(CurrentSettings.Set2Fire);
        player1AltActionKey = (ReplayStep)(CurrentSettings.Set2Bomb);
        player2UpKey = (ReplayStep)(CurrentSettings.WKey);
        player2DownKey = (ReplayStep)(CurrentSettings.SKey);
        player2LeftKey = (ReplayStep)(CurrentSettings.AKey);
        player2RightKey = (ReplayStep)(CurrentSettings.DKey);
        player2ModifierKey = (ReplayStep)(CurrentSettings.LeftControl);
        player2ActionKey = (ReplayStep)(CurrentSettings.LeftAlt);
        player2AltUpKey = (ReplayStep)(CurrentSettings.Set3Up);
        player2AltDownKey = (ReplayStep)(CurrentSettings.Set3Down);
        player2AltLeftKey = (ReplayStep)(CurrentSettings.Set3Left);
        player2AltRightKey = (ReplayStep)(CurrentSettings.Set3Right);
        player2AltModifierKey = (ReplayStep)(CurrentSettings.Set3Fire);
        player2AltActionKey = (ReplayStep)(CurrentSettings.Set3Bomb);
        menuIndexKey = (ReplayStep)(CurrentSettings.BonusCount);
        pauseKey = (ReplayStep)(CurrentSettings.BonusStep);
        quickSaveKey = (ReplayStep)(CurrentSettings.BonusMin);
        quickLoadKey = (ReplayStep)(CurrentSettings.BonusMax);
        resetKey = (ReplayStep)(CurrentSettings.BonusFirst);
        exitKey = (ReplayStep)(CurrentSettings.BonusLast);
        menuAltKey = (ReplayStep)(CurrentSettings.BonusIndex);
        menuAltActionKey = (ReplayStep)(CurrentSettings.BonusSpeed);

        // Each key button shows the name KeyNameResolver gives for its key. RefreshKeyButtons
        // repeats this for the same thirty-two buttons after every assignment.
        player1UpButton.Text = KeyNameResolver.GetKeyName(player1UpKey, KeyNameStrings);
        player1AltUpButton.Text = KeyNameResolver.GetKeyName(player1AltUpKey, KeyNameStrings);
        player1DownButton.Text = KeyNameResolver.GetKeyName(player1DownKey, KeyNameStrings);
        player1AltDownButton.Text = KeyNameResolver.GetKeyName(player1AltDownKey, KeyNameStrings);
        player1LeftButton.Text = KeyNameResolver.GetKeyName(player1LeftKey, KeyNameStrings);
        player1AltLeftButton.Text = KeyNameResolver.GetKeyName(player1AltLeftKey, KeyNameStrings);
        player1RightButton.Text = KeyNameResolver.GetKeyName(player1RightKey, KeyNameStrings);
        player1AltRightButton.Text = KeyNameResolver.GetKeyName(player1AltRightKey, KeyNameStrings);
        player1ModifierButton.Text = KeyNameResolver.GetKeyName(player1ModifierKey, KeyNameStrings);
        player1AltModifierButton.Text = KeyNameResolver.GetKeyName(player1AltModifierKey, KeyNameStrings);
        player1ActionButton.Text = KeyNameResolver.GetKeyName(player1ActionKey, KeyNameStrings);
        player1AltActionButton.Text = KeyNameResolver.GetKeyName(player1AltActionKey, KeyNameStrings);
        player2UpButton.Text = KeyNameResolver.GetKeyName(player2UpKey, KeyNameStrings);
        player2AltUpButton.Text = KeyNameResolver.GetKeyName(player2AltUpKey, KeyNameStrings);
        player2DownButton.Text = KeyNameResolver.GetKeyName(player2DownKey, KeyNameStrings);
        player2AltDownButton.Text = KeyNameResolver.GetKeyName(player2AltDownKey, KeyNameStrings);
        player2LeftButton.Text = KeyNameResolver.GetKeyName(player2LeftKey, KeyNameStrings);
        player2AltLeftButton.Text = KeyNameResolver.GetKeyName(player2AltLeftKey, KeyNameStrings);
        player2RightButton.Text = KeyNameResolver.GetKeyName(player2RightKey, KeyNameStrings);
        player2AltRightButton.Text = KeyNameResolver.GetKeyName(player2AltRightKey, KeyNameStrings);
        player2ModifierButton.Text = KeyNameResolver.GetKeyName(player2ModifierKey, KeyNameStrings);
        player2AltModifierButton.Text = KeyNameResolver.GetKeyName(player2AltModifierKey, KeyNameStrings);
        player2ActionButton.Text = KeyNameResolver.GetKeyName(player2ActionKey, KeyNameStrings);
        player2AltActionButton.Text = KeyNameResolver.GetKeyName(player2AltActionKey, KeyNameStrings);
        menuIndexButton.Text = KeyNameResolver.GetKeyName(menuIndexKey, KeyNameStrings);
        // The escape text box is read-only and always shows the name of ReplayStep.Escape. That
        // key has no field, cannot be reassigned here, and is not saved.
        escapeKeyTextBox.Text = KeyNameResolver.GetKeyName(ReplayStep.Escape, KeyNameStrings);
        quickSaveButton.Text = KeyNameResolver.GetKeyName(quickSaveKey, KeyNameStrings);
        quickLoadButton.Text = KeyNameResolver.GetKeyName(quickLoadKey, KeyNameStrings);
        exitButton.Text = KeyNameResolver.GetKeyName(exitKey, KeyNameStrings);
        resetButton.Text = KeyNameResolver.GetKeyName(resetKey, KeyNameStrings);
        pauseButton.Text = KeyNameResolver.GetKeyName(pauseKey, KeyNameStrings);
        menuAltButton.Text = KeyNameResolver.GetKeyName(menuAltKey, KeyNameStrings);
        menuAltActionButton.Text = KeyNameResolver.GetKeyName(menuAltActionKey, KeyNameStrings);

        verticalSyncCheckBox.Checked = CurrentSettings.SoundEnabled;
        // ProgressBar.Value must lie between 0 and the maximum of 24 set in InitializeComponent. A
        // stored volume outside that range throws ArgumentOutOfRangeException here.
        colorDepthProgressBar.Value = CurrentSettings.SoundVolume;

        fullscreenCheckBox.Checked = CurrentSettings.Fullscreen;
        // Restores the windowed check box from Borderless, mirroring what SaveSettings writes.
        windowedCheckBox.Checked = CurrentSettings.Borderless;

        // A DirectDraw device is created only to enumerate display modes, and it is disposed once
        // both lists are filled.
        Device device = new Device();
        if (device != null)
        {
            // Display modes can repeat a width and height that differ only in other properties.
            // Only the first mode of each size is kept, in enumeration order.
            DisplayModesCollection modes = new DisplayModesCollection(device);
            List<Resolution> resolutions = new List<Resolution>();
            foreach (SurfaceDescription desc in modes)
            {
                // Linear search over the sizes collected so far. Because the loop breaks on the
                // first match, isListed ends true only when some entry has the same size. Example:
                // modes 640x480, 800x600, 640x480 produce two entries.
                bool isListed = false;
                foreach (Resolution mode in resolutions)
                {
                    isListed = (mode.Width == desc.Width && mode.Height == desc.Height);
                    if (isListed)
                        break;
                }
                if (!isListed)
                    resolutions.Add(new Resolution(desc.Width, desc.Height));
            }

            // Both list views receive identical rows. The placeholder items loaded from resources
            // in InitializeComponent are cleared first.
            ListViewItem item;
            fullscreenListView.BeginUpdate();
            windowListView.BeginUpdate();
            fullscreenListView.Items.Clear();
            windowListView.Items.Clear();
            foreach (Resolution mode in resolutions)
            {
                // The row layout must match what SaveSettings parses: empty text, width, an x,
                // then height. Numbers are formatted with the current culture, and int.TryParse
                // reads them back with that same culture.
                item = fullscreenListView.Items.Add(string.Empty);
                item.SubItems.Add(mode.Width.ToString(CultureInfo.CurrentCulture));
                item.SubItems.Add("x");
                item.SubItems.Add(mode.Height.ToString(CultureInfo.CurrentCulture));
                // Pre-selects the row equal to the saved full-screen size. Sizes are unique after
                // de-duplication, so at most one row matches; if none does, nothing is selected.
                if (CurrentSettings.ScreenWidth == mode.Width &&
                    CurrentSettings.ScreenHeight == mode.Height)
                    item.Selected = true;

                item = windowListView.Items.Add(string.Empty);
                item.SubItems.Add(mode.Width.ToString(CultureInfo.CurrentCulture));
                item.SubItems.Add("x");
                item.SubItems.Add(mode.Height.ToString(CultureInfo.CurrentCulture));
                // Same pre-selection rule for the saved window size.
                if (CurrentSettings.WindowWidth == mode.Width &&
                    CurrentSettings.WindowHeight == mode.Height)
                    item.Selected = true;
            }
            // Ends the batched update on both lists before the device is released.
            fullscreenListView.EndUpdate();
            windowListView.EndUpdate();
            device.Dispose();
        }
    }

    /// <summary>
    /// Both radio buttons share a group box, so checking either one unchecks the other and raises
    /// this event. As a result, the player 2 combo box is enabled exactly when custom input is
    /// chosen.
    /// </summary>
    private void player2CustomInputRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        player2InputComboBox.Enabled = player2CustomInputRadioButton.Checked;
    }

    #region Player key button events

    #region Clear keys

    /// <summary>
    /// A clear handler sets one slot to None and relabels only that slot's button, since no other
    /// slot changes. Every clear handler below follows this pattern.
    /// </summary>
    private void clearPlayer1UpButton_Click(object sender, EventArgs e)
    {
        player1UpKey = ReplayStep.None;
        SetButtonText(player1UpKey, player1UpButton);
    }

    /// <summary>
    /// The alternate slot is cleared independently of the primary one.
    /// </summary>
    private void clearPlayer1AltUpButton_Click(object sender, EventArgs e)
    {
        player1AltUpKey = ReplayStep.None;
        SetButtonText(player1AltUpKey, player1AltUpButton);
    }

    private void clearPlayer1DownButton_Click(object sender, EventArgs e)
    {
        player1DownKey = ReplayStep.None;
        SetButtonText(player1DownKey, player1DownButton);
    }

    private void clearPlayer1AltDownButton_Click(object sender, EventArgs e)
    {
        player1AltDownKey = ReplayStep.None;
        SetButtonText(player1AltDownKey, player1AltDownButton);
    }

    private void clearPlayer1LeftButton_Click(object sender, EventArgs e)
    {
        player1LeftKey = ReplayStep.None;
        SetButtonText(player1LeftKey, player1LeftButton);
    }

    private void clearPlayer1AltLeftButton_Click(object sender, EventArgs e)
    {
        player1AltLeftKey = ReplayStep.None;
        SetButtonText(player1AltLeftKey, player1AltLeftButton);
    }

    private void clearPlayer1RightButton_Click(object sender, EventArgs e)
    {
        player1RightKey = ReplayStep.None;
        SetButtonText(player1RightKey, player1RightButton);
    }

    private void clearPlayer1AltRightButton_Click(object sender, EventArgs e)
    {
        player1AltRightKey = ReplayStep.None;
        SetButtonText(player1AltRightKey, player1AltRightButton);
    }

    private void clearPlayer1ModifierButton_Click(object sender, EventArgs e)
    {
        player1ModifierKey = ReplayStep.None;
        SetButtonText(player1ModifierKey, player1ModifierButton);
    }

    private void clearPlayer1AltModifierButton_Click(object sender, EventArgs e)
    {
        player1AltModifierKey = ReplayStep.None;
        SetButtonText(player1AltModifierKey, player1AltModifierButton);
    }

    private void clearPlayer1ActionButton_Click(object sender, EventArgs e)
    {
        player1ActionKey = ReplayStep.None;
        SetButtonText(player1ActionKey, player1ActionButton);
    }

    private void clearPlayer1AltActionButton_Click(object sender, EventArgs e)
    {
        player1AltActionKey = ReplayStep.None;
        SetButtonText(player1AltActionKey, player1AltActionButton);
    }

    /// <summary>
    /// Player 2 clear handlers mirror player 1's, each touching only its own field and button.
    /// </summary>
    private void clearPlayer2UpButton_Click(object sender, EventArgs e)
    {
        player2UpKey = ReplayStep.None;
        SetButtonText(player2UpKey, player2UpButton);
    }

    private void clearPlayer2AltUpButton_Click(object sender, EventArgs e)
    {
        player2AltUpKey = ReplayStep.None;
        SetButtonText(player2AltUpKey, player2AltUpButton);
    }

    private void clearPlayer2DownButton_Click(object sender, EventArgs e)
    {
        player2DownKey = ReplayStep.None;
        SetButtonText(player2DownKey, player2DownButton);
    }

    private void clearPlayer2AltDownButton_Click(object sender, EventArgs e)
    {
        player2AltDownKey = ReplayStep.None;
        SetButtonText(player2AltDownKey, player2AltDownButton);
    }

    private void clearPlayer2LeftButton_Click(object sender, EventArgs e)
    {
        player2LeftKey = ReplayStep.None;
        SetButtonText(player2LeftKey, player2LeftButton);
    }

    private void clearPlayer2AltLeftButton_Click(object sender, EventArgs e)
    {
        player2AltLeftKey = ReplayStep.None;
        SetButtonText(player2AltLeftKey, player2AltLeftButton);
    }

    private void clearPlayer2RightButton_Click(object sender, EventArgs e)
    {
        player2RightKey = ReplayStep.None;
        SetButtonText(player2RightKey, player2RightButton);
    }

    private void clearPlayer2AltRightButton_Click(object sender, EventArgs e)
    {
        player2AltRightKey = ReplayStep.None;
        SetButtonText(player2AltRightKey, player2AltRightButton);
    }

    private void clearPlayer2ModifierButton_Click(object sender, EventArgs e)
    {
        player2ModifierKey = ReplayStep.None;
        SetButtonText(player2ModifierKey, player2ModifierButton);
    }

    private void clearPlayer2AltModifierButton_Click(object sender, EventArgs e)
    {
        player2AltModifierKey = ReplayStep.None;
        SetButtonText(player2AltModifierKey, player2AltModifierButton);
    }

    private void clearPlayer2ActionButton_Click(object sender, EventArgs e)
    {
        player2ActionKey = ReplayStep.None;
        SetButtonText(player2ActionKey, player2ActionButton);
    }

    private void clearPlayer2AltActionButton_Click(object sender, EventArgs e)
    {
        player2AltActionKey = ReplayStep.None;
        SetButtonText(player2AltActionKey, player2AltActionButton);
    }

    #endregion

    #region Clear other keys

    /// <summary>
    /// Clear handlers for the other-tab keys follow the same one-slot pattern.
    /// </summary>
    private void clearMenuIndexButton_Click(object sender, EventArgs e)
    {
        menuIndexKey = ReplayStep.None;
        SetButtonText(menuIndexKey, menuIndexButton);
    }

    /// <summary>
    /// Clearing the pause binding leaves the other keys untouched.
    /// </summary>
    private void clearPauseButton_Click(object sender, EventArgs e)
    {
        pauseKey = ReplayStep.None;
        SetButtonText(pauseKey, pauseButton);
    }

    private void clearQuickSaveButton_Click(object sender, EventArgs e)
    {
        quickSaveKey = ReplayStep.None;
        SetButtonText(quickSaveKey, quickSaveButton);
    }

    private void clearQuickLoadButton_Click(object sender, EventArgs e)
    {
        quickLoadKey = ReplayStep.None;
        SetButtonText(quickLoadKey, quickLoadButton);
    }

    private void clearMenuAltActionButton_Click(object sender, EventArgs e)
    {
        menuAltActionKey = ReplayStep.None;
        SetButtonText(menuAltActionKey, menuAltActionButton);
    }

    private void clearMenuAltButton_Click(object sender, EventArgs e)
    {
        menuAltKey = ReplayStep.None;
        SetButtonText(menuAltKey, menuAltButton);
    }

    private void clearResetButton_Click(object sender, EventArgs e)
    {
        resetKey = ReplayStep.None;
        SetButtonText(resetKey, resetButton);
    }

    private void clearExitButton_Click(object sender, EventArgs e)
    {
        exitKey = ReplayStep.None;
        SetButtonText(exitKey, exitButton);
    }

    #endregion

    #region Assign keys

    /// <summary>
    /// Asks for a key, and only when the dialog returns OK removes that key from every slot, then
    /// stores it here. The clear must run before the assignment; otherwise this slot would be wiped
    /// too when it already holds the key. RefreshKeyButtons relabels every button, because the
    /// clear step may have changed any of them.
    /// </summary>
    private void player1UpButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1UpLabel.Text, out key))
        {
            // With both keep flags false, player 1's own modifier and action keys are cleared too,
            // so the new key ends up bound only in this slot.
            ClearKeyAssignments(key, 1, false, false);
            player1UpKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Alternate slots reuse the primary slot's label for the dialog title, so both prompts read
    /// the same: the tab text, " :: ", then the label text.
    /// </summary>
    private void player1AltUpButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1UpLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1AltUpKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Same sequence for the down slot: ask, clear everywhere, assign, refresh.
    /// </summary>
    private void player1DownButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1DownLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1DownKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1AltDownButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1DownLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1AltDownKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1LeftButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1LeftLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1LeftKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1AltLeftButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1LeftLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1AltLeftKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1RightButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1RightLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1RightKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1AltRightButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1RightLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1AltRightKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Assigning a modifier key also removes it from both players' action and modifier slots,
    /// because all keep flags are false.
    /// </summary>
    private void player1ModifierButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1ModifierLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1ModifierKey = key;
            RefreshKeyButtons();
        }

    }

    private void player1AltModifierButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1ModifierLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1AltModifierKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1ActionButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1ActionLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1ActionKey = key;
            RefreshKeyButtons();
        }
    }

    private void player1AltActionButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player1TabPage.Text + " :: " + player1ActionLabel.Text, out key))
        {
            ClearKeyAssignments(key, 1, false, false);
            player1AltActionKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Player 2 handlers pass 2 as the player. With both keep flags false, the result is the same
    /// as for player 1: the key is removed from every other slot.
    /// </summary>
    private void player2UpButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2UpLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2UpKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2AltUpButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2UpLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2AltUpKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Same ask, clear, assign, refresh sequence for player 2's down key.
    /// </summary>
    private void player2DownButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2DownLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2DownKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2AltDownButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2DownLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2AltDownKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2LeftButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2LeftLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2LeftKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2AltLeftButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2LeftLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2AltLeftKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2RightButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2RightLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2RightKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2AltRightButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2RightLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2AltRightKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2ModifierButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2ModifierLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2ModifierKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2AltModifierButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2ModifierLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2AltModifierKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2ActionButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2ActionLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2ActionKey = key;
            RefreshKeyButtons();
        }
    }

    private void player2AltActionButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(player2TabPage.Text + " :: " + player2ActionLabel.Text, out key))
        {
            ClearKeyAssignments(key, 2, false, false);
            player2AltActionKey = key;
            RefreshKeyButtons();
        }
    }

    #endregion

    #endregion

    #region Other Key button events

    /// <summary>
    /// Other-key handlers use the two-argument overload with true, which clears the key from all
    /// thirty-two slots. They title the dialog with the label text alone, without a tab prefix.
    /// </summary>
    private void menuIndexButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(menuIndexLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            menuIndexKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Same sequence as the menu key handler, storing into pauseKey.
    /// </summary>
    private void pauseButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(pauseLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            pauseKey = key;
            RefreshKeyButtons();
        }
    }

    private void quickSaveButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(quickSaveLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            quickSaveKey = key;
            RefreshKeyButtons();
        }
    }

    private void quickLoadButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(quickLoadLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            quickLoadKey = key;
            RefreshKeyButtons();
        }
    }

    private void menuAltActionButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(menuAltActionLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            menuAltActionKey = key;
            RefreshKeyButtons();
        }
    }

    private void menuAltButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(menuAltLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            menuAltKey = key;
            RefreshKeyButtons();
        }
    }

    /// <summary>
    /// Same sequence, storing into resetKey.
    /// </summary>
    private void resetButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(resetLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            resetKey = key;
            RefreshKeyButtons();
        }
    }

    private void exitButton_Click(object sender, EventArgs e)
    {
        ReplayStep key;
        if (AskForKey(exitLabel.Text, out key))
        {
            ClearKeyAssignments(key, true);
            exitKey = key;
            RefreshKeyButtons();
        }
    }

    #endregion

    /// <summary>
    /// Sets OK as the dialog result and closes. Nothing is saved here, so SaveSettings must be
    /// called separately for the changes to reach CurrentSettings. The cancel button needs no
    /// handler, because its DialogResult property closes the modal form.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Shows a DetailsForm modally with the given title and reports whether it closed with OK. key
    /// is read from the form in both outcomes, so after a cancel it holds whatever the form last
    /// had; every caller here uses it only when the result is true. The form is disposed before
    /// returning.
    /// </summary>
    private bool AskForKey(string title, out ReplayStep key)
    {
        DetailsForm form = new DetailsForm();
        form.Title = title;
        bool hasOkDialogResult = form.ShowDialog(this) == DialogResult.OK;
        key = form.Key;
        form.Dispose();
        return hasOkDialogResult;
    }

    /// <summary>
    /// Sets every slot holding key to None. It always covers the primary direction keys, all
    /// alternate keys (including the alternate modifier and action keys) and the eight other keys.
    /// The four primary modifier and action keys are covered only when includeModifierAndAction is
    /// true. Example: a key bound to pause and player1ModifierKey, called with false, leaves pause
    /// None while the modifier keeps the key.
    /// </summary>
    private void ClearKeyAssignments(ReplayStep key, bool includeModifierAndAction)
    {
        if (player1DownKey == key)
            player1DownKey = ReplayStep.None;
        if (player2DownKey == key)
            player2DownKey = ReplayStep.None;
        if (player1UpKey == key)
            player1UpKey = ReplayStep.None;
        if (player2UpKey == key)
            player2UpKey = ReplayStep.None;
        if (player1LeftKey == key)
            player1LeftKey = ReplayStep.None;
        if (player2LeftKey == key)
            player2LeftKey = ReplayStep.None;
        if (player1RightKey == key)
            player1RightKey = ReplayStep.None;
        if (player2RightKey == key)
            player2RightKey = ReplayStep.None;
        if (player1AltDownKey == key)
            player1AltDownKey = ReplayStep.None;
        if (player2AltDownKey == key)
            player2AltDownKey = ReplayStep.None;
        if (player1AltUpKey == key)
            player1AltUpKey = ReplayStep.None;
        if (player2AltUpKey == key)
            player2AltUpKey = ReplayStep.None;
        if (player1AltLeftKey == key)
            player1AltLeftKey = ReplayStep.None;
        if (player2AltLeftKey == key)
            player2AltLeftKey = ReplayStep.None;
        if (player1AltRightKey == key)
            player1AltRightKey = ReplayStep.None;
        if (player2AltRightKey == key)
            player2AltRightKey = ReplayStep.None;
        if (player1AltModifierKey == key)
            player1AltModifierKey = ReplayStep.None;
        if (player2AltModifierKey == key)
            player2AltModifierKey = ReplayStep.None;
        if (player1AltActionKey == key)
            player1AltActionKey = ReplayStep.None;
        if (player2AltActionKey == key)
            player2AltActionKey = ReplayStep.None;
        if (menuIndexKey == key)
            menuIndexKey = ReplayStep.None;
        if (pauseKey == key)
            pauseKey = ReplayStep.None;
        if (exitKey == key)
            exitKey = ReplayStep.None;
        if (resetKey == key)
            resetKey = ReplayStep.None;
        if (menuAltKey == key)
            menuAltKey = ReplayStep.None;
        if (menuAltActionKey == key)
            menuAltActionKey = ReplayStep.None;
        if (quickSaveKey == key)
            quickSaveKey = ReplayStep.None;
        if (quickLoadKey == key)
            quickLoadKey = ReplayStep.None;

        if (includeModifierAndAction)
        {
            if (player1ModifierKey == key)
                player1ModifierKey = ReplayStep.None;
            if (player2ModifierKey == key)
                player2ModifierKey = ReplayStep.None;
            if (player1ActionKey == key)
                player1ActionKey = ReplayStep.None;
            if (player2ActionKey == key)
                player2ActionKey = ReplayStep.None;
        }
    }

    /// <summary>
    /// Clears key from every other slot, then handles the four primary modifier and action slots
    /// one by one. A slot keeps the key only when it belongs to the given player and the matching
    /// keep flag is true. Example: player 1 with keepModifier true keeps player1ModifierKey but
    /// clears player2ModifierKey. Every caller here passes false for both flags, so all four are
    /// cleared.
    /// </summary>
    private void ClearKeyAssignments(ReplayStep key, int player, bool keepModifier, bool keepAction)
    {
        // Passing false leaves the four primary modifier and action slots to the per-player checks
        // below.
        ClearKeyAssignments(key, false);

        if (player1ModifierKey == key)
        {
            // Clears the slot unless it is player 1's own modifier and keeping it was requested.
            if (player != 1 || keepModifier != true)
                player1ModifierKey = ReplayStep.None;
        }
        if (player2ModifierKey == key)
        {
            if (player != 2 || keepModifier != true)
                player2ModifierKey = ReplayStep.None;
        }
        // The action slots apply the same test, using keepAction instead of keepModifier.
        if (player1ActionKey == key)
        {
            if (player != 1 || keepAction != true)
                player1ActionKey = ReplayStep.None;
        }
        if (player2ActionKey == key)
        {
            if (player != 2 || keepAction != true)
                player2ActionKey = ReplayStep.None;
        }
    }

    /// <summary>
    /// Shows on the button the name KeyNameResolver returns for key, including for None.
    /// </summary>
    private void SetButtonText(ReplayStep key, Button button)
    {
        button.Text = KeyNameResolver.GetKeyName(key, KeyNameStrings);
    }

    /// <summary>
    /// Relabels all thirty-two key buttons from their fields. This is needed after an assignment,
    /// because ClearKeyAssignments may have set any other slot to None. The escape box is left
    /// alone, since its key never changes.
    /// </summary>
    private void RefreshKeyButtons()
    {
        SetButtonText(player1UpKey, player1UpButton);
        SetButtonText(player2UpKey, player2UpButton);
        SetButtonText(player1AltUpKey, player1AltUpButton);
        SetButtonText(player2AltUpKey, player2AltUpButton);
        SetButtonText(player1DownKey, player1DownButton);
        SetButtonText(player2DownKey, player2DownButton);
        SetButtonText(player1AltDownKey, player1AltDownButton);
        SetButtonText(player2AltDownKey, player2AltDownButton);
        SetButtonText(player1LeftKey, player1LeftButton);
        SetButtonText(player2LeftKey, player2LeftButton);
        SetButtonText(player1AltLeftKey, player1AltLeftButton);
        SetButtonText(player2AltLeftKey, player2AltLeftButton);
        SetButtonText(player1RightKey, player1RightButton);
        SetButtonText(player2RightKey, player2RightButton);
        SetButtonText(player1AltRightKey, player1AltRightButton);
        SetButtonText(player2AltRightKey, player2AltRightButton);
        SetButtonText(player1ModifierKey, player1ModifierButton);
        SetButtonText(player2ModifierKey, player2ModifierButton);
        SetButtonText(player1AltModifierKey, player1AltModifierButton);
        SetButtonText(player2AltModifierKey, player2AltModifierButton);
        SetButtonText(player1ActionKey, player1ActionButton);
        SetButtonText(player2ActionKey, player2ActionButton);
        SetButtonText(player1AltActionKey, player1AltActionButton);
        SetButtonText(player2AltActionKey, player2AltActionButton);
        SetButtonText(menuIndexKey, menuIndexButton);
        SetButtonText(pauseKey, pauseButton);
        SetButtonText(exitKey, exitButton);
        SetButtonText(resetKey, resetButton);
        SetButtonText(menuAltKey, menuAltButton);
        SetButtonText(menuAltActionKey, menuAltActionButton);
        SetButtonText(quickSaveKey, quickSaveButton);
        SetButtonText(quickLoadKey, quickLoadButton);
    }

    /// <summary>
    /// Width and height pair used only to de-duplicate the display modes before the list views are
    /// filled.
    /// </summary>
    private sealed class Resolution
    {
        public int Width; public int Height;

        public Resolution(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    #region Color depth

    /// <summary>
    /// Steps the bar down by one and stops at 0, because assigning a Value below the bar's default
    /// Minimum of 0 would throw.
    /// </summary>
    private void colorDepthDownButton_Click(object sender, EventArgs e)
    {
        if (colorDepthProgressBar.Value > 0)
            colorDepthProgressBar.Value = colorDepthProgressBar.Value - 1;
    }

    /// <summary>
    /// Steps the bar up by one. The bound of 24 matches the Maximum set in InitializeComponent, so
    /// a click at 24 does nothing, and changing that Maximum means changing this bound as well.
    /// </summary>
    private void colorDepthUpButton_Click(object sender, EventArgs e)
    {
        if (colorDepthProgressBar.Value < 24)
            colorDepthProgressBar.Value = colorDepthProgressBar.Value + 1;
    }

    #endregion
}
