/*
 * Checks Parameter formatting and graph bounds, that each table holder has its tables once
 * constructed, how SelectionForm stores port and mode in ScanConfig, and MainForm's starting
 * layout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FiatECUScan;
using Xunit;

public class ScannerTests
{
    [Fact]
    public void ParameterReadsBackValueWithUnitsAndOnlyWidensGraphBounds()
    {
        Parameter parameter = new Parameter(null, "speed", "engine speed", "int", "rpm", 0, 2);
        parameter.Value = "800";
        Assert.Equal("800 rpm", parameter.Value);

        parameter.NumericValue = 5;
        parameter.NumericValue = 3;
        // The bounds only widen: after 5 and then 3, the minimum stays 0 and the maximum stays 5,
        // because 3 lies inside that range.
        Assert.Equal(0M, parameter.graphMinValue);
        Assert.Equal(5M, parameter.graphMaxValue);

        parameter.NumericValue = -2;
        Assert.Equal(-2M, parameter.graphMinValue);
    }

    [Fact]
    public void TableHoldersHoldTheirTablesOnceConstructed()
    {
        Assert.NotNull(new TableHolder().Table);
        Assert.NotNull(new ScanData().Table);

        TableSet tableSet = new TableSet();
        object[] tables = { tableSet.PrimaryTable, tableSet.SecondaryTable, tableSet.TertiaryTable, tableSet.QuaternaryTable, tableSet.QuinaryTable };
        Assert.All(tables, Assert.NotNull);
        // Five distinct references in the set show that each property holds its own table, not a
        // shared one.
        Assert.Equal(5, new System.Collections.Generic.HashSet<object>(tables).Count);
    }

    [Fact]
    public void SelectionFormStoresThePortAndModeOnOkOnly()
    {
        try
        {
            using (SelectionForm dialog = new SelectionForm())
            {
                // The dialog is shown modelessly so the test can work its controls before clicking
                // a button.
                dialog.Show();
                ComboBox modeComboBox = (ComboBox)dialog.Controls["modeComboBox"];
                Assert.Equal(0, modeComboBox.SelectedIndex);
                dialog.Controls["portComboBox"].Text = "/dev/ttyUSB0";
                modeComboBox.SelectedIndex = 1;
                ((Button)dialog.Controls["okButton"]).PerformClick();
            }
            Assert.Equal("/dev/ttyUSB0", ScanConfig.GetPortName());
            // Combo index 1 is stored as mode 2, so the stored mode is one more than the combo
            // index.
            Assert.Equal(2, ScanConfig.GetMode());

            using (SelectionForm dialog = new SelectionForm())
            {
                dialog.Show();
                ComboBox modeComboBox = (ComboBox)dialog.Controls["modeComboBox"];
                // A new dialog reads back the stored mode and port, so values saved on OK carry
                // over to later instances.
                Assert.Equal(1, modeComboBox.SelectedIndex);
                Assert.Equal("/dev/ttyUSB0", dialog.Controls["portComboBox"].Text);
                dialog.Controls["portComboBox"].Text = "/dev/ttyS1";
                modeComboBox.SelectedIndex = 0;
                ((Button)dialog.Controls["cancelButton"]).PerformClick();
            }
            // Cancel leaves ScanConfig as it was.
            Assert.Equal("/dev/ttyUSB0", ScanConfig.GetPortName());
            Assert.Equal(2, ScanConfig.GetMode());

            ScanConfig.SetMode(3);
            // Mode 3 maps to combo index 2, which is past the two entries, so construction throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => new SelectionForm());
        }
        finally
        {
            // Puts the shared static mode back to 1 so later tests start from it.
            ScanConfig.SetMode(1);
        }
    }

    [Fact]
    public void MainFormShowsThePortMenuAndAnEmptyParameterGrid()
    {
        using (MainForm mainForm = new MainForm())
        {
            mainForm.Show();
            Assert.Equal("Port", mainForm.MainMenuStrip.Items[0].Text);
            DataGridView grid = Assert.Single(mainForm.Controls.OfType<DataGridView>());
            // AllowUserToAddRows is off, so the unbound grid has no rows, not even the new-row
            // placeholder.
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
