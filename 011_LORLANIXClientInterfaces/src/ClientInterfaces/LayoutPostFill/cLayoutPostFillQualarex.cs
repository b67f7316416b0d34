/*
 * Applies post-fill rules by the layout's module: DAD modules, NACRS modules and mental-health
 * modules each have a handler, and other modules are untouched. The handlers branch on the HL7
 * event type from the EVN element and write through SetInterfaceInValue or SetSystemValue at
 * chosen occurrences. The DAD handler works on the last occurrence of the repeating special-care
 * fields and fills a default provider type through SetProviderType, which the NACRS handler
 * shares. It also calls cUpdateMotherVisit_NewBornChart for some newborn records. The
 * mental-health handler links HBPC discharges and writes nine payer flags from
 * DummyResponsiblePayment on every call. None of the handlers checks IsSavedByUser.
 */
using System;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	/// <summary>
	/// Post-fill for Qualarex: routes each record by the layout's module to the DAD, NACRS or
	/// mental-health handler; modules not listed are left unchanged.
	/// </summary>
	internal class cLayoutPostFillQualarex : LayoutPostFill, ILayoutPostFill
	{
		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			switch (layout.ModuleId)
			{
				case eModuleID.TPDADBI:
				case eModuleID.TPDISNONBI:
					Execute_DAD(layout, record, transmission);
					break;

				case eModuleID.NACRSBI:
				case eModuleID.NACRSAllBI:
				case eModuleID.NACRSEDBI:
				case eModuleID.NACRSDSBI:
					Execute_NACRS(layout, record, transmission);
					break;

				case eModuleID.MHRSBI:
				case eModuleID.MHMHSFacilityBI:
				case eModuleID.MHMHSCommunityBI:
				case eModuleID.MHMHSOutpatientBI:
				case eModuleID.MHMHSHBPCBI:
					Execute_MHRS(layout, record, transmission);
					break;
			}
		}

		/// <summary>
		/// The steps run in a fixed order, and several can fire for one event. For example, an A03
		/// message can close the last special-care occurrence, then correct its code, then set the
		/// provider type, then handle newborn and delivery fields.
		/// </summary>
		private void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
			string sEventDate = layout.LayoutElements["EventDate"].GetValue(transmission).Trim();
			string sEventTime = layout.LayoutElements["EventTime"].GetValue(transmission).Trim();
			string eventCode = layout.LayoutElements["EventCode"].GetValue(transmission).Trim().ToUpper();

			if ((EVN == "A01") || (EVN == "A06"))
			{
				// Special Care Admit
				string givenCode = layout.LayoutElements["DAD_SpecialCare.SCUNumber.1"].GetValue(transmission).Trim().ToUpper();
				// The incoming code is written only when the FK11403 lookup finds a row with a
				// non-empty validate code; otherwise admit date and time are not set either.
				ICachedLookUpRow validatedLookup = record.FindLookupByInterfaceIn("FK11403", givenCode);
				if ((validatedLookup != null) && (validatedLookup.ValidateCode.Length > 0))
				{
					record.SetInterfaceInValue("FK11403", 1, givenCode);
					record.SetInterfaceInValue("FK11404", 1, sEventDate);
					record.SetInterfaceInValue("FK11405", 1, sEventTime);
				}
			}

			if (EVN == "A03")
			{
				// Special Care Discharge
				int occ = record.GetOccurrenceCount("FK11403");
				// The occurrence count serves as the index of the last occurrence, so only the
				// most recent special-care entry is closed. It is closed only if its code is not
				// "99" and it has no discharge date yet.
				string givenCode = record.GetValidateValue("FK11403", occ);
				string discharge = record.GetValidateValue("FK11406", occ);
				if ((givenCode.Length > 0) && (givenCode != "99") && (discharge.Length == 0))
				{
					record.SetInterfaceInValue("FK11406", occ, sEventDate);
					record.SetInterfaceInValue("FK11407", occ, sEventTime);
				}
			}

			if ((EVN == "A03") || (EVN == "A08"))
			{
				// if HSC_MHCP
				string givenCode = layout.LayoutElements["DAD_SpecialCare.SCUNumber.1"].GetValue(transmission).Trim().ToUpper();
				ICachedLookUpRow validatedLookup = record.FindLookupByInterfaceIn("FK11403", givenCode);
				if ((validatedLookup != null) && (validatedLookup.ValidateCode.Length > 0))
				{
					// Overwrites the last occurrence's code only when it is non-empty and differs
					// from the lookup's validate code; an empty last occurrence is not filled
					// here.
					int occ = record.GetOccurrenceCount("FK11403");
					string existingCode = record.GetValidateValue("FK11403", occ);
					if (existingCode.Length > 0)
					{
						if (validatedLookup.ValidateCode != existingCode)
						{
							record.SetInterfaceInValue("FK11403", occ, givenCode);
						}
					}
				}
			}

			// Runs for every event, using provider number FK11004 and provider type FK11003.
			SetProviderType(layout, record, transmission, "FK11004", "FK11003");

			// Events: A01 Admit, A03 Discharge, A08 Update
			if ((EVN == "A01") || (EVN == "A03") || (EVN == "A08"))
			{
				// if DAD_NewbornBaby
				string newBorn = record.GetValidateValue("FK10306", 1);
				// FK10306 "S" sets three fixed defaults; "N" updates the mother's visit only when
				// FK10024 is non-empty; any other value does nothing.
				if (newBorn == "S")
				{
					// by default (may be changed later if any custom code)
					record.SetInterfaceInValue("FK10102", 1, "9");
					record.SetInterfaceInValue("FK10107", 1, "ON");
					record.SetInterfaceInValue("FK10106", 1, "U");
				}
				else if (newBorn == "N")
				{
					// if mother id exists inside database
					string sCombinedCHRIS = record.GetValidateValue("FK10024", 1);
					if (sCombinedCHRIS.Length > 0)
					{
						// admit indicator
						string sAdmitYY = record.GetValidateValue("FK10302", 1);

						// admit date
						string sAdmitDate = record.GetValidateValue("FK10020", 1);

						// MIN_ID is parsed from the system value of FK10020, while sAdmitDate
						// above is the validated value of the same field.
						long MIN_ID = cCommonMethods.ParseLong(record.GetSystemValue("FK10020", 1));
						cUpdateMotherVisit_NewBornChart.Execute(sCombinedCHRIS, sAdmitYY, sAdmitDate, MIN_ID);
					}


				}
			}

			// In/Pass (Discharge, Transfer)
			if ((EVN == "A01") || (EVN == "A04") || (EVN == "A06"))
			{
				// A01, A04 and A06 stamp FK10908 and FK10909 with the event date and time; every
				// other event goes to the delivery check instead.
				record.SetInterfaceInValue("FK10908", 1, sEventDate);
				record.SetInterfaceInValue("FK10909", 1, sEventTime);
			}
			else {

				// if Delivery, 2nd & 3rd delivery at same datetime
				if (record.GetOccurrenceCount("FK11702") == 3)
				{
					// Applies only with exactly three FK11702 occurrences. For example, with
					// FK11703 types x, 631 and 631, the third occurrence is deleted and two
					// remain.
					string ch1_type = record.GetValidateValue("FK11703", 2);
					string ch2_type = record.GetValidateValue("FK11703", 3);

					// if both are CS
					if ((ch1_type == "631") && (ch2_type == "631"))
						record.DeleteOccurrence("FK11702", 3);
				}
			}
		}

		/// <summary>
		/// Looks only at the last occurrence of providerNumber and reads providerType at the same
		/// index. If a number is present and its type is blank, it writes "M" for occurrence 1 and
		/// "3" otherwise; for example, a blank type on the second provider becomes "3".
		/// </summary>
		private void SetProviderType(ILayout layout, IWinRecsRecord record, ITransmission transmission, string providerNumber, string providerType)
		{
			int providerOccurrence = record.GetOccurrenceCount(providerNumber);
			string givenProviderNumber = record.GetValidateValue(providerNumber, providerOccurrence);
			string existingProviderType = record.GetValidateValue(providerType, providerOccurrence);

			if ((givenProviderNumber.Length > 0) && (existingProviderType.Length == 0))
			{
				string defaultProviderType = (providerOccurrence == 1) ? "M" : "3";
				record.SetInterfaceInValue(providerType, providerOccurrence, defaultProviderType);
			}
		}

		/// <summary>
		/// For A01, A04, A03 and A08, location "H-COPC" blanks FK30514 and FK30515. Patient class
		/// "E" copies FK30210 and FK30211 into FK30204 and FK30205 and sets FK31302 to "N". The
		/// provider type is filled on every event.
		/// </summary>
		private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
			if ((EVN == "A01") || (EVN == "A04") || (EVN == "A03") || (EVN == "A08"))
			{
				string locationCode = layout.LayoutElements["FK30419"].GetValue(transmission).Trim().ToUpper();
				if (locationCode == "H-COPC")
				{
					record.SetSystemValue("FK30514", 1, "");
					record.SetSystemValue("FK30515", 1, "");
				}

				if (layout.LayoutElements["PatientClass"].GetValue(transmission).Trim().ToUpper() == "E")
				{
					record.SetSystemValue("FK30204", 1, record.GetValidateValue("FK30210", 1));
					record.SetSystemValue("FK30205", 1, record.GetValidateValue("FK30211", 1));
					record.SetInterfaceInValue("FK31302", 1, "N");
				}
			}

			SetProviderType(layout, record, transmission, "FK30604", "FK30603");
		}

		/// <summary>
		/// Runs three steps: HBPC discharge linking, a one-time FK302403 date on A08, and then the
		/// payer flags on every event.
		/// </summary>
		private void Execute_MHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);

			// if hbpc, update discharge status 
			if((EVN == "A03") && (layout.ModuleId == eModuleID.MHMHSHBPCBI))
			{
				string outpat_num = record.GetSystemValue("FK300006", 1);
				// A zero id leads to a search by the FK300103, FK300211 and FK300122 values; a
				// non-zero id fetches its row through GetAA3 and refreshes FK300210 only.
				if(cCommonMethods.ParseLong(outpat_num) == 0)
				{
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
				else
				{
					// get app num
					System.Data.DataRow dataRow = cSearchRecord_GetLinkID_MHRS.GetAA3(outpat_num);
					if (dataRow != null)
					{
						record.SetSystemValue("FK300210", 1, dataRow[1].ToString());
					}
				}
			}

			if (EVN == "A08")
			{
				// FK302403 is set at most once: only while it parses to 0, and only for an
				// EventCode of "TRFER-IN" with a non-empty FK300212 and an EventDate that IsDate
				// accepts.
				if(cCommonMethods.ParseLong(record.GetSystemValue("FK302403", 1)) == 0)
				{
					string eventDate = layout.LayoutElements["EventDate"].GetValue(transmission).Trim();
					string locationCode = layout.LayoutElements["EventCode"].GetValue(transmission).Trim().ToUpper();

					// get Service Quit Code (HSC Fila30)
					string quitCode = layout.LayoutElements["FK300212"].GetValue(transmission).Trim();

					if ((locationCode == "TRFER-IN") && (quitCode.Length > 0) && cCommonMethods.IsDate(eventDate))
					{
						record.SetSystemValue("FK302403", 1, eventDate);
					}
				}
			}

			/* OHIP-HU_Plan-Code.pdf */
			/* Fila59 & DummyResponsiblePayment mapping to Fila59_1 to Fila59_9 */
			string payPlan = layout.LayoutElements["DummyResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
			// Exactly one of the nine flags is "1" for a matched code. An empty plan sets only
			// Fila59_9, and an unrecognised code leaves all nine at "0". Unlike the Lanvivex
			// variants, flags are written even when the plan is empty.
			string Fila59_1 = (payPlan == "O") ? "1" : "0";
			string Fila59_2 = (payPlan == "W") ? "1" : "0";
			string Fila59_3 = ((payPlan == "P") | (payPlan == "RESIDENTOFQUEBEC")) ? "1" : "0";
			string Fila59_4 = (payPlan == "V") ? "1" : "0";
			string Fila59_5 = (payPlan == "I") ? "1" : "0";
			string Fila59_6 = ((payPlan == "CORRECTIONALSERVICECANADA") || (payPlan == "DEPTOFNATIONALDEFENCE")) ? "1" : "0";
			string Fila59_7 = (payPlan == "S") ? "1" : "0";
			string Fila59_8 = ((payPlan == "C") | (payPlan == "SELFPAY")) ? "1" : "0";
			string Fila59_9 = (payPlan.Length == 0) ? "1" : "0";
			// All nine flags are written on every call, overwriting any earlier flag values.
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

	}
}
