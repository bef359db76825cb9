/*
 * Holds the stored results of one analysis run for a case: nominal and design loads, actual
 * displacement and rotation with their nonrecoverable parts, and plot series kept as strings. It
 * compares by value field by field. It is saved through CDatabase, updated when it already exists
 * and otherwise added under the parent case.
 */
using System;
using System.Collections.Generic;

namespace TORDERIO
{
    public class COutputData : CFADDataSection
    {
        /// <summary>
        /// Time of the run; included in equality.
        /// </summary>
        private DateTime m_DateRun;
        private long m_ControllingLoadLayerID;

        /// <summary>
        /// Case ID as a plain value, set separately from m_Parent.
        /// </summary>
        private long m_CaseID;

        private double m_NominalVertical;
        private double m_NominalShear;
        private double m_NominalMoment;
        private double m_DesignVertical;
        private double m_DesignShear;
        private double m_DesignMoment;

        /// <summary>
        /// Actual responses, each paired with its nonrecoverable counterpart below.
        /// </summary>
        private double m_ActualDisplacement;
        private double m_ActualRotation;
        private double m_ActualNRDisplacement;
        private double m_ActualNRRotation;

        /// <summary>
        /// Plot series held as strings; the constructor sets them to empty rather than null.
        /// </summary>
        private string m_PlotDeflection;
        private string m_PlotShear;
        private string m_PlotMoment;
        private string m_PlotPressure;


        /// <summary>
        /// Owning case, passed to CDatabase.AddOutputData on the first save; null until set through
        /// Parent.
        /// </summary>
        private CCase m_Parent;

        public COutputData(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
            m_Parent = null;
            m_PlotDeflection = "";
            m_PlotShear = "";
            m_PlotMoment = "";
            m_PlotPressure = "";
        }

        /// <summary>
        /// Value equality over name, run date, both IDs, every load and response value and all four
        /// plot strings; any other type gives false. Doubles are compared with ==, so a NaN field
        /// never matches.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool equals = (obj is COutputData);
            if (equals)
            {
                COutputData outputdata = (COutputData)obj;

                equals &= (this.Name == outputdata.Name);
                equals &= (this.DateRun == outputdata.DateRun);
                equals &= (this.ControllingLoadLayerID == outputdata.ControllingLoadLayerID);
                equals &= (this.CaseID == outputdata.CaseID);
                equals &= (this.NominalVertical == outputdata.NominalVertical);
                equals &= (this.NominalShear == outputdata.NominalShear);
                equals &= (this.NominalMoment == outputdata.NominalMoment);
                equals &= (this.DesignVertical == outputdata.DesignVertical);
                equals &= (this.DesignMoment == outputdata.DesignMoment);
                equals &= (this.DesignShear == outputdata.DesignShear);
                equals &= (this.ActualDisplacement == outputdata.ActualDisplacement);
                equals &= (this.ActualRotation == outputdata.ActualRotation);
                equals &= (this.ActualNRDisplacement == outputdata.ActualNRDisplacement);
                equals &= (this.ActualNRRotation == outputdata.ActualNRRotation);

                equals &= (this.PlotDeflection == outputdata.PlotDeflection);
                equals &= (this.PlotShear == outputdata.PlotShear);
                equals &= (this.PlotMoment == outputdata.PlotMoment);
                equals &= (this.PlotPressure == outputdata.PlotPressure);
            }

            return equals;
        }
        /// <summary>
        /// Output sections cannot be copied into; every call throws NotSupportedException.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            throw new NotSupportedException();
        }

        public override bool SaveToDatabase()
        {
            // success starts as true, so the result is that of the update or the add.
            bool success = true;
            if (ExistsInDatabase)
            {
                success &= CDatabase.UpdateOutputData(this);
            }
            else
            {
                // A new record needs the owning case to attach to.
                success &= CDatabase.AddOutputData(m_Parent, this);
            }
            return success;
        }

        /// <summary>
        /// Only the name is exposed as a display field; units is not used.
        /// </summary>
        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>()
            {
                {"Name", this.Name},
            };
            return fields;
        }

        #region Accessors - Output Data
        /// <summary>
        /// The ID is stored in the base class's m_UID.
        /// </summary>
        public long OutputDataID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        public DateTime DateRun
        {
            get { return m_DateRun; }
            set { m_DateRun = value; }
        }
        public long CaseID
        {
            get { return m_CaseID; }
            set { m_CaseID = value; }
        }

        public long ControllingLoadLayerID
        {
            get { return m_ControllingLoadLayerID; }
            set { m_ControllingLoadLayerID = value; }
        }

        public double NominalVertical
        {
            get { return m_NominalVertical; }
            set { m_NominalVertical = value; }
        }
        public double NominalShear
        {
            get { return m_NominalShear; }
            set { m_NominalShear = value; }
        }
        public double NominalMoment
        {
            get { return m_NominalMoment; }
            set { m_NominalMoment = value; }
        }
        public double DesignVertical
        {
            get { return m_DesignVertical; }
            set { m_DesignVertical = value; }
        }
        public double DesignShear
        {
            get { return m_DesignShear; }
            set { m_DesignShear = value; }
        }
        public double DesignMoment
        {
            get { return m_DesignMoment; }
            set { m_DesignMoment = value; }
        }
        public double ActualDisplacement
        {
            get { return m_ActualDisplacement; }
            set { m_ActualDisplacement = value; }
        }
        public double ActualRotation
        {
            get { return m_ActualRotation; }
            set { m_ActualRotation = value; }
        }
        public double ActualNRDisplacement
        {
            get { return m_ActualNRDisplacement; }
            set { m_ActualNRDisplacement = value; }
        }
        public double ActualNRRotation
        {
            get { return m_ActualNRRotation; }
            set { m_ActualNRRotation = value; }
        }

        public string PlotDeflection
        {
            get { return m_PlotDeflection; }
            set { m_PlotDeflection = value; }
        }
        public string PlotShear
        {
            get { return m_PlotShear; }
            set { m_PlotShear = value; }
        }
        public string PlotMoment
        {
            get { return m_PlotMoment; }
            set { m_PlotMoment = value; }
        }
        public string PlotPressure
        {
            get { return m_PlotPressure; }
            set { m_PlotPressure = value; }
        }
        
        /// <summary>
        /// Set this before the first save: it decides which case a new record is added under.
        /// </summary>
        public CCase Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }
        #endregion
    }
}
