using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    /// <summary>
    ///     Class that provides methods for a NACRS file name
    /// </summary>
    internal static class cFileNameCIHI_NACRS
    {
        #region Methods

        /// <summary>
        ///     Method that executes file name generation logic
        /// </summary>
        /// <param name="fiscalBatchYear">Fiscal year</param>
        /// <param name="fileSettings">IFileSettings</param>
        /// <returns>File name</returns>
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            // Fiscal years before 2013, or text that does not parse to a number at or above 2013,
            // get no file name.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            {
                return "";
            }

            // Both branches call Execute2013, so every year from 2013 on uses the same naming
            // rule.
            return fiscalBatchYear == "2013" ? Execute2013(fileSettings) : Execute2013(fileSettings);
        }

        /// <summary>
        ///     Method that executes 2013 file name generation logic
        /// </summary>
        /// <param name="fileSettings">IFileSettings</param>
        /// <returns>File name</returns>
        private static string Execute2013(IFileSettings fileSettings)
        {
            var builder = new StringBuilder();
            // Parts are joined with no separators, so the name only holds its shape if each
            // setting already has its fixed width.
            builder.Append("NAC");
            builder.Append(fileSettings[eFileSetting.BatchYear]);
            builder.Append(fileSettings[eFileSetting.BatchPeriod]);
            builder.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            builder.Append(fileSettings[eFileSetting.SubmitType]);
            // VolumeSequence has to be set before this runs; each file class stores the
            // zero-padded sequence in its constructor first.
            builder.Append(fileSettings[eFileSetting.SequenceNumber]);
            builder.Append(".txt");
            return builder.ToString();
        }

        #endregion Methods
    }
}
