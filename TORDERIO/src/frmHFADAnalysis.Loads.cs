/*
 * Copies the active load's four HFAD layers into the two entries of the multi-algorithm object,
 * checks applied loads against design capacities, validates the active load and releases the
 * form's components. LoadLoad gives entry 0 the maximum-axial pair and entry 1 the maximum-moment
 * pair, each split into compression and uplift. CheckLoadExceedsDesign rebuilds the shared
 * summaryMessages and detailedMessages lists from the applied and design unit controls and from
 * the algorithms' shear depths, then shows only the summary list in txtMessage.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using NLog;
using TORDERIO;
using TORDERIO.Validation;
namespace TORDERIO
{
	public partial class frmHFADAnalysis : frmAnalysis
	{

		protected override void LoadLoad(int LoadLayer)
		{
			// Without an active load the algorithms keep whatever inputs they already had.
			if (m_ActiveLoad == null)
				return;

			// The cast through object is required because TORDERIOAlgorithm's static type does not
			// convert directly to the generic multi-algorithm type; a mismatched runtime type
			// throws InvalidCastException here.
			CMultiAlgorithms<CHFADAlgorithms> algorithms = (CMultiAlgorithms<CHFADAlgorithms>)(object)TORDERIOAlgorithm;

			// Maximum axial loads
			var maxAxialCompression = m_ActiveLoad[CLoad.HFADLayers.MaxAxialCompression];
			var maxAxialUplift = m_ActiveLoad[CLoad.HFADLayers.MaxAxialUplift];

			// Controlling-load indices 0 to 3 are spread over the four layers: uplift takes the
			// even index and compression the odd one, so entry 0 uses 0 and 1 and entry 1 uses 2
			// and 3.
			algorithms[0].CompressionControllingLoadIndex = 1;
			algorithms[0].CompressionLoadName = maxAxialCompression.Name;
			algorithms[0].AppliedShearCompression = maxAxialCompression.ShearLoad;
			algorithms[0].AppliedMomentCompression = maxAxialCompression.Moment;
			algorithms[0].AppliedAxialCompression = maxAxialCompression.AxialLoad;
			algorithms[0].UpliftControllingLoadIndex = 0;
			algorithms[0].UpliftLoadName = maxAxialUplift.Name;
			algorithms[0].AppliedShearUplift = maxAxialUplift.ShearLoad;
			algorithms[0].AppliedMomentUplift = maxAxialUplift.Moment;
			algorithms[0].AppliedAxialUplift = maxAxialUplift.AxialLoad;
			// Styling for this entry's two series; each of the four series in the method gets its
			// own color and PointShape value.
			algorithms[0].ColorUplift = Color.FromArgb(255, 128, 128, 255);
			algorithms[0].ColorCompression = Color.FromArgb(255, 171, 38, 62);
			algorithms[0].PointShapeUplift = (PointShape)6;
			algorithms[0].PointShapeCompression = (PointShape)11;

			// Maximum moment loads
			var maxMomentCompression = m_ActiveLoad[CLoad.HFADLayers.MaxMomentCompression];
			var maxMomentUplift = m_ActiveLoad[CLoad.HFADLayers.MaxMomentUplift];

			algorithms[1].CompressionControllingLoadIndex = 3;
			algorithms[1].CompressionLoadName = maxMomentCompression.Name;
			algorithms[1].AppliedShearCompression = maxMomentCompression.ShearLoad;
			algorithms[1].AppliedMomentCompression = maxMomentCompression.Moment;
			algorithms[1].AppliedAxialCompression = maxMomentCompression.AxialLoad;
			algorithms[1].UpliftControllingLoadIndex = 2;
			algorithms[1].UpliftLoadName = maxMomentUplift.Name;
			algorithms[1].AppliedShearUplift = maxMomentUplift.ShearLoad;
			algorithms[1].AppliedMomentUplift = maxMomentUplift.Moment;
			algorithms[1].AppliedAxialUplift = maxMomentUplift.AxialLoad;
			algorithms[1].ColorUplift = Color.FromArgb(255, 240, 240, 140);
			algorithms[1].ColorCompression = Color.FromArgb(255, 175, 250, 135);
			algorithms[1].PointShapeUplift = (PointShape)13;
			algorithms[1].PointShapeCompression = (PointShape)12;
		}

		protected override void CheckLoadExceedsDesign()
		{
			// - Check for load exceeding design capacities:
			summaryMessages.Clear();
			// Both lists are cleared first so that repeated checks do not pile up old messages.
			detailedMessages.Clear();
			// Set by any of the six comparisons below, so the summary gets a single line however
			// many of them fail.
			bool flag = false;

			// Magnitudes are compared, so the sign of a value does not matter: an applied -120
			// against a design of 100 gives 120 > 100 and is flagged. A breach by either the
			// maximum row or the associated row trips the check.
			if (Math.Abs(tucMaxAxialUpliftApplied.ValueEnglish) > Math.Abs(tucMaxAxialUpliftDesign.ValueEnglish) ||
				Math.Abs(tucAssoAxialUpliftApplied.ValueEnglish) > Math.Abs(tucAssoAxialUpliftDesign.ValueEnglish))
			{
				detailedMessages.Add("Uplift Vertical Applied Load Exceeds Design Capacity");
				flag = true;
			}

			if (Math.Abs(tucAssoShearUpliftApplied.ValueEnglish) > Math.Abs(tucAssoShearUpliftDesign.ValueEnglish) ||
				Math.Abs(tucMaxShearUpliftApplied.ValueEnglish) > Math.Abs(tucMaxShearUpliftDesign.ValueEnglish))
			{
				detailedMessages.Add("Uplift Shear Applied Load Exceeds Design Capacity");
				flag = true;
			}

			if (Math.Abs(tucAssoMomentUpliftApplied.ValueEnglish) > Math.Abs(tucAssoMomentUpliftDesign.ValueEnglish) ||
				Math.Abs(tucMaxMomentUpliftApplied.ValueEnglish) > Math.Abs(tucMaxMomentUpliftDesign.ValueEnglish))
			{
				detailedMessages.Add("Uplift Moment Exceeds Design Capacity");
				flag = true;
			}

			if (Math.Abs(tucMaxAxialCompressionApplied.ValueEnglish) > Math.Abs(tucMaxAxialCompressionDesign.ValueEnglish) ||
				Math.Abs(tucAssoAxialCompressionApplied.ValueEnglish) > Math.Abs(tucAssoAxialCompressionDesign.ValueEnglish))
			{
				detailedMessages.Add("Compression Vertical Applied Load Exceeds Design Capacity");
				flag = true;
			}

			if (Math.Abs(tucAssoShearCompressionApplied.ValueEnglish) > Math.Abs(tucAssoShearCompressionDesign.ValueEnglish) ||
				Math.Abs(tucMaxShearCompressionApplied.ValueEnglish) > Math.Abs(tucMaxShearCompressionDesign.ValueEnglish))
			{
				detailedMessages.Add("Compression Shear Applied Load Exceeds Design Capacity");
				flag = true;
			}

			if (Math.Abs(tucAssoMomentCompressionApplied.ValueEnglish) > Math.Abs(tucAssoMomentCompressionDesign.ValueEnglish) ||
				Math.Abs(tucMaxMomentCompressionApplied.ValueEnglish) > Math.Abs(tucMaxMomentCompressionDesign.ValueEnglish))
			{
				detailedMessages.Add("Compression Moment Exceeds Design Capacity");
				flag = true;
			}

			if (flag)
			{
				// Only this summary list reaches txtMessage; the detailed list holds the
				// per-component reasons.
				summaryMessages.Add("Applied Load exceeds design.");
			}

			// A depth of zero counts as well as a negative one. Any is false on an empty sequence,
			// so no message is added then. This message goes to both lists whether or not a
			// capacity was exceeded.
			if (HFADAlgorithm.Any(a => a.MaximumShearDepthUplift <= 0 || a.MaximumShearDepthCompression <= 0))
			{
				summaryMessages.Add("Depth to maximum shear occurs in Stick Up, verify geotechnical and Load input");
				detailedMessages.Add("Depth to maximum shear occurs in Stick Up, verify geotechnical and Load input");
			}

			// Setting the message text
			txtMessage.Text = string.Join(Environment.NewLine, summaryMessages);
		}

		/// <summary>
		/// Each analysis run handles exactly one load.
		/// </summary>
		protected override int NumberOfLoadsToRun => 1;

		/// <summary>
		/// Adds a blocking message when the active load's HFAD layers fail validation. Otherwise,
		/// including when there is no active load, it clears this validation group. The clickable
		/// text reads m_ActiveLoad when it is clicked, not when the message is created.
		/// </summary>
		protected virtual void ValidateActiveLoadData(object sender, EventArgs e, ValidationMethodInfo info)
		{
			if(m_ActiveLoad != null && !m_ActiveLoad.ValidateHFADLayers())
			{
				validationDisplay.AddMessage(new ValidationMessage(
					ValidationGroupActiveLoadData,
					"InvalidLoad",
					ValidationSeverity.Blocker,
					"Invalid data in the active load.  ",
					new ClickableString(
						(s, a) => { OpenLibraryClicked(m_ActiveLoad); },
						"Close analysis and open the load.")));
			}
			else
				validationDisplay.RemoveMessage(ValidationGroupActiveLoadData);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, but the base class is
			// called either way.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

	}
}
