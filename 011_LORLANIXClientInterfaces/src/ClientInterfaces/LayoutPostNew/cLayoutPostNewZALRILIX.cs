/*
 * Returns a link id for charge records by searching VALREFEN links with patient id, encounter id
 * and financial class. Unlike the other lookups, it reads these from the record's system values
 * rather than the transmission, and it has no event-type check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	public class cLayoutPostNewZALRILIX : LayoutPostNew, ILayoutPostNew
	{
		#region Class Constructors

		public cLayoutPostNewZALRILIX()
		{
		}

		#endregion

		#region Public Methods

		public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var linkId = 0L;
			if (layout.ModuleId == eModuleID.eCharge)
			{
				linkId = ProcessVALREFEN(layout, record, transmission);
			}
			return linkId;
		}

		#endregion

		#region private Methods

		private long ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var linkId = 0L;
				//get the patient info and searrch for that record
			var patientId = cCommonMethods.ParseLong(record.GetSystemValue("FK100107"));
			var encounterId = cCommonMethods.ParseLong(record.GetSystemValue("FK100104"));
			var financialClass = record.GetSystemValue("FK100908");
			var linkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(patientId, encounterId, financialClass);
			if (linkRow != null)
			{
				linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
			}
			return linkId;
		}

		#endregion
	}
}
