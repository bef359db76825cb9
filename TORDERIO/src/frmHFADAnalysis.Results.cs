/*
 * Shows the two-part result of a foundation check on a form and copies the combined result into
 * the active output record. UpdateControls first gives both sub-algorithms the active foundation's
 * above-ground value and loads the first load. It then fills the applied-load fields: instance 0
 * feeds the axial-governed column and instance 1 the shear- and moment-governed column. When
 * processing succeeded, it adds nominal and design capacities with design/applied ratios. Finally
 * it resets all highlighting and marks each row with a check or cross icon by comparing applied
 * and design magnitudes. SaveOutputData reads the wrapper algorithm's combined results and stores
 * them against the controlling load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO
{
    public partial class frmHFADAnalysis : frmAnalysis
    {
        protected override void UpdateControls()
        {
            // The cast throws InvalidCastException if the form's algorithm is not a
            // multi-algorithm of this type. `instance` is the same object as TORDERIOAlgorithm,
            // viewed through its indexer so the two sub-algorithms at indexes 0 and 1 can be
            // reached.
            CMultiAlgorithms<CHFADAlgorithms> instance = (CMultiAlgorithms<CHFADAlgorithms>)TORDERIOAlgorithm;
            // The chained assignment gives both sub-algorithms the same above-ground value. With
            // no active foundation the value is 0, so results can still be computed and shown when
            // nothing is selected.
            instance[0].EqAboveGround = instance[1].EqAboveGround = m_ActiveFoundation != null ? m_ActiveFoundation.AboveGround : 0;
            // Copies the value to the wrapper as well, because SaveOutputData later reads its
            // results through TORDERIOAlgorithm rather than through the indexed instances.
            TORDERIOAlgorithm.EqAboveGround = instance[0].EqAboveGround;
            // Runs only after the wrapper and both instances hold the new above-ground value, and
            // before the base class refreshes its own controls and this method reads any applied
            // loads.
            LoadLoad(0);
            // The base refresh runs before this form's result fields are written, so every value
            // set below overrides anything the base class placed in the same controls.
            base.UpdateControls();
            // Uplift
            lblUpliftAxialDescription.Text = instance[0].UpliftLoadName;
            tucMaxAxialUpliftApplied.ValueEnglish = instance[0].AppliedAxialUplift;
            tucAssoShearUpliftApplied.ValueEnglish = instance[0].AppliedShearUplift;
            // The top moment row takes DisplayMomentUplift, while the shaft row further down takes
            // AppliedMomentUplift. The exceedance check and the ratio both read the top row, so
            // they compare against the display moment and not the applied one.
            tucAssoMomentUpliftApplied.ValueEnglish = instance[0].DisplayMomentUplift;
            tucMaxAxialUpliftAppliedShaft.ValueEnglish = instance[0].AppliedAxialUplift;
            tucAssoShearUpliftAppliedShaft.ValueEnglish = instance[0].AppliedShearUplift;
            tucAssoMomentUpliftAppliedShaft.ValueEnglish = instance[0].AppliedMomentUplift;

            // Compression
            lblCompressionAxialDescription.Text = instance[0].CompressionLoadName;
            tucMaxAxialCompressionApplied.ValueEnglish = instance[0].AppliedAxialCompression;
            tucAssoShearCompressionApplied.ValueEnglish = instance[0].AppliedShearCompression;
            tucAssoMomentCompressionApplied.ValueEnglish = instance[0].DisplayMomentCompression;
            tucMaxAxialCompressionAppliedShaft.ValueEnglish = instance[0].AppliedAxialCompression;
            tucAssoShearCompressionAppliedShaft.ValueEnglish = instance[0].AppliedShearCompression;
            tucAssoMomentCompressionAppliedShaft.ValueEnglish = instance[0].AppliedMomentCompression;

            // Uplift
            lblUpliftShearDescription.Text = instance[1].UpliftLoadName;
            // As in the first group, the top moment row shows the display moment and the shaft row
            // at 40 shows the applied moment.
            tucMaxMomentUpliftApplied.ValueEnglish = instance[1].DisplayMomentUplift;
            tucMaxShearUpliftApplied.ValueEnglish = instance[1].AppliedShearUplift;
            tucAssoAxialUpliftApplied.ValueEnglish = instance[1].AppliedAxialUplift;
            tucMaxMomentUpliftAppliedShaft.ValueEnglish = instance[1].AppliedMomentUplift;
            tucMaxShearUpliftAppliedShaft.ValueEnglish = instance[1].AppliedShearUplift;
            tucAssoAxialUpliftAppliedShaft.ValueEnglish = instance[1].AppliedAxialUplift;

            // Compression 
            lblCompressionShearDescription.Text = instance[1].CompressionLoadName;
            // Compression rows for instance 1 use the same display-versus-applied split for the
            // moment as the uplift rows above.
            tucMaxMomentCompressionApplied.ValueEnglish = instance[1].DisplayMomentCompression;
            tucMaxShearCompressionApplied.ValueEnglish = instance[1].AppliedShearCompression;
            tucAssoAxialCompressionApplied.ValueEnglish = instance[1].AppliedAxialCompression;
            tucMaxMomentCompressionAppliedShaft.ValueEnglish = instance[1].AppliedMomentCompression;
            tucMaxShearCompressionAppliedShaft.ValueEnglish = instance[1].AppliedShearCompression;
            tucAssoAxialCompressionAppliedShaft.ValueEnglish = instance[1].AppliedAxialCompression;

            // If the TORDERIO)Algorithm has sucsessfully proccessed, display
            // all output from both algorithms    
            if (instance.EqProcessed)
            {
                // Vertical nominal and design capacities come straight from the algorithm. Each
                // ratio is computed afterwards from the values read back from the controls, so the
                // fields must be written before their ratio is formed.
                tucMaxAxialUpliftNominal.ValueEnglish = instance[0].NominalVerticalUplift;
                tucMaxAxialUpliftDesign.ValueEnglish = instance[0].DesignVerticalUplift;
                // Ratio = design / applied, formatted with at most two decimals. For example,
                // design 63 and applied 50 give 1.26, shown as "1.26"; a ratio of exactly 2 is
                // shown as "2". An applied value of 0 makes this a double division by zero, which
                // yields infinity or NaN text instead of throwing.
                txtMaxAxialUpliftRatio.Text = (tucMaxAxialUpliftDesign.ValueEnglish / tucMaxAxialUpliftApplied.ValueEnglish).ToString("0.##");
                tucAssoShearUpliftNominal.ValueEnglish = instance[0].NominalShearUplift;
                // For shear and moment, the design value is not read from the algorithm but is
                // derived here as nominal × 0.63. For example, a nominal of 100 becomes a design
                // of 63, which the ratio on the next line divides by the applied shear.
                tucAssoShearUpliftDesign.ValueEnglish = tucAssoShearUpliftNominal.ValueEnglish * 0.63;
                txtAssoShearUpliftRatio.Text = (tucAssoShearUpliftDesign.ValueEnglish / tucAssoShearUpliftApplied.ValueEnglish).ToString("0.##");
                tucAssoMomentUpliftNominal.ValueEnglish = instance[0].NominalMomentUplift;
                // Moment design uses the same 0.63 factor on the nominal. Since the applied
                // top-row moment is the display moment, the ratio is design divided by that
                // display moment.
                tucAssoMomentUpliftDesign.ValueEnglish = tucAssoMomentUpliftNominal.ValueEnglish * 0.63;
                txtAssoMomentUpliftRatio.Text = (tucAssoMomentUpliftDesign.ValueEnglish / tucAssoMomentUpliftApplied.ValueEnglish).ToString("0.##");
                tucMaxAxialCompressionNominal.ValueEnglish = instance[0].NominalVerticalCompression;
                tucMaxAxialCompressionDesign.ValueEnglish = instance[0].DesignVerticalCompression;
                txtMaxAxialCompressionRatio.Text = (tucMaxAxialCompressionDesign.ValueEnglish / tucMaxAxialCompressionApplied.ValueEnglish).ToString("0.##");
                tucAssoShearCompressionNominal.ValueEnglish = instance[0].NominalShearCompression;
                tucAssoShearCompressionDesign.ValueEnglish = tucAssoShearCompressionNominal.ValueEnglish * 0.63;
                txtAssoShearCompressionRatio.Text = (tucAssoShearCompressionDesign.ValueEnglish / tucAssoShearCompressionApplied.ValueEnglish).ToString("0.##");
                tucAssoMomentCompressionNominal.ValueEnglish = instance[0].NominalMomentCompression;
                tucAssoMomentCompressionDesign.ValueEnglish = tucAssoMomentCompressionNominal.ValueEnglish * 0.63;
                txtAssoMomentCompressionRatio.Text = (tucAssoMomentCompressionDesign.ValueEnglish / tucAssoMomentCompressionApplied.ValueEnglish).ToString("0.##");
                // From here on, the results come from instance 1 and fill the second column group.
                // The pattern is the same: vertical design is taken directly, while shear and
                // moment design are nominal × 0.63.
                tucAssoAxialUpliftNominal.ValueEnglish = instance[1].NominalVerticalUplift;
                tucAssoAxialUpliftDesign.ValueEnglish = instance[1].DesignVerticalUplift;
                txtAssoAxialUpliftRatio.Text = (tucAssoAxialUpliftDesign.ValueEnglish / tucAssoAxialUpliftApplied.ValueEnglish).ToString("0.##");
                tucMaxShearUpliftNominal.ValueEnglish = instance[1].NominalShearUplift;
                tucMaxShearUpliftDesign.ValueEnglish = tucMaxShearUpliftNominal.ValueEnglish * 0.63;
                txtMaxShearUpliftRatio.Text = (tucMaxShearUpliftDesign.ValueEnglish / tucMaxShearUpliftApplied.ValueEnglish).ToString("0.##");
                tucMaxMomentUpliftNominal.ValueEnglish = instance[1].NominalMomentUplift;
                tucMaxMomentUpliftDesign.ValueEnglish = tucMaxMomentUpliftNominal.ValueEnglish * 0.63;
                // The maximum-moment ratio divides by the display moment placed in the top row at
                // 37, not by the shaft row's applied moment.
                txtMaxMomentUpliftRatio.Text = (tucMaxMomentUpliftDesign.ValueEnglish / tucMaxMomentUpliftApplied.ValueEnglish).ToString("0.##");
                tucAssoAxialCompressionNominal.ValueEnglish = instance[1].NominalVerticalCompression;
                tucAssoAxialCompressionDesign.ValueEnglish = instance[1].DesignVerticalCompression;
                txtAssoAxialCompressionRatio.Text = (tucAssoAxialCompressionDesign.ValueEnglish / tucAssoAxialCompressionApplied.ValueEnglish).ToString("0.##");
                tucMaxShearCompressionNominal.ValueEnglish = instance[1].NominalShearCompression;
                tucMaxShearCompressionDesign.ValueEnglish = tucMaxShearCompressionNominal.ValueEnglish * 0.63;
                txtMaxShearCompressionRatio.Text = (tucMaxShearCompressionDesign.ValueEnglish / tucMaxShearCompressionApplied.ValueEnglish).ToString("0.##");
                tucMaxMomentCompressionNominal.ValueEnglish = instance[1].NominalMomentCompression;
                tucMaxMomentCompressionDesign.ValueEnglish = tucMaxMomentCompressionNominal.ValueEnglish * 0.63;
                // This is the last of the twelve ratios. Each one pairs a design field with the
                // applied field of the same row, so renaming or moving a row means changing both
                // operands.
                txtMaxMomentCompressionRatio.Text = (tucMaxMomentCompressionDesign.ValueEnglish / tucMaxMomentCompressionApplied.ValueEnglish).ToString("0.##");
            }
            // If processing fails, clear all output
            else
            {
                // NaN is used as the empty marker for every nominal and design field. The ratio
                // text boxes are not written in this branch, so they keep whatever text they last
                // held.
                tucMaxAxialUpliftNominal.ValueEnglish = double.NaN;
                tucMaxAxialUpliftDesign.ValueEnglish = double.NaN;
                tucAssoShearUpliftNominal.ValueEnglish = double.NaN;
                tucAssoShearUpliftDesign.ValueEnglish = double.NaN;
                tucAssoMomentUpliftNominal.ValueEnglish = double.NaN;
                tucAssoMomentUpliftDesign.ValueEnglish = double.NaN;
                tucMaxAxialCompressionNominal.ValueEnglish = double.NaN;
                tucMaxAxialCompressionDesign.ValueEnglish = double.NaN;
                tucAssoShearCompressionNominal.ValueEnglish = double.NaN;
                tucAssoShearCompressionDesign.ValueEnglish = double.NaN;
                tucAssoMomentCompressionNominal.ValueEnglish = double.NaN;
                tucAssoMomentCompressionDesign.ValueEnglish = double.NaN;
                tucAssoAxialUpliftNominal.ValueEnglish = double.NaN;
                tucAssoAxialUpliftDesign.ValueEnglish = double.NaN;
                tucMaxShearUpliftNominal.ValueEnglish = double.NaN;
                tucMaxShearUpliftDesign.ValueEnglish = double.NaN;
                tucMaxMomentUpliftNominal.ValueEnglish = double.NaN;
                tucMaxMomentUpliftDesign.ValueEnglish = double.NaN;
                tucAssoAxialCompressionNominal.ValueEnglish = double.NaN;
                tucAssoAxialCompressionDesign.ValueEnglish = double.NaN;
                tucMaxShearCompressionNominal.ValueEnglish = double.NaN;
                tucMaxShearCompressionDesign.ValueEnglish = double.NaN;
                tucMaxMomentCompressionNominal.ValueEnglish = double.NaN;
                tucMaxMomentCompressionDesign.ValueEnglish = double.NaN;
            }

            // All highlighting is reset to the normal text colour before the checks run. Without
            // this, a row flagged on an earlier refresh would stay coloured after its applied load
            // drops back within capacity.
            tucMaxAxialUpliftApplied.ForeColor = SystemColors.ControlText;
            tucMaxAxialUpliftNominal.ForeColor = SystemColors.ControlText;
            tucMaxAxialUpliftDesign.ForeColor = SystemColors.ControlText;

            tucAssoShearUpliftApplied.ForeColor = SystemColors.ControlText;
            tucAssoShearUpliftNominal.ForeColor = SystemColors.ControlText;
            tucAssoShearUpliftDesign.ForeColor = SystemColors.ControlText;

            tucAssoMomentUpliftApplied.ForeColor = SystemColors.ControlText;
            tucAssoMomentUpliftNominal.ForeColor = SystemColors.ControlText;
            tucAssoMomentUpliftDesign.ForeColor = SystemColors.ControlText;

            tucMaxAxialCompressionApplied.ForeColor = SystemColors.ControlText;
            tucMaxAxialCompressionNominal.ForeColor = SystemColors.ControlText;
            tucMaxAxialCompressionDesign.ForeColor = SystemColors.ControlText;

            tucAssoShearCompressionApplied.ForeColor = SystemColors.ControlText;
            tucAssoShearCompressionNominal.ForeColor = SystemColors.ControlText;
            tucAssoShearCompressionDesign.ForeColor = SystemColors.ControlText;

            tucAssoMomentCompressionApplied.ForeColor = SystemColors.ControlText;
            tucAssoMomentCompressionNominal.ForeColor = SystemColors.ControlText;
            tucAssoMomentCompressionDesign.ForeColor = SystemColors.ControlText;

            tucAssoAxialUpliftApplied.ForeColor = SystemColors.ControlText;
            tucAssoAxialUpliftNominal.ForeColor = SystemColors.ControlText;
            tucAssoAxialUpliftDesign.ForeColor = SystemColors.ControlText;

            tucMaxShearUpliftApplied.ForeColor = SystemColors.ControlText;
            tucMaxShearUpliftNominal.ForeColor = SystemColors.ControlText;
            tucMaxShearUpliftDesign.ForeColor = SystemColors.ControlText;

            tucMaxMomentUpliftApplied.ForeColor = SystemColors.ControlText;
            tucMaxMomentUpliftNominal.ForeColor = SystemColors.ControlText;
            tucMaxMomentUpliftDesign.ForeColor = SystemColors.ControlText;

            tucAssoAxialCompressionApplied.ForeColor = SystemColors.ControlText;
            tucAssoAxialCompressionNominal.ForeColor = SystemColors.ControlText;
            tucAssoAxialCompressionDesign.ForeColor = SystemColors.ControlText;

            tucMaxShearCompressionApplied.ForeColor = SystemColors.ControlText;
            tucMaxShearCompressionNominal.ForeColor = SystemColors.ControlText;
            tucMaxShearCompressionDesign.ForeColor = SystemColors.ControlText;

            tucMaxMomentCompressionApplied.ForeColor = SystemColors.ControlText;
            tucMaxMomentCompressionNominal.ForeColor = SystemColors.ControlText;
            tucMaxMomentCompressionDesign.ForeColor = SystemColors.ControlText;

            // Both the row labels and the status icons are cleared unconditionally. When
            // processing failed, the second EqProcessed block is skipped, so the icons stay empty
            // rather than showing a stale check or cross.
            lblUpliftMaxAxial.ForeColor = SystemColors.ControlText;
            picUpliftMaxAxial.Image = null;
            lblUpliftAssoShear.ForeColor = SystemColors.ControlText;
            picUpliftAssoShear.Image = null;
            lblUpliftAssoMoment.ForeColor = SystemColors.ControlText;
            picUpliftAssoMoment.Image = null;
            lblCompressionMaxAxial.ForeColor = SystemColors.ControlText;
            picCompressionMaxAxial.Image = null;
            lblCompressionAssoShear.ForeColor = SystemColors.ControlText;
            picCompressionAssoShear.Image = null;
            lblCompressionAssoMoment.ForeColor = SystemColors.ControlText;
            picCompressionAssoMoment.Image = null;

            lblUpliftAssoAxial.ForeColor = SystemColors.ControlText;
            picUpliftAssoAxial.Image = null;
            lblUpliftMaxShear.ForeColor = SystemColors.ControlText;
            picUpliftMaxShear.Image = null;
            lblUpliftMaxMoment.ForeColor = SystemColors.ControlText;
            picUpliftMaxMoment.Image = null;
            lblCompressionAssoAxial.ForeColor = SystemColors.ControlText;
            picCompressionAssoAxial.Image = null;
            lblCompressionMaxShear.ForeColor = SystemColors.ControlText;
            picCompressionMaxShear.Image = null;
            lblCompressionMaxMoment.ForeColor = SystemColors.ControlText;
            picCompressionMaxMoment.Image = null;

            // These description and heading labels are shared by three rows each. They are reset
            // once here, and any one exceeding row in their group colours them again below.
            lblUpliftAxialDescription.ForeColor = SystemColors.ControlText;
            lblMaxAxialUplift.ForeColor = SystemColors.ControlText;

            lblCompressionAxialDescription.ForeColor = SystemColors.ControlText;
            lblMaxAxialCompression.ForeColor = SystemColors.ControlText;

            lblUpliftShearDescription.ForeColor = SystemColors.ControlText;
            lblMaxShearUplift.ForeColor = SystemColors.ControlText;

            lblCompressionShearDescription.ForeColor = SystemColors.ControlText;
            lblMaxShearCompression.ForeColor = SystemColors.ControlText;

            // If the TORDERIO)Algorithm has sucsessfully proccessed, display
            // all output from both algorithms    
            if (instance.EqProcessed)
            {
                // A row fails when |applied| > |design|, so signs are ignored. For example,
                // applied −80 against design 63 fails because 80 > 63. Equal magnitudes pass, and
                // any comparison involving NaN is false, which also gives the check icon.
                if (Math.Abs(tucMaxAxialUpliftApplied.ValueEnglish) > Math.Abs(tucMaxAxialUpliftDesign.ValueEnglish))
                {
                    // In a failing row, the row label, the three value fields and the cross icon
                    // all take the exceedance colour.
                    lblUpliftMaxAxial.ForeColor = m_ValueExceedsMaximumColor;
                    picUpliftMaxAxial.Image = m_IconX;
                    tucMaxAxialUpliftApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxAxialUpliftNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxAxialUpliftDesign.ForeColor = m_ValueExceedsMaximumColor;
                    // The shared axial-group labels are set here but never switched back inside
                    // this block. A failure in any of the three uplift rows at 213, 228 or 243
                    // therefore colours the group heading.
                    lblUpliftAxialDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxAxialUplift.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    // The pass branch only sets the icon. Colours stay at the normal text colour
                    // set by the reset block above.
                    picUpliftMaxAxial.Image = m_IconCheck;
                }

                if (Math.Abs(tucAssoShearUpliftApplied.ValueEnglish) > Math.Abs(tucAssoShearUpliftDesign.ValueEnglish))
                {
                    lblUpliftAssoShear.ForeColor = m_ValueExceedsMaximumColor;
                    picUpliftAssoShear.Image = m_IconX;
                    tucAssoShearUpliftApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoShearUpliftNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoShearUpliftDesign.ForeColor = m_ValueExceedsMaximumColor;
                    // The associated shear uplift row colours the same axial-group uplift labels
                    // as the axial row, not shear labels, because all three rows belong to
                    // instance 0's column.
                    lblUpliftAxialDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxAxialUplift.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picUpliftAssoShear.Image = m_IconCheck;
                }

                if (Math.Abs(tucAssoMomentUpliftApplied.ValueEnglish) > Math.Abs(tucAssoMomentUpliftDesign.ValueEnglish))
                {
                    lblUpliftAssoMoment.ForeColor = m_ValueExceedsMaximumColor;
                    picUpliftAssoMoment.Image = m_IconX;
                    tucAssoMomentUpliftApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoMomentUpliftNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoMomentUpliftDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblUpliftAxialDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxAxialUplift.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picUpliftAssoMoment.Image = m_IconCheck;
                }

                // The compression rows of the instance 0 group share the compression axial labels
                // at 265–266. Any of the three failing compression checks turns those labels red.
                if (Math.Abs(tucMaxAxialCompressionApplied.ValueEnglish) > Math.Abs(tucMaxAxialCompressionDesign.ValueEnglish))
                {
                    lblCompressionMaxAxial.ForeColor = m_ValueExceedsMaximumColor;
                    picCompressionMaxAxial.Image = m_IconX;
                    tucMaxAxialCompressionApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxAxialCompressionNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxAxialCompressionDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblCompressionAxialDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxAxialCompression.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picCompressionMaxAxial.Image = m_IconCheck;
                }

                if (Math.Abs(tucAssoShearCompressionApplied.ValueEnglish) > Math.Abs(tucAssoShearCompressionDesign.ValueEnglish))
                {
                    lblCompressionAssoShear.ForeColor = m_ValueExceedsMaximumColor;
                    picCompressionAssoShear.Image = m_IconX;
                    tucAssoShearCompressionApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoShearCompressionNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoShearCompressionDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblCompressionAxialDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxAxialCompression.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picCompressionAssoShear.Image = m_IconCheck;
                }

                if (Math.Abs(tucAssoMomentCompressionApplied.ValueEnglish) > Math.Abs(tucAssoMomentCompressionDesign.ValueEnglish))
                {
                    lblCompressionAssoMoment.ForeColor = m_ValueExceedsMaximumColor;
                    picCompressionAssoMoment.Image = m_IconX;
                    tucAssoMomentCompressionApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoMomentCompressionNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoMomentCompressionDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblCompressionAxialDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxAxialCompression.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picCompressionAssoMoment.Image = m_IconCheck;
                }

                // The instance 1 checks colour the shear-group description and heading labels, so
                // the two column groups are flagged independently of each other.
                if (Math.Abs(tucAssoAxialUpliftApplied.ValueEnglish) > Math.Abs(tucAssoAxialUpliftDesign.ValueEnglish))
                {
                    lblUpliftAssoAxial.ForeColor = m_ValueExceedsMaximumColor;
                    picUpliftAssoAxial.Image = m_IconX;
                    tucAssoAxialUpliftApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoAxialUpliftNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoAxialUpliftDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblUpliftShearDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxShearUplift.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picUpliftAssoAxial.Image = m_IconCheck;
                }

                if (Math.Abs(tucMaxShearUpliftApplied.ValueEnglish) > Math.Abs(tucMaxShearUpliftDesign.ValueEnglish))
                {
                    lblUpliftMaxShear.ForeColor = m_ValueExceedsMaximumColor;
                    picUpliftMaxShear.Image = m_IconX;
                    tucMaxShearUpliftApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxShearUpliftNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxShearUpliftDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblUpliftShearDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxShearUplift.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picUpliftMaxShear.Image = m_IconCheck;
                }

                // The maximum moment uplift check compares the display moment against its design
                // value, matching the ratio shown for this row.
                if (Math.Abs(tucMaxMomentUpliftApplied.ValueEnglish) > Math.Abs(tucMaxMomentUpliftDesign.ValueEnglish))
                {
                    lblUpliftMaxMoment.ForeColor = m_ValueExceedsMaximumColor;
                    picUpliftMaxMoment.Image = m_IconX;
                    tucMaxMomentUpliftApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxMomentUpliftNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxMomentUpliftDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblUpliftShearDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxShearUplift.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picUpliftMaxMoment.Image = m_IconCheck;
                }

                // Compression rows of the instance 1 group share the compression shear labels set
                // at 355–356 and repeated by the next two checks.
                if (Math.Abs(tucAssoAxialCompressionApplied.ValueEnglish) > Math.Abs(tucAssoAxialCompressionDesign.ValueEnglish))
                {
                    lblCompressionAssoAxial.ForeColor = m_ValueExceedsMaximumColor;
                    picCompressionAssoAxial.Image = m_IconX;
                    tucAssoAxialCompressionApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoAxialCompressionNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucAssoAxialCompressionDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblCompressionShearDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxShearCompression.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picCompressionAssoAxial.Image = m_IconCheck;
                }

                if (Math.Abs(tucMaxShearCompressionApplied.ValueEnglish) > Math.Abs(tucMaxShearCompressionDesign.ValueEnglish))
                {
                    lblCompressionMaxShear.ForeColor = m_ValueExceedsMaximumColor;
                    picCompressionMaxShear.Image = m_IconX;
                    tucMaxShearCompressionApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxShearCompressionNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxShearCompressionDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblCompressionShearDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxShearCompression.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picCompressionMaxShear.Image = m_IconCheck;
                }

                // This is the last of the twelve checks. Adding a row means adding its own fields
                // to the reset block, the NaN branch, the ratio section and this block.
                if (Math.Abs(tucMaxMomentCompressionApplied.ValueEnglish) > Math.Abs(tucMaxMomentCompressionDesign.ValueEnglish))
                {
                    lblCompressionMaxMoment.ForeColor = m_ValueExceedsMaximumColor;
                    picCompressionMaxMoment.Image = m_IconX;
                    tucMaxMomentCompressionApplied.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxMomentCompressionNominal.ForeColor = m_ValueExceedsMaximumColor;
                    tucMaxMomentCompressionDesign.ForeColor = m_ValueExceedsMaximumColor;
                    lblCompressionShearDescription.ForeColor = m_ValueExceedsMaximumColor;
                    lblMaxShearCompression.ForeColor = m_ValueExceedsMaximumColor;
                }
                else
                {
                    picCompressionMaxMoment.Image = m_IconCheck;
                }
            }
        }

        /// <summary>
        /// Stores the wrapper's combined results in the active output record. Every value is read
        /// from TORDERIOAlgorithm and not from the indexed instances, and the record is tied to the
        /// active case and the controlling load.
        /// </summary>
        protected override void SaveOutputData()
        {
            // The controlling index is kept in a field and used to pick the load whose name and
            // layer ID label the record. A value outside the bounds of m_ActiveLoad would make the
            // next line throw.
            m_ControllingLoadIndex = (int)TORDERIOAlgorithm.ControllingLoadIndex;
            // The record takes the controlling load's name, so results are identified by the load
            // that governed and not by the first load shown on the form.
            m_ActiveOutputData.Name = m_ActiveLoad[m_ControllingLoadIndex].Name;
            m_ActiveOutputData.ControllingLoadLayerID = m_ActiveLoad[m_ControllingLoadIndex].LoadLayerID;
            m_ActiveOutputData.CaseID = m_ActiveCase.CaseID;
            // DateTime.Now stamps the record in the machine's local time, not UTC.
            m_ActiveOutputData.DateRun = DateTime.Now;
            // The nominal capacities are copied as the wrapper reports them, without the 0.63
            // factor that UpdateControls applies on screen to shear and moment.
            m_ActiveOutputData.NominalVertical = TORDERIOAlgorithm.ResNominalVertical;
            m_ActiveOutputData.NominalShear = TORDERIOAlgorithm.ResNominalShearLoad;
            m_ActiveOutputData.NominalMoment = TORDERIOAlgorithm.ResNominalMoment;
            // The design values are also taken from the wrapper's results, not from the on-screen
            // fields that UpdateControls derives as nominal × 0.63 for shear and moment.
            m_ActiveOutputData.DesignVertical = TORDERIOAlgorithm.ResDesignlVertical;
            m_ActiveOutputData.DesignMoment = TORDERIOAlgorithm.ResDesignMoment;
            m_ActiveOutputData.DesignShear = TORDERIOAlgorithm.ResDesignShearLoad;
            // The stored actual displacement is the wrapper's groundline displacement. The two NR
            // values that follow are stored as separate fields alongside it and the total
            // rotation.
            m_ActiveOutputData.ActualDisplacement = TORDERIOAlgorithm.DisplacementAtGroundline;
            m_ActiveOutputData.ActualRotation = TORDERIOAlgorithm.ResActualTotalRotation;
            m_ActiveOutputData.ActualNRDisplacement = TORDERIOAlgorithm.ResActualNRDisplacement;
            m_ActiveOutputData.ActualNRRotation = TORDERIOAlgorithm.ResActualNRRotation;
        }
    }
}
