using System.Windows.Forms;
using System.ComponentModel;

public sealed partial class InputForm : Form
{
    public string Value;
    private IContainer components;
    private Button ok;
    private Button cancel;
    private ImageList imagelist;
    private TextBox additionalcmdline;

    public InputForm()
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
