/*
 * Holds the main window's state for a serial-port scanning tool: designer-built controls, a serial
 * port, grids, timers, and a set of configuration numbers and lookup tables. The constructor fills
 * all of these fields before the controls are created. It then calls RefreshRows. The nested
 * RowAction class lets work for one row be handed around as a parameterless call that still knows
 * its row index. A group of delegate types describes callbacks: most take no arguments, one takes
 * a log message and one takes a command byte array. ScanData wraps a single DataTable that starts
 * empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Owns the designer-created components; Dispose releases it only when disposing is true, and
    /// skips it when it is null.
    /// </summary>
    private IContainer components;

    private TabControl tabControl;

    private TabPage tabPage1;

    private MenuStrip menuStrip;

    private ToolStripMenuItem menuItem1;

    private ToolStripMenuItem menuItem2;

    private StatusStrip statusStrip;

    private SerialPort serialPort;

    private DataGridView dataGridView1;

    private ToolStripStatusLabel statusLabel1;

    private ToolStripStatusLabel statusLabel2;

    private TabPage tabPage2;

    private TabPage tabPage3;

    private TabPage tabPage4;

    private TabPage tabPage5;

    private DataGridView dataGridView2;

    private Timer timer1;

    private TextBox textBox1;

    private Label label1;

    private ComboBox comboBox1;

    private HScrollBar hScrollBar;

    private Button button1;

    private Button button2;

    private Panel panel1;

    private Button button3;

    private Label label2;

    private DataGridView dataGridView3;

    private TextBox textBox2;

    private TabPage tabPage6;

    private TabPage tabPage7;

    private TextBox textBox3;

    private DataGridView dataGridView4;

    private TextBox textBox4;

    private DataGridView dataGridView5;

    private Label label3;

    private ComboBox comboBox2;

    private DoubleBufferedPanel doubleBufferedPanel;

    private Button button4;

    private Label label4;

    private Button button5;

    private TextBox textBox5;

    private DataGridView dataGridView6;

    private Label label5;

    private DataGridViewCheckBoxColumn checkBoxColumn1;

    private DataGridViewTextBoxColumn textBoxColumn1;

    private DataGridViewTextBoxColumn textBoxColumn2;

    private DataGridViewTextBoxColumn textBoxColumn3;

    private DataGridViewTextBoxColumn textBoxColumn4;

    private DataGridViewTextBoxColumn textBoxColumn5;

    private DataGridViewCheckBoxColumn checkBoxColumn2;

    private DataGridViewTextBoxColumn textBoxColumn6;

    private DataGridViewTextBoxColumn textBoxColumn7;

    private DataGridViewTextBoxColumn textBoxColumn8;

    private DataGridViewTextBoxColumn textBoxColumn9;

    private DataGridViewTextBoxColumn textBoxColumn10;

    private DataGridViewCheckBoxColumn checkBoxColumn3;

    private DataGridViewTextBoxColumn textBoxColumn11;

    private DataGridViewTextBoxColumn textBoxColumn12;

    private DataGridViewTextBoxColumn textBoxColumn13;

    private DataGridViewTextBoxColumn textBoxColumn14;

    private DataGridViewTextBoxColumn textBoxColumn15;

    private Timer timer2;

    private DataGridViewTextBoxColumn textBoxColumn16;

    private DataGridViewTextBoxColumn textBoxColumn17;

    private DataGridViewTextBoxColumn textBoxColumn18;

    private DataGridViewTextBoxColumn textBoxColumn19;

    private DataGridViewTextBoxColumn textBoxColumn20;

    private DataGridViewCheckBoxColumn checkBoxColumn4;

    private DataGridViewTextBoxColumn textBoxColumn21;

    private DataGridViewTextBoxColumn textBoxColumn22;

    private DataGridViewTextBoxColumn textBoxColumn23;

    private DataGridViewTextBoxColumn textBoxColumn24;

    private DataGridViewTextBoxColumn textBoxColumn25;

    private SaveFileDialog saveFileDialog;

    private TabPage tabPage8;

    private Button button6;

    private Button button7;

    private DataGridView dataGridView7;

    private Button button8;

    private Label label6;

    private Label label7;

    private Panel panel2;

    private Button button9;

    private Label label8;

    private DataGridView dataGridView8;

    private DataGridView dataGridView9;

    private Label label9;

    private Label label10;

    private DataGridViewTextBoxColumn textBoxColumn26;

    private DataGridViewTextBoxColumn textBoxColumn27;

    private DataGridViewTextBoxColumn textBoxColumn28;

    private DataGridViewTextBoxColumn textBoxColumn29;

    private DataGridViewTextBoxColumn textBoxColumn30;

    private DataGridViewTextBoxColumn textBoxColumn31;

    private DataGridViewTextBoxColumn textBoxColumn32;

    private DataGridViewTextBoxColumn textBoxColumn33;

    private DataGridViewTextBoxColumn textBoxColumn34;

    private DataGridViewTextBoxColumn textBoxColumn35;

    private DataGridViewTextBoxColumn textBoxColumn36;

    private Label label11;

    private Button button10;

    private TextBox textBox6;

    private Button button11;

    private ToolStripStatusLabel statusLabel3;

    private DataGridViewCheckBoxColumn checkBoxColumn5;

    private DataGridViewTextBoxColumn textBoxColumn37;

    private DataGridViewTextBoxColumn textBoxColumn38;

    private DataGridViewTextBoxColumn textBoxColumn39;

    private DataGridViewTextBoxColumn textBoxColumn40;

    private DataGridViewTextBoxColumn textBoxColumn41;

    private Label label12;

    private SplitContainer splitContainer;

    private int maxGraphItems;

    private int stepSize;

    private int graphHeight;

    private int connectTimeout;

    private int responseTimeout;

    private int retryDelay;

    private int retryCount;

    private int readInterval;

    private int readRetries;

    private int maxRows;

    private int maxErrors;

    private int graphWidth;

    private bool isReading;

    private bool isWriting;

    private Color[] graphColors;

    private int[] intervals;

    private string[] intervalNames;

    private long lastTick;

    private long startTick;

    private long pollInterval;

    private int protocol;

    private byte ecuAddress;

    private FiatECUScan.Parameter[] activeParameters;

    private FiatECUScan.Parameter[] parameterSet1;

    private FiatECUScan.Parameter[] parameterSet2;

    private FiatECUScan.Parameter[] parameterSet3;

    private FiatECUScan.Parameter[] parameterSet4;

    private long sentCount;

    private long receivedCount;

    private bool isConnected;

    private bool isScanning;

    private bool firstRun;

    private bool stopRequested;

    private StringBuilder logBuilder;

    private int selectedIndex;

    private int visibleCount;

    private int page;

    private int scrollPosition;

    private bool autoScroll;

    private List<FiatECUScan.ErrorCode> errorCodes;

    private List<string> logLines;

    private string currentTitle;

    private Stopwatch stopwatch;

    private Random random;

    /// <summary>
    /// The constructor does not assign this, so it holds null until a CommandSender is stored in
    /// it; invoking it before then would throw NullReferenceException.
    /// </summary>
    private CommandSender commandSender;

    private byte[] keyData1;

    private byte[] keyData2;

    private string[] formatNames;

    private float scaleFactor;

    private string portName;

    private byte[] bitMasks;

    private decimal[] powersOfTen;


    /// <summary>
    /// Static, so one value is shared by all MainForm instances; the constructor does not set
    /// either comparer, so both start null.
    /// </summary>
    private static Comparison<FiatECUScan.Parameter> parameterComparer1;

    private static Comparison<FiatECUScan.Parameter> parameterComparer2;

    /// <summary>
    /// Assigns every default first, then builds the controls with InitializeComponent, and only
    /// then calls RefreshRows, so that call runs against a form whose designer controls already
    /// exist.
    /// </summary>
    public MainForm()
    {
        this.maxGraphItems = 8;
        this.stepSize = 20;
        this.graphHeight = 70;
        this.connectTimeout = 5000;
        this.responseTimeout = 800;
        this.retryDelay = 2000;
        this.retryCount = 3;
        this.readInterval = 1000;
        this.readRetries = 3;
        this.maxRows = 40;
        this.maxErrors = 3;
        this.graphWidth = 350;
        // Twenty colors, so any lookup by series index must stay below graphColors.Length; index
        // 19, the last one, gives Gray.
        this.graphColors = new Color[] { Color.Blue, Color.Red, Color.Green, Color.DarkRed, Color.Orange, Color.DarkCyan, Color.DarkBlue, Color.DarkGreen, Color.DarkOrange, Color.DarkTurquoise, Color.Gold, Color.LavenderBlush, Color.Navy, Color.OrangeRed, Color.SeaGreen, Color.SandyBrown, Color.MediumSlateBlue, Color.Indigo, Color.HotPink, Color.Gray };

        // Interval choices in milliseconds, slowest first: 3000, 2000, 1000, down to 100. This
        // array is parallel to intervalNames, so both must keep the same length and order.
        this.intervals = new int[] { 3000, 2000, 1000, 750, 600, 500, 300, 200, 100 };

        // Nine lookups, resolved once when the form is built; adding an entry to intervals needs a
        // matching lookup at the same position here.
        this.intervalNames = new string[] { ResourceStrings.LookupString(-1005401038), ResourceStrings.LookupString(-1005401023), ResourceStrings.LookupString(-1005401004), ResourceStrings.LookupString(-1005400997), ResourceStrings.LookupString(-1005400978), ResourceStrings.LookupString(-1005400964), ResourceStrings.LookupString(-1005400958), ResourceStrings.LookupString(-1005400944), ResourceStrings.LookupString(-1005400922) };

        this.pollInterval = 500L;
        this.firstRun = true;
        this.logBuilder = new StringBuilder();
        // Paging starts at 1 rather than 0.
        this.page = 1;
        this.autoScroll = true;
        this.logLines = new List<string>();
        this.currentTitle = string.Empty;
        this.stopwatch = new Stopwatch();
        this.random = new Random();
        // Both arrays are allocated zero-filled at fixed lengths of 13 and 22 bytes; writing past
        // those lengths throws IndexOutOfRangeException.
        this.keyData1 = new byte[13];

        this.keyData2 = new byte[22];

        // Nineteen localized names, looked up once here, so code that indexes formatNames must
        // keep its index between 0 and 18.
        this.formatNames = new string[] { ResourceStrings.LookupString(-1005400908), ResourceStrings.LookupString(-1005400902), ResourceStrings.LookupString(-1005400873), ResourceStrings.LookupString(-1005400843), ResourceStrings.LookupString(-1005400822), ResourceStrings.LookupString(-1005400775), ResourceStrings.LookupString(-1005400721), ResourceStrings.LookupString(-1005400709), ResourceStrings.LookupString(-1005400682), ResourceStrings.LookupString(-1005400659), ResourceStrings.LookupString(-1005400642), ResourceStrings.LookupString(-1005400630), ResourceStrings.LookupString(-1005400578), ResourceStrings.LookupString(-1005400529), ResourceStrings.LookupString(-1005400502), ResourceStrings.LookupString(-1005400462), ResourceStrings.LookupString(-1005400429), ResourceStrings.LookupString(-1005400386), ResourceStrings.LookupString(-1005400356) };

        this.scaleFactor = 1f;
        this.portName = string.Empty;
        // Entry i equals 1 << i, so bitMasks[5] is 0x20; ANDing a byte with bitMasks[i] tests bit
        // i, for indexes 0 through 7 only.
        this.bitMasks = new byte[] { 1, 2, 4, 8, 0x10, 0x20, 0x40, 0x80 };

        // Entry i is ten to the power i, from 1 at index 0 up to 1000000000 at index 9. Decimal
        // keeps each value exact, so dividing 1234 by powersOfTen[2] gives exactly 12.34.
        this.powersOfTen = new decimal[] { 1M, 10M, 100M, 1000M, 10000M, 100000M, 1000000M, 10000000M, 100000000M, 1000000000M };

        this.InitializeComponent();
        this.RefreshRows();
    }

    /// <summary>
    /// Releases the designer container only on an explicit dispose, not from a finalizer, and
    /// always lets the base Form finish its own cleanup afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Carries a row index together with its form, so the work for one row can be passed as a
    /// parameterless method that fits argument-free delegates such as StepCallback. Each instance
    /// keeps its own rowIndex, so several pending calls never share one value.
    /// </summary>
    private sealed class RowAction
    {
        public int rowIndex;
        public MainForm owner;

        /// <summary>
        /// Forwards to the owner's ProcessRowAt with the stored index; owner must be set before
        /// this is called, or the call throws.
        /// </summary>
        public void ProcessRow()
        {
            this.owner.ProcessRowAt(this.rowIndex);
        }

        /// <summary>
        /// Uses the RefreshRows overload that takes a row index, unlike the parameterless call made
        /// in the constructor.
        /// </summary>
        public void RefreshRow()
        {
            this.owner.RefreshRows(this.rowIndex);
        }
    }
    /// <summary>
    /// Argument-free callback shape; a RowAction method can be bound to it.
    /// </summary>
    private delegate void StepCallback();

    private delegate void ReadCallback();

    private delegate void WriteCallback();

    private delegate void ConnectCallback();

    private delegate void DisconnectCallback();

    /// <summary>
    /// The only callback type here that carries text.
    /// </summary>
    private delegate void LogCallback(string message);

    private delegate void RefreshCallback();

    private delegate void ClearCallback();

    private delegate void CompleteCallback();

    /// <summary>
    /// Takes the raw command bytes; the commandSender field is of this type.
    /// </summary>
    private delegate void CommandSender(byte[] command);
}

public sealed partial class ScanData
{
    /// <summary>
    /// Public and replaced with a new table by InitializeTable; that table has no columns and no
    /// rows until code adds them.
    /// </summary>
    public DataTable Table;

    /// <summary>
    /// Creates the table during construction, so Table is not null right after new ScanData().
    /// </summary>
    public ScanData()
    {
        InitializeTable();
    }

    private void InitializeTable()
    {
        this.Table = new DataTable();
    }
}
