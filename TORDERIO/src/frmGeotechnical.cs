/*
 * Edits one geotechnical record (its name, depth to water, nominal-properties flag and up to ten
 * soil or rock layers shown in a read-only grid) inside one database transaction that LoadData
 * opens. LoadData picks a new, cloned or existing mode, snapshots the record into
 * m_GeotechnicalCopy and fills the controls through UpdateControls. Add, Edit, Delete and Import
 * write layers through that shared transaction, and the first three push header edits first via
 * UpdateGeoBeforeLayer. OK validates, raises the static add or update event and commits; Cancel
 * rolls back and, for an edited existing record, restores the snapshot. Either way
 * FinishedWithForm hides the form for reuse, and FormClosing routes any other close attempt
 * through OK or Cancel, with the shared DirtyFlag deciding when to prompt.
 */
namespace TORDERIO;

using TORDERIO.Database;
using TORDERIO.Validation;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

public partial class frmGeotechnical : Form, IFADDataSectionForms
{
    #region Constructor, Initializers and Form Handlers
    /// <summary>
    /// Pairs each of the three input controls with its validation method, so ValidateData and the
    /// import can run all three in one pass.
    /// </summary>
    public frmGeotechnical()
    {
        InitializeComponent();

        this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;

        validationList = new ValidationMethodList(
            new ValidationMethodInfo(txtGeotechnicalName, ValidateGeotechnicalName),
            new ValidationMethodInfo(tucDepthToWater, ValidateDepthToWater),
            new ValidationMethodInfo(chkNominalValues, ValidateNominalValues)
        );

        validationList.AttachAll();
    }

    /// <summary>
    /// For an existing record this is the very instance passed to LoadData, so edits show on it at
    /// once; Cancel puts the snapshot back into it.
    /// </summary>
    CGeotechnical m_Geotechnical;
    /// <summary>
    /// Snapshot taken in LoadData right after the transaction opens; Cancel calls Copy with the two
    /// arguments in the opposite order, and the cleanup after Cancel checks its GeotechnicalID.
    /// </summary>
    CGeotechnical m_GeotechnicalCopy;
    /// <summary>
    /// Holds the layer most recently picked for deletion.
    /// </summary>
    CGeotechnicalLayer m_GeotechnicalLayer;
    /// <summary>
    /// True for a new or cloned record until UpdateGeoBeforeLayer first adds it; OK uses it to
    /// choose the add event over the update event.
    /// </summary>
    bool m_NewGeotechnical;
    /// <summary>
    /// Only changes which prompt Cancel shows.
    /// </summary>
    bool m_ClonedGeotechnical;
    /// <summary>
    /// Set by FinishedWithForm and cleared when the form becomes visible again; FormClosing lets a
    /// close go ahead only while this is set.
    /// </summary>
    bool m_Closing = false;
    /// <summary>
    /// Set by setCurrentCase and reset to zero by FinishedWithForm.
    /// </summary>
    long m_UpdatingCaseId = 0;
    /// <summary>
    /// Opened once per LoadData and passed to every event and database call here, so all layer
    /// edits commit or roll back together.
    /// </summary>
    OleDbTransaction m_dbTransaction = null;

    private readonly ValidationMethodList validationList;

    /// <summary>
    /// Each validator adds or removes messages under one group key, so a later pass replaces or
    /// clears what an earlier pass reported.
    /// </summary>
    private const string ValidationGroup_GeotechName = "01_ValidationGroup_GeotechName";
    private const string ValidationGroup_DepthToWater = "02_ValidationGroup_DepthToWater";
    private const string ValidationGroup_NominalValues = "03_ValidationGroup_NominalValues";
    #endregion

    #region Events
    //Add Geotechnical Event
    public delegate void AddGeotechnicalEventHandler(CGeotechnical AddGeotechnicalEventData, OleDbTransaction transaction);
    /// <summary>
    /// Static, so handlers are shared by every instance of this form and stay attached after the
    /// form is hidden.
    /// </summary>
    public static event AddGeotechnicalEventHandler AddGeotechnicalEvent;
    /// <summary>
    /// Hands the edited record and the open transaction to subscribers so their insert happens
    /// inside the transaction that OK commits.
    /// </summary>
    public void RaiseAddGeotechnicalEvent()
    {
        // Copying the delegate first means the null check and the call use the same handler list.
        AddGeotechnicalEventHandler tempEvent = AddGeotechnicalEvent;

        if (tempEvent != null)
        {

            tempEvent(m_Geotechnical, m_dbTransaction);
        }
        // Once added, the record stays dirty so OK commits the transaction that holds it.
        m_Geotechnical.DirtyFlag = true;
    }

    //Update Geotechnical Event
    public delegate void UpdateGeotechnicalEventHandler(CGeotechnical UpdateGeotechnicalEventData, OleDbTransaction transaction);
    public static event UpdateGeotechnicalEventHandler UpdateGeotechnicalEvent;
    /// <summary>
    /// Same pattern as the add event; FinishedWithForm also raises this on every close path.
    /// </summary>
    public void RaiseUpdateGeotechnicalEvent()
    {
        UpdateGeotechnicalEventHandler tempEvent = UpdateGeotechnicalEvent;

        if (tempEvent != null)
        {

            tempEvent(m_Geotechnical, m_dbTransaction);
        }
    }

