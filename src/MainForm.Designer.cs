using System.Windows.Forms;

public sealed partial class MainForm
{
    private void InitializeComponent()
    {
        this.menuStrip = new MenuStrip();
        this.menuItem1 = new ToolStripMenuItem();
        this.dataGridView1 = new DataGridView();
        this.menuStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
        this.SuspendLayout();
        //
        // menuStrip
        //
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuItem1 });
        this.menuStrip.Name = "menuStrip";
        //
        // menuItem1
        //
        this.menuItem1.Name = "menuItem1";
        this.menuItem1.Text = "Port";
        this.menuItem1.Click += new System.EventHandler(this.MenuItem1Click);
        //
        // dataGridView1
        //
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.Dock = DockStyle.Fill;
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        //
        // MainForm
        //
        this.ClientSize = new System.Drawing.Size(800, 450);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.menuStrip);
        this.MainMenuStrip = this.menuStrip;
        this.Name = "MainForm";
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
