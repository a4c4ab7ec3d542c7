using System;
using System.Windows.Forms;

public sealed partial class InputForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ok = new System.Windows.Forms.Button();
        this.cancel = new System.Windows.Forms.Button();
        this.imagelist = new System.Windows.Forms.ImageList(this.components);
        this.additionalcmdline = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        //
        // additionalcmdline
        //
        this.additionalcmdline.Location = new System.Drawing.Point(12, 12);
        this.additionalcmdline.Name = "additionalcmdline";
        this.additionalcmdline.Size = new System.Drawing.Size(380, 20);
        //
        // ok
        //
        this.ok.Location = new System.Drawing.Point(186, 44);
        this.ok.Name = "ok";
        this.ok.Size = new System.Drawing.Size(100, 28);
        this.ok.Text = "OK";
        this.ok.Click += new System.EventHandler(this.ok_Click);
        //
        // cancel
        //
        this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancel.Location = new System.Drawing.Point(292, 44);
        this.cancel.Name = "cancel";
        this.cancel.Size = new System.Drawing.Size(100, 28);
        this.cancel.Text = "Cancel";
        //
        // InputForm
        //
        this.AcceptButton = this.ok;
        this.CancelButton = this.cancel;
        this.ClientSize = new System.Drawing.Size(404, 84);
        this.Controls.Add(this.additionalcmdline);
        this.Controls.Add(this.ok);
        this.Controls.Add(this.cancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "InputForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Additional command line";
        this.Load += new System.EventHandler(this.InputForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void InputForm_Load(object sender, EventArgs e)
    {
        additionalcmdline.Text = Value;
    }

    private void ok_Click(object sender, EventArgs e)
    {
        Value = additionalcmdline.Text;
        DialogResult = DialogResult.OK;
        Close();
    }
}
