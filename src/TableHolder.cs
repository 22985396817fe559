using System.Windows.Forms;
using System.Data;

public sealed partial class TableHolder
{
    public DataTable Table;

    /// <summary>
    /// Calls jj during construction, before any caller can reach this holder.
    /// </summary>
    public TableHolder()
    {
        jj();
    }

    private void jj()
    {
        this.Table = new DataTable();
    }
}
