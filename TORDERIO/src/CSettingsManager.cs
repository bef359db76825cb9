/*
 * Owns the single shared CSettings instance, loaded once by the static constructor. Load tries the
 * resolved settings file, then older file locations, then legacy registry values, then defaults,
 * and always finishes with ValidateSettings, which can rewrite the file. FilePath is recomputed on
 * every read and may create directories, so both loading and each Save pass through the same
 * fallback chain. The writability helpers decide which candidate folder is used.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Win32;
using NLog;
using System.Xml.Serialization;
using System.Diagnostics;

namespace TORDERIO
{
	public static class CSettingsManager
	{
		static CSettings _settings;
		static CSettingsManager()
		{
			_settings = Load();
		}
		/// <summary>
		/// Returns the shared instance, loading it again or creating defaults when the field is
		/// null.
		/// </summary>
		public static CSettings Get
		{
			get
			{
				if (_settings == null)
				{
					_settings = Load() ?? CSettings.CreateNew();
				}
				return _settings;
			}
		}


		public static bool IsDirectoryWritable(string dirPath, bool throwIfFails = false)
		{
			try
			{
				// Creates a randomly named file with DeleteOnClose, so a successful probe leaves
				// nothing behind in the folder.
				using (File.Create(Path.Combine(dirPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
				return true;
			}
			catch
			{
				if (throwIfFails)
					throw;
				else
					return false;
			}
		}

		public static bool IsFileWritable(string FilePath, bool throwIfFails = false)
		{
			try
			{
				// FileMode.Append creates the file when it is absent, so a successful check on a
				// missing path leaves an empty file.
				using (File.Open(FilePath, FileMode.Append)) { }
				return true;
			}
			catch
			{
				if (throwIfFails)
					throw;
				else
					return false;
			}
		}

		public static bool DoYouHaveAcessToCommonApplicationData()
		{ 
			return IsDirectoryWritable(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
		}

		/// <summary>
		/// Resolution order: config override, legacy TORDERIO_SETTINGS_PATH, SOLBENIA under
		/// CommonAppData, CYVORIA under CommonAppData, C:\Temp\SOLBENIA, then C:\Temp\CYVORIA
		/// returned without any check. Each candidate directory is created if missing.
		/// </summary>
		public static string FilePath
		{
			get
			{
				// The override may name a folder or an .xml file; NormalizeSettingsOverride turns
				// a folder into folder\settings.xml before the check.
				var overridePath = NormalizeSettingsOverride(Program.Config?["TORDERIO:Paths:SettingsPathOverride"]);
				if (!string.IsNullOrWhiteSpace(overridePath))
				{
					if (TryEnsureDirectory(overridePath))
						return overridePath;
					Trace.TraceWarning("SettingsPathOverride '" + overridePath + "' is invalid or not writable. Falling back to defaults.");
				}

				// When Program.Config is null, both override lookups yield null and resolution
				// goes straight to the CommonAppData candidates.
				var legacySettingsOverride = NormalizeSettingsOverride(Program.Config?["TORDERIO_SETTINGS_PATH"]);
				if (!string.IsNullOrWhiteSpace(legacySettingsOverride))
				{
					if (TryEnsureDirectory(legacySettingsOverride))
						return legacySettingsOverride;
					Trace.TraceWarning("Legacy TORDERIO_SETTINGS_PATH '" + legacySettingsOverride + "' is invalid or not writable. Falling back to defaults.");
				}

				var CommonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				var solbeniaPath = Path.Combine(CommonAppData, @"SOLBENIA\TORDERIO");

				if (TryEnsureDirectory(solbeniaPath))
					return Path.Combine(solbeniaPath, "settings.xml");
				
				var cyvoriaPath = Path.Combine(CommonAppData, @"CYVORIA\TORDERIO");
				if (TryEnsureDirectory(cyvoriaPath))
					return Path.Combine(cyvoriaPath, "settings.xml");

				// Read-only AppData: write to a local fallback
				const string tempPath = @"C:\Temp\SOLBENIA\TORDERIO";
				if (TryEnsureDirectory(tempPath))
					return Path.Combine(tempPath, "settings.xml");

				return @"C:\Temp\CYVORIA\TORDERIO\settings.xml";
			}
		}

		/// <summary>
		/// Converts a configured value to a settings file path: "D:\cfg" becomes
		/// "D:\cfg\settings.xml", while "D:\cfg\my.xml" is kept as given; blank input gives null.
		/// </summary>
		static string NormalizeSettingsOverride(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
				return null;

			if (value.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				return value;

			return Path.Combine(value, "settings.xml");
		}

		/// <summary>
		/// Accepts a file or folder path, creates the folder if needed and reports whether a probe
		/// file can be written there; any exception counts as failure.
		/// </summary>
		static bool TryEnsureDirectory(string path)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(path))
					return false;

				// Only an .xml ending marks a file path, so any other value is treated as the
				// folder itself.
				var dir = path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)
					? Path.GetDirectoryName(path)
					: path;

				if (string.IsNullOrEmpty(dir))
					return false;

				if (!Directory.Exists(dir))
					Directory.CreateDirectory(dir);

				return IsDirectoryWritable(dir);
			}
			catch
			{
				return false;
			}
		}

		static CSettings Load()
		{
			CSettings settings = null;
			var filePath = FilePath;

			if (File.Exists(filePath))
				settings = LoadFromFile(filePath);

			if (settings == null)
			{
				var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				// Older locations are tried in this order; the first one that parses is migrated
				// by saving it to the current FilePath.
				foreach (var legacyFile in new[]
					{
						Path.Combine(commonAppData, @"CYVORIA\TORDERIO\settings.xml"),
						@"C:\Temp\CYVORIA\TORDERIO\settings.xml",
						@"C:\Temp\SOLBENIA\TORDERIO\settings.xml",
					})
				{
					if (!File.Exists(legacyFile))
						continue;

					settings = LoadFromFile(legacyFile);
					if (settings != null)
					{
						// A failed migration save is ignored, so the loaded values are still used
						// for this session.
						try { settings.Save(); } catch { }
						break;
					}
				}
			}

			// fall back to registry settings
			if (settings == null)
			{
				settings = LoadFromRegistry();
			}

			// use default settings
			if (settings == null)
			{
				settings = CSettings.CreateNew();
			}

			ValidateSettings(settings);
			return settings;
		}

		private static CSettings LoadFromFile(string path)
		{
			try
			{
				var serializer = new XmlSerializer(typeof(CSettings));
				using (var reader = new XmlTextReader(path))
				{
					// With no resolver, external references in the XML are not fetched during
					// deserialization.
					reader.XmlResolver = null;
					return serializer.Deserialize(reader) as CSettings;
				}
			}
			catch
			{
			}
			// Any read or parse failure gives null, which sends Load on to the next source.
			return null;
		}

		static CSettings LoadFromRegistry()
		{
			// read settings from registry to migrate from legacy version
			try
			{
				// Starts from defaults so values that are missing from the registry keep their
				// default settings.
				var settings = CSettings.CreateNew();
				settings.DBPath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\CYVORIA\TORDERIO", "DBPath", "") as string;
				// When the key does not exist, Registry.GetValue returns null and this unboxing
				// cast throws; the catch then makes the whole registry path return null.
				settings.Units = (MeasurementUnits) Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\CYVORIA\TORDERIO", "Units", (int) MeasurementUnits.UseProjectSettings);
				settings.IgnoredVersion = new Version(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\CYVORIA\TORDERIO", "IgnoredVersion", "0.0.0") as string);
				settings.LastVersionCheck = GetLastVersionCheck();
				using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CYVORIA\TORDERIO"))
				{
					foreach (var name in key.GetValueNames())
					{
						ulong result;
						// Only value names that parse as unsigned 64-bit numbers become license
						// overrides, each paired with its string data.
						if (ulong.TryParse(name, out result))
							settings.LicenseOverrides.Add(new LicenseOverrideData(result, key.GetValue(name) as string));
					}
				}

				return settings;
			}
			catch
			{
			}
			return null;
		}

		private static void ValidateSettings(CSettings settings)
		{
			// Saving is skipped only when DBPath had to be cleared, so a dropped path is not
			// persisted.
			var shouldSave = true;
			try
			{
				// A DBPath that names a folder is turned into TORDERIO.fadt inside it, adding a
				// backslash only if missing.
				if (!File.Exists(settings.DBPath) && Directory.Exists(settings.DBPath))
				{
					if (settings.DBPath[settings.DBPath.Length - 1] != '\\')
						settings.DBPath = settings.DBPath + @"\";
					settings.DBPath = settings.DBPath + @"TORDERIO.fadt";
				}
				string folderPath;
				string filePath;
				CSystemState.SplitFileDirectoryAndName(settings.DBPath, out folderPath, out filePath);
				// A path to TORDERIO_empty.mdb is cleared and not saved.
				if (String.Equals(filePath, "TORDERIO_empty.mdb", StringComparison.OrdinalIgnoreCase))
				{
					settings.DBPath = "";
					shouldSave = false;
				}

			}
			catch
			{
				// Any failure while checking or splitting the path clears it and skips the save.
				settings.DBPath = "";
				shouldSave = false;
			}

			// Stored values of 3 or more are out of range and reset; e.g. a stored 5 becomes
			// UseProjectSettings.
			if ((int) settings.Units >= 3)
				settings.Units = MeasurementUnits.UseProjectSettings;

			// Runs on every load, so a successful validation rewrites the settings file each time
			// settings are loaded.
			if (shouldSave)
				settings.Save();
		}

		static DateTime GetLastVersionCheck()
		{
			DateTime result;
			// The value must be an 8-byte binary entry holding DateTime ticks; anything missing or
			// of another length gives DateTime.MinValue.
			var bytes = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\CYVORIA\TORDERIO", "LastVersionCheck", "") as byte[];
			if (bytes == null || bytes.Length != 8)
				result = DateTime.MinValue;
			else
				result = new DateTime(CSystemState.ConvertToLong(bytes, 0));
			return result;
		}
	}
}
