/*
 * Declares the main window's controls plus two public fields, the current settings and a resource
 * manager, which the constructor leaves unset after building the layout.
 */
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

public sealed partial class MainForm : Form
{
    private IContainer components;
    private Label label1;
    private Button btnSchliessen;
    private ImageList mainmenuimages;
    private Label lblVersion;
    private TextBox txtExeName;
    private Label lblExecutable;
    private Button cmdSaveStarter;
    private LinkLabel lnkGuide;
    public GameSettings CurrentSettings;
    public ResourceManager Resources;

    public MainForm()
    {
        InitializeComponent();
    }

    #region "Dispose"
    /// <summary>
    /// The component container is released only on explicit disposal; base cleanup always runs.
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
}
