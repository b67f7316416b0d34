using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The CJRR hip/knee file-create window's helpers (fFileCreateInsertUpdateCJRR), declared
    /// nowhere in 031; written from that caller. The reset check and reset hand the batch's
    /// settings to cCheckReSetFileSubmitCIHI_CJRR / cReSetFileSubmitCIHI_CJRR (the work area's
    /// same job); file name and control header follow 001's CJRR file (cFileNameInsertUpdateCIHI_CJRR,
    /// cControlHeaderCIHI_CJRR).
    /// </summary>
    internal static class cCheckReSetCIHI_CJRR_FC
    {
        public static bool Execute(int institution, string dateFrom, string dateTo)
        {
            IFileSettings fileSettings = new cFileSettings();
            fileSettings[eFileSetting.InstitutionSystem] = institution.ToString();
            fileSettings[eFileSetting.DateFrom] = dateFrom;
            fileSettings[eFileSetting.DateTo] = dateTo;
            return cCheckReSetFileSubmitCIHI_CJRR.Execute(fileSettings);
        }
    }

    internal static class cReSetCIHI_CJRR_FC
    {
        public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            IFileSettings fileSettings = new cFileSettings();
            fileSettings[eFileSetting.InstitutionSystem] = institution.ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = institutionDisplay;
            fileSettings[eFileSetting.BatchYear] = batchYear;
            fileSettings[eFileSetting.BatchPeriod] = batchPeriod;
            fileSettings[eFileSetting.DateFrom] = dateFrom;
            fileSettings[eFileSetting.DateTo] = dateTo;
            cReSetFileSubmitCIHI_CJRR.Execute(fileSettings);
        }
    }

    internal static class cGetFileNameCIHI_CJRR
    {
        /// <summary>"CJR" + year(4) + period(2) + facility + file type + sequence(2) + ".txt"; empty before 2013.</summary>
        public static string Execute(string batchYear, string batchPeriod, string institutionDisplay, string fileType, string sequenceNumber)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2013)
                return "";

            StringBuilder result = new StringBuilder();
            result.Append("CJR");
            result.Append(batchYear.PadLeft(4, '0'));
            result.Append(batchPeriod.PadLeft(2, '0'));
            result.Append(institutionDisplay);
            result.Append(fileType);
            result.Append(sequenceNumber.PadLeft(2, '0'));
            result.Append(".txt");
            return result.ToString();
        }
    }

    internal static class cGetControlHeaderCIHI_CJRR
    {
        /// <summary>"CJR" + year(4) + period(2) + institution + record type + sequence(2) + count(5); empty before 2013.</summary>
        public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string recordType, string sequenceNumber, string batchCount)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2013)
                return "";

            StringBuilder result = new StringBuilder();
            result.Append("CJR");
            result.Append(batchYear.PadLeft(4, '0'));
            result.Append(batchPeriod.PadLeft(2, '0'));
            result.Append(institutionNumber);
            result.Append(recordType);
            result.Append(sequenceNumber.PadLeft(2, '0'));
            result.Append(batchCount.PadLeft(5, '0'));
            return result.ToString();
        }
    }
}
