/*
 * Looks up a link id only for the nine CCRS modules, with no event-type check. It searches by
 * patient id, schedule date, schedule location and assessment type, read from the transmission's
 * layout elements. Other modules, and searches with no row, return zero.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	public class cLayoutPostNewRalvofen_BI : LayoutPostNew
	{
		#region Class Constructors

		public cLayoutPostNewRalvofen_BI()
		{
		}

		#endregion

		#region Public Methods

		public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var linkId = 0L;
			switch (layout.ModuleId)
			{
				case eModuleID.eCCRS_Lines:
				case eModuleID.eCCRS_Schedule:
				case eModuleID.eCCRS_Assessment:
				case eModuleID.eCCRS_Intervention:
				case eModuleID.eCCRS_Encounter:
				case eModuleID.eCCRS_Medication:
				case eModuleID.eCCRS_SchedLines:
				case eModuleID.eCCRS_MedLines:
				case eModuleID.eCCRS_IntLines:
					linkId = ProcessCCRS(layout, record, transmission);
					break;
			}
			return linkId;
		}

		#endregion
		#region Private Methods

		private long ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			var patientIdKey = "FK200211";
			var questionnaireRelatedDateKey = "FK200140";
			var schLocationKey = "FK200302";
			var assessTypeKey = "VH_Record.AssessmentType";

			// Each value is trimmed, so leading and trailing spaces from the transmission are
			// removed before the search.
			string patientId = layout.LayoutElements[patientIdKey].GetValue(transmission).Trim();
			string schDate = layout.LayoutElements[questionnaireRelatedDateKey].GetValue(transmission).Trim();
			string schLocation = layout.LayoutElements[schLocationKey].GetValue(transmission).Trim();
			string assessType = layout.LayoutElements[assessTypeKey].GetValue(transmission).Trim();
			// The first column of the returned row, parsed to a long, becomes the link id; a null
			// row leaves zero.
			System.Data.DataRow linkRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(patientId, schDate, schLocation, assessType);
			if (linkRow != null)
			{
				linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
			}
			return linkId;
		}
		#endregion
	}
}
