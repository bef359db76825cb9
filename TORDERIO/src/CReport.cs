/*
 * Represents a report record built on CFADDataSection: the time it was run and its text, with its
 * ID kept in the base class's m_UID and exposed as ReportsID. Equals compares name, run time and
 * text. SaveToDatabase only updates a stored record through CDatabase.UpdateReport. GetDataFields
 * turns the three values into labelled strings, and CopyFrom throws NotSupportedException.
 */
using System;
using System.Collections.Generic;

namespace TORDERIO
{
    public class CReport : CFADDataSection
    {
        #region Member Declarations
        private DateTime m_DateRun;
        private string m_Report;
        #endregion

        #region Constructors
        public CReport(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
        }
        #endregion

        #region Operations
        public override bool Equals(CFADDataSection obj)
        {
            // A null argument or any other section type leaves equal false, so the cast below is
            // reached only for a CReport.
            bool equal = obj is CReport;
            if (equal)
            {
                CReport report = (CReport)obj;
                equal &= this.Name == report.Name;
                equal &= this.DateRun == report.DateRun;
                equal &= this.Report == report.Report;
            }
            return equal;
        }

        public override void CopyFrom(CFADDataSection source)
        {
            throw new NotSupportedException();
        }

        public override bool SaveToDatabase()
        {
            // A report not already in the database is not added; the method returns false for it
            // and CDatabase is never called.
            bool success = this.ExistsInDatabase;
            if (this.ExistsInDatabase)
            {
                success &= CDatabase.UpdateReport(this);
            }
            return success;
        }

        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            // The run time is written without leading zeros on month, day or hour, with a
            // four-digit year and an AM/PM designator.
            return new Dictionary<string, string>
            {
                { "Name", this.Name },
                { "Date Run", this.DateRun.ToString("M-d-yyyy h:mm tt") },
                { "Report", this.Report }
            };
        }
        #endregion

        #region Properties
        public long ReportsID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        public DateTime DateRun
        {
            get { return m_DateRun; }
            set { m_DateRun = value; }
        }

        public string Report
        {
            get { return m_Report; }
            set { m_Report = value; }
        }
        #endregion
    }
}
