/*
 * Routes by module to three HL7 link searches, each gated on the transmission's EVN element. The
 * CCRS and charge lookups run only for event type "A03". The MHRS lookup also needs the HL7 module
 * and a zero FK300006 system value. Each search reads patient and visit keys from the layout
 * elements and takes the first column of the returned row as the link id. It leaves zero when
 * nothing is found.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	/// <summary>
	/// Covers CCRS, charge (VALREFEN) and mental health (MHRS) modules. Unlisted modules return 0.
	/// </summary>
	class cLayoutPostNewLanvivex_HL7 : LayoutPostNew, ILayoutPostNew
	{
		#region Public Methods

		public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var linkId = 0L;
			// The layout's ModuleId, not the record's, selects the branch.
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

				case eModuleID.eCharge:
					linkId = ProcessVALREFEN(layout, record, transmission);
					break;

				case eModuleID.eMHDS_HL7:
                case eModuleID.eMHDS_DXLines:
                case eModuleID.eMHDS_IVLines:
				case eModuleID.eMHDS_AdmRecord:
					linkId = ProcessMHRS(layout, record, transmission);
					break;

            }
			return linkId;
		}

		#endregion
		#region Private Methods

		private long ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			// The event type is compared untrimmed and case-sensitively, so surrounding spaces
			// prevent a match.
			var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
			long linkId = 0;
			// All three conditions must hold. The DX-line, IV-line and admission-record modules
			// reach this method but always return zero, because only eMHDS_HL7 passes the module
			// check.
			if (((eventType == "A03")) && ((layout.ModuleId == eModuleID.eMHDS_HL7)) && (cCommonMethods.ParseLong(record.GetSystemValue("FK300006")) == 0))
			{
				//get the patient info and search for that record
				string patientId = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
				string episodeNumber = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
				string fromDate = layout.LayoutElements["FK300122"].GetValue(transmission).Trim();
				System.Data.DataRow linkRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(patientId, episodeNumber, "", "", fromDate);
				if (linkRow != null)
				{
					linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
				}
			}
			return linkId;
		}


		private long ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
			if (eventType == "A03")
			{
				//get the patient info and searrch for that record
				string patientId = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
				string questionnaireRelatedDate = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
				string serviceProvider = layout.LayoutElements["FK200159"].GetValue(transmission).Trim();
				// Service provider goes in the fifth argument with the third and fourth left
				// empty, where the BI variant passes location and assessment type.
				System.Data.DataRow linkRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(patientId, questionnaireRelatedDate, "", "", serviceProvider);
				if (linkRow != null)
				{
					linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
				}
			}
			return linkId;
		}

		private long ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var linkId = 0L;
			var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
			// A01 and A08 pass this outer check, but only A03 reaches the search below, so those
			// two events return zero.
			if ((eventType == "A01") || (eventType == "A08") || (eventType == "A03"))
			{
                var responsiblePayment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
				if (eventType == "A03")
				{
					//get the patient info and searrch for that record
					string patientId = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
					string encounterId = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
					string visitNum = layout.LayoutElements["FK100114"].GetValue(transmission).Trim();
					// Matches on patient id, encounter id and visit number, with an empty third
					// argument.
					System.Data.DataRow linkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(patientId, encounterId, "", visitNum);
					if (linkRow != null)
					{
						linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
					}
				}
			}
			return linkId;
		}


		#endregion

	}
}
