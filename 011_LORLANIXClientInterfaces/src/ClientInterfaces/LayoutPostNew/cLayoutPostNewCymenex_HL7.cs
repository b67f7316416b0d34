/*
 * Returns a link id only for the MHDS HL7 module, and only when the transmission's EVN element
 * equals "A03". It then searches MHRS links by patient id, episode number, from-date and event id.
 * It yields zero when a condition fails or no row is found.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	class cLayoutPostNewCymenex_HL7 : LayoutPostNew, ILayoutPostNew
	{
		#region Public Methods

		public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var linkId = 0L;
			switch (layout.ModuleId)
			{
				case eModuleID.eMHDS_HL7:
					linkId = Execute_MHRS(layout, record, transmission);
					break;

            }
			return linkId;
		}

		#endregion

		#region private Methods

		private long Execute_MHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
			// The comparison is exact, case-sensitive and untrimmed, so "A03 " with a trailing
			// space does not match.
			if ((eventType == "A03") && ((layout.ModuleId == eModuleID.eMHDS_HL7)))
			{
				//get the patient info and search for that record
				string patientId = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
				string episodeNum = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
				string dateFrom = layout.LayoutElements["FK300401"].GetValue(transmission).Trim();
				string eventId = layout.LayoutElements["FK300210"].GetValue(transmission).Trim();
				// Unlike the BI variant, the event id (FK300210) goes in as the fourth search
				// argument.
				System.Data.DataRow linkRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(patientId, episodeNum, dateFrom, eventId);
				if (linkRow != null)
				{
					linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
				}
			}
			return linkId;
		}

        #endregion

    }
}
