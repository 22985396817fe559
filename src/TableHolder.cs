using System.Windows.Forms;
using System.Data;

public sealed partial class TableHolder
{
    public DataTable Table;

    /// <summary>
    /// Calls InitializeTable during construction, before any caller can reach this holder.
    /// </summary>
    public TableHolder()
    {
        InitializeTable();
    }

    private void InitializeTable()
    {
        this.Table = new DataTable();
    }
}
