/*
 * Holds the user-level settings that are persisted as XML: database path, units, version-check
 * state, license overrides, report options and a recent-database list. Instances come from
 * CreateNew or from loading through CSettingsManager, which also provides the shared instance
 * behind Get. Save writes the current object to the path that CSettingsManager.FilePath resolves
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using NLog;

namespace TORDERIO
{
    public class CReportOptions
    {
        public bool DeflectionChart { get; set; }
        public bool DeflectionTable { get; set; }
        public bool ShearChart { get; set; }
        public bool ShearTable { get; set; }
        public bool MomentChart { get; set; }
        public bool MomentTable { get; set; }
        public bool PressureChart { get; set; }
        public bool PressureTable { get; set; }
        public bool DisplacementChart { get; set; }
        public bool DisplacementTable { get; set; }
    }

	[Serializable]
	public class CSettings
	{
		[XmlIgnore]
		private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		private readonly List<string> _recentFiles = new List<string>();

		public bool DisplacementsCalculated;
		public CReportOptions _reportOptions;
		public string DBPath { get; set; }
		public MeasurementUnits Units { get; set; }
		public DateTime LastVersionCheck { get; set; }
		[XmlIgnore]public Version IgnoredVersion { get; set; }
		/// <summary>
		/// System.Version has no settable members for XmlSerializer, so the ignored version is kept
		/// as its text.
		/// </summary>
		[XmlElement("IgnoredVersion")]
		public string IgnoredVersionText
		{
			get { return IgnoredVersion == null ? null : IgnoredVersion.ToString(); }
			set { IgnoredVersion = string.IsNullOrEmpty(value) ? null : new Version(value); }
		}
		[XmlIgnore]public CTxTextControlDocTypes DefaultDocType { get; set; }
		public Guid DefaultDocTypeID
		{
			get { return DefaultDocType.UID; }
			// An ID that matches no entry yields the struct's default value, whose UID is
			// Guid.Empty, so it behaves like the Empty entry.
			set { DefaultDocType = CTxTextControlDocTypes.AllTypes.FirstOrDefault(t => t.UID == value); }
		}
		public List<LicenseOverrideData> LicenseOverrides { get; set; }
		public string EngineerName { get; set; }
		/// <summary>
		/// The backing list is readonly, so assigning a new list copies its items into it instead
		/// of replacing it.
		/// </summary>
		public List<string> RecentDatabases { get { return _recentFiles; } set { _recentFiles.Clear(); _recentFiles.AddRange(value); } }

		/// <summary>
		/// Creates the options on first read, so callers never get null even when the loaded XML
		/// had no options.
		/// </summary>
		public CReportOptions ReportOptions { get { return _reportOptions ?? (_reportOptions = new CReportOptions()); } set { _reportOptions = value; } }

		private CSettings()
		{
			LicenseOverrides = new List<LicenseOverrideData>();
			EngineerName = "Not Assigned";
			TORDERIO_LicensePath = "";
		}

		/// <summary>
		/// Moves the path to the front, dropping case-insensitive duplicates, then trims to
		/// RecentFileCount and saves; e.g. [B, A, C] plus "a" with a limit of 2 becomes [a, B].
		/// </summary>
		public void AddDatabaseToRecentList(string path)
		{
			_recentFiles.RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
			_recentFiles.Insert(0, path);
			// The Count > 0 test keeps the loop from removing at index -1 when the limit is zero
			// or negative; such a limit empties the list.
			while (_recentFiles.Count > 0 && _recentFiles.Count > global::TORDERIO.Properties.Settings.Default.RecentFileCount)
				_recentFiles.RemoveAt(_recentFiles.Count - 1);
			Save();
		}

		public IEnumerable<string> GetDatabaseHistory()
		{
			// Lazily filtered, so the result reflects DBPath and the list at enumeration time, not
			// at call time.
			return _recentFiles.Where(p => !string.Equals(p, DBPath, StringComparison.OrdinalIgnoreCase));
		}

		public static CSettings CreateNew()
		{
			return new CSettings { DBPath = string.Empty, Units = MeasurementUnits.UseProjectSettings };
		}
		public static CSettings Get
		{
			get { return CSettingsManager.Get; }
		}

		/// <summary>
		/// Returns false and logs instead of throwing when the folder or file cannot be written.
		/// </summary>
		public bool Save()
		{
			try
			{
				var filePath = CSettingsManager.FilePath;

				var directoryName = Path.GetDirectoryName(filePath);
				if (directoryName != null && !Directory.Exists(directoryName))
					Directory.CreateDirectory(directoryName);

				var serializer = new XmlSerializer(typeof(CSettings));
				// Encoding.Default is the system's ANSI code page, so the file is written in that
				// encoding.
				using (var writer = new XmlTextWriter(filePath, Encoding.Default))
				{
					serializer.Serialize(writer, this);
				}
				logger.Trace("Saving to settings located in: {0}", filePath);
			}
			catch (Exception ex)
			{
				logger.Error(ex.ToString());
				return false;
			}
			return true;

		}


		public string TORDERIO_LicensePath;
	}

	/// <summary>
	/// Its only constructor is private, so no code outside the class can create a Theme.
	/// </summary>
	public class Theme
	{
		private Theme()
		{
		}
	}
}
