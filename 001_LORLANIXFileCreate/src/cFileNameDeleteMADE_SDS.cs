/*
 * Builds an SDS file name for batch years from 2015 on, and otherwise returns an empty string.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate;

internal static class cFileNameDeleteMADE_SDS
{
	public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
	{
		if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
		{
			return "";
		}
		return Execute2015(fileSettings);
	}

	private static string Execute2015(IFileSettings fileSettings)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The name is "MBHA", the BatchYear setting, "00", InstitutionDisplay, "DA",
		// SequenceNumber and ".txt". The year check uses fiscalBatchYear, while the name uses the
		// BatchYear setting.
		stringBuilder.Append("MBHA");
		stringBuilder.Append(fileSettings[eFileSetting.BatchYear]);
		stringBuilder.Append("00");
		stringBuilder.Append(fileSettings[eFileSetting.InstitutionDisplay]);
		stringBuilder.Append("DA");
		stringBuilder.Append(fileSettings[eFileSetting.SequenceNumber]);
		stringBuilder.Append(".txt");
		return stringBuilder.ToString();
	}
}
