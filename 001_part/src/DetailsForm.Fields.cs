using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DetailsForm : Form
{
    public string Title;
    public ReplayInterop.ReplayStep Key;
    private IContainer components;
    private Panel panel1;
    private Label label1;
    private Label label2;
    private Label label3;

    public DetailsForm()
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
}
