/*
 * Chooses a link search by module family. The nine CCRS modules search by patient, schedule date,
 * location and assessment type. Charge records search VALREFEN by patient, encounter and visit
 * number. The four MHDS modules search MHRS by patient, episode and the FK300122 date. Each helper
 * reads its keys from the transmission's layout elements and parses the first column of the
 * returned row as the link id. It returns zero when no row comes back, and other modules also
 * yield zero. Unlike the HL7 variant, none of these paths checks the EVN event type.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	public class cLayoutPostNewLanvivex_BI : LayoutPostNew
	{
		#region Class Constructors

		public cLayoutPostNewLanvivex_BI()
		{
		}

		#endregion

		#region Public Methods

		public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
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
				case eModuleID.eMHDS_AdmRecord:
                case eModuleID.eMHDS_DXLines:
                case eModuleID.eMHDS_IVLines:
					linkId = ProcessMHRS(layout, record, transmission);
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
			var assessTypeKey = "VH_Record.AssessemntType";

			string patientId = layout.LayoutElements[patientIdKey].GetValue(transmission).Trim();
			string schDate = layout.LayoutElements[questionnaireRelatedDateKey].GetValue(transmission).Trim();
			string schLocation = layout.LayoutElements[schLocationKey].GetValue(transmission).Trim();
			string assessType = layout.LayoutElements[assessTypeKey].GetValue(transmission).Trim();
			// Uses the four-argument GetLinkIdRow with location and assessment type; the HL7
			// variant passes a service provider in a five-argument call instead.
			System.Data.DataRow linkRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(patientId, schDate, schLocation, assessType);
			if (linkRow != null)
			{
				linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
			}
			return linkId;
		}

		private long ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			// The search runs only when the record's FK100006 system value parses to zero; any
			// nonzero value leaves the link id at zero.
			if (cCommonMethods.ParseLong(record.GetSystemValue("FK100006")) == 0)
			{
                //get the patient info and searrch for that record
				string patientId = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
				string encounterId = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
				string visitNum = layout.LayoutElements["FK100114"].GetValue(transmission).Trim();
				// Patient, encounter id and visit number are passed, with an empty third argument.
				System.Data.DataRow linkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(patientId, encounterId, "", visitNum);
				if (linkRow != null)
				{
					linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
				}
			}
			return linkId;
		}

		private long ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			long linkId = 0;
			//get the patient info and search for that record
			string patientId = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
			string episodeNumber = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
			string fromDate = layout.LayoutElements["FK300122"].GetValue(transmission).Trim();
			// The FK300122 date goes in the fifth argument with the third and fourth left empty.
			// The Cymenex lookup instead passes FK300401 as the third.
			System.Data.DataRow linkRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(patientId, episodeNumber, "", "", fromDate);
			if (linkRow != null)
			{
				linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
			}
			return linkId;
		}
		#endregion
	}
}
