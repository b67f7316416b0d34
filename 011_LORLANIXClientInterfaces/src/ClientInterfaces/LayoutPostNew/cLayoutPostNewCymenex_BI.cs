/*
 * Looks up a link id for the MHDS HL7, DX-line and IV-line modules. It reads the patient id,
 * episode number and from-date elements from the transmission and runs the MHRS link search. Every
 * other module, and any search that finds no row, yields zero.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	class cLayoutPostNewCymenex_BI : LayoutPostNew, ILayoutPostNew
	{
		#region Public Methods

		public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			switch (layout.ModuleId)
			{
				case eModuleID.eMHDS_HL7:
				case eModuleID.eMHDS_DXLines:
				case eModuleID.eMHDS_IVLines:
					linkId = Execute_MHRS(layout, record, transmission);
					break;
			}

			return linkId;
		}

		#endregion
		#region Private Methods

		private long Execute_MHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			//get the patient info and search for that record
			string patientId = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
			string episodeNumber = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
			string fromDate = layout.LayoutElements["FK300401"].GetValue(transmission).Trim();
			// Passes an empty string as the fourth argument, where the HL7 variant passes the
			// event id.
			System.Data.DataRow linkRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(patientId, episodeNumber, fromDate, "");
			if (linkRow != null)
			{
				// The link id is the first column of the returned row.
				linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
			}
			return linkId;
		}
        #endregion
	}
}
