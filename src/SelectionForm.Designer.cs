using System.IO.Ports;
using System.Windows.Forms;

public sealed partial class SelectionForm
{
    private void InitializeComponent()
    {
        this.portLabel = new Label();
        this.portComboBox = new ComboBox();
        this.modeLabel = new Label();
        this.modeComboBox = new ComboBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        //
        // portLabel
        //
        this.portLabel.AutoSize = true;
        this.portLabel.Location = new System.Drawing.Point(12, 15);
        this.portLabel.Name = "portLabel";
        this.portLabel.Text = "Port";
        //
        // portComboBox
        //
        this.portComboBox.Items.AddRange(SerialPort.GetPortNames());
        this.portComboBox.Location = new System.Drawing.Point(70, 12);
        this.portComboBox.Name = "portComboBox";
        this.portComboBox.Size = new System.Drawing.Size(150, 21);
        this.portComboBox.TabIndex = 0;
        //
        // modeLabel
        //
        this.modeLabel.AutoSize = true;
        this.modeLabel.Location = new System.Drawing.Point(12, 45);
        this.modeLabel.Name = "modeLabel";
        this.modeLabel.Text = "Mode";
        //
        // modeComboBox
        //
        this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.modeComboBox.Items.AddRange(new object[] { "ELM327", "KKL" });
        this.modeComboBox.Location = new System.Drawing.Point(70, 42);
        this.modeComboBox.Name = "modeComboBox";
        this.modeComboBox.Size = new System.Drawing.Size(150, 21);
        this.modeComboBox.TabIndex = 1;
        //
        // okButton
        //
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(64, 80);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 2;
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.OkButtonClick);
        //
        // cancelButton
        //
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(145, 80);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = "Cancel";
        //
        // SelectionForm
        //
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(234, 115);
        this.Controls.Add(this.portLabel);
        this.Controls.Add(this.portComboBox);
        this.Controls.Add(this.modeLabel);
        this.Controls.Add(this.modeComboBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SelectionForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
