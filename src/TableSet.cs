public sealed partial class TableSet
{
	/// <summary>
	/// Calls InitializeTables so all five table fields hold distinct, empty DataTable instances as
	/// soon as a TableSet exists.
	/// </summary>
	public TableSet()
	{
		this.InitializeTables();
	}
	
	/// <summary>
	/// These are public, writable fields, so callers can replace or null any table after
	/// construction.
	/// </summary>
	public System.Data.DataTable PrimaryTable;
	public System.Data.DataTable SecondaryTable;
	public System.Data.DataTable TertiaryTable;
	public System.Data.DataTable QuaternaryTable;
	public System.Data.DataTable QuinaryTable;

	private void InitializeTables()
	{
		this.PrimaryTable = new System.Data.DataTable();
		this.SecondaryTable = new System.Data.DataTable();
		this.TertiaryTable = new System.Data.DataTable();
		this.QuaternaryTable = new System.Data.DataTable();
		this.QuinaryTable = new System.Data.DataTable();
	}
}
