using System;
using System.Windows.Forms;

public sealed partial class DetailsForm
{
    // right Shift, Ctrl, Alt: Windows scan codes (0x100 = extended key) and the X11 key codes Mono reports
    private static readonly int[] RightKeyCodes = { 0x036, 0x11D, 0x138, 0x03E, 0x169, 0x16C };

    private void InitializeComponent()
    {
        this.panel1 = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        //
        // panel1
        //
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panel1.Controls.Add(this.label1);
        this.panel1.Location = new System.Drawing.Point(10, 34);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(304, 30);
        //
        // label1
        //
        this.label1.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
        this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label1.Name = "label1";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // label2
        //
        this.label2.Location = new System.Drawing.Point(10, 10);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(304, 20);
        this.label2.Text = "Key for:";
        //
        // label3
        //
        this.label3.Location = new System.Drawing.Point(10, 74);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(304, 20);
        //
        // DetailsForm
        //
        this.ClientSize = new System.Drawing.Size(324, 104);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.label3);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DetailsForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Press a key";
        this.Load += new System.EventHandler(this.DetailsForm_Load);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void DetailsForm_Load(object sender, EventArgs e)
    {
        label1.Text = Title;
        label3.Text = LocalizedStrings.GetCaptureHint();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        Keys key = keyData & Keys.KeyCode;
        bool right = Array.IndexOf(RightKeyCodes, (int)((msg.LParam.ToInt64() >> 16) & 0x1FF)) >= 0;
        if (key == Keys.Escape)
        {
            DialogResult = DialogResult.Cancel;
        }
        else
        {
            if (key == Keys.ShiftKey)
                Key = right ? ReplayInterop.ReplayStep.RShiftKey : ReplayInterop.ReplayStep.LShiftKey;
            else if (key == Keys.ControlKey)
                Key = right ? ReplayInterop.ReplayStep.RControlKey : ReplayInterop.ReplayStep.LControlKey;
            else if (key == Keys.Menu)
                Key = right ? ReplayInterop.ReplayStep.RMenu : ReplayInterop.ReplayStep.LMenu;
            else
                Key = (ReplayInterop.ReplayStep)key;
            DialogResult = DialogResult.OK;
        }
        Close();
        return true;
    }
}
