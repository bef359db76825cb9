/*
 * Static helpers shared across the program: short Windows paths, directory write checks, range
 * prompts for unit text boxes, HTML cell building, merging lists item by item, lenient parsing, a
 * least-squares line fit, ratio text, and tracking of chart image files. The image helpers share a
 * current GUID and a list of every GUID issued in the session, which GetImageName and
 * CleanupOldImages then read. The ListMerge overloads build on each other: the object overload
 * collects lists, the params overload folds them, and two lists go to the pairwise version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using NLog;

namespace TORDERIO
{
    public static class CUtil
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)] string path,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath,
            int shortPathLength);


        public static string GetShortPathName(string longPath)
        {
            // Paths no longer than ShortenPathsLongerThan come back unchanged and skip the API
            // call.
            if (longPath.Length <= Properties.Settings.Default.ShortenPathsLongerThan)
                return longPath;
            var shortPath = new StringBuilder(longPath.Length + 1);
            int result = GetShortPathName(longPath, shortPath, shortPath.Capacity);
            // A zero result from the API means failure, and the original path is returned.
            return (result != 0) ? shortPath.ToString() : 
                longPath;
        }

        /// <summary>
        /// Reads the folder's access rules and returns true on the first Allow rule that grants all
        /// Write flags to a group or identity the current user belongs to; only Allow rules are
        /// examined.
        /// </summary>
        public static bool CanWriteToDirectory(string path)
        {
            try
            {
                var directory = new DirectoryInfo(path);
                var securityInfo = directory.GetAccessControl();
                var rules = securityInfo.GetAccessRules(true, true, typeof (SecurityIdentifier));
                var currentUser = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                foreach (FileSystemAccessRule rule in rules)
                    if (currentUser.IsInRole((SecurityIdentifier) rule.IdentityReference) &&
                        rule.AccessControlType == AccessControlType.Allow &&
                        (rule.FileSystemRights & FileSystemRights.Write) == FileSystemRights.Write)
                        return true;

            }
            catch
            {
                // actually there are various exceptions that can be thrown
                return false;
            }

            return false;
        }


        /// <summary>
        /// The value and the bounds are compared in English units; the bounds are converted to
        /// metric only for the message text.
        /// </summary>
        public static bool ConfirmRangeBetween(string fieldName, TextBoxUnitConverter textbox, double lower, double upper)
        {
            var valueEnglish = textbox.GetValueEnglish(2);
            if (valueEnglish >= lower && valueEnglish <= upper)
                return true;
            if (textbox.CurrentUnitType == MeasurementUnits.Metric)
            {
                lower = UnitConverter.convert(lower, textbox.UnitsEnglish, textbox.UnitsMetric);
                upper = UnitConverter.convert(upper, textbox.UnitsEnglish, textbox.UnitsMetric);
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(fieldName);
            sb.Append(" should be between ");
            sb.AppendFormat(textbox.NumberFormat, lower);
            sb.Append(" and ");
            sb.AppendFormat(textbox.NumberFormat, upper);
            sb.Append(" ");
            sb.Append(textbox.Units);
            sb.Append(".  Continue?");

            var answer = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), sb.ToString(), "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // On No, focus and selection go back to the text box so the user can correct it.
            if (answer != DialogResult.Yes)
            {
                textbox.Focus();
                textbox.SelectAll();
            }

            return answer == DialogResult.Yes;
        }


        /// <summary>
        /// Appends one cell such as "&lt;td style='a'&gt;&lt;span
        /// style='b'&gt;5&lt;/span&gt;&lt;/td&gt;", or th for headers, and returns the builder for
        /// chaining.
        /// </summary>
        public static StringBuilder AppendCellAndSpan(this StringBuilder sb, bool isHeader, string cellStyle, string spanStyle, string contentFormat, params object[] content)
        {
            sb.Append(isHeader ? "<th" : "<td").Append(" style='").Append(cellStyle).Append("'>");
            sb.Append("<span style='").Append(spanStyle).Append("'>");
            sb.AppendFormat(contentFormat, content);
            sb.Append("</span>").Append(isHeader ? "</th>" : "</td>");
            return sb;
        }

        /// <summary>
        /// Combines matching positions with the selector and copies the tail of the longer list
        /// unchanged; e.g. [1,2,3] and [10,20] with addition give [11,22,3].
        /// </summary>
        public static List<T> ListMerge<T>(List<T> first, List<T> second, Func<T, T, T> selector)
        {
            var firstCount = first.Count;
            var secondCount = second.Count;
            // Both conditionals pick the smaller count for shared items and the larger count for
            // capacity.
            var sharedCount = firstCount == secondCount ?
                firstCount : firstCount > secondCount ? secondCount : firstCount;
            var list = firstCount == secondCount ?
                new List<T>(firstCount) : firstCount > secondCount ?
                new List<T>(firstCount) : new List<T>(secondCount);
            for (var i = 0; i < sharedCount; i++)
            {
                list.Add(selector(first[i], second[i]));
            }
            for (var i = sharedCount; i < firstCount; i++)
            {
                list.Add(first[i]);
            }
            for (var i = sharedCount; i < secondCount; i++)
            {
                list.Add(second[i]);
            }
            return list;
        }


        /// <summary>
        /// Folds all lists position by position into the longest one; with no lists it returns
        /// null, and with one list it returns a copy.
        /// </summary>
        public static List<T> ListMerge<T>(Func<T, T, T> selector, params List<T>[] lists)
        {
            if (lists.Length == 0)
                return null;
            if (lists.Length == 1)
                return new List<T>(lists[0]);
            if (lists.Length == 2)
                return ListMerge(lists[0], lists[1], selector);
            var longest = 0;
            var count = lists[0].Count;
            for (var i = 1; i < lists.Length; i++)
            {
                var tmpCount = lists[i].Count;
                if (tmpCount > count)
                {
                    longest = i;
                    count = tmpCount;
                }
            }
            // Swaps the longest list into slot 0, which reorders the caller's array and makes that
            // list the selector's first argument; ties keep the earliest list.
            if (longest > 0)
            {
                var tmp = lists[0];
                lists[0] = lists[longest];
                lists[longest] = tmp;
            }
            var list = new List<T>(count);
            for (int i = 0; i < count; i++)
            {
                var final = lists[0][i];
                for (int j = 1; j < lists.Length; j++)
                {
                    var other = lists[j];
                    // Shorter lists just stop contributing; e.g. [1,2,3], [10] and [100,200]
                    // summed give [111,202,3].
                    if (other.Count > i)
                        final = selector(final, other[i]);
                }
                list.Add(final);
            }
            return list;
        }


        // Utility method for pulling rectangle load data from all load cases
        public static List<TItem> ListMerge<TObj, TItem>(Func<TObj, List<TItem>> listSelector, Func<TItem, TItem, TItem> selector, params TObj[] items)
        {
            // Each object's list is taken in order and then merged by the params overload.
            var lists = new List<TItem>[items.Length];
            for (int i = 0; i < lists.Length; i++)
            {
                lists[i] = listSelector(items[i]);
            }

            return ListMerge(selector, lists);
        }

        // Utility for getting an item in the list safely and returning null if it does not exist
        public static T SafeGet<T>(this List<T> list, int index)
        {
            // An index at or past the end gives default(T) instead of throwing.
            return list.Count > index ? list[index] : default(T);
        }

        public static bool ContainsAny(this string text, StringComparison comparison, params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // With no values to look for, the loop never runs and the result is false.
                if (text.IndexOf(values[i], comparison) >= 0)
                    return true;
            }

            return false;
        }


        public static string GetTempDirectory()
        {
            return Path.GetTempPath();
        }

        public static string GetTempChartDirectory()
        {
            return Path.Combine(GetTempDirectory(), "Plots");
        }

        /// <summary>
        /// Parses with the current culture and reports failure as NaN, so callers test with
        /// double.IsNaN.
        /// </summary>
        public static double TryParseDouble(string value)
        {
            double result;
            if (!double.TryParse(value, out result))
                result = double.NaN;
            return result;
        }

        public static void SetValueFromString(TextBoxUnitConverter textbox, string value)
        {
            // Null leaves the text box untouched, while unparseable text sets it to NaN.
            if (value != null)
                textbox.Value = TryParseDouble(value);
        }

        public static bool TryParseBool(string value, bool defaultValue)
        {
            if (value == null)
                return defaultValue;

            // Known words are checked first, then any integer counts as true unless it is 0; e.g.
            // "Y" and "5" give true, and "maybe" gives the default.
            switch (value.ToLower())
            {
                case "true":
                case "yes":
                case "on":
                case "t":
                case "y":
                    return true;

                case "false":
                case "no":
                case "off":
                case "f":
                case "n":
                    return false;
            }
            {
                int intValue;
                if (int.TryParse(value, out intValue))
                    return (intValue != 0);
            }
            return defaultValue;
        }

        // calculates R^2, y-intersection, and slope from enumerable x and y data
        public static void LinearRegression(IEnumerable<double> xVals, IEnumerable<double> yVals,
            out double rsquared, out double yintercept, out double slope)
        {
            var inputCount = 0;
            var xSum = 0.0;
            var ySum = 0.0;
            var xSumSquared = 0.0;
            var ySumSquared = 0.0;
            var xAvgSquared = 0.0;
            var yAvgSquared = 0.0;
            var productXYSum = 0.0;

            using (var yValEnumerator = yVals.GetEnumerator())
            {
                using (var xValEnumerator = xVals.GetEnumerator())
                {
                    // Pairs stop at the shorter sequence, so extra values in either one are
                    // ignored.
                    while (xValEnumerator.MoveNext() && yValEnumerator.MoveNext())
                    {
                        var xval = xValEnumerator.Current;
                        var yval = yValEnumerator.Current;
                        inputCount++;

                        productXYSum += xval * yval;
                        xSum += xval;
                        ySum += yval;
                        xSumSquared += xval * xval;
                        ySumSquared += yval * yval;
                    }
                }
            }

            var nSumXSquared = inputCount * xSumSquared;
            var xSquaredSum = xSum * xSum;
            var nSumYSquared = inputCount * ySumSquared;
            var ySquaredSum = ySum * ySum;

            // These are the centered sums Sxx and Syy; with no pairs the count is 0 and every
            // average becomes NaN.
            xAvgSquared = xSumSquared - xSquaredSum / inputCount;
            yAvgSquared = ySumSquared - ySquaredSum / inputCount;

            // Pearson r is (nΣxy − ΣxΣy) / sqrt((nΣx² − (Σx)²)(nΣy² − (Σy)²)); for x 1,2,3 and y
            // 2,4,6 this gives 12 / 12 = 1.
            var rTop = inputCount * productXYSum - xSum * ySum;
            var rBottom = (nSumXSquared - xSquaredSum) * (nSumYSquared - ySquaredSum);

            // Sxy, so the slope is Sxy/Sxx; in the same example it is 4 / 2 = 2 and the intercept
            // is 4 − 2·2 = 0.
            var avgXY = productXYSum - xSum * ySum / inputCount;

            // Average X, Y
            var xAvg = xSum / inputCount;
            var yAvg = ySum / inputCount;

            // Determine the coefficient of correlation
            var cofR = rTop / Math.Sqrt(rBottom);

            // Determine the coefficient of determination
            rsquared = cofR * cofR;

            // Y Intercept
            yintercept = yAvg - avgXY / xAvgSquared * xAvg;

            // Slope
            slope = avgXY / xAvgSquared;
        }

		public static string GetTextOfDivisionBetween(double fistDivisor, double SecondDivisor, string MessageIfZeroValue, String EnglishUnit = "deg", String MetricUnit = "deg", string MessageIfSecondDivisorZero = "Not Calculated")
		{
			string result;
			// A zero or NaN first value, or a NaN or infinite second value, skips the division and
			// returns a message instead.
			if (fistDivisor != 0.0 && !Double.IsNaN(fistDivisor) && !Double.IsNaN(SecondDivisor) && !Double.IsInfinity(SecondDivisor))
			{
				if (CSystemState.Units == MeasurementUnits.Metric && EnglishUnit != MetricUnit)
				{//have to convert value for display
					// Conversion runs only when metric display is active and the two unit names
					// differ.
					fistDivisor = UnitConverter.convert(fistDivisor, EnglishUnit, MetricUnit);
					SecondDivisor = UnitConverter.convert(SecondDivisor, EnglishUnit, MetricUnit);
				}
				// E.g. 10 and 4 give "10.0 / 4.0 = 2.50".
				result = fistDivisor.ToString("0.0") + " / " + SecondDivisor.ToString("0.0") + " = " + (fistDivisor / SecondDivisor).ToString("0.00");
			}
			else
			{
				// A NaN first value selects MessageIfZeroValue; every other skipped case selects
				// MessageIfSecondDivisorZero.
				result = Double.IsNaN(fistDivisor) ? MessageIfZeroValue : MessageIfSecondDivisorZero;
			}
			return result;
		}

		private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();


		public static Guid GenerateImageGuid()
		{
			// Becomes the shared current GUID that GetImageName uses, and is recorded so
			// CleanupOldImages can find this session's files.
			imageGuid = Guid.NewGuid();
			imageIDs.Add(imageGuid);
			return imageGuid;
		}
		public static Guid GetLastImageGuid()
		{
			return imageGuid;
		}

		public static string GetImageName(string imageName)
		{
			// Uses the GUID from the latest GenerateImageGuid call; before any call it is
			// Guid.Empty.
			return imageName + "_" + imageGuid;
		}


		// Delete any collected images that are older than the configured purge period or that were created in this user session
		public static void CleanupOldImages()
		{
			// delete images created during this user session
			var directory = new DirectoryInfo(CUtil.GetTempChartDirectory());
			// A missing Plots folder makes GetFiles throw; the error is logged for each GUID and
			// the loop goes on.
			foreach (var id in imageIDs)
			{
				try
				{
					// Matches any file whose name contains the GUID text anywhere. The recorded
					// GUIDs are kept after deletion.
					var filteredFiles = directory.GetFiles("*" + id + "*");
					foreach (var file in filteredFiles)
						file.Delete();
				}
				catch (Exception ex)
				{
					logger.Error(ex, "Failed to delete image generated during session");
				}
			}

			// delete any images that are older than the configured purge period
			try
			{
				// The cutoff is midnight today minus ImagePurgeDays; e.g. with 7, files created
				// before midnight seven days ago are deleted.
				var imagePurge = DateTime.Today.AddDays(-global::TORDERIO.Properties.Settings.Default.ImagePurgeDays);
				var files = directory.GetFiles().Where(f => f.CreationTime < imagePurge);
				foreach (var f in files)
				{
					// Each delete is guarded on its own so one locked file does not stop the rest.
					try
					{
						f.Delete();
					}
					catch (Exception ex)
					{
						logger.Error(ex, "Failed to delete expired image");
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Failed to find expired image");
			}
		}

		static Guid imageGuid = Guid.Empty;
        static readonly List<Guid> imageIDs = new List<Guid>();
	}
}
