using System;
using System.Globalization;

namespace PIVTBSGAPI.Proces
{
    /// <summary>
    /// Converts dates between the PIVT form (yyyy-MM-dd) and the back office's form (yyyyMMdd).
    /// A blank or zero date has no value.
    /// </summary>
    public static class FormatDatum
    {
        /// <summary>
        /// "2026-12-13" gives "20261213"; a blank or zero date gives "".
        /// </summary>
        public static string WingsDatum(string pivtDatum)
        {
            if (IsLeeg(pivtDatum))
            {
                return "";
            }
            return DateTime.ParseExact(pivtDatum, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("yyyyMMdd");
        }

        /// <summary>
        /// "20261213" gives "2026-12-13"; a blank or zero date gives null.
        /// </summary>
        public static string PivtDatum(string wingsDatum)
        {
            if (IsLeeg(wingsDatum))
            {
                return null;
            }
            return DateTime.ParseExact(wingsDatum, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
        }

        private static bool IsLeeg(string datum)
        {
            return string.IsNullOrWhiteSpace(datum) || datum.Replace("-", "").Trim('0', ' ') == "";
        }
    }
}