    //Delete Geotechnical Layer Event
    public delegate void DeleteGeotechnicalLayerEventHandler(CGeotechnical DeleteGeotechnicalEventData, CGeotechnicalLayer DeleteGeotechnicalLayerEventData, OleDbTransaction transaction);
    public static event DeleteGeotechnicalLayerEventHandler DeleteGeotechnicalLayerEvent;
    /// <summary>
    /// Layer is an index into Layers, read only when a subscriber exists; unlike the other raisers
    /// it uses the transaction passed in, not m_dbTransaction.
    /// </summary>
    public void RaiseDeleteGeotechnicalEvent(int Layer, OleDbTransaction transaction)
    {
        DeleteGeotechnicalLayerEventHandler tempEvent = DeleteGeotechnicalLayerEvent;

        if (tempEvent != null)
        {
            // Remembers the layer so the handler and any later code see the same object.
            m_GeotechnicalLayer = m_Geotechnical.Layers[Layer];
            tempEvent(m_Geotechnical, m_GeotechnicalLayer, transaction);
        }
        //Removing dirty flag so changes won't be checked for when cancel is pressed
        m_Geotechnical.DirtyFlag = false;

    }

    //Ok Button Click
    private void cmdOk_Click(Object sender, EventArgs e)
    {
        // Not dirty means nothing to keep, so the else branch rolls back; when dirty, the form
        // stays open unless CheckForMultipleAssociations and validation both pass.
        if (m_Geotechnical.DirtyFlag)
        {
            if (m_Geotechnical != null && m_Geotechnical.CheckForMultipleAssociations())
            {
                // Pushes the name, depth and flag into the record first so the add or update event
                // carries the current values.
                UnloadControls(m_Geotechnical);
                if (ValidateData(m_Geotechnical))
                {

                    // A record already added by UpdateGeoBeforeLayer has this cleared, so it gets
                    // an update rather than a second add.
                    if (m_NewGeotechnical == true)
                    {
                        RaiseAddGeotechnicalEvent();
                    }
                    else
                    {
                        RaiseUpdateGeotechnicalEvent();
                    }
                    // Commit comes after the event so the event's writes, made in this
                    // transaction, are kept.
                    CDatabase.CommitTransaction(m_dbTransaction);
                    // FinishedWithForm's own rollback runs only while the transaction still has a
                    // connection.
                    FinishedWithForm();
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        else
        {
            // Discards anything written in the transaction, since the record is not marked dirty.
            CDatabase.RollbackTransaction(m_dbTransaction);
            FinishedWithForm();
            this.DialogResult = DialogResult.OK;
        }
    }

    //Cancel Button Click
    private void cmdCancel_Click(Object sender, EventArgs e)
    {
        // Branches are tried in order. A clone starts as new and dirty, so the first branch
        // catches it; the cloned branch is reached only once a clone is no longer dirty or no
        // longer new (after UpdateGeoBeforeLayer). Answering No in any prompt leaves the form open
        // with the transaction still active.
        if (m_NewGeotechnical && m_Geotechnical.DirtyFlag)
        {
            if (MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
            "This new geotechnical record and all its layers will be lost.\n" +
            "Are you sure you wish to close without saving?",
            "Lose Changes?",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Rolls back every write made since LoadData, including layers added through the
                // layer dialog.
                CDatabase.RollbackTransaction(m_dbTransaction);
                FinishedWithForm();
                this.DialogResult = DialogResult.Cancel;
            }
        }
        else if (m_ClonedGeotechnical)
        {
            if (MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
            "This cloned geotechnical record and all its layers will be lost.\n" +
            "Are you sure you wish to close without saving?",
            "Lose Changes?",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                CDatabase.RollbackTransaction(m_dbTransaction);
                FinishedWithForm();
                this.DialogResult = DialogResult.Cancel;
            }
        }
        else if (m_Geotechnical.DirtyFlag)
        {
            if (MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
            "All changes in this geotechnical record and its layers will be lost.\n" +
            "Are you sure you wish to close without saving?",
            "Lose Changes?",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Existing records are edited in place, so the snapshot is written back into the
                // live object before the database changes are rolled back.
                CGeotechnical.Copy(m_Geotechnical, m_GeotechnicalCopy);
                CDatabase.RollbackTransaction(m_dbTransaction);
                FinishedWithForm();
                this.DialogResult = DialogResult.Cancel;
            }
        }
        else
        {
            // Nothing changed, so the rollback and close happen without asking.
            CDatabase.RollbackTransaction(m_dbTransaction);
            FinishedWithForm();
            this.DialogResult = DialogResult.Cancel;
        }
        // A new or cloned record added inside the rolled-back transaction has no row, so it
        // leaves the collection and the library tree.
        if (m_Closing && m_GeotechnicalCopy.GeotechnicalID == 0 && m_Geotechnical.ExistsInDatabase && CSystemState.GeotechnicalCollection.Remove(CSystemState.NewestGeotechnicalID))
            CLibraryExplorer.Init(TreeStateContainer.NewNodeHandlingMethod.Nothing);
    }

    //Clean up the form and hide
    public void FinishedWithForm()
    {
        // Set first so the FormClosing handler and the cleanup at the end of Cancel see that the
        // form is finishing.
        m_Closing = true;
        // Leaves no rows behind for the next LoadData, which counts previous rows to decide which
        // row to reselect.
        gridGeotechnical.Rows.Clear();
        m_UpdatingCaseId = 0;

        // Begin closure of frame
        if ((m_dbTransaction != null) && (m_dbTransaction.Connection != null))
        {
            // Only while the transaction still has a connection.
            CDatabase.RollbackTransaction(m_dbTransaction);
        }
        // Fires on every finish, whether by OK or by Cancel, passing the current record and the
        // transaction object.
        RaiseUpdateGeotechnicalEvent();

        // Hiding keeps the instance for reuse; the next LoadData opens a new transaction.
        this.Hide();
    }

    //Checks to see if the form is being closed permanently or temporarily
    private void frmGeotechnical_FormClosing(object sender, FormClosingEventArgs e)
    {
        // A close that did not come from FinishedWithForm is always cancelled here. Yes runs OK
        // (which may still keep the form open on failed validation), No runs Cancel (which may
        // prompt again), and Cancel leaves the form open.
        if (!m_Closing && m_Geotechnical.DirtyFlag)
        {
            e.Cancel = true;
            //Checks to see if changes were made
            var result = MessageBox.Show(this, "Would you like to save your changes?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                cmdOk_Click(sender, e);
            else if (result == DialogResult.No)
                cmdCancel_Click(sender, e);
        }
        else if (!m_Closing)
        {
            // Clean record: Cancel rolls back and hides without asking unless the record is a
            // clone.
            e.Cancel = true;
            cmdCancel_Click(sender, e);
        }
    }

    /// <summary>
    /// Each change handler below only marks the record dirty; loading code saves and restores the
    /// flag around its own control writes.
    /// </summary>
    private void txtGeotechnicalName_TextChanged(object sender, EventArgs e)
    {
        if (m_Geotechnical != null)
            m_Geotechnical.DirtyFlag = true;
    }

    private void gridGeotechnical_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        if (m_Geotechnical != null)
            m_Geotechnical.DirtyFlag = true;
    }

    private void gridGeotechnical_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
    {
        if (m_Geotechnical != null)
            m_Geotechnical.DirtyFlag = true;
    }

    private void gridGeotechnical_UserAddedRow(object sender, DataGridViewRowEventArgs e)
    {
        if (m_Geotechnical != null)
            m_Geotechnical.DirtyFlag = true;
    }

    //New buttons for layers

    private void UpdateGeoBeforeLayer()
    {
        // Header edits are saved before any layer dialog opens, so the layer works against a
        // record that already exists in the transaction.
        UnloadControls(m_Geotechnical);

        if (ValidateData(m_Geotechnical))
        {
            // Adds a new record once, then takes CSystemState.NewestGeotechnicalID as its ID and
            // clears m_NewGeotechnical so OK later raises an update instead. If validation fails
            // nothing is raised, but the caller still opens the layer dialog.
            if (m_NewGeotechnical)
            {
                this.RaiseAddGeotechnicalEvent();
                m_Geotechnical.GeotechnicalID = CSystemState.NewestGeotechnicalID;
                m_NewGeotechnical = false;
            }
            else if (m_Geotechnical.DirtyFlag == true)
            {
                this.RaiseUpdateGeotechnicalEvent();
            }
        }
    }

    /// <summary>
    /// Opens the layer dialog for the next free layer slot, after saving the header.
    /// </summary>
    private void cmdAdd_Click(Object sender, EventArgs e)
    {
        int LayerNo;

        // No record, or CheckForMultipleAssociations returning false, makes the click do nothing.
        if (m_Geotechnical == null || !m_Geotechnical.CheckForMultipleAssociations())
            return;

        //Update the changes made in the first geotechnical form(Name, Depth to Water) if changes were made
        UpdateGeoBeforeLayer();

        frmGeotechnicalLayers frmGeoLayerDialog = new frmGeotechnicalLayers();

        // See how many layers are already created
        gridGeotechnical.AllowUserToAddRows = true;
        LayerNo = gridGeotechnical.NewRowIndex;
        gridGeotechnical.AllowUserToAddRows = false;

        // At ten rows NewRowIndex is 10 and the add is refused.
        if (LayerNo < 10)        // Max of 10 layers
        {
            // The true argument asks for a new layer; Edit passes false for the selected one.
            frmGeoLayerDialog.LoadData(m_Geotechnical, LayerNo, true, m_dbTransaction);

            // Only an OK from the dialog marks the record dirty.
            if (frmGeoLayerDialog.ShowDialog() == DialogResult.OK)
                m_Geotechnical.DirtyFlag = true;
            // The grid is rebuilt either way; false leaves the name, depth and checkbox as the
            // user typed them.
            UpdateControls(m_Geotechnical, false);
        }
        else
            MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Maximum of 10 layers allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void cmdEdit_Click(Object sender, EventArgs e)
    {
        if (m_Geotechnical == null || !m_Geotechnical.CheckForMultipleAssociations())
            return;

        //Update the changes made in the first geotechnical form(Name, Depth to Water) if changes were made
        UpdateGeoBeforeLayer();

        var frmGeoLayerDialog = new frmGeotechnicalLayers();

        // UpdateControls adds rows in Layers order, skipping null slots, so the row index matches
        // the array index while filled slots come first.
        int LayerNo = gridGeotechnical.CurrentRow.Index;
        frmGeoLayerDialog.LoadData(m_Geotechnical, LayerNo, false, m_dbTransaction);

        if (frmGeoLayerDialog.ShowDialog() == DialogResult.OK)
            m_Geotechnical.DirtyFlag = true;
        UpdateControls(m_Geotechnical, false);
    }

    private void cmdDelete_Click(Object sender, EventArgs e)
    {
        // Deletion goes straight to CDatabase inside the form's transaction, not through the
        // delete event.
        int LayerNo = gridGeotechnical.CurrentRow.Index;

        if (m_Geotechnical != null && LayerNo >= 0 && m_Geotechnical.Layers[LayerNo] != null && m_Geotechnical.CheckForMultipleAssociations())
        {
            m_GeotechnicalLayer = m_Geotechnical.Layers[LayerNo];
            CDatabase.DeleteGeotechnicalLayer(m_Geotechnical, m_GeotechnicalLayer, m_dbTransaction);
            // Marks the record dirty so Cancel prompts and the rollback discards the delete.
            m_Geotechnical.DirtyFlag = true;

            //Update the layer grid
            UpdateControls(m_Geotechnical, false);
        }
    }

    /// <summary>
    /// Fills the name, depth to water and layers from data chosen in the import dialog.
    /// </summary>
    private void btnImport_Click(Object sender, EventArgs e)
    {
        var dialog = new frmImportTypeSelector();

        // Tells the import dialog the expected layout: a name row, a depth-to-water row in braces,
        // then seven-field layer rows.
        var strFormat = "[Name]\r\n" +
            "{[Depth to Water]}\r\n" +
            "[Soil|Rock],[Depth],[Total Unit Weight],[Deformation Modulus],[Friction Angle],[Shear Strength],[Bond Strength]";

        dialog.DataFormat = strFormat;

        if (dialog.ShowDialog(this) != DialogResult.OK)
            return;

        // Set the file name
        var data = dialog.GetData(false);
        // i walks through the imported rows: row 0 is the name, row 1 may be the depth, and layers
        // start where i ends.
        int i = 0;
        // A blank first field keeps the current name.
        if (data.Count > i && data[i].Count > 0 && !string.IsNullOrEmpty(data[0][0]))
            this.txtGeotechnicalName.Text = data[0][0];

        i++;
        // Row 1 is taken as the depth only if its first field parses as a number, and only then is
        // it skipped. For rows "Site", "12.5", "Soil,…" layers start at i = 2; if row 1 begins
        // with "Soil" the parse fails and layers start at i = 1.
        if (data.Count > i && data[i].Count > 0)
        {
            double depthToWater;
            if (double.TryParse(data[i][0], out depthToWater))
            {
                // Assigned through Value, the same property the depth validator checks.
                this.tucDepthToWater.Value = depthToWater;
                ++i;
            }
        }

        // Skip over empty blanks
        frmGeotechnicalLayers frm = null;
        // A blank starting row leaves the layers and grid untouched; the dirty flag and
        // revalidation below still run.
        if (data.Count > i && data[i].Any(val => !string.IsNullOrEmpty(val)))
        {
            // Add all the layers
            int layerIn = 0;
            // Layer rows are taken in order up to the first row with fewer than seven fields or
            // only blanks. Any later rows are ignored.
            foreach (List<string> row in data.Skip(i).TakeWhile(l => (l.Count >= 7 && l.Any(val => !string.IsNullOrEmpty(val)))))
            {
                // Rows beyond the array's capacity are dropped.
                if (layerIn >= m_Geotechnical.Layers.Length)
                    break;

                var currLayer = m_Geotechnical.Layers[layerIn];
                // Empty slots get a new layer tied to this record, with a 1-based LayerNo; for
                // example, slot 0 gets LayerNo 1.
                var newLayer = currLayer == null;
                if (newLayer)
                {
                    currLayer = new CGeotechnicalLayer(false);
                    currLayer.GeotechnicalID = m_Geotechnical.GeotechnicalID;
                    currLayer.LayerNo = layerIn + 1;
                    m_Geotechnical.Layers[layerIn] = currLayer;
                }

                // Case-insensitive match; any other text makes the layer Unassigned.
                if (string.Equals("soil", row[0], StringComparison.OrdinalIgnoreCase))
                    currLayer.LayerType = LayerTypes.Soil;
                else if (string.Equals("rock", row[0], StringComparison.OrdinalIgnoreCase))
                    currLayer.LayerType = LayerTypes.Rock;
                else
                    currLayer.LayerType = LayerTypes.Unassigned;

                // A field that fails to parse leaves its value at 0, because TryParse sets the out
                // value to zero on failure.
                double depth;
                double.TryParse(row[1], out depth);
                double unitWeight;
                double.TryParse(row[2], out unitWeight);
                double deformMod;
                double.TryParse(row[3], out deformMod);
                double frictionAngle;
                double.TryParse(row[4], out frictionAngle);
                double shearStrength;
                double.TryParse(row[5], out shearStrength);
                double bondStrength;
                double.TryParse(row[6], out bondStrength);

                // Convert to english units, as that is what already existing geotech is assumed to be
                if (this.tucDepthToWater.CurrentUnitType == MeasurementUnits.Metric)
                {
                    // Friction angle is in degrees in both systems, so it is the one field not
                    // converted.
                    depth = UnitConverter.convert(depth, "m", "ft");
                    unitWeight = UnitConverter.convert(unitWeight, "kN/m^3", "pcf");
                    deformMod = UnitConverter.convert(deformMod, "MPa", "ksi");
                    shearStrength = UnitConverter.convert(shearStrength, "kPa", "ksf");
                    bondStrength = UnitConverter.convert(bondStrength, "kPa", "ksf");
                }

                // Pressure holds the deformation modulus and RockShearStrength the bond strength;
                // those are the properties the grid reads for those columns.
                currLayer.DepthToBottomOfLayer = depth;
                currLayer.TotalWeight = unitWeight;
                currLayer.Pressure = deformMod;
                currLayer.FrictionAngle = frictionAngle;
                currLayer.ShearStrength = shearStrength;
                currLayer.RockShearStrength = bondStrength;

                // Geotechnical layers doesn't have access to the layers it is associated with
                // to determine case id.  The case id is set when within frmGeotechnicalLayers.
                // Create the layer here and set it's case id if it differs, then push it to the db
                if (!m_NewGeotechnical)
                {
                    // One layer form instance serves every imported row.
                    if (frm == null)
                        frm = new frmGeotechnicalLayers();

                    if (newLayer)
                    {
                        // The same false argument is used for both cases; newLayer alone picks add
                        // or update.
                        frm.LoadData(m_Geotechnical, layerIn, false, m_dbTransaction);
                        frm.RaiseAddGeotechnicalLayerEvent(m_dbTransaction);
                    }
                    else
                    {
                        frm.LoadData(m_Geotechnical, layerIn, false, m_dbTransaction);
                        frm.RaiseUpdateGeotechnicalLayerEvent(m_dbTransaction);
                    }
                }

                // layerIn ends as the number of imported layers, and the loop below starts from
                // there.
                layerIn++;
            }//End For each existing layer

            // Delete down the the first blank layer
            for (; (layerIn < m_Geotechnical.Layers.Length) && (m_Geotechnical.Layers[layerIn] != null); layerIn++)
                CDatabase.DeleteGeotechnicalLayer(m_Geotechnical, m_Geotechnical.Layers[layerIn], m_dbTransaction);

            //Update the layer grid
            UpdateControls(m_Geotechnical, false);
        }

        // Marks the record dirty even if only the name changed, then reruns every validator so
        // messages reflect the imported values.
        m_Geotechnical.DirtyFlag = true;
        validationList.ExecuteAll(EventArgs.Empty);
    }

    /// <summary>
    /// Swaps the selected layer with the one above and renumbers both to their new 1-based
    /// positions.
    /// </summary>
    private void cmdUp_Click(Object sender, EventArgs e)
    {
        if (m_Geotechnical != null && m_Geotechnical.CheckForMultipleAssociations())
        {
            int LayerNo = gridGeotechnical.CurrentRow.Index;
            if (LayerNo > 0)
            {
                CGeotechnicalLayer tempLayer = m_Geotechnical.Layers[LayerNo - 1];
                m_Geotechnical.Layers[LayerNo - 1] = m_Geotechnical.Layers[LayerNo];
                // With the selected row at index 2, the layer moved to index 1 gets LayerNo 2 and
                // the one moved down gets LayerNo 3.
                m_Geotechnical.Layers[LayerNo - 1].LayerNo = LayerNo;
                m_Geotechnical.Layers[LayerNo] = tempLayer;
                m_Geotechnical.Layers[LayerNo].LayerNo = LayerNo + 1;

                // UpdateControls sorts the layers by depth before showing them.
                UpdateControls(m_Geotechnical, false);
                CDatabase.UpdateGeotechnicalLayer(m_Geotechnical.Layers[LayerNo - 1], m_dbTransaction);
                CDatabase.UpdateGeotechnicalLayer(m_Geotechnical.Layers[LayerNo], m_dbTransaction);
            }
        }
    }

    /// <summary>
    /// Swaps the selected layer with the one below and adjusts LayerNo by one in each direction.
    /// </summary>
    private void cmdDown_Click(Object sender, EventArgs e)
    {
        if (m_Geotechnical != null && m_Geotechnical.CheckForMultipleAssociations())
        {
            int LayerNo = gridGeotechnical.CurrentRow.Index;
            // There must be a filled slot below the selected one.
            if (LayerNo + 1 < m_Geotechnical.Layers.Length && m_Geotechnical.Layers[LayerNo + 1] != null)
            {
                CGeotechnicalLayer tempLayer = m_Geotechnical.Layers[LayerNo + 1];
                m_Geotechnical.Layers[LayerNo + 1] = m_Geotechnical.Layers[LayerNo];
                m_Geotechnical.Layers[LayerNo + 1].LayerNo++;
                m_Geotechnical.Layers[LayerNo] = tempLayer;
                m_Geotechnical.Layers[LayerNo].LayerNo--;

                UpdateControls(m_Geotechnical, false);
                CDatabase.UpdateGeotechnicalLayer(m_Geotechnical.Layers[LayerNo + 1], m_dbTransaction);
                CDatabase.UpdateGeotechnicalLayer(m_Geotechnical.Layers[LayerNo], m_dbTransaction);
            }
        }
    }

    /// <summary>
    /// Depth changes count as edits.
    /// </summary>
    private void txtDepthToWater_TextChanged(object sender, EventArgs e)
    {
        if (m_Geotechnical != null)
            m_Geotechnical.DirtyFlag = true;
    }

    /// <summary>
    /// Ticking or clearing the nominal box counts as an edit.
    /// </summary>
    private void chkNominalValues_CheckedChanged(object sender, EventArgs e)
    {
        if (m_Geotechnical != null)
            m_Geotechnical.DirtyFlag = true;
    }

    /// <summary>
    /// Stores the case ID; FinishedWithForm resets it to zero.
    /// </summary>
    public void setCurrentCase(long caseId)
    {
        m_UpdatingCaseId = caseId;
    }
    #endregion

    #region General Form and Database Methods
    /// <summary>
    /// Plain loads edit the given record rather than a clone.
    /// </summary>
    public void LoadData(CFADDataSection Geotechnical)
    {
        LoadData(Geotechnical, clone: false);
    }

    /// <summary>
    /// Null means a new empty record, clone means a fresh copy that is saved as new, and anything
    /// else is edited in place and starts clean.
    /// </summary>
    public void LoadData(CFADDataSection Geotechnical, bool clone)
    {
        //New Geotechnical or Clone
        if (Geotechnical == null)
        {
            // New records start dirty so that Cancel asks before throwing them away.
            m_Geotechnical = new CGeotechnical(false);
            cmdAdd.Enabled = true;
            cmdEdit.Enabled = false;
            cmdDelete.Enabled = false;
            m_NewGeotechnical = true;
            m_ClonedGeotechnical = false;
            m_Geotechnical.DirtyFlag = true;
        }
        else if (clone == true)
        {
            // The clone is marked new, so OK raises the add event for it.
            m_Geotechnical = ((CGeotechnical)Geotechnical).Clone();
            cmdAdd.Enabled = true;
            cmdEdit.Enabled = true;
            cmdDelete.Enabled = true;
            m_NewGeotechnical = true;
            m_ClonedGeotechnical = true;
            m_Geotechnical.DirtyFlag = true;
        }
        else
        {
            // The caller's object is edited directly, which is why the snapshot below is needed.
            m_Geotechnical = (CGeotechnical)Geotechnical;
            cmdAdd.Enabled = true;
            cmdEdit.Enabled = true;
            cmdDelete.Enabled = true;
            m_NewGeotechnical = false;
            m_ClonedGeotechnical = false;
            m_Geotechnical.DirtyFlag = false;
        }

        // Every later write from this form goes into this transaction until OK commits it or a
        // close path rolls it back.
        m_dbTransaction = CDatabase.BeginTransaction();

        // Snapshot used by Cancel to restore an edited existing record.
        m_GeotechnicalCopy = new CGeotechnical(false);
        CGeotechnical.Copy(m_GeotechnicalCopy, m_Geotechnical);
        // Edit and Delete are enabled only when the first layer slot is filled.
        if (m_Geotechnical.Layers[0] == null)
        {
            cmdAdd.Enabled = true;
            cmdEdit.Enabled = false;
            cmdDelete.Enabled = false;
        }
        else
        {
            cmdAdd.Enabled = true;
            cmdEdit.Enabled = true;
            cmdDelete.Enabled = true;
        }

        // Writing the name, depth and checkbox fires their change handlers, which set DirtyFlag;
        // restoring the saved value keeps a clean load clean, so an unchanged existing record
        // closes without a prompt.
        var dirtyFlag = m_Geotechnical.DirtyFlag;
        UpdateControls(m_Geotechnical, true);
        m_Geotechnical.DirtyFlag = dirtyFlag;
    }

    /// <summary>
    /// For a clone this returns the clone, not the record that was passed in.
    /// </summary>
    public CFADDataSection GetData()
    {
        return m_Geotechnical;
    }

    //Initialize the form
    public void Init()
    {
        // Index 0 is English in the combo's item list.
        this.cboUnitType.SelectedIndex = 0;

    }

    //Center on parent whenever the visibility changes
    private void frmGeotechnical_VisibleChanged(object sender, EventArgs e)
    {
        // Runs on both show and hide.
        CSystemState.CenterForm(this);

        // If the measurement system is set to SI Metric, default the unit to metric system
        if (CSystemState.Units == MeasurementUnits.Metric)
        {
            // Each time the form shows or hides, the unit combo follows the global setting; a
            // changed index fires SelectedIndexChanged, which rebuilds the grid.
            cboUnitType.SelectedIndex = 1;
        }
        else
        {
            cboUnitType.SelectedIndex = 0;
        }
        // Clear the dialog result if we're making it visible
        if (Visible)
        {
            // Clears the result left by the last OK or Cancel, and m_Closing, so closes are
            // intercepted again.
            this.DialogResult = DialogResult.None;
            m_Closing = false;
            // Each showing starts with fresh validation state and an empty message list.
            validationList.AttachAll();
            validationList.ResetAll();
            validationDisplay.Clear();
        }
        else
        {
            // Validators are detached while hidden, and the form leaves the top-most list.
            validationList.DetatchAll();
            CSystemState.removeFormFromTopMostList(this);
        }
    }

    private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilds the grid in the new units and keeps the dirty flag, since a unit switch is not
        // an edit.
        if (m_Geotechnical != null)
        {
            var dirtyFlag = m_Geotechnical.DirtyFlag;
            UpdateControls(m_Geotechnical, false);
            m_Geotechnical.DirtyFlag = dirtyFlag;
        }

        // Index 0 is English and 1 is Metric, matching the combo's item order.
        if (cboUnitType.SelectedIndex == 0)
        {
            UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
        }
        else
        {
            UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
        }
    }

    private void frmGeotechnical_Activated(object sender, EventArgs e)
    {
        // Only a top-most form is registered.
        if (TopMost == true)
        {
            CSystemState.addFormToTopMostList(this);
        }
    }

    //Ensure all fields are entered or are valid
    public bool ValidateData(CFADDataSection DataSection)
    {
        // Touches then runs every validator, and succeeds only when no message needs the user's
        // attention; the validators read the controls directly.
        validationList.TouchAll();
        validationList.ExecuteAll(EventArgs.Empty);
        return !validationDisplay.RequiresUserAttention();
    }

    //ValidateData Support Methods
    private void ValidateGeotechnicalName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        // Checks run in order and the first failure adds its message; only a name passing all four
        // clears the group. Empty gives Required, exactly "Unnamed" gives Unnamed, and "unnamed"
        // passes that ordinal check and goes on to the character test.
        if (txtGeotechnicalName.Text.Length == 0)
        {
            var message = new ValidationMessage(ValidationGroup_GeotechName, "Required", ValidationSeverity.Blocker, new FieldReference("Name", txtGeotechnicalName), " is missing");
            validationDisplay.AddMessage(message);
        }
        else if (string.Equals("Unnamed", txtGeotechnicalName.Text, StringComparison.Ordinal))
        {
            var message = new ValidationMessage(ValidationGroup_GeotechName, "Unnamed", ValidationSeverity.Blocker, "Please enter a unique file  ", new FieldReference("name", txtGeotechnicalName));
            validationDisplay.AddMessage(message);
        }
        else if (!CSystemState.IsAlphanumeric(txtGeotechnicalName.Text))
        {
            var message = new ValidationMessage(ValidationGroup_GeotechName, "IllegalChar", ValidationSeverity.Blocker, "Geotechnical ", new FieldReference("name", txtGeotechnicalName), " contains illegal non-alphanumeric characters");
            validationDisplay.AddMessage(message);
        }
        else if (this.IsNameUsed(txtGeotechnicalName.Text))
        {
            var message = new ValidationMessage(ValidationGroup_GeotechName, "Duplicate", ValidationSeverity.Blocker, "Geotechnical ", new FieldReference("name", txtGeotechnicalName), " is already in use.  Please enter a unique file name.");
            validationDisplay.AddMessage(message);
        }
        else
        {
            validationDisplay.RemoveMessage(ValidationGroup_GeotechName);
        }
        return;
    }

    private void ValidateDepthToWater(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        // The designer starts the depth at NaN, so an empty or unparsable box blocks saving.
        if (Double.IsNaN(tucDepthToWater.Value))
        {
            var message = new ValidationMessage(ValidationGroup_DepthToWater, "Required", ValidationSeverity.Blocker, new FieldReference("Depth to ground water", tucDepthToWater), " is not a valid number");
            validationDisplay.AddMessage(message);
        }
        else
        {
            validationDisplay.RemoveMessage(ValidationGroup_DepthToWater);
        }
    }

    private void ValidateNominalValues(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        // Info severity: an unticked box reports a suggestion only.
        if (!chkNominalValues.Checked)
        {
            var message = new ValidationMessage(ValidationGroup_NominalValues, "Suggestion", ValidationSeverity.Info, new FieldReference("Nominal properties", chkNominalValues), " are recommended for design as TORDERIO was calibrated using nominal properties");
            validationDisplay.AddMessage(message);
        }
        else
        {
            validationDisplay.RemoveMessage(ValidationGroup_NominalValues);
        }
    }

    /// <summary>
    /// Scans the whole collection for an exact, case-sensitive name match. An entry whose
    /// GeotechnicalID equals the edited record's UID is skipped, so the record's own name is not
    /// counted as a duplicate.
    /// </summary>
    private bool IsNameUsed(String name)
    {
        bool nameUsed = false;
        foreach (KeyValuePair<long, CGeotechnical> geotech in CSystemState.GeotechnicalCollection)
        {
            if (name == geotech.Value.Name)
            {
                if (m_Geotechnical == null || geotech.Value.GeotechnicalID != m_Geotechnical.UID)
                {
                    nameUsed = true;
                    break;
                }
            }
        }
        return nameUsed;
    }

    //Push form variables to Geotechnical
    public void UnloadControls(CFADDataSection DataSection)
    {
        // Depth is always stored through ValueEnglish, whatever units are shown; the checkbox is
        // stored as 1 or 0.
        CGeotechnical geotechDataSection = (CGeotechnical)DataSection;

        geotechDataSection.Name = txtGeotechnicalName.Text.Trim();
        geotechDataSection.DepthToWater = tucDepthToWater.ValueEnglish;
        geotechDataSection.NominalProperties = chkNominalValues.Checked ? 1 : 0;
    }

    //Update form controls to match values from Geotechnical (true for writable fields)
    public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
    {
        // Rebuilds the layer grid from the record, then tries to reselect a sensible row.
        int i, LayerCount;

        // Layer data
        string[] Data = new string[gridGeotechnical.Columns.Count];
        CGeotechnicalLayer Layer = new CGeotechnicalLayer(false);

        // Geotechnical data
        CGeotechnical Geotechnical = (CGeotechnical)DataSection;

        // While visible the unit combo decides; while hidden the global unit setting does. A
        // hidden form with Metric global units gets metric headers.
        if ((this.Visible && cboUnitType.SelectedIndex == 0) || (!this.Visible && CSystemState.Units == MeasurementUnits.English))
        {
            gridGeotechnical.Columns["Depth"].HeaderText = "Depth to Bottom of Layer\n[ft]";
            gridGeotechnical.Columns["Weight"].HeaderText = "Total Unit Weight\n[pcf]";
            gridGeotechnical.Columns["Deformation"].HeaderText = "Deformation Modulus\n[ksi]";
            gridGeotechnical.Columns["FrictionAngle"].HeaderText = "Friction Angle\n[deg]";
            gridGeotechnical.Columns["UndrainedShearStrengthOrRockCohesion"].HeaderText = "Undrained Shear Strength or Rock Cohesion\n[ksf]";
            gridGeotechnical.Columns["RockShearStrength"].HeaderText = "Rock / Concrete Bond Strength\n[ksf]";
        }
        else
        {
            gridGeotechnical.Columns["Depth"].HeaderText = "Depth to Bottom of Layer\n[m]";
            gridGeotechnical.Columns["Weight"].HeaderText = "Total Unit Weight\n[kN/m^3]";
            gridGeotechnical.Columns["Deformation"].HeaderText = "Deformation Modulus\n[MPa]";
            gridGeotechnical.Columns["FrictionAngle"].HeaderText = "Friction Angle\n[deg]";
            gridGeotechnical.Columns["UndrainedShearStrengthOrRockCohesion"].HeaderText = "Undrained Shear Strength or Rock Cohesion\n[kPa]";
            gridGeotechnical.Columns["RockShearStrength"].HeaderText = "Rock / Concrete Bond Strength\n[kPa]";
        }

        // Counts visible columns (LayerDBID is hidden) and subtracts one for LayerNo, which keeps
        // its own width.
        int VisibleColCount = 0;
        foreach (DataGridViewColumn column in gridGeotechnical.Columns)
        {
            if (column.Visible)
            {
                VisibleColCount++;
            }
        }
        VisibleColCount--;
        i = 0;

        int layerWidth = gridGeotechnical.Columns["LayerNo"].Width;

        //initial calc
        foreach (DataGridViewColumn col in gridGeotechnical.Columns)
        {
            if (col.Visible && col.Name != "LayerNo")
            {
                // With the designer sizes: 8 visible columns give 7; (923 − 20 − 75) / 7 = 118 by
                // integer division, so i becomes 826.
                col.Width = ((gridGeotechnical.Width - gridGeotechnical.RowHeadersWidth) - layerWidth) / VisibleColCount;
                i += col.Width;
            }
        }

        //recalcs RowWidth incase of resize window
        gridGeotechnical.RowHeadersWidth = gridGeotechnical.Width - i - layerWidth - 2;

        //saves the geotechnical layer id of the current row to return to it after all rows are removed below
        string CurrentLayerID = null;
        // Row count before the rebuild tells the reselection below whether a layer was removed or
        // added.
        int PreviousRowCount = gridGeotechnical.Rows.Count;

        // Save the selected grid indexes and the row.  Then clear rows and re-calculate.  Finally attempt to select rows in a smart fashion.
        // This prevents the select row from moving and updating the callback parameter out from; causing it to not see changes.
        int colIndex = -1;

        // Despite its name, colIndex holds the current row index.
        if (gridGeotechnical.CurrentCell != null)
        {
            colIndex = gridGeotechnical.CurrentCell.RowIndex;
        }

        if (gridGeotechnical.CurrentRow != null)
        {
            // Column 0 is the hidden layer ID used to find the same layer after the rebuild.
            CurrentLayerID = gridGeotechnical[0, gridGeotechnical.CurrentRow.Index].Value.ToString();
        }

        // Every row is rebuilt from the record, so stale rows never remain.
        gridGeotechnical.Rows.Clear();

        // Only set the writable fields when requested
        if (updateWritableFields)
        {
            txtGeotechnicalName.Text = Geotechnical.Name;
            tucDepthToWater.ValueEnglish = Geotechnical.DepthToWater;
            chkNominalValues.Checked = (Geotechnical.NominalProperties == 0) ? false : true;
        }

        // Sorted first, so rows appear in depth order and the layer number shown is the 1-based
        // position.
        Geotechnical.sortLayersByDepthToBottom();
        LayerCount = Geotechnical.Layers.GetLength(0);
        for (i = 0; i < LayerCount; i++)
        {
            Layer = Geotechnical.Layers[i];

            if (Layer != null)
            {
                // The same Data array is refilled for each row before Rows.Add copies it in.
                Data[0] = Layer.GeotechnicalLayerID.ToString();
                Data[1] = (i + 1).ToString();

                switch (Layer.LayerType)
                {
                    case LayerTypes.Soil:
                        Data[2] = "Soil";
                        break;
                    case LayerTypes.Rock:
                        Data[2] = "Rock";
                        break;
                    default:
                        Data[2] = "Unassigned";
                        break;
                }

                // English values are shown as stored; metric values are converted and formatted
                // with "0.#", so 10.0 shows as "10" and 3.05 shows as one decimal.
                if ((this.Visible && cboUnitType.SelectedIndex == 0) || (!this.Visible && CSystemState.Units == MeasurementUnits.English))
                {
                    Data[3] = Layer.DepthToBottomOfLayer.ToString();
                    Data[4] = Layer.TotalWeight.ToString();
                    Data[5] = Layer.Pressure.ToString();
                    Data[6] = Layer.FrictionAngle.ToString();
                    Data[7] = Layer.ShearStrength.ToString();
                    Data[8] = Layer.RockShearStrength.ToString();
                }
                else
                {
                    Data[3] = UnitConverter.convert(Layer.DepthToBottomOfLayer, "ft", "m").ToString("0.#");
                    Data[4] = UnitConverter.convert(Layer.TotalWeight, "pcf", "kN/m^3").ToString("0.#");
                    Data[5] = UnitConverter.convert(Layer.Pressure, "ksi", "MPa").ToString("0.#");
                    Data[6] = Layer.FrictionAngle.ToString();
                    Data[7] = UnitConverter.convert(Layer.ShearStrength, "ksf", "kPa").ToString("0.#");
                    Data[8] = UnitConverter.convert(Layer.RockShearStrength, "ksf", "kPa").ToString("0.#");
                }
                gridGeotechnical.Rows.Add(Data);
            }
        }

        // Try setting the row to the cell that had the focus
        if (PreviousRowCount > gridGeotechnical.Rows.Count && gridGeotechnical.Rows.Count > 1)
        {
            // A layer was removed; keep the same row position or select the last row
            if (colIndex < gridGeotechnical.Rows.Count)
                gridGeotechnical.CurrentCell = gridGeotechnical[1, colIndex];
            else
                gridGeotechnical.CurrentCell = gridGeotechnical[1, gridGeotechnical.Rows.Count - 1];
        }
        else if (PreviousRowCount < gridGeotechnical.Rows.Count)
        {
            // A layer was added; Make newest row selected
            foreach (DataGridViewRow row in gridGeotechnical.Rows)
            {
                // A new layer is found by matching its ID to
                // CSystemState.NewestGeotechnicalLayerID.
                if (long.Parse(row.Cells[0].Value.ToString()) == CSystemState.NewestGeotechnicalLayerID)
                {
                    gridGeotechnical.CurrentCell = gridGeotechnical[1, row.Index];
                    break;
                }
            }
        }
        else
        {
            // Truley re-selected same row, or a row was back inserted
            foreach (DataGridViewRow row in gridGeotechnical.Rows)
            {
                // Otherwise the row holding the previously selected layer ID is reselected.
                if (row.Cells[0].Value.ToString() == CurrentLayerID)
                {
                    gridGeotechnical.CurrentCell = gridGeotechnical[1, row.Index];
                    break;
                }
            }
        }


        //Check For Default Geotechnical
        if (m_Geotechnical.Layers[0] == null)
        {
            // Edit and Delete need a layer, judged by whether the first slot is filled.
            cmdEdit.Enabled = false;
            cmdDelete.Enabled = false;
        }
        else
        {
            cmdEdit.Enabled = true;
            cmdDelete.Enabled = true;
        }
    }
    #endregion

}
