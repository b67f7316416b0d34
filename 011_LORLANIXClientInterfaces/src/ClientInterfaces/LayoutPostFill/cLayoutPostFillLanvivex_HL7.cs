/*
 * Applies HL7 post-fill rules to a record, chosen by the layout's module id across four groups:
 * mental health, the CCRS family, VALREFEN and IRRS; other modules are left alone. Every handler
 * writes payer indicator flags from the upper-cased ResponsiblePayment element, where the matching
 * code gets the on value and the others get the off value. The CCRS and VALREFEN handlers limit
 * this to certain HL7 event types read from the EVN element. A03 events can also trigger a
 * case-link lookup through the search classes, which writes ids into system values. The IRRS group
 * finishes by running a new cLayoutPostFillLORLANIX_IRRS_HL7 on the same arguments after its own
 * flags are written.
 */
using System;
using System.Linq;
using System.Data;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	/// <summary>
	/// Lanvivex HL7 post-fill: payer flags and case linking per module group. The IRRS group then
	/// runs the shared LORLANIX IRRS handler.
	/// </summary>
	internal class cLayoutPostFillLanvivex_HL7 : LayoutPostFill, ILayoutPostFill
	{
		/// <summary>
		/// Modules that are not listed fall through with no change to the record.
		/// </summary>
		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			switch (layout.ModuleId)
			{
				case eModuleID.MHRSBI:
				case eModuleID.MHMHSFacilityBI:
				case eModuleID.MHMHSCommunityBI:
				case eModuleID.MHMHSOutpatientBI:
				case eModuleID.MHMHSHBPCBI:
					ProcessMHRS(layout, record, transmission);
					break;

				case eModuleID.CCRSBI:
				case eModuleID.VisitsBI:
				case eModuleID.OBRSBI:
				case eModuleID.TPDBI:
				case eModuleID.PharmacyBI:
				case eModuleID.ReferralBI:
				case eModuleID.ReferralStandardBI:
				case eModuleID.ReferralCallCommonBI:
				case eModuleID.DialysisBI:
				case eModuleID.LabDATBI:
					ProcessCCRS(layout, record, transmission);
					break;

				case eModuleID.NRSBI:
				case eModuleID.NRSEYRBI:
					ProcessVALREFEN(layout, record, transmission);
					break;

				case eModuleID.IRRSBI:
				case eModuleID.IRRSCMGBI:
				case eModuleID.DADRESBI:
				case eModuleID.DHRSBI:
				case eModuleID.DCRSBI:
				case eModuleID.DCRSLEGACYBI:
					ProcessIRRS(layout, record, transmission);
					break;
			}
		}

		/// <summary>
		/// Has no IsSavedByUser check, so the payer flags are rewritten even on user-saved records.
		/// Linking happens only for HBPC layouts on A03 events.
		/// </summary>
		private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			if (layout.LayoutElements["EVN"].GetValue(transmission) == "A03")
			{
				if (layout.ModuleId == eModuleID.MHMHSHBPCBI)
				{
					string outpat_num = record.GetSystemValue("FK300006", 1);
					// An id above zero means the record is already linked, and its GetAA3 row
					// updates FK300210 from column 1. Zero or below goes to the search, which sets
					// both FK300006 and FK300210.
					if (cCommonMethods.ParseLong(outpat_num) > 0)
					{
						// from DRS
						System.Data.DataRow dataRow = cSearchRecord_GetLinkID_MHRS.GetAA3(outpat_num);
						if (dataRow != null)
						{
							record.SetSystemValue("FK300210", 1, dataRow[1].ToString());
						}
					}
					else {

						// get app num
						string fila4 = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
						string fila9 = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
						string fila13 = layout.LayoutElements["FK300122"].GetValue(transmission).Trim();

						System.Data.DataRow dataRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(fila4, fila9, "", "", fila13);
						if (dataRow != null)
						{
							record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong(dataRow[0].ToString()).ToString());
							record.SetSystemValue("FK300210", 1, dataRow[1].ToString());
						}

					}
				}
			}

			/* HL7 send value */
			string payPlan = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
			// Each flag is "1" only for its own code or codes and "0" otherwise. For example,
			// "SELFPAY" sets Fila59_8 alone to "1", an empty plan sets only Fila59_9, and an
			// unrecognised code leaves all nine at "0". The non-short-circuit | gives the same
			// result as || here because both sides are plain comparisons.
			string Fila59_1 = (payPlan == "O") ? "1" : "0";
			string Fila59_2 = (payPlan == "W") ? "1" : "0";
			string Fila59_3 = ((payPlan == "P") | (payPlan == "RESIDENTOFQUEBEC")) ? "1" : "0";
			string Fila59_4 = (payPlan == "V") ? "1" : "0";
			string Fila59_5 = (payPlan == "I") ? "1" : "0";
			string Fila59_6 = ((payPlan == "CORRECTIONALSERVICECANADA") | (payPlan == "DEPTOFNATIONALDEFENCE")) ? "1" : "0";
			string Fila59_7 = (payPlan == "S") ? "1" : "0";
			string Fila59_8 = ((payPlan == "C") | (payPlan == "SELFPAY")) ? "1" : "0";
			string Fila59_9 = (payPlan.Length == 0) ? "1" : "0";
			// The flags are written on every event, including an empty plan, after any linking
			// above.
			record.SetInterfaceInValue("FK300315", 1, Fila59_1);
			record.SetInterfaceInValue("FK300316", 1, Fila59_2);
			record.SetInterfaceInValue("FK300317", 1, Fila59_3);
			record.SetInterfaceInValue("FK300318", 1, Fila59_4);
			record.SetInterfaceInValue("FK300319", 1, Fila59_5);
			record.SetInterfaceInValue("FK300320", 1, Fila59_6);
			record.SetInterfaceInValue("FK300321", 1, Fila59_7);
			record.SetInterfaceInValue("FK300322", 1, Fila59_8);
			record.SetInterfaceInValue("FK300323", 1, Fila59_9);

		}

		/// <summary>
		/// Has two event paths. A01 and A08 set the Y/N payer flags for some modules, and A03 looks
		/// up the case link for any module routed here. Other events change nothing.
		/// </summary>
		private void ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			if (record.IsSavedByUser)
			{
				return;
			}

			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);

			if ((EVN == "A01") || (EVN == "A08"))
			{
				// Visits and CCRSBI records also pass this test; OBRSBI, TPDBI, PharmacyBI,
				// DialysisBI and LabDATBI return here.
				if (
					(record.ModuleId != eModuleID.ReferralBI)
					&& (record.ModuleId != eModuleID.ReferralStandardBI)
					&& (record.ModuleId != eModuleID.ReferralCallCommonBI)
					&& (record.ModuleId != eModuleID.VisitsBI)
					&& (record.ModuleId != eModuleID.CCRSBI)
					)
				{
					// applicable to referral module only
					return;
				}

				/* OHIP-HU_Plan-Code.pdf */
				string payPlan = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
				// Flags are written only when a plan is present, so an empty ResponsiblePayment
				// leaves any earlier flags as they were.
				if(payPlan.Length > 0)
				{


					string payPlan1 = (payPlan == "O") ? "Y" : "N";
					string payPlan2 = ((payPlan == "P") || (payPlan == "RESIDENTOFQUEBEC")) ? "Y" : "N";
					string payPlan3 = (payPlan == "V") ? "Y" : "N";
					string payPlan4 = (payPlan == "I") ? "Y" : "N";
					string payPlan5 = ((payPlan == "CORRECTIONALSERVICECANADA") || (payPlan == "DEPTOFNATIONALDEFENCE")) ? "Y" : "N";
					string payPlan6 = (payPlan == "W") ? "Y" : "N";
					string payPlan7 = (payPlan == "T") ? "Y" : "";
					string payPlan8 = (payPlan == "S") ? "Y" : "N";
					string payPlan9 = ((payPlan == "C") || (payPlan == "SELFPAY")) ? "Y" : "N";
					string payPlan0 = (payPlan.Length == 0) ? "Y" : "N";
					record.SetInterfaceInValue("FK200222", 1, payPlan1);
					record.SetInterfaceInValue("FK200223", 1, payPlan2);
					record.SetInterfaceInValue("FK200224", 1, payPlan3);
					record.SetInterfaceInValue("FK200225", 1, payPlan4);
					record.SetInterfaceInValue("FK200226", 1, payPlan5);
					record.SetInterfaceInValue("FK200227", 1, payPlan6);
					record.SetInterfaceInValue("FK200228", 1, payPlan7);

					// FK200229 has no code of its own in this mapping; it is set to "N" only while
					// its system value parses to 0, so a non-zero value stays.
					if(cCommonMethods.ParseLong(record.GetSystemValue("FK200229", 1)) == 0)
					{
						record.SetInterfaceInValue("FK200229", 1, "N");
					}

					record.SetInterfaceInValue("FK200230", 1, payPlan8);
					record.SetInterfaceInValue("FK200231", 1, payPlan9);
					record.SetInterfaceInValue("FK200232", 1, payPlan0);
				}
			}
			else if (EVN == "A03")
			{
				// The search takes the FK200211, FK200140 and FK200159 values, with the third and
				// fourth arguments empty. A found row fills the same three fields as the batch
				// handler.
				string sFila3 = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
				string sFila8 = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
				string sFila16 = layout.LayoutElements["FK200159"].GetValue(transmission).Trim();

				System.Data.DataRow dataRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(sFila3, sFila8, "", "", sFila16);
				if (dataRow != null)
				{
					record.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(dataRow[0].ToString()).ToString());
					record.SetSystemValue("FK200110", 1, dataRow[1].ToString());
					record.SetSystemValue("FK200212", 1, dataRow[2].ToString());
				}
			}
		}

		/// <summary>
		/// Sets payer flags for A01, A08 and A03 events, then on A03 links the record. This lookup
		/// does not test whether FK100006 is already set, so a found row replaces any stored id.
		/// </summary>
		private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			// Lists five VALREFEN modules, but Execute routes only NRSBI and NRSEYRBI here.
			if ((record.ModuleId != eModuleID.NRSBI) && (record.ModuleId != eModuleID.NRSEYRBI)
				&& (record.ModuleId != eModuleID.NRSEDRBI) && (record.ModuleId != eModuleID.VALREFENManualBI)
				&& (record.ModuleId != eModuleID.VALREFENManualEYRBI))
			{
				// applicable to VALREFEN & VALREFEN EYR
				return;
			}

			if (record.IsSavedByUser)
			{
				return;
			}

			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
			if ((EVN == "A01") || (EVN == "A08") || (EVN == "A03"))
			{
				/* OHIP-HU_Plan-Code.pdf */
				string payPlan = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
				// Ten flags are written here, with "UNINSUREDRESIDENTOFPROVINCE" as a second code
				// for payPlan7; for example, "S" sets FK101027 to "1" and the other nine to "0".
				if( payPlan.Length > 0)
				{
					string payPlan1 = (payPlan == "O") ? "1" : "0";
					string payPlan2 = (payPlan == "W") ? "1" : "0";
					string payPlan3 = ((payPlan == "P") || (payPlan == "RESIDENTOFQUEBEC")) ? "1" : "0";
					string payPlan4 = (payPlan == "V") ? "1" : "0";
					string payPlan5 = (payPlan == "I") ? "1" : "0";
					string payPlan6 = ((payPlan == "CORRECTIONALSERVICECANADA") || (payPlan == "DEPTOFNATIONALDEFENCE")) ? "1" : "0";
					string payPlan7 = ((payPlan == "S") || (payPlan == "UNINSUREDRESIDENTOFPROVINCE")) ? "1" : "0";
					string payPlan8 = (payPlan == "T") ? "1" : "0";
					string payPlan9 = ((payPlan == "C") || (payPlan == "SELFPAY")) ? "1" : "0";
					string payPlan0 = (payPlan.Length == 0) ? "1" : "0";
					record.SetInterfaceInValue("FK101021", 1, payPlan1);
					record.SetInterfaceInValue("FK101022", 1, payPlan2);
					record.SetInterfaceInValue("FK101023", 1, payPlan3);
					record.SetInterfaceInValue("FK101024", 1, payPlan4);
					record.SetInterfaceInValue("FK101025", 1, payPlan5);
					record.SetInterfaceInValue("FK101026", 1, payPlan6);
					record.SetInterfaceInValue("FK101027", 1, payPlan7);
					record.SetInterfaceInValue("FK101028", 1, payPlan8);
					record.SetInterfaceInValue("FK101029", 1, payPlan9);
					record.SetInterfaceInValue("FK101030", 1, payPlan0);
				}

				// The flags are set before the lookup, and the lookup runs on A03 even when the
				// plan is empty.
				if (EVN == "A03") // update message
				{
					string sFila12 = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
					string sFila9 = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
					string sFila19 = layout.LayoutElements["FK100114"].GetValue(transmission).Trim();

					System.Data.DataRow dataRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(sFila12, sFila9, "", sFila19, "");
					if (dataRow != null)
					{
						record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(dataRow[0].ToString()).ToString());
					}
				}
			}
		}

		/// <summary>
		/// Sets the numeric payer flags FK700352 to FK700362 when a plan is present, then always
		/// hands off to the shared IRRS handler. A user-saved record returns before both steps.
		/// </summary>
		private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			if (record.IsSavedByUser)
			{
				return;
			}

			/* OHIP-HU_Plan-Code.pdf */
			string payPlan = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
			if(payPlan.Length > 0)
			{
				string payPlan1 = (payPlan == "O") ? "1" : "0";
				string payPlan2 = ((payPlan == "P") || (payPlan == "RESIDENTOFQUEBEC")) ? "1" : "0";
				string payPlan3 = (payPlan == "V") ? "1" : "0";
				string payPlan4 = (payPlan == "I") ? "1" : "0";
				string payPlan5 = ((payPlan == "CORRECTIONALSERVICECANADA") || (payPlan == "DEPTOFNATIONALDEFENCE")) ? "1" : "0";
				string payPlan6 = (payPlan == "W") ? "1" : "0";
				string payPlan7 = (payPlan == "T") ? "1" : "0";
				string payPlan8 = (payPlan == "S") ? "1" : "0";
				string payPlan9 = ((payPlan == "C") || (payPlan == "SELFPAY")) ? "1" : "0";
				string payPlan0 = (payPlan.Length == 0) ? "1" : "0";
				record.SetInterfaceInValue("FK700352", 1, payPlan1);
				record.SetInterfaceInValue("FK700353", 1, payPlan2);
				record.SetInterfaceInValue("FK700354", 1, payPlan3);
				record.SetInterfaceInValue("FK700355", 1, payPlan4);
				record.SetInterfaceInValue("FK700356", 1, payPlan5);
				record.SetInterfaceInValue("FK700357", 1, payPlan6);
				record.SetInterfaceInValue("FK700358", 1, payPlan7);

				// FK700359 gets "0" only while its value parses to 0, which matches the FK200229
				// rule in the CCRS handler.
				if(cCommonMethods.ParseLong(record.GetSystemValue("FK700359", 1)) == 0)
				{
					record.SetInterfaceInValue("FK700359", 1, "0");
				}

				record.SetInterfaceInValue("FK700360", 1, payPlan8);
				record.SetInterfaceInValue("FK700361", 1, payPlan9);
				record.SetInterfaceInValue("FK700362", 1, payPlan0);
			}

			// Runs after the flags, so the shared handler sees the values set above; a new
			// instance is created on each call.
			new cLayoutPostFillLORLANIX_IRRS_HL7().Execute(layout, record, transmission);
		}
	}
}
