/*
 * Declares the level list window's controls, builds them in InitializeComponent at construction,
 * and frees the designer's component container only when Dispose is called with disposing true.
 */
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

public sealed partial class LevelListForm : Form
{
    /// <summary>
    /// Public and not assigned in this constructor, so it holds whatever resource manager another
    /// class sets on it.
    /// </summary>
    public ResourceManager Resources;
    private IContainer components;
    private SplitContainer splitContainer1;
    private ImageList imagelist;
    private Button btnPlay;
    private Button btnRefresh;
    private Button btnBrowse;
    private Button btnOpenPath;
    private Button btnSaveAs;
    private Button btnDownload;
    private SplitContainer splitContainer2;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ListView lstLeveldata;
    private Label label1;
    private OpenFileDialog openFileDialog1;

    public LevelListForm()
    {
        InitializeComponent();
    }

    #region "ctlProxyEventHandler"
    private delegate void ctlProxyEventHandler();
    #endregion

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
}
