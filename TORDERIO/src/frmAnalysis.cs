/*
 * Runs a foundation analysis dialog for the active case. LoadEquation copies the active case's
 * linked foundation, geotechnical, backfill and output records out of the CSystemState collections
 * into TORDERIOAlgorithm; a run then processes each load, keeps the one with the highest LoadRatio
 * as controlling, and processes it again so that plots, reports and concrete design use its
 * results. The case's LastCompletedState records progress through Calculate, Plot, Report and
 * Concrete and decides which buttons are enabled. Three validation lists post messages to
 * validationDisplay, and any message needing attention stops the step. Subclasses supply LoadLoad
 * and NumberOfLoadsToRun, and TORDERIOAlgorithm must be set before Load fires because nothing here
 * creates it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using TORDERIO.Properties;
using TORDERIO.Validation;

namespace TORDERIO
{
    public partial class frmAnalysis : Form
    {
        /// <summary>
        /// Run counter shown in lblRunNumber. Load sets it to 1 and only a real click on cmdRun
        /// raises it, so the algorithm's RunNumber (DesignRunNo - 1) is zero-based: it is 0 for an
        /// automatic run at load and 1 after the first click.
        /// </summary>
        protected int DesignRunNo;
        /// <summary>
        /// Index of the load with the highest LoadRatio in the latest run, or -1 when none is
        /// known. UpdateControls publishes it to CSystemState.ControllingLoadIndex and shows that
        /// load's name.
        /// </summary>
        protected int m_ControllingLoadIndex = -1;
        /// <summary>
        /// Depth of embedment in English units from the last run. Load sets it to NaN so that
        /// LoadEquation picks a starting depth the first time.
        /// </summary>
        protected double m_LastDepthValue;

        /// <summary>
        /// Records for the active case, fetched by ID in LoadEquation. Each one stays null when its
        /// ID is not found in its collection.
        /// </summary>
        protected CCase m_ActiveCase;
        protected CFoundation m_ActiveFoundation;
        protected CGeotechnical m_ActiveGeotechnical;
        protected CLoad m_ActiveLoad;
        protected CBackfill m_ActiveBackfill;
        protected COutputData m_ActiveOutputData;
        protected CReport m_ActiveReport;
        protected CConcrete m_ActiveConcrete;
        /// <summary>
        /// Shared calculation engine. Inputs go in through Eq* properties and
        /// LoadGeotechnicalLayer, and results come out through Res* properties and LoadRatio, so
        /// the order of setting inputs and calling Process matters.
        /// </summary>
        protected CAlgorithms TORDERIOAlgorithm;
        /// <summary>
        /// Result of LoadEquation. It starts true and turns false when no active case can be found.
        /// </summary>
        protected bool m_RunStatus;
        protected bool m_IncludePlots;
        /// <summary>
        /// True when the depth just run differs from the case's stored LastDepthOfEmbedment. In
        /// that case the new depth is written back to the case.
        /// </summary>
        protected bool m_UpdateFinalDepthDatabase;
        /// <summary>
        /// Progress saved by tucDepth_TextChanged when the depth is edited away from the last run
        /// depth. It is restored when the depth is set back, or by cmdClose_Click.
        /// </summary>
        protected CCase.SequenceState m_HoldLastSequenceState;
        /// <summary>
        /// Checks run on visibility and before each analysis run. The two concrete lists run in
        /// cmdConcrete_Click, one before and one after GenerateConcrete.
        /// </summary>
        protected readonly ValidationMethodList validationList;
        protected readonly ValidationMethodList validationList_Concrete;
        protected readonly ValidationMethodList validationList_Concrete_Design;
        /// <summary>
        /// One row of result strings per processed load, cleared at the start of each run and
        /// handed to the report dialog.
        /// </summary>
        protected List<List<string>> OutputDataInMemory;

        /// <summary>
        /// Message group keys. Each validator adds its message under its own key and removes the
        /// message by the same key once the condition clears.
        /// </summary>
        private const string ValidationGroupActiveFoundation = "01_Foundation";
        private const string ValidationGroupActiveGeotechnical = "02_Geotechnical";
        private const string ValidationGroupActiveLoad = "03_Load";
        private const string ValidationGroupActivePerformance = "04_Performance";
        private const string ValidationGroupActiveBackfill = "05_Backfill";
        private const string ValidationGroupActiveConcrete = "06_Concrete";
        private const string ValidationGroupEngineer = "11_Engineer";
        private const string ValidationGroupDepthOfEmbedment = "22_DepthOfEmbedment";
        private const string ValidationGroupDepthIntoGeotech = "23_DepthIntoGeotech";
        private const string ValidationGroupFoundationDiameterWithFullLengthAnchorBolt = "61_FoundationDiameterWithFullLengthAnchorBolt";
        private const string ValidationGroupBarSpacing = "71_LongtidginalBarSpacing";

        /// <summary>
        /// Static, so the same values and images are shared by every instance of the form.
        /// </summary>
        protected static Color m_ValueExceedsMaximumColor = SystemColors.ControlText;
        protected static Image m_IconCheck = Resources.check;
        protected static Image m_IconX = Resources.x;

        /// <summary>
        /// detailedMessages is what DetailedMessage returns to reports. Its first loadMessageCount
        /// entries come from CheckLoadExceedsDesign, and the validation lines follow them.
        /// </summary>
        protected List<string> summaryMessages = new List<string>();
        protected List<string> detailedMessages = new List<string>();
        // The number of messages that CheckLoadExceedsDesign left; the validation messages a report
        // appends follow them.
        private int loadMessageCount;

        public frmAnalysis()
        {
            InitializeComponent();
            // Applied after InitializeComponent so that it replaces any icon the designer set.
            this.Icon = Resources.TORDERIO_Icon;

            // Adding the method for the ValidationMethodList
            validationList = new ValidationMethodList(
                new ValidationMethodInfo(null, ValidateActiveFoundation)
                , new ValidationMethodInfo(null, ValidateActiveGeotechnical)
                , new ValidationMethodInfo(null, ValidateActiveLoad)
                , new ValidationMethodInfo(null, ValidateActivePerformance)
                , new ValidationMethodInfo(null, ValidateActiveBackfill)
                , new ValidationMethodInfo(this.txtEngineer, ValidateEngineer)
                , new ValidationMethodInfo(this.tucDepth, ValidateDepthOfEmbedment)
                , new ValidationMethodInfo(this.tucDepth, ValidateDepthIntoGeotech)
                );

            // Runs only in cmdConcrete_Click, before GenerateConcrete, to check that a concrete
            // record exists and that its cover suits the shaft diameter.
            validationList_Concrete = new ValidationMethodList(
               new ValidationMethodInfo(null, ValidateActiveConcrete)
               , new ValidationMethodInfo(null, ValidateFoundationDiameterWithFullLengthAnchorBolt)
            );

            // Reads ResMinSpacing and ResSpacing, so it is only meaningful after GenerateConcrete
            // and UpdateClearSpacingForUseBarCount have run.
            validationList_Concrete_Design = new ValidationMethodList(
                new ValidationMethodInfo(null, ValidateBarSpacing)
            );

            // Hide live output until both run or concrete are generated.
            this.validationDisplay.SuspendAutomaticHtmlUpdates();

            //The value need to set to true because we are going to check the messages before the results is calculated.
            CSettings.Get.DisplacementsCalculated = true;

            // Starts empty; each run clears it before refilling it.
            OutputDataInMemory = new List<List<string>>();
        }

        /// <summary>
        /// Loads the equation.
        /// </summary>
        protected virtual bool LoadEquation()
        {
            // Layer index for the geotechnical loop below. After a break it also gives the number
            // of layers found.
            int n;
            // Assumes success. Both failure paths below reset this to false.
            m_RunStatus = true;

            // An ID of 0 means that no case has been made active.
            long activeCaseID = CSystemState.ActiveCaseID;
            var activeCaseDictionary = CSystemState.CaseCollection;
            var activeFoundationDictionary = CSystemState.FoundationCollection;
            var activeGeotechnicalDictionary = CSystemState.GeotechnicalCollection;
            var activeLoadDictionary = CSystemState.LoadCollection;
            var activeBackfillDictionary = CSystemState.BackfillCollection;
            var activeConcreteDictionary = CSystemState.ConcreteCollection;
            var activeOutputDataDictionary = CSystemState.OutputDataCollection;

            // A nonzero ID whose case is missing still goes on to validation, so the
            // missing-record blockers appear instead of the message box.
            if (activeCaseID != 0)
            {
                // Retrieve the values from the memory
                activeCaseDictionary.TryGetValue(activeCaseID, out m_ActiveCase);
                // TryGetValue leaves the out field null when the key is missing, so each linked
                // record may be null below.
                if (m_ActiveCase != null)
                {
                    activeFoundationDictionary.TryGetValue(m_ActiveCase.FoundationID, out m_ActiveFoundation);
                    activeGeotechnicalDictionary.TryGetValue(m_ActiveCase.GeotechnicalID, out m_ActiveGeotechnical);
                    activeLoadDictionary.TryGetValue(m_ActiveCase.LoadID, out m_ActiveLoad);
                    activeBackfillDictionary.TryGetValue(m_ActiveCase.BackfillID, out m_ActiveBackfill);
                    activeConcreteDictionary.TryGetValue(m_ActiveCase.ConcreteID, out m_ActiveConcrete);
                    activeOutputDataDictionary.TryGetValue(m_ActiveCase.OutputDataID, out m_ActiveOutputData);
                }
                else
                {
                    // The case ID was set but has no entry in the collection.
                    m_RunStatus = false;
                }

                // Runs before the copying below, so a missing foundation, geotechnical, load or
                // backfill record is reported even though the copying skips it.
                validationList.ExecuteAll(new EventArgs(), validationDisplay);

                if (m_ActiveCase != null)
                {
                    // Copies the pole type and the spring options chosen on the case.
                    TORDERIOAlgorithm.EqPoleType         = m_ActiveCase.DirectEmbedded;
                    TORDERIOAlgorithm.EqSideShearSpring  = m_ActiveCase.SideShearSpring;
                    TORDERIOAlgorithm.EqBaseShearSpring  = m_ActiveCase.BaseShearSpring;
                    TORDERIOAlgorithm.EqBaseMomentSpring = m_ActiveCase.BaseMomentSpring;
                }

                // A direct-embedded pole has no stick-up, so the shared foundation record's
                // AboveGround is forced to 0 before it is copied to the algorithm.
                if (m_ActiveCase != null && m_ActiveFoundation != null && m_ActiveCase.DirectEmbedded == PoleType.DirectEmbeddedPole)
                {
                    m_ActiveFoundation.AboveGround = 0.0;
                }

                if (m_ActiveFoundation != null)
                {
                    TORDERIOAlgorithm.EqAboveGround = m_ActiveFoundation.AboveGround;
                }
                
                // Runs only on the first load, while the depth is still NaN. It uses the case's
                // last depth if that is positive and otherwise twice the shaft diameter; for
                // example, a 3 ft shaft with no stored depth starts at 6 ft.
                if (m_ActiveCase != null && double.IsNaN(m_LastDepthValue))
                {
                    if (m_ActiveCase.LastDepthOfEmbedment > 0.0)
                    {
                        tucDepth.ValueEnglish = m_ActiveCase.LastDepthOfEmbedment;
                    }
                    else if (m_ActiveFoundation != null)
                    {
                        tucDepth.ValueEnglish = m_ActiveFoundation.DiameterOfShaft * 2;
                    }

                    // If neither a stored depth nor a foundation was available, tucDepth stays NaN
                    // and so does this value.
                    m_LastDepthValue = tucDepth.ValueEnglish;
                }
                
                // May pass NaN; cmdRun_Click replaces it with the text box value when that value
                // is a number.
                TORDERIOAlgorithm.EqDepthOfEmbedment = m_LastDepthValue;
                
                if (m_ActiveFoundation != null)
                {
                    TORDERIOAlgorithm.EqDiameterOfShaft = m_ActiveFoundation.DiameterOfShaft;
                }

                if (m_ActiveGeotechnical != null)
                {
                    TORDERIOAlgorithm.EqDepthToWater = m_ActiveGeotechnical.DepthToWater;
                }

                // Reads up to 10 layers and stops at the first null one. For example, if layers 0
                // to 3 are set and layer 4 is null, EqNoLayers becomes 4. Layers must have at
                // least 10 slots, because indexing it past its end would throw.
                if (m_ActiveGeotechnical != null)
                {
                    bool hasBreakBeenCalled = false;

                    for (n = 0; n < 10; n++)
                    {
                        if (m_ActiveGeotechnical.Layers[n] != null)
                        {
                            TORDERIOAlgorithm.LoadGeotechnicalLayer(n, 
                                                               m_ActiveGeotechnical.Layers[n].LayerType, 
                                                               m_ActiveGeotechnical.Layers[n].DepthToBottomOfLayer, 
                                                               m_ActiveGeotechnical.Layers[n].TotalWeight,
                                                               m_ActiveGeotechnical.Layers[n].Pressure,
                                                               m_ActiveGeotechnical.Layers[n].FrictionAngle, 
                                                               m_ActiveGeotechnical.Layers[n].ShearStrength,
                                                               m_ActiveGeotechnical.Layers[n].RockShearStrength);
                        }
                        else
                        {
                            TORDERIOAlgorithm.EqNoLayers = n;
                            hasBreakBeenCalled = true;
                            break;
                        }
                    } //end of for (n = 0; n < 10; n++)

                    // The loop ran through all 10 slots without finding a null layer.
                    if (!hasBreakBeenCalled)
                    {
                        TORDERIOAlgorithm.EqNoLayers = 10;
                    }
                }

                //-----------------------------------------------------------
                // Only used in pole analysis.
                //-----------------------------------------------------------
                if (m_ActiveBackfill != null && TORDERIOAlgorithm.EqPoleType == PoleType.DirectEmbeddedPole)
                {
                    TORDERIOAlgorithm.EqAnnulusThickness    = m_ActiveBackfill.AnnulusThickness;
                    TORDERIOAlgorithm.EqTotalUnitWeight     = m_ActiveBackfill.TotalUnitWeight;
                    TORDERIOAlgorithm.EqPressuremeter       = m_ActiveBackfill.Pressuremeter_NumericValue;
                    TORDERIOAlgorithm.EqFrictionAngle       = m_ActiveBackfill.FrictionAngle;
                    TORDERIOAlgorithm.EqShearStrength       = m_ActiveBackfill.ShearStrength_NumericValue;
                }
                //-----------------------------------------------------------

                if (m_ActiveOutputData == null && m_ActiveCase != null)
                {
                    // Set up a new output data object.
                    m_ActiveOutputData = new COutputData(false);
                    m_ActiveOutputData.Parent = m_ActiveCase;
                    m_ActiveOutputData.Name = m_ActiveCase.Name;
                    m_ActiveOutputData.SaveToDatabase();
                }
            }
            else
            {
                // No active case, so nothing is loaded and UpdateControls is skipped by the
                // caller.
                m_RunStatus = false;

                // Skips the message box in the designer, where no case exists.
                if (!DesignMode)
                {
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "There is currently no active Case selected for analysis.\nRight click on the Case you wish to analyze and set it active.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            return m_RunStatus;
        }

        /// <summary>
        /// Loads the loads from the dialog box.
        /// </summary>
        protected virtual void LoadLoad(int LoadLayer)
        {
            // Each override has to push the load at the given index into TORDERIOAlgorithm.
            // cmdRun_Click also calls it with the final controlling index, which stays -1 when the
            // load loop processed no entry.
            throw new NotImplementedException("This method must be overridden by the running Tool's alalysis form.");
        }

        /// <summary>
        /// Updates the controls.
        /// </summary>
        protected virtual void UpdateControls()
        {
            // Needs m_ActiveCase to be non-null, because it reads DirectEmbedded right away.
            // Layout is suspended while the labels and visibility change.
            SuspendLayout();
            // A direct-embedded pole relabels the diameter field and hides the stick-up row,
            // because its stick-up is forced to 0.
            if (m_ActiveCase.DirectEmbedded == PoleType.DirectEmbeddedPole)
            {
                tucDiameter.UnitFormat = "Outside Base Diameter of Pole [<UNITS>]:";
                lblStickup.Visible = false;
                tucAboveGround.Visible = false;
                if (m_ActiveFoundation != null)
                {
                    m_ActiveFoundation.AboveGround = 0.0;
                }
            }
            else
            {
                tucDiameter.UnitFormat = "Diameter of Drilled Shaft [<UNITS>]:";
                lblStickup.Visible = true;
                tucAboveGround.Visible = true;
            }

            // Shows the current run counter; this label is not unit-converted.
            lblRunNumber.Text = DesignRunNo.ToString();
            // Values are set in English units, and the TextBoxUnitConverter controls display them
            // in whichever unit system is current.
            tucLastDepth.ValueEnglish = m_LastDepthValue;

            if (m_ActiveFoundation != null)
            {
                tucDiameter.ValueEnglish = m_ActiveFoundation.DiameterOfShaft;
                tucAboveGround.ValueEnglish = m_ActiveFoundation.AboveGround;
            }

            // Published even when it is -1. cmdRun_Click resets the index to -1 after its first
            // call here, and the second call after the final Process publishes the real index.
            CSystemState.ControllingLoadIndex = m_ControllingLoadIndex;
            
            // Assumes the load indexer accepts the controlling index found in the run loop.
            if (m_ControllingLoadIndex != -1)
            {
                txtControllingLoad.Text = m_ActiveLoad[m_ControllingLoadIndex].Name;
            }
            PerformLayout();
        }

        /// <summary>
        /// Storeing the data in the memory to use for the plots
        /// </summary>
        protected virtual void StoringDataInMemory(int index)
        {
            // Builds one row of seven strings: the load name, nominal shear, nominal moment,
            // groundline displacement, total rotation, and the two NR results. They are taken from
            // the algorithm right after Process for that load.
            List<string> StringDataInMemory = new List<string>();
            // For an out-of-range index the row is still added, but empty.
            if (m_ActiveLoad.LayerCount > index && index >= 0)
            {
                StringDataInMemory.Add(m_ActiveLoad[index].Name);
                StringDataInMemory.Add(TORDERIOAlgorithm.ResNominalShearLoad.ToString());
                StringDataInMemory.Add(TORDERIOAlgorithm.ResNominalMoment.ToString());
                StringDataInMemory.Add(TORDERIOAlgorithm.DisplacementAtGroundline.ToString());
                StringDataInMemory.Add(TORDERIOAlgorithm.ResActualTotalRotation.ToString());
                StringDataInMemory.Add(TORDERIOAlgorithm.ResActualNRDisplacement.ToString());
                StringDataInMemory.Add(TORDERIOAlgorithm.ResActualNRRotation.ToString());
            }
            // Rows are added only for loads that were processed, so row order follows processing
            // order rather than load indexes.
            OutputDataInMemory.Add(StringDataInMemory);
        }

        /// <summary>
        /// Allows for customization of the model if needed.
        /// </summary>
        protected virtual void SaveOutputData()
        {
        }

        /// <summary>
        /// Needs loadMessageCount to be no larger than detailedMessages.Count. For example, with 3
        /// load messages and 5 validation lines from an earlier report, the 5 are removed and the
        /// current validation lines are appended after the 3.
        /// </summary>
        protected void AddingMessageListToDetailedMessage()
        {
            // Each message becomes a "Severity: text" line appended to detailedMessages, in place
            // of those an earlier report appended.
            detailedMessages.RemoveRange(loadMessageCount, detailedMessages.Count - loadMessageCount);
            // Lines are added in the order that validationDisplay enumerates its messages.
            foreach (KeyValuePair<string, ValidationMessage> kvp in validationDisplay)
            {
                ValidationMessage message = kvp.Value;
                detailedMessages.Add(message.Severity.ToString() + ": " + message.ToText());
            }
        }

        /// <summary>
        /// Checks whether the applied load exceeds the design.
        /// </summary>
        protected virtual void CheckLoadExceedsDesign()
        {
        }

        /// <summary>
        /// Initializes the report dialog.
        /// </summary>
        /// <param name="dlgReport">The report dialog.</param>
        protected virtual void InitializeReportDialog(frmReport dlgReport)
        {
            // The dialog reads the algorithm's current state, which after a run holds the
            // controlling load's results.
            dlgReport.LoadData(TORDERIOAlgorithm);
            dlgReport.OutputDataInMemory = OutputDataInMemory;
            dlgReport.IncludePlots = m_IncludePlots;
        }

        /// <summary>
        /// Handles the Load event of the frmAnalysis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void frmAnalysis_Load(object sender, EventArgs e)
        {
            // Copies the designer default, so the first report follows the checkbox even before it
            // is toggled.
            m_IncludePlots = chkPlots.Checked;
            // Setting the index fires cboUnitType_SelectedIndexChanged, which converts every
            // convertible control to English units.
            cboUnitType.SelectedIndex = 0;

            // Run numbering starts over each time the form loads.
            DesignRunNo = 1;
            // NaN tells LoadEquation to choose a starting depth.
            m_LastDepthValue = double.NaN;
            if (!DesignMode)
            {
                // UpdateControls needs the active case, so it runs only when LoadEquation
                // succeeded.
                if (LoadEquation())
                {
                    UpdateControls();
                }

                // A case that already has completed work is re-run automatically with a null
                // sender. That run neither saves the engineer name nor bumps the run number, and
                // it shows no message box if the calculation throws an ArithmeticException.
                if (m_ActiveCase != null && m_ActiveCase.LastCompletedState > CCase.SequenceState.None)
                {
                    cmdRun_Click(null, null);
                }
                else if (m_ActiveCase != null && m_ActiveCase.LastCompletedState == CCase.SequenceState.LibraryChanged)
                {
                    // Shows a notice instead of re-running.
                    txtMessage.Text = "Libraries have changed since last run";
                }
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtMessage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void txtMessage_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the TextChanged event of the txtAboveGround control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void txtAboveGround_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the Click event of the cmdClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cmdClose_Click(object sender, EventArgs e)
        {
            // Writes back progress that tucDepth_TextChanged parked, so editing the depth and then
            // closing does not lose the case's completed state.
            if (m_ActiveCase != null && m_HoldLastSequenceState > m_ActiveCase.LastCompletedState)
            {
                m_ActiveCase.LastCompletedState = m_HoldLastSequenceState;
            }

            // Closing fires frmAnalysis_FormClosing, which saves the case and its output record.
            Close();
        }

        /// <summary>
        /// Handles the Click event of the cmdRun control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cmdRun_Click(object sender, EventArgs e)
        {
            // Only a real button click saves the engineer name; automatic runs pass another
            // sender.
            if (sender == cmdRun)
            {
                CSettings.Get.EngineerName = txtEngineer.Text;
                CSettings.Get.Save();
            }

            // Kept so that the catch block knows whether to show the error.
            bool IsRunButton = (sender == cmdRun);

            // Follow-on steps stay disabled until this run succeeds; if validation stops the run,
            // they remain disabled.
            cmdPlot.Enabled = false;
            cmdReport.Enabled = false;
            cmdConcrete.Enabled = false;
            Cursor = Cursors.WaitCursor;

            //-------------------------------------------------------------------------------
            // Solve for depth of embedment
            //-------------------------------------------------------------------------------
            if (!double.IsNaN(tucDepth.ValueEnglish))
            {
                TORDERIOAlgorithm.EqDepthOfEmbedment = tucDepth.ValueEnglish;
            }
            
            // All inputs are validated again; any message needing the user's attention ends the
            // run before anything is computed.
            validationList.TouchAll();
            validationList.ExecuteAll(new EventArgs(), validationDisplay);
            if (validationDisplay.RequiresUserAttention())
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // Relabels the button after the first run that passes validation.
            cmdRun.Text = @"Re-Run Analysis";
            if (sender == cmdRun)
            {
                DesignRunNo++;
            }

            // Refreshes the displayed inputs before the loop. The second call after the final
            // Process shows the new controlling load.
            UpdateControls();
            m_ControllingLoadIndex = -1;

            // An exact comparison of doubles. Any change in depth is stored on the case and shown
            // as the last depth.
            m_UpdateFinalDepthDatabase = (m_ActiveCase.LastDepthOfEmbedment != TORDERIOAlgorithm.EqDepthOfEmbedment);
            if (m_UpdateFinalDepthDatabase)
            {
                m_LastDepthValue = TORDERIOAlgorithm.EqDepthOfEmbedment;
                m_ActiveCase.LastDepthOfEmbedment = m_LastDepthValue;
                tucLastDepth.ValueEnglish = m_LastDepthValue;
            }

            // Marks the case as calculated and discards any parked progress, because the depth it
            // belonged to is now stale.
            m_ActiveCase.LastCompletedState = CCase.SequenceState.Calculate;
            m_HoldLastSequenceState = CCase.SequenceState.None;

            // Rows from a previous run are dropped, so the report sees only this run's loads.
            OutputDataInMemory.Clear();
            // The sentinel makes the first non-null load the controlling one even if its ratio is
            // NaN. After that a load wins only with a strictly higher ratio; for example, ratios
            // 0.8, 1.2 and 1.2 pick index 1.
            double MaxLoadRatio = double.NegativeInfinity;

            //Finding the controlling load
            for (int LoadCounter = 0; LoadCounter < NumberOfLoadsToRun; ++LoadCounter)
            {
                // Null load entries are skipped entirely: no processing, no row and no ratio
                // check.
                if (m_ActiveLoad[LoadCounter] != null)
                {
                    LoadLoad(LoadCounter);
                    TORDERIOAlgorithm.RunNumber = DesignRunNo - 1;
                    // A nonblank AlgorithmDataDump setting saves the algorithm's input state as
                    // XML before each Process call.
                    if (!string.IsNullOrWhiteSpace(Settings.Default.AlgorithmDataDump))
                    {
                        TORDERIOAlgorithm.SaveXML("Analysis");
                    }
                    TORDERIOAlgorithm.Process();
                    // Captures this load's results before the next load overwrites them.
                    StoringDataInMemory(LoadCounter);

                    var currentLoadRatio = TORDERIOAlgorithm.LoadRatio;

                    if (currentLoadRatio > MaxLoadRatio || MaxLoadRatio == double.NegativeInfinity)
                    {
                        MaxLoadRatio = currentLoadRatio;
                        m_ControllingLoadIndex = LoadCounter;

                        // Called while the algorithm still holds the new maximum load's results,
                        // so an override sees only the current leader at each step.
                        SaveOutputData();
                    }
                }
            }

            // The loop left the last processed load in the algorithm. Reloading and reprocessing
            // the controlling load makes its results the ones that plots and reports read.
            LoadLoad(m_ControllingLoadIndex);
            // Load the controlling Load for the results and plots
            try
            {
                TORDERIOAlgorithm.Process();
                UpdateControls();
                // Subclasses append their load messages to detailedMessages here.
                CheckLoadExceedsDesign();
                // Records where the load messages end, so that later reports replace only the
                // validation lines after them.
                loadMessageCount = detailedMessages.Count;

                cmdPlot.Enabled = true;
                // Without plots a report can be made right away; with plots it waits until
                // cmdPlot_Click enables it.
                cmdReport.Enabled = !chkPlots.Checked;

                Cursor = Cursors.Default;

                // Automatically builds the plot
                if (m_ActiveCase.LastCompletedState > CCase.SequenceState.Calculate)
                {
                    cmdPlot_Click(sender, e);
                }

                // The constructor sets DisplacementsCalculated to true. When it is false, plotting
                // and report settings are disabled and the report is allowed without plots;
                // unchecking chkPlots fires chkPlots_CheckedChanged.
                cmdPlot.Enabled = CSettings.Get.DisplacementsCalculated;
                if (!CSettings.Get.DisplacementsCalculated)
                {
                    cmdReport.Enabled = !CSettings.Get.DisplacementsCalculated;
                    chkPlots.Checked = CSettings.Get.DisplacementsCalculated;
                    chkPlots.Enabled = CSettings.Get.DisplacementsCalculated;
                }
                btnReportSettings.Enabled = CSettings.Get.DisplacementsCalculated;
            }
            catch (ArithmeticException ex)
            {
                // Automatic runs (sender is not cmdRun) drop the error silently; the follow-on
                // buttons disabled at the start stay disabled.
                if (IsRunButton) MessageBox.Show(CSystemState.getLastOpenTopMostForm(), ex.Message, @"Invalid Calculation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Gets the number of loads to run.
        /// </summary>
        /// <value>The number of loads to run.</value>
        protected virtual int NumberOfLoadsToRun
        {
            // Every subclass must override this, because cmdRun_Click reads it to bound the load
            // loop.
            get
            {
                throw new NotImplementedException("This method must be overridden by the running Tool's alalysis form.");
            }
        }

        private void btnReportSettings_Click(object sender, EventArgs e)
        {
            // Opens modally, so the analysis form waits until the options dialog closes.
            var settingsForm = new frmReportOptions();
            settingsForm.ShowDialog();
        }

        /// <summary>
        /// Handles the Click event of the cmdReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cmdReport_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // A new report dialog is created on every call, even when it is never shown.
            frmReport dlgReport = new frmReport();
            InitializeReportDialog(dlgReport);

            // The dialog is shown and a report generated only for a real button click. When
            // cmdPlot_Click chains in with another sender, this method only updates buttons and
            // state.
            if (sender == cmdReport)
            {
                dlgReport.Show(this);
            }

            // Only drilled shafts can go on to concrete design, so only this branch enables
            // cmdConcrete.
            if (m_ActiveCase.DirectEmbedded == PoleType.DrilledShaft)
            {
                if (sender == cmdReport)
                {
                    // Refreshes the validation lines so that the report carries the messages
                    // currently on display.
                    AddingMessageListToDetailedMessage();
                    dlgReport.GenerateReport(true, frmReport.ReportTypes.DrilledShaft, DetailedMessage);
                }
                cmdConcrete.Enabled = CSettings.Get.DisplacementsCalculated;
            }
            else
            {
                if (sender == cmdReport)
                {
                    AddingMessageListToDetailedMessage();
                    dlgReport.GenerateReport(true, frmReport.ReportTypes.DirectEmbedded, DetailedMessage);
                }
            }

            // Set whichever sender called, so chaining from cmdPlot_Click also advances the case
            // to Report.
            m_ActiveCase.LastCompletedState = CCase.SequenceState.Report;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkPlots control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void chkPlots_CheckedChanged(object sender, EventArgs e)
        {
            // Kept in a field because InitializeReportDialog reads the field rather than the
            // checkbox.
            m_IncludePlots = chkPlots.Checked;
            // Treats the state as bit flags. The report is available without plots once the
            // Calculate bit is set, and with plots once the Plot bit is set; for example, a case
            // that has only been calculated loses the report button when the box is checked.
            cmdReport.Enabled = (!m_IncludePlots && (m_ActiveCase.LastCompletedState & CCase.SequenceState.Calculate) > CCase.SequenceState.None) ||
                                (m_IncludePlots && (m_ActiveCase.LastCompletedState & CCase.SequenceState.Plot) > CCase.SequenceState.None);
        }

        /// <summary>
        /// Event handler - tucDepth text changes, updates displays
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tucDepth_TextChanged(object sender, EventArgs e)
        {
            // Typing the last run depth back in restores the parked progress and the buttons it
            // allowed. Concrete also requires a drilled shaft with displacements calculated.
            if ((tucDepth.ValueEnglish == m_ActiveCase.LastDepthOfEmbedment) && (m_HoldLastSequenceState > m_ActiveCase.LastCompletedState))
            {
                m_ActiveCase.LastCompletedState = m_HoldLastSequenceState;
                cmdPlot.Enabled = (m_HoldLastSequenceState >= CCase.SequenceState.Calculate);

                // The report needs plots, or a calculation when plots are excluded.
                cmdReport.Enabled = (m_HoldLastSequenceState >= CCase.SequenceState.Plot) ||
                    ((m_HoldLastSequenceState >= CCase.SequenceState.Calculate) && (!chkPlots.Checked));

                cmdConcrete.Enabled = (m_HoldLastSequenceState >= CCase.SequenceState.Concrete) && (m_ActiveCase.DirectEmbedded == PoleType.DrilledShaft && CSettings.Get.DisplacementsCalculated);
            }
            else if ((tucDepth.ValueEnglish != m_ActiveCase.LastDepthOfEmbedment) && (m_ActiveCase.LastCompletedState > CCase.SequenceState.None))
            {
                cmdPlot.Enabled = false;
                cmdReport.Enabled = false;
                cmdConcrete.Enabled = false;
                m_HoldLastSequenceState = m_ActiveCase.LastCompletedState;
                m_ActiveCase.LastCompletedState = CCase.SequenceState.None;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboLoad control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cboLoad_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the Click event of the cmdPlot control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cmdPlot_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // Built from the current algorithm state, so it plots the controlling load left by the
            // last run.
            frmPlots plotsDlg = new frmPlots(m_ActiveCase, TORDERIOAlgorithm);
            // A button click shows the plots modally; the automatic call from cmdRun_Click only
            // generates them.
            if (sender == cmdPlot)
            {
                plotsDlg.ShowDialog();
            }
            else
            {
                plotsDlg.GeneratePlots();
            }

            // Plots now exist, so a report with plots is allowed.
            cmdReport.Enabled = true;

            m_ActiveCase.LastCompletedState = CCase.SequenceState.Plot;
            Cursor = Cursors.Default;

            // Chains into the report step with the same sender when the state compares at or above
            // Concrete after being set to Plot; the report is shown only if that sender is
            // cmdReport.
            if (m_ActiveCase.LastCompletedState >= CCase.SequenceState.Concrete)
            {
                cmdReport_Click(sender, e);
            }
        }

        /// <summary>
        /// Handles the Click event of the cmdConcrete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cmdConcrete_Click(object sender, EventArgs e)
        {
            // Created before the checks, so it exists even if validation returns early without
            // showing it.
            frmReport dlgReport = new frmReport();
            try
            {
                if (m_ActiveConcrete != null)
                {
                    // Copies the concrete library values into the algorithm. The cover comes from
                    // the shaft diameter, so m_ActiveFoundation must be non-null here.
                    TORDERIOAlgorithm.EqConcreteStrength = m_ActiveConcrete.ConcreteStrength;
                    TORDERIOAlgorithm.EqLongitudinalBar = m_ActiveConcrete.LongBar;
                    TORDERIOAlgorithm.EqLongitudinalSteelYield = m_ActiveConcrete.LongitudinalSteelStrength;
                    TORDERIOAlgorithm.EqTieSteelYield = m_ActiveConcrete.TieSteelStrength;
                    TORDERIOAlgorithm.EqTieBar = m_ActiveConcrete.TieBar;
                    TORDERIOAlgorithm.EqBarMultiple = m_ActiveConcrete.BarMultiple;
                    TORDERIOAlgorithm.EqCover = m_ActiveConcrete.CalculateCoverForDesign(m_ActiveFoundation.DiameterOfShaft);
                    TORDERIOAlgorithm.ShearStressMethod = m_ActiveConcrete.ShearStressMethod;
                    TORDERIOAlgorithm.MinLongitudinalSteelRatioMethod = m_ActiveConcrete.MinLongitudinalSteelRatioMethod;


                    // Checks that a concrete record exists and that its cover fits the diameter
                    // before anything is generated; a blocker or error stops here.
                    validationList_Concrete.TouchAll();
                    validationList_Concrete.ExecuteAll(new EventArgs(), validationDisplay);
                    if (validationDisplay.RequiresUserAttention())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The same dump setting as the analysis run, saved under a different label.
                    if (!string.IsNullOrWhiteSpace(Settings.Default.AlgorithmDataDump))
                    {
                        TORDERIOAlgorithm.SaveXML("Concrete");
                    }
                    // Designs the reinforcement. ArithmeticException from this or any later step
                    // is caught below.
                    TORDERIOAlgorithm.GenerateConcrete();
                    string useCount;
                    // Recomputes clear spacing for the designed bar count, the full-length anchor
                    // bar and the number of anchor bolts. The bar-spacing check below reads the
                    // spacing results.
                    TORDERIOAlgorithm.UpdateClearSpacingForUseBarCount(TORDERIOAlgorithm.ResNoBars, m_ActiveConcrete.FullLengthAnchorBar, m_ActiveConcrete.NAnchorBolts, out useCount);

                    // Runs after generation because ValidateBarSpacing reads the computed
                    // spacings.
                    validationList_Concrete_Design.TouchAll();
                    validationList_Concrete_Design.ExecuteAll(new EventArgs(), validationDisplay);
                    if (validationDisplay.RequiresUserAttention())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Unlike cmdReport_Click, this dialog is loaded only with algorithm data; no
                    // plot rows or include-plots flag are passed.
                    dlgReport.LoadData(TORDERIOAlgorithm);
                    dlgReport.Show(this);

                    Cursor = Cursors.WaitCursor;
                    // Refreshes the validation lines so that the concrete report carries the
                    // current messages.
                    AddingMessageListToDetailedMessage();
                    dlgReport.GenerateReport(true, frmReport.ReportTypes.Concrete, DetailedMessage);

                    Cursor = Cursors.Default;
                    // The case reaches Concrete only after the report has been generated.
                    m_ActiveCase.LastCompletedState = CCase.SequenceState.Concrete;
                }
                else
                {
                    // Shown instead of running validation when no concrete record is linked.
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "There is currently no active Concrete selected for analysis.\nOpen the Case you wish to analyze and select the desired library to make it active.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (ArithmeticException ex)
            {
                // The owner is this form, unlike the other message boxes, which use the last
                // top-most form.
                MessageBox.Show(this, ex.Message, @"Invalid Calculation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles the VisibleChanged event of the frmAnalysis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void frmAnalysis_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the form is shown, the unit selection is matched to the global
            // CSystemState.Units and the controls are converted to match.
            if (Visible)
            {
                if (CSystemState.Units == MeasurementUnits.English)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
                    cboUnitType.SelectedIndex = 0;
                }
                else if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
                    cboUnitType.SelectedIndex = 1;
                }

                // Refilled from the saved settings each time the form becomes visible.
                txtEngineer.Text = CSettings.Get.EngineerName;

                // HTML refresh is paused while the list is reattached, reset, cleared and run
                // again, then resumed once so the display is rebuilt a single time.
                validationDisplay.SuspendAutomaticHtmlUpdates();
                validationList.AttachAll();
                validationList.ResetAll();

                validationDisplay.Clear();
                validationList.ExecuteAll(new EventArgs(), validationDisplay);
                validationDisplay.ResumeAutomaticHtmlUpdates();
                // Moves focus to the message list when a blocker exists.
                if (validationDisplay.HasBlocker())
                {
                    validationDisplay.Select();
                }
            }
            else
            {
                // Hiding detaches the validators, saves the engineer name and takes the form off
                // the top-most list.
                validationList.DetatchAll();

                CSettings.Get.EngineerName = txtEngineer.Text;
                CSettings.Get.Save();

                CSystemState.removeFormFromTopMostList(this);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboUnitType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text decides the unit system; any item other than Metric converts to
            // English.
            if (cboUnitType.SelectedItem.ToString() == "Metric")
            {
                UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
            }
            else
            {
                UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
            }
        }

        /// <summary>
        /// Handles the Activated event of the frmAnalysis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void frmAnalysis_Activated(object sender, EventArgs e)
        {
            // Only top-most forms are tracked; getLastOpenTopMostForm uses this list to choose
            // message box owners.
            if (this.TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        /// <summary>
        /// Fires the even handler when the form is closing.
        /// </summary>
        /// <param name="sender">The control that fired the event.</param>
        /// <param name="e">The FormClosingEventArgs.</param>
        private void frmAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the case and its output record whenever the form closes. Any exception, such
            // as a null output record, is caught so that closing goes ahead.
            try
            {
                CDatabase.UpdateCase(m_ActiveCase);
                m_ActiveOutputData.SaveToDatabase();
            }
            catch
            { }
        }

        /// <summary>
        /// Gets or sets the units type.
        /// </summary>
        public virtual MeasurementUnits Units
        {
            // Index 0 is English and any other index is Metric, which matches the item order in
            // cboUnitType.
            get { return cboUnitType.SelectedIndex == 0 ? MeasurementUnits.English : MeasurementUnits.Metric; }
            set { cboUnitType.SelectedIndex = value == MeasurementUnits.English ? 0 : 1; }
        }

        /// <summary>
        /// Run Number
        /// </summary>
        public int RunNumber
        {
            // Read-only view of DesignRunNo.
            get { return DesignRunNo; }
        }

        /// <summary>
        /// Include Plots
        /// </summary>
        public bool IncludePlots
        {
            // Mirrors chkPlots, updated by the Load and CheckedChanged handlers.
            get { return m_IncludePlots; }
        }

        /// <summary>
        /// Reports desired to open case/foundation after close
        /// </summary>
        public Type OpenCaseWindow { get; set; }

        /// <summary>
        /// Reports desired to open library/concrete after close
        /// </summary>
        public CFADDataSection OpenLibraryWindow { get; set; }

        /// <summary>
        /// Returns the Detailed Message
        /// </summary>
        public virtual string[] DetailedMessage
        {
            // Returns a fresh array, so callers cannot change the form's list.
            get { return detailedMessages.ToArray(); }
        }

        #region Validation method

        //This block should be populated with all of the derivative class's
        //validation methods and checks.  These methods will be tied to event callbacks and
        //a specific input device.

        /// <summary>
        /// Validates the active foundation.
        /// </summary>
        protected virtual void ValidateActiveFoundation(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // A missing foundation is a blocker. Its link closes the form with OpenCaseWindow set
            // to CFoundation.
            if (m_ActiveFoundation == null)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActiveFoundation,
                    "NoFoundation",
                    ValidationSeverity.Blocker,
                    "There is currently no active Foundation selected for analysis.  ",
                    new ClickableString((s, a) => { OpenCaseClicked(typeof(CFoundation)); }, "Close analysis and open the case.")));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupActiveFoundation);
            }
        }

        /// <summary>
        /// Used to setup Open Case windows if clicked
        /// </summary>
        /// <param name="type">Type of case</param>
        protected void OpenCaseClicked(Type type)
        {
            // Closing fires FormClosing; OpenCaseWindow keeps the requested type after the form
            // closes.
            OpenCaseWindow = type;

            Close();
        }

        /// <summary>
        /// Used to setup Open Library windows if clicked
        /// </summary>
        /// <param name="data">arg's for open library</param>
        protected void OpenLibraryClicked(CFADDataSection data)
        {
            // Same pattern as OpenCaseClicked, but records the library section to open.
            OpenLibraryWindow = data;

            Close();
        }

        /// <summary>
        /// Validates the active geotechnical.
        /// </summary>
        protected virtual void ValidateActiveGeotechnical(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Same pattern as ValidateActiveFoundation, for the geotechnical record.
            if (m_ActiveGeotechnical == null)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActiveGeotechnical,
                    "NoGeotechnical",
                    ValidationSeverity.Blocker,
                    "There is currently no active Geotechnical selected for analysis.  ",
                    new ClickableString((s, a) => { OpenCaseClicked(typeof(CGeotechnical)); }, "Close analysis and open the case.")));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupActiveGeotechnical);
            }
        }

        /// <summary>
        /// Validates the active load.
        /// </summary>
        protected virtual void ValidateActiveLoad(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Same pattern, for the load record.
            if (m_ActiveLoad == null)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActiveLoad,
                    "NoLoad",
                    ValidationSeverity.Blocker,
                    "There is currently no active Load selected for analysis.  ",
                    new ClickableString((s, a) => { OpenCaseClicked(typeof(CLoad)); }, "Close analysis and open the case.")));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupActiveLoad);
            }
        }

        /// <summary>
        /// Validates the active performance.
        /// </summary>
        protected virtual void ValidateActivePerformance(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Options and criteria are required only when the active tool is MFAD and a case is
            // loaded; otherwise any message is removed.
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD && m_ActiveCase != null && m_ActiveCase.Performance == null)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActivePerformance,
                    "NoPerformance",
                    ValidationSeverity.Blocker,
                    "There is currently no active Options And Criteria selected for analysis.  ",
                    new ClickableString((s, a) => { OpenCaseClicked(typeof(CPerformance)); }, "Close analysis and open the case.")));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupActivePerformance);
            }
        }

        /// <summary>
        /// Validates the active backfill.
        /// </summary>
        protected virtual void ValidateActiveBackfill(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Backfill is required for any pole type other than a drilled shaft.
            if (m_ActiveCase != null && m_ActiveBackfill == null && m_ActiveCase.DirectEmbedded != PoleType.DrilledShaft)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActiveBackfill,
                    "NoBackfill",
                    ValidationSeverity.Blocker,
                    "There is currently no active Backfill selected for analysis.  ",
                    new ClickableString((s, a) => { OpenCaseClicked(typeof(CBackfill)); }, "Close analysis and open the case.")));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupActiveBackfill);
            }
        }

        /// <summary>
        /// The mirror of the backfill rule: concrete is required only for drilled shafts.
        /// </summary>
        protected virtual void ValidateActiveConcrete(object sender, EventArgs e, ValidationMethodInfo info)
        {
            if (m_ActiveCase != null && m_ActiveConcrete == null && m_ActiveCase.DirectEmbedded == PoleType.DrilledShaft)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActiveConcrete,
                    "NoConcrete",
                    ValidationSeverity.Blocker,
                    "There is currently no active Concrete selected for analysis.  ",
                    new ClickableString((s, a) => { OpenCaseClicked(typeof(CConcrete)); }, "Close analysis and open the case.")));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupActiveConcrete);
            }
        }

        /// <summary>
        /// Validates the engineer.
        /// </summary>
        protected virtual void ValidateEngineer(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // An empty name is reported only after info.EventHasFired is set; as an Error it is
            // not a Blocker.
            if (String.IsNullOrEmpty(txtEngineer.Text) && info.EventHasFired)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupEngineer,
                    "Empty",
                    ValidationSeverity.Error,
                    new FieldReference("Engineer", this.txtEngineer),
                    " is empty."));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupEngineer);
            }
        }

        /// <summary>
        /// Validates the depth of embedment.
        /// </summary>
        protected virtual void ValidateDepthOfEmbedment(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Checked in order, and only the first match is reported. With a 3 ft diameter, NaN is
            // a blocker, 2.5 ft is a 1x error, 5 ft a 2x warning and 31 ft a 10x warning, while 20
            // ft clears the group. English values are compared, so the choice of units does not
            // matter.
            if (double.IsNaN(tucDepth.Value))
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupDepthOfEmbedment,
                    "NaN",
                    ValidationSeverity.Blocker,
                    new FieldReference("Depth of Embedment", this.tucDepth),
                    " is not a valid number"));
            }
            else if (this.tucDepth.ValueEnglish < this.tucDiameter.ValueEnglish)
            {
                validationDisplay.AddMessage(new ValidationMessage
                    (ValidationGroupDepthOfEmbedment,
                     "1x",
                     ValidationSeverity.Error,
                     new FieldReference("Depth of Embedment", this.tucDepth),
                     " should be at least 1x the ",
                     "diameter of the shaft",
                     ": " + m_ActiveFoundation.ValidEmbedmentRange(Units, 1.0, double.NaN)));
            }
            else if (this.tucDepth.ValueEnglish < this.tucDiameter.ValueEnglish*2.0)
            {
                validationDisplay.AddMessage(new ValidationMessage
                    (ValidationGroupDepthOfEmbedment,
                     "2x",
                     ValidationSeverity.Warning,
                     new FieldReference("Depth of Embedment", this.tucDepth),
                     " should be at least 2x the ",
                     "diameter of the shaft",
                     ": " + m_ActiveFoundation.ValidEmbedmentRange(Units, 2.0, double.NaN)));
            }
            else if (this.tucDepth.ValueEnglish > (this.tucDiameter.ValueEnglish*10.0))
            {
                validationDisplay.AddMessage(new ValidationMessage
                    (ValidationGroupDepthOfEmbedment,
                     "10x",
                     ValidationSeverity.Warning,
                     new FieldReference("Depth of Embedment", this.tucDepth),
                     " should be no more than 10x the ",
                     "diameter of the shaft",
                     ": " + m_ActiveFoundation.ValidEmbedmentRange(Units, Double.NaN, 10.0)));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupDepthOfEmbedment);
            }
        }

        /// <summary>
        /// Validates the depth into geotech.
        /// </summary>
        protected virtual void ValidateDepthIntoGeotech(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Nothing can be checked without a depth, a geotechnical record and a foundation, so
            // the group is cleared.
            if (double.IsNaN(this.tucDepth.Value) || this.m_ActiveGeotechnical == null || this.m_ActiveFoundation == null)
            {
                validationDisplay.RemoveMessage(ValidationGroupDepthIntoGeotech);
                return;
            }
            // For MFAD the depth alone must stay within the deepest layer; the limit text follows
            // cboUnitType.
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD && this.tucDepth.ValueEnglish > this.m_ActiveGeotechnical.getDepthToBottomOfBottomLayer())
            {
                validationDisplay.AddMessage(new ValidationMessage
                    (ValidationGroupDepthIntoGeotech,
                     "MFADGeotechDepth",
                     ValidationSeverity.Blocker,
                     "The ",
                     new FieldReference("depth of embedment", this.tucDepth),
                     " goes below the geotechnical data.  The depth should be no greater than  ",
                     UnitConverter.conversionToLongString(m_ActiveGeotechnical.getDepthToBottomOfBottomLayer(), "ft", "m", cboUnitType.SelectedIndex == 0)));
            }
            else if ((CToolControl.ActiveTool == CToolControl.ToolName.HFAD || CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
                     && this.tucDepth.ValueEnglish + this.m_ActiveFoundation.DiameterOfShaft > this.m_ActiveGeotechnical.getDepthToBottomOfBottomLayer())
            {
                validationDisplay.AddMessage(new ValidationMessage
                    (ValidationGroupDepthIntoGeotech,
                     "HTFADGeotechDepth",
                     ValidationSeverity.Blocker,
                     "The ",
                     new FieldReference("depth of embedment", this.tucDepth),
                     " plus the ",
                     new FieldReference("diameter", this.tucDiameter),
                     " goes below the geotechnical data.  The depth should be no greater than  ",
                     UnitConverter.conversionToLongString(m_ActiveGeotechnical.getDepthToBottomOfBottomLayer() - m_ActiveFoundation.DiameterOfShaft, "ft", "m", cboUnitType.SelectedIndex == 0)));
            }
            else if (this.tucDepth.ValueEnglish > this.m_ActiveGeotechnical.getDepthToRock() && (this.tucDepth.ValueEnglish - this.m_ActiveGeotechnical.getDepthToRock()) < this.m_ActiveFoundation.DiameterOfShaft)
            {
                validationDisplay.AddMessage(new ValidationMessage
                    (ValidationGroupDepthIntoGeotech,
                     "DepthIntoRock",
                     ValidationSeverity.Warning,
                     "The ",
                     new FieldReference("depth of embedment", this.tucDepth),
                     " into rock is less than the diameter.  The depth should be no less than ",
                     UnitConverter.conversionToLongString(m_ActiveGeotechnical.getDepthToRock() + m_ActiveFoundation.DiameterOfShaft, this.tucDepth.UnitsEnglish, this.tucDepth.UnitsMetric, this.tucDepth.CurrentUnitType == MeasurementUnits.English)));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupDepthIntoGeotech);
            }
        }

        protected virtual void ValidateFoundationDiameterWithFullLengthAnchorBolt(object sender, EventArgs e, ValidationMethodInfo info)
        {

            // Applies only to drilled shafts with both concrete and foundation records; otherwise
            // the group is cleared.
            if(m_ActiveConcrete != null && m_ActiveFoundation != null && m_ActiveCase.DirectEmbedded == PoleType.DrilledShaft) {
                double temp;
                // temp is the cover computed from the shaft diameter. A NaN result clears the
                // group instead of reporting.
                if(!Double.IsNaN(temp = m_ActiveConcrete.CalculateCoverForDesign(m_ActiveFoundation.DiameterOfShaft))) {
                    if(m_ActiveConcrete.Cover > temp) {
                        // Despite its name, this holds the unit label: "in" unless tucDepth shows
                        // Metric, in which case it is "cm".
                        var english = tucDepth.CurrentUnitType != MeasurementUnits.Metric ? "in" : "cm";
                        var coverInCurrentUnits = m_ActiveConcrete.Cover;
                        // Both values are in inches and are converted to centimetres only for
                        // display in metric.
                        if(tucDepth.CurrentUnitType == MeasurementUnits.Metric) {
                            temp = UnitConverter.convert(temp, "in", "cm");
                            coverInCurrentUnits = UnitConverter.convert(coverInCurrentUnits, "in", "cm");
                        }
                        validationDisplay.AddMessage(new ValidationMessage
                            (ValidationGroupFoundationDiameterWithFullLengthAnchorBolt,
                                "IncompatibleCover",
                                ValidationSeverity.Blocker,
                                string.Format("The cover ({0:0.##} {2}) is smaller than the minimum cover ({1:0.##} {2}) in the ", temp, coverInCurrentUnits, english),
                                new ClickableString((s, a) => { OpenLibraryClicked(m_ActiveConcrete); }, "Concrete"),
                                ", you should increase the ",
                                new ClickableString((s, a) => { OpenLibraryClicked(m_ActiveFoundation); }, "Foundation"),
                                " diameter ."));
                    }
                    else {
                        // Named as it stands, this is true when tucDepth shows Metric; the
                        // thresholds and temp are then all converted to centimetres so that they
                        // are compared in the same unit.
                        var isEnglishUnit = tucDepth.CurrentUnitType == MeasurementUnits.Metric;
                        // Upper threshold of 8 in; a computed cover above it warns of possible
                        // excess cover.
                        var min = 8.0;  //in
                        // Lower threshold of 3 in; a computed cover below it warns of possible
                        // constructability issues.
                        var max = 3.0; //in
                        if(isEnglishUnit) {
                            min = UnitConverter.convert(min, "in", "cm");
                            max = UnitConverter.convert(max, "in", "cm");
                            temp = UnitConverter.convert(temp, "in", "cm");
                        }
                        // In inches, a computed cover of 9 gives the excess warning, 2 gives the
                        // constructability warning, and 5 clears the group.
                        if(temp > min) {
                            validationDisplay.AddMessage(new ValidationMessage
                                 (ValidationGroupFoundationDiameterWithFullLengthAnchorBolt,
                                     "PossibleExcesiveCover",
                                     ValidationSeverity.Warning,
                                     string.Format("Verify Concrete Cover Thickness in "),
                                     new ClickableString((s, a) => { OpenLibraryClicked(m_ActiveConcrete); }, string.Format("Concrete {0}", m_ActiveConcrete.ConcreteName))
                                 ));
                        } else if(temp < max) {
                            validationDisplay.AddMessage(new ValidationMessage
                                 (ValidationGroupFoundationDiameterWithFullLengthAnchorBolt,
                                     "PossibleConstructabilityIssues",
                                     ValidationSeverity.Warning,
                                     string.Format("Verify Concrete Cover Thickness  in "),
                                     new ClickableString((s, a) => { OpenLibraryClicked(m_ActiveConcrete); }, string.Format("Concrete {0}", m_ActiveConcrete.ConcreteName))
                                 ));
                        }
                        else {
                            validationDisplay.RemoveMessage(ValidationGroupFoundationDiameterWithFullLengthAnchorBolt);
                        }
                    }
                }
                else {
                    validationDisplay.RemoveMessage(ValidationGroupFoundationDiameterWithFullLengthAnchorBolt);
                }
            }
            else {
                validationDisplay.RemoveMessage(ValidationGroupFoundationDiameterWithFullLengthAnchorBolt);
            }
        }

        protected virtual void ValidateBarSpacing(object sender, EventArgs e, ValidationMethodInfo info) {
            // Section reference placed in the warning text.
            var sectionNumber = "A.8.6";
            // Applies only to drilled shafts with a concrete record; otherwise the group is
            // cleared.
            if(m_ActiveConcrete != null && m_ActiveCase != null && m_ActiveCase.DirectEmbedded == PoleType.DrilledShaft) {
                var minSpacing = TORDERIOAlgorithm.ResMinSpacing;
                var maxSpacing = TORDERIOAlgorithm.ResSpacing;
                // Warns when the required minimum spacing exceeds the designed spacing; for
                // example, a minimum of 4 in against a spacing of 3 in. Both strings are formatted
                // with the English flag set to true.
                if(minSpacing > maxSpacing) {
                    // conversions in units conversionToLongString
                    var minSpacingInCurrentUnits = UnitConverter.conversionToLongString(minSpacing, "in", "mm", true);
                    var maxSpacingInCurrentUnits = UnitConverter.conversionToLongString(maxSpacing, "in", "mm", true);

                    validationDisplay.AddMessage(new ValidationMessage
                             (ValidationGroupBarSpacing,
                                 "PossibleConstructabilityIssues",
                                 ValidationSeverity.Warning,
                                 string.Format("Bar spacing {0} in smaller than minimum {1}. In case  ", maxSpacingInCurrentUnits, minSpacingInCurrentUnits),
                                 new ClickableString((s, a) => { OpenLibraryClicked(m_ActiveCase); }, string.Format("Case {0}", m_ActiveCase.Name)),
                                 string.Format(". Review Section {0} of the user Manual  ", sectionNumber)
                             ));
                }
                else {
                    validationDisplay.RemoveMessage(ValidationGroupBarSpacing);
                }
            }
            else {
                validationDisplay.RemoveMessage(ValidationGroupBarSpacing);
            }
        }

        #endregion

        private void frmAnalysis_Resize(object sender, EventArgs e)
        {
        }
    }
}
