/*
 * Sets up the editor window: the designer layout is built first, then three resource managers are
 * bound to the executing assembly and a fresh settings object is created; Dispose releases the
 * designer's component container.
 */
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

public sealed partial class EditorForm : Form
{
    private IContainer components;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainer2;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private Panel panel1;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private Button button9;
    private ImageList imagelist;
    private Label label5;
    private ComboBox comboBox1;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private ResourceManager localizedStrings;
    private ResourceManager menuStrings;
    private ResourceManager keyNameStrings;
    /// <summary>
    /// Each form instance gets its own new GameSettings, and the constructor leaves replayState
    /// null.
    /// </summary>
    private GameSettings settings;
    private ReplayState replayState;

    public EditorForm()
    {
        InitializeComponent();
        // The managers are created after InitializeComponent, so they are still null while the
        // layout code runs; their base names come from StringLookup.
        localizedStrings = new ResourceManager(StringLookup.Get(-621660498), Assembly.GetExecutingAssembly());
        menuStrings = new ResourceManager(StringLookup.Get(-621660529), Assembly.GetExecutingAssembly());
        keyNameStrings = new ResourceManager(StringLookup.Get(-621660458), Assembly.GetExecutingAssembly());
        settings = new GameSettings();
    }

    #region "Dispose"
    /// <summary>
    /// components is disposed only on an explicit Dispose (disposing true), while base.Dispose runs
    /// in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ((disposing && components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    private delegate void ctlProxyEventHandler();
}
