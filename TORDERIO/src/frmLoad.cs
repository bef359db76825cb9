/*
 * Shows an applied load's cases in a grid and lets the user add, edit or delete them.
 * UpdateControls rebuilds the grid from the load, converting to metric only for display,
 * renumbering each case and keeping the selected row where possible. Add and Edit open
 * frmLoadLayer on a case index with the dialog's transaction. Delete raises the base delete event.
 * Each handler marks the load dirty when something changed and redraws the grid.
 */
using System;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// MFAD applied load editor: the load name and a list of up to CLoad.MaxLoadLayers load cases
    /// (shear, moment and axial load at the top of the shaft), each edited through frmLoadLayer
    /// inside the dialog's database transaction.
    /// </summary>
    public partial class frmLoad : frmLoadBase
    {
        public frmLoad()
        {
            InitializeComponent();
        }

        public override void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            base.UpdateControls(DataSection, updateWritableFields);

            CLoad load = (CLoad)DataSection;
            bool english = ActiveUnits == MeasurementUnits.English;

            gridLoad.Columns["Shear"].HeaderText = english ? "Shear Load\n[kips]" : "Shear Load\n[kN]";
            gridLoad.Columns["Moment"].HeaderText = english ? "Moment\n[kip-ft]" : "Moment\n[kN-m]";
            gridLoad.Columns["Axial"].HeaderText = english ? "Axial Load\n[kips]" : "Axial Load\n[kN]";

            // The row index is read before Clear, which drops the current row. After deleting the
            // last of 3 rows, index 2 is clamped to 1.
            int currentRow = (gridLoad.CurrentRow != null) ? gridLoad.CurrentRow.Index : 0;
            gridLoad.Rows.Clear();

            for (int i = 0; i < load.LayerCount; i++)
            {
                CLoadLayer layer = load[i];
                // Slots are numbered from 1, which is what frmLoadLayer and the database delete
                // expect (LoadNumber - 1 is the slot).
                layer.LoadNumber = i + 1;

                // Values are stored in English units (kips, kip-ft).
                gridLoad.Rows.Add(
                    layer.LoadLayerID.ToString(),
                    layer.LoadNumber.ToString(),
                    layer.Name,
                    (english ? layer.ShearLoad : UnitConverter.convert(layer.ShearLoad, "kips", "kN")).ToString("0.##"),
                    (english ? layer.Moment : UnitConverter.convert(layer.Moment, "kip-ft", "kN-m")).ToString("0.##"),
                    (english ? layer.AxialLoad : UnitConverter.convert(layer.AxialLoad, "kips", "kN")).ToString("0.##"));
            }

            if (gridLoad.Rows.Count > 0)
            {
                // Column 0 is hidden, so the current cell is set in column 1.
                gridLoad.CurrentCell = gridLoad[1, Math.Min(currentRow, gridLoad.Rows.Count - 1)];
            }

            // Add is also guarded in cmdAdd_Click, since the button state only reflects the last
            // redraw.
            cmdAdd.Enabled = load.LayerCount < CLoad.MaxLoadLayers;
            cmdEdit.Enabled = load.LayerCount > 0;
            cmdDelete.Enabled = load.LayerCount > 0;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            if (!m_Load.CheckForMultipleAssociations())
                return;

            // LayerCount is the next free zero-based slot: with 2 cases it is 2, shown as load
            // number 3.
            int layerNo = m_Load.LayerCount;
            if (layerNo >= CLoad.MaxLoadLayers)
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Maximum of " + CLoad.MaxLoadLayers + " load cases allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmLoadLayer dialog = new frmLoadLayer(this);
            dialog.LoadData(m_Load, layerNo, true, m_dbTransaction);

            if (dialog.ShowDialog(this) == DialogResult.OK)
                m_Load.DirtyFlag = true;
            // The grid is redrawn even on Cancel, so it matches whatever the case dialog left in
            // m_Load.
            UpdateControls(m_Load, false);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (gridLoad.CurrentRow == null || !m_Load.CheckForMultipleAssociations())
                return;

            frmLoadLayer dialog = new frmLoadLayer(this);
            // The grid row index is the case index because rows are added in case order and never
            // sorted here.
            dialog.LoadData(m_Load, gridLoad.CurrentRow.Index, false, m_dbTransaction);

            if (dialog.ShowDialog(this) == DialogResult.OK)
                m_Load.DirtyFlag = true;
            UpdateControls(m_Load, false);
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (gridLoad.CurrentRow == null)
                return;

            CLoadLayer layer = m_Load[gridLoad.CurrentRow.Index];
            if (layer != null && m_Load.CheckForMultipleAssociations())
            {
                RaiseDeleteLoadLayerEvent(layer);
                // The load is marked dirty so that OK commits the transaction holding the delete;
                // with a clean load OK rolls the transaction back.
                m_Load.DirtyFlag = true;
                UpdateControls(m_Load, false);
            }
        }

        private void gridLoad_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells give a row index of -1, which must not open an edit.
            if (e.RowIndex >= 0)
                cmdEdit_Click(sender, e);
        }
    }
}
