/*
 * A modal dialog for choosing a new counter value. The caller fills it with SetValues, shows it,
 * and reads GetValue after OK. Both text boxes are read-only. The numeric box gets focus when the
 * form is shown and limits the choice to between 1 and the given maximum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

//
// ValuePromptDialog.cs
//
// A form to set a counter's value.
//

public sealed class ValuePromptDialog : Form
{
    private IContainer components;

    private Label     lab_counter;
    private TextBox   txt_oldvalue;
    private TextBox   txt_newvalue;
    private Label     lab_type;
    private NumericUpDown num_newvalue;
    private Label     lab_value;
    private ImageList images;
    private Button but_cancel;
    private Button but_ok;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ValuePromptDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Initializes the form.
    /// </summary>
    /// <param name="title">the counter's legend</param>
    /// <param name="max">the counter's maximum value</param>
    /// <param name="val">the counter's current value</param>
    public void SetValues(String title, int max, int val)
    {
        txt_oldvalue.Text = title;
        txt_newvalue.Text = Convert.ToString(max, CultureInfo.CurrentCulture);
        // Maximum is set before Value so that a value above the previous limit is accepted; a val
        // below 1 or above max throws ArgumentOutOfRangeException.
        num_newvalue.Maximum = max;
        num_newvalue.Value = val;
    }

    /// <summary>
    /// Selects the numeric box when the form is shown.
    /// </summary>
    private void OnFormShown(object sender, EventArgs e)
    {
        // select the numeric box
        num_newvalue.Select();
    }

    /// <summary>
    /// Returns the counter's new value.
    /// </summary>
    public int GetValue()
    {
        return (int) num_newvalue.Value;
    }

    /// <summary>
    /// Accepts the dialog.
    /// </summary>
    private void OnButtonOkClick(object sender, EventArgs e)
    {
        // Cancel needs no handler, since but_cancel's DialogResult and the form's CancelButton
        // close the form with Cancel.
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Cleans up the resources used by the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components owns the ImageList, so this also releases the button images.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Generated Form Code
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuePromptDialog));
        this.lab_counter = new System.Windows.Forms.Label();
        this.txt_oldvalue = new System.Windows.Forms.TextBox();
        this.txt_newvalue = new System.Windows.Forms.TextBox();
        this.lab_type = new System.Windows.Forms.Label();
        this.num_newvalue = new System.Windows.Forms.NumericUpDown();
        this.lab_value = new System.Windows.Forms.Label();
        this.images = new System.Windows.Forms.ImageList(this.components);
        this.but_cancel = new System.Windows.Forms.Button();
        this.but_ok = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.num_newvalue)).BeginInit();
        this.SuspendLayout();
        //
        // lab_counter
        //
        this.lab_counter.AccessibleDescription = null;
        this.lab_counter.AccessibleName = null;
        resources.ApplyResources(this.lab_counter, "lab_counter");
        this.lab_counter.Font = null;
        this.lab_counter.Name = "lab_counter";
        //
        // txt_oldvalue
        //
        this.txt_oldvalue.AccessibleDescription = null;
        this.txt_oldvalue.AccessibleName = null;
        resources.ApplyResources(this.txt_oldvalue, "txt_oldvalue");
        this.txt_oldvalue.BackgroundImage = null;
        this.txt_oldvalue.Font = null;
        this.txt_oldvalue.Name = "txt_oldvalue";
        this.txt_oldvalue.ReadOnly = true;
        //
        // txt_newvalue
        //
        this.txt_newvalue.AccessibleDescription = null;
        this.txt_newvalue.AccessibleName = null;
        resources.ApplyResources(this.txt_newvalue, "txt_newvalue");
        this.txt_newvalue.BackgroundImage = null;
        this.txt_newvalue.Font = null;
        this.txt_newvalue.Name = "txt_newvalue";
        this.txt_newvalue.ReadOnly = true;
        //
        // lab_type
        //
        this.lab_type.AccessibleDescription = null;
        this.lab_type.AccessibleName = null;
        resources.ApplyResources(this.lab_type, "lab_type");
        this.lab_type.Font = null;
        this.lab_type.Name = "lab_type";
        //
        // num_newvalue
        //
        this.num_newvalue.AccessibleDescription = null;
        this.num_newvalue.AccessibleName = null;
        resources.ApplyResources(this.num_newvalue, "num_newvalue");
        this.num_newvalue.Font = null;
        this.num_newvalue.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
        this.num_newvalue.Name = "num_newvalue";
        this.num_newvalue.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
        //
        // lab_value
        //
        this.lab_value.AccessibleDescription = null;
        this.lab_value.AccessibleName = null;
        resources.ApplyResources(this.lab_value, "lab_value");
        this.lab_value.Font = null;
        this.lab_value.Name = "lab_value";
        //
        // images
        //
        this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
        this.images.TransparentColor = System.Drawing.Color.Fuchsia;
        this.images.Images.SetKeyName(0, "");
        this.images.Images.SetKeyName(1, "");
        this.images.Images.SetKeyName(2, "");
        //
        // but_cancel
        //
        this.but_cancel.AccessibleDescription = null;
        this.but_cancel.AccessibleName = null;
        resources.ApplyResources(this.but_cancel, "but_cancel");
        this.but_cancel.BackgroundImage = null;
        this.but_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.but_cancel.Font = null;
        this.but_cancel.ImageList = this.images;
        this.but_cancel.Name = "but_cancel";
        this.but_cancel.UseVisualStyleBackColor = true;
        //
        // but_ok
        //
        this.but_ok.AccessibleDescription = null;
        this.but_ok.AccessibleName = null;
        resources.ApplyResources(this.but_ok, "but_ok");
        this.but_ok.BackgroundImage = null;
        this.but_ok.Font = null;
        this.but_ok.ImageList = this.images;
        this.but_ok.Name = "but_ok";
        this.but_ok.UseVisualStyleBackColor = true;
        this.but_ok.Click += new System.EventHandler(this.OnButtonOkClick);
        //
        // ValuePromptDialog
        //
        this.AcceptButton = this.but_ok;
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = null;
        this.CancelButton = this.but_cancel;
        this.Controls.Add(this.but_cancel);
        this.Controls.Add(this.but_ok);
        this.Controls.Add(this.lab_value);
        this.Controls.Add(this.num_newvalue);
        this.Controls.Add(this.txt_newvalue);
        this.Controls.Add(this.lab_type);
        this.Controls.Add(this.txt_oldvalue);
        this.Controls.Add(this.lab_counter);
        this.Font = null;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = null;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ValuePromptDialog";
        this.ShowInTaskbar = false;
        this.Shown += new System.EventHandler(this.OnFormShown);
        ((System.ComponentModel.ISupportInitialize)(this.num_newvalue)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
