/*
 * Lets the user pick a serial port name and a mode: the dialog shows the values held in the static
 * ScanConfig when it opens and writes them back when OK is clicked. ScanConfig keeps both values
 * in static fields for the life of the process and falls back to a default port name until one is
 * set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SelectionForm : Form
{
    private IContainer components;

    private Button okButton;

    private Button cancelButton;

    private Label portLabel;

    private ComboBox portComboBox;

    private ComboBox modeComboBox;

    private Label modeLabel;

    public SelectionForm()
    {
        this.InitializeComponent();
        // Modes are stored starting at 1 while combo indexes start at 0, so the default mode 1
        // selects the first item.
        this.modeComboBox.SelectedIndex = ScanConfig.GetMode() - 1;
        // Runs after InitializeComponent, so the combo already exists when the stored port is
        // shown.
        this.portComboBox.Text = ScanConfig.GetPortName();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        ScanConfig.SetPortName(this.portComboBox.Text);
        // Reverses that shift: index 2 is stored as mode 3, and with nothing selected
        // SelectedIndex is -1, which stores 0.
        ScanConfig.SetMode(this.modeComboBox.SelectedIndex + 1);
    }
}

public static class ScanConfig
{
    private static string portName;

    private static string defaultPort = ResourceStrings.LookupString(-1005388157);

    private static int mode = 1;

    private static string defaultTitle = ResourceStrings.LookupString(-1005396836);

    private static int lastError = 0;

    private static bool firstStart = true;

    public static int GetMode()
    {
        return mode;
    }

    public static void SetMode(int value)
    {
        mode = value;
    }

    public static string GetPortName()
    {
        // Only null falls back to the default; an empty string set through SetPortName is returned
        // as it is.
        return portName ?? defaultPort;
    }

    public static void SetPortName(string value)
    {
        portName = value;
    }
}
