/*
 * Binds the grid to activeParameters, redraws one row by index, records a row's current
 * NumericValue into its history, and opens the port dialog modally from the menu.
 */
using System;

public sealed partial class MainForm
{
    private void RefreshRows()
    {
        this.dataGridView1.DataSource = this.activeParameters;
    }

    private void RefreshRows(int rowIndex)
    {
        this.dataGridView1.InvalidateRow(rowIndex);
    }

    private void ProcessRowAt(int rowIndex)
    {
        this.activeParameters[rowIndex].history.Add(this.activeParameters[rowIndex].NumericValue);
    }

    private void MenuItem1Click(object sender, EventArgs e)
    {
        using (SelectionForm selectionForm = new SelectionForm())
        {
            selectionForm.ShowDialog(this);
        }
    }
}
