/*
 * Builds field recodes for HL7-to-BI conversion, grouped into nested static classes. Each factory
 * method returns a new IHL7Recode from DelegatedHL7Recode.Create, pairing a description with a
 * lambda that receives parameters, the HL7 message, a setID and the field's current value, and
 * returns the output string. Some lambdas reshape the incoming value. Others ignore it and read
 * other fields through GetValue, the HPath indexer or OBX.GetValue_5_1. Some keys built from
 * message fields go to the cGet...Interchange lookups. No state is shared between recodes, so they
 * can be created and run in any order.
 */
using System;
using System.Xml.Schema;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{

	public static partial class Recodes {
        public static partial class Dalsarex {
	        /// <summary>
	        /// The OBX helper finds the OBX.5.1 value whose OBX.3.1 code matches. The four
	        /// characters at offset 8 go to FormatTimeFlat. The date recodes below pass the first
	        /// eight characters of the same value to FormatDateFlat. For example, "...1430" at
	        /// offsets 8 to 11 yields the formatted time of "1430".
	        /// </summary>
	        public static IHL7Recode PhysicianInitialAssessmentTime(){

		        return DelegatedHL7Recode.Create("Find Physician Initial Assessment Time at OBX.5.1 when OBX.3.1 = PHYASS_DT_TM", (parameters, message, setID, value) => {

			        return cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message,"PHYASS_DT_TM"), 8, 4));


				});
	        }

	        public static IHL7Recode NonPhysicianAssessmentDate(){

		        // Reads the same NONPHYASS_DT observation as NonPhysicianAssessmentTime. The date
		        // part is offsets 0 to 7, and the time part is offsets 8 to 11 of that single
		        // value.
		        return DelegatedHL7Recode.Create("Find Non Physician Assessment Date at OBX.5.1 when OBX.3.1 = NONPHYASS_DT", (parameters, message, setID, value) => {

			        return cCommonMethods.FormatDateFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message,"NONPHYASS_DT"), 0, 8));


				});
	        }

	        public static IHL7Recode NonPhysicianAssessmentTime(){

		        return DelegatedHL7Recode.Create("Find NonPhysician Assessment Time at OBX.5.1 when OBX.3.1 = NONPHYASS_DT", (parameters, message, setID, value) => {

			        return cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message,"NONPHYASS_DT"), 8, 4));


				});
	        }

	        public static IHL7Recode CDUArrivalDate(){

		        // Paired with CDUArrivalTime. Both slice the one CDUINDTTM observation, so a
		        // change to its layout affects both.
		        return DelegatedHL7Recode.Create("Find CDU Arrival Date at OBX.5.1 when OBX.3.1 = CDUINDTTM", (parameters, message, setID, value) => {

			        return cCommonMethods.FormatDateFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message,"CDUINDTTM"), 0, 8));


				});
	        }

	        public static IHL7Recode CDUArrivalTime(){

		        return DelegatedHL7Recode.Create("Find CDU Arrival Time at OBX.5.1 when OBX.3.1 = CDUINDTTM", (parameters, message, setID, value) => {

			        return cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message,"CDUINDTTM"), 8, 4));


				});
	        }

	        public static IHL7Recode CDUOutDate(){

		        // Paired with CDUOutTime on the CDUOUTDTTM observation, using the same 0-8 date
		        // and 8-4 time slices as the arrival pair.
		        return DelegatedHL7Recode.Create("Find CDU OUt Date at OBX.5.1 when OBX.3.1 = CDUOUTDTTM", (parameters,message,setID,value) => {
					return cCommonMethods.FormatDateFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message, "CDUOUTDTTM"), 0, 8));
				});

	        }

	        public static IHL7Recode CDUOutTime(){
		        return DelegatedHL7Recode.Create("Find CDU Out Time at OBX.5.1 when OBX.3.1 = CDUOUTDTTM", (parameters,message,setID,value) => {

			        return cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(OBX.GetValue_5_1(message,"CDUOUTDTTM"), 8, 4));


				});
	        }

	        public static IHL7Recode CDUFlag(){

		        // Returns the observation value as is, with no trimming or formatting, unlike the
		        // date and time recodes.
		        return DelegatedHL7Recode.Create("Find CDU Flag at OBX.5.1 when OBX.3.1 = CDUPATIENT", (parameters, message, setID, value) => {

			        return OBX.GetValue_5_1(message,"CDUPATIENT");


				});
	        }

	        public static IHL7Recode AccessPrimaryHealthCareCode(){

		        return DelegatedHL7Recode.Create("Find Access Primary Health Care Code at OBX.5.1 when OBX.3.1 = ACCESSPHC", (parameters, message, setID, value) => {

			        return OBX.GetValue_5_1(message,"ACCESSPHC");


				});
	        }

	        public static IHL7Recode UDNote1(){


		        // Joins components 2, 3 and 4 of field 10 of the ZPI segment chosen by setID, with
		        // single spaces between them, and ignores the incoming value.
		        return DelegatedHL7Recode.Create("Recode UD Note 1", (parameters, message, setID, value) => {

			        var sb = new System.Text.StringBuilder();

			        sb.Append(message.GetValue("ZPI", setID,10, 1, 2, 1));
			        sb.Append(" ");
				    sb.Append(message.GetValue("ZPI", setID,10, 1, 3, 1));
			        sb.Append(" ");
					sb.Append(message.GetValue("ZPI", setID,10, 1, 4, 1));

			        // If all three components are blank, the joined text holds only the two
			        // separator spaces, so this returns an empty string rather than whitespace.
			        if (string.IsNullOrWhiteSpace(sb.ToString())) return "";

			        // Trim removes separator spaces left by empty outer components, but an empty
			        // middle component still leaves a double space inside. Left caps the result at
			        // 255 characters.
			        return sb.ToString().Trim().Left( 255);

		        });



			}



            public static IHL7Recode InstitutionNumber()
            {
	            // Admission, update and merge-style triggers (A18, A28, A31, A34, A35, A36 read
	            // from EVN.1.1) get no institution. Other triggers get a facility chosen by
	            // priority.
	            return DelegatedHL7Recode.Create("Institution Number", (parameters, message, setID, value) =>
	            {
		            string eventTrigger = message.GetValue("EVN", setID, 1, 1, 1, 1);
		            if (eventTrigger != null
		                && (eventTrigger == "A18"
		                    || eventTrigger == "A34"
		                    || eventTrigger == "A35"
		                    || eventTrigger == "A36"
		                    || eventTrigger == "A28"
		                    || eventTrigger == "A31")) return "";

		            // MSH.3.1 is the fallback facility when neither PV1 field gives a code.
		            var facility = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();

		            var pv1_24 = message.GetValue("PV1", setID, 24, 1, 1, 1).Trim();
		            var pv1_5 = message.GetValue("PV1", setID, 5, 1, 1, 1).Trim();
		            // PV1.24 takes priority over PV1.5. For example, with PV1.24 blank and PV1.5
		            // present, the PV1.5 value is sent through the Dalsarex interchange.
		            if (pv1_24.Length > 0) // First-nation inst code
		            {
			            facility = pv1_24;
		            }
		            else if (pv1_5.Length > 0)
		            { // first nation first letter code
			            string firstNationInstituteCd = cGetInstititionInterchange_Dalsarex.Execute(pv1_5).Trim();
			            // A lookup that comes back blank keeps the MSH.3.1 facility instead of
			            // clearing it.
			            if (firstNationInstituteCd.Length > 0)
			            {
				            facility = firstNationInstituteCd;
			            }
		            }

		            return facility;
	            });
            }
        }

		public static class ZalriRo
		{
			public static IHL7Recode FamilyProvider()
			{
				// Any non-blank value gives "Y". A null, empty or whitespace value gives "N",
				// because HasFamilyPhysician is defined as the negation of HasNoFamilyPhysician.
				return DelegatedHL7Recode.Create("ZalriRo Family Provider", (parameters, message, setID, value) =>
				{
					return HasFamilyPhysician(value)
						? "Y"
						: HasNoFamilyPhysician(value)
							? "N"
							: "U";
				});
			}

			private static bool HasFamilyPhysician(string value)
			{
				return !HasNoFamilyPhysician(value);
			}

			private static bool HasNoFamilyPhysician(string value)
			{
				return string.IsNullOrWhiteSpace(value);
			}
		}

		public static class Galbevio
		{
			public static IHL7Recode InstitutionNumber()
			{
				// Maps the encounter-number prefix to a fixed institution code. For example, "
				// ka123" is trimmed and uppercased to "KA123" and returns "51768", while "KE9"
				// returns "54073".
				return DelegatedHL7Recode.Create("When Enc# prefix is KA default to DAD 51768. When Enc# prefix is KO, KE or KD default to NACRS 54073", (parameters, message, setID, value) =>
				{
					if (String.IsNullOrWhiteSpace(value)) return "";

					value = value.Trim().ToUpper();

					if (value.Substring(0, 2) == "KA") return "51768";
					if (value.Substring(0, 2) == "KO"
					    || value.Substring(0, 2) == "KE"
					    || value.Substring(0, 2) == "KD") return "54073";

					// Any other prefix returns the trimmed, uppercased encounter number itself,
					// not the raw input.
					return value;
				});
			}
		}

		public static class Providence
		{
			public static IHL7Recode HCNVersion()
			{
				// Takes up to two characters after the first '-' as the health card version. For
				// example, "1234567890-AB" gives pos 10 and length 2, and returns "AB".
				return DelegatedHL7Recode.Create("", (parameters, message, setId, value) =>
				{
					var pos = value.IndexOf('-');
					var length = 2;
					// A trailing dash, or no dash with an empty value, resets pos to 0, which the
					// guard below turns into an empty result.
					if (pos + 1 >= value.Length)
					{
						pos = 0;
						length = 2;
					}
					else
					{
						// With no dash, pos is -1, so the guard below returns "". With exactly one
						// character after the dash, pos is reset to 0, so a single-character
						// version also yields "".
						length = value.Length - pos - 1;
						if (length > 2) length = 2;
						else if (length < 2) pos = 0;
					}

					// A dash at index 0 also yields "", because pos must be strictly positive.
					if (pos <= 0 || length <= 0) return "";

					return value.Substring(pos + 1, length);
				});
			}

			public static IHL7Recode HCNProvince_ON()
			{
				return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
				{
					var v = "";
					// Outputs "ON" for any value longer than one character, so both empty and
					// single-character values give "".
					if (value.Length > 1) v = "ON";
					return v;
				});
			}
		}

		public static class TorbeRo
		{
			public static IHL7Recode RecodeRegisterNumber()
			{
				// Drops a two-character prefix and the last three characters, then leading zeros.
				// For example, "KA00012345678" becomes "00012345678", then "00012345", then
				// "12345".
				return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)", (parameters, message, setID, value) =>
				{
					var regnum = value.Trim();
					if (regnum.Length > 2)
					{
						regnum = regnum.Substring(2);
						// A middle part of three characters or fewer keeps all of it, with no
						// suffix removed.
						if (regnum.Length > 3) regnum = regnum.Substring(0, regnum.Length - 3);
					}
					return regnum.TrimStart('0');
				});
			}
		}

		public static class Prinebex
		{
			public static IHL7Recode GetInstitution()
			{
				// Ignores setID and the incoming value and delegates to InstitutionNumber, which
				// callers can also use directly with a message.
				return DelegatedHL7Recode.Create("Returns the institution number from PV1.39. Prinebex uses PV1.39.2 and DorlaVel uses PV1.39.1", (parameters, message, setID, value) =>
				{
					return InstitutionNumber(message);
				});
			}

			/// <summary>
			/// Always reads the first MSH and PV1 occurrences. When MSH.3.1 is exactly "RVC" the
			/// code comes from component 1 of PV1.39, and otherwise from component 2. Both are
			/// trimmed.
			/// </summary>
			public static string InstitutionNumber(HMessage message)
			{
				string inst;
				var msh3 = message.GetValue("MSH", 1, 3, 1, 1, 1).Trim();

				if (msh3 == "RVC") inst = message.GetValue("PV1", 1, 39, 1, 1, 1).Trim();
				else inst = message.GetValue("PV1", 1, 39, 1, 2, 1).Trim();

				return inst;
			}
		}

		public static class Talverix
		{
			public static IHL7Recode RecodeDeathIndicator()
			{
				return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
				{
					// Only an exact, case-sensitive "D" maps to "Y". Every other value, including
					// "d", gives an empty string.
					return value == "D" ? "Y" : "";
				});
			}
		}

		public static class Dalronix
		{
			public static IHL7Recode GetInstitution()
			{
				return DelegatedHL7Recode.Create("concat PV1.3.1 + PV1.2.1", (parameters, message, setID, value) =>
				{
					string eventTrigger = message.GetValue("EVN", 1, 1, 1, 1, 1);
					// This is a substring test on a comma list, so an empty trigger (IndexOf of ""
					// is 0) is excluded first and keeps its institution.
					if (!string.IsNullOrEmpty(eventTrigger) && "A18,A34,A35,A36".IndexOf(eventTrigger) >= 0) return "";

					var pv1_3 = message.GetValue("PV1", 1, 3, 1, 1, 1);
					var pv1_2 = message.GetValue("PV1", 1, 2, 1, 1, 1);
					// The date strings take the first eight characters of each timestamp before
					// formatting, so a blank field gives an empty date and lets the next line fall
					// back.
					var pv1_44 = message.GetValue("PV1", 1, 44, 1, 1, 1).Left(8).FormatDateFlat();
					var pv1_45 = message.GetValue("PV1", 1, 45, 1, 1, 1).Left(8).FormatDateFlat();

					// Use PV1.45 Discharge Date/time if it exists, otherwise use PV1.44 Admit Date/Time
					var dFacilityEncounterDate = pv1_45.Length > 0 ? pv1_45 : pv1_44;

					// The lookup key is PV1.3.1 followed directly by PV1.2.1, with no separator.
					// For example, "ER" and "E" give "ERE". The chosen encounter date is passed
					// with it.
					return cGetInstititionInterchange_Dalronix.Execute(pv1_3 + pv1_2, dFacilityEncounterDate);
				});
			}

			public static IHL7Recode GetMISCode()
			{
				return DelegatedHL7Recode.Create("concat PV1.3.1 + PV1.2.1", (parameters, message, setID, value) =>
				{
					string eventTrigger = message.GetValue("EVN", 1, 1, 1, 1, 1);
					string sMIS = "";
					// The trigger is tested as a substring of "A01,A04,A10". Any trigger outside
					// this test returns an empty MIS code without reading PV1.
					if ("A01,A04,A10".IndexOf(eventTrigger) >= 0)
					{
						var pv1_3 = message.GetValue("PV1", 1, 3, 1, 1, 1);
						var pv1_2 = message.GetValue("PV1", 1, 2, 1, 1, 1);
						// The patient class is uppercased and tested as a substring of "R,E,O".
						// Only when it passes is the admit date (PV1.44) used with the same PV1.3
						// + PV1.2 key as GetInstitution.
						if ("R,E,O".IndexOf(pv1_2.ToUpper()) >= 0)
						{
							var pv1_44 = message.GetValue("PV1", 1, 44, 1, 1, 1).Left(8).FormatDateFlat();
							sMIS = cGetMISCodeInterchange_Dalronix.Execute(pv1_3 + pv1_2, pv1_44);
						}
					}

					return sMIS;
				});
			}

			public static IHL7Recode GetNurseUnit()
			{
				return DelegatedHL7Recode.Create("concat PV1.3.2 + PV1.3.3", (parameters, message, setID, value) =>
				{
					var pv1_32 = message.GetValue("PV1", 1, 3, 1, 3, 1);
					// Joins the incoming value and PV1.3.3 with a dash. For example, "4N" and "12"
					// give "4N-12". An empty PV1.3.3 still leaves a trailing "-".
					return value + "-" + pv1_32;
				});
			}
		}

		public static class ELRINO
        {
            public static IHL7Recode GetHCN()
            {
				// Picks the health card number from a ZRP field according to the PV1.20.1 code.
				// GetHCNProvince and GetHCNVersion branch on the same codes and on PID.11.4, so
				// the number, province and version for a message come from matching ZRP fields.
				return DelegatedHL7Recode.Create("Get HCN from a ZRP Field determined by PV1_20_1 value", (parameters, message, setID, value) =>
				{
					var PV1_20_1 = message[HPath.Parse("PV1.20.1")];

					switch (PV1_20_1)
					{
						case "H":
							return message[HPath.Parse("ZRP.1.1")];
						case "Q":
							return message[HPath.Parse("ZRP.2.1")];
						case "X":
							return message[HPath.Parse("ZRP.3.1")];

						// For "W", the PID.11.4 province picks the field: ZRP.1.1 for ON/ONT,
						// ZRP.2.1 for QC/QUE, otherwise ZRP.3.1. That field is returned even when
						// it is empty.
						case "W":
							{
								var NK1_35_2 = message[HPath.Parse("PID.11.4")];

								switch (NK1_35_2)
								{
									case "ON":
									case "ONT":
										return message[HPath.Parse("ZRP.1.1")];
									case "QC":
									case "QUE":
										return message[HPath.Parse("ZRP.2.1")];
									default:
										return message[HPath.Parse("ZRP.3.1")];
								}
							}

						// Same province routing as "W", but an empty chosen field breaks out of
						// the inner switch and falls through to "1" instead of returning empty.
						case "S":
						{
							// S - Secondary
							var NK1_35_2 = message[HPath.Parse("PID.11.4")];

							switch (NK1_35_2)
							{
								case "ON":
								case "ONT":
								{
									var ZRP_1_1 = message[HPath.Parse("ZRP.1.1")];
									if( ZRP_1_1 != string.Empty ) return ZRP_1_1;
									break;
								}
								case "QC":
								case "QUE":
								{
									var ZRP_2_1 = message[HPath.Parse("ZRP.2.1")];
									if( ZRP_2_1 != string.Empty ) return ZRP_2_1;
									break;
								}
								default:
								{
									var ZRP_3_1 = message[HPath.Parse("ZRP.3.1")];
									if (ZRP_3_1 != string.Empty) return ZRP_3_1;
									break;
								}
							}

							return "1";
						}

						// The I, R and N cases each read one fixed ZRP field (12.1, 4.1 or 7.6)
						// and use "1" when that field is empty.
						case "I":
						{
							// I - Inpatient
							var ZRP_12_1 = message[HPath.Parse("ZRP.12.1")];
							if (ZRP_12_1 != string.Empty) return ZRP_12_1;

							return "1";
						}

						case "R":
						{
							// R - Recurring
							var ZRP_4_1 = message[HPath.Parse("ZRP.4.1")];
							if (ZRP_4_1 != string.Empty) return ZRP_4_1;

							return "1";
						}

						case "N":
						{
							// N - Non-Enhanced
							var ZRP_7_6 = message[HPath.Parse("ZRP.7.6")];
							if (ZRP_7_6 != string.Empty) return ZRP_7_6;

							return "1";
						}

						case "D":
						case "F":
						case "Z":
							return "1";

						// An unrecognized or empty PV1.20.1 gives an empty number, unlike D, F and
						// Z, which give "1".
						default:
							return string.Empty;
					}
				});
            }

			public static IHL7Recode GetHCNProvince()
			{
				return DelegatedHL7Recode.Create("Get HCNProvince from a ZRP Field determined by PV1_20_1 value", (parameters, message, setID, value) =>
				{
					var PV1_20_1 = message[HPath.Parse("PV1.20.1")];

					switch (PV1_20_1)
					{
						case "H":
							return "ON";

						case "Q":
							return "QC";

						// For "X", the province comes from ZRP.3.2, next to the ZRP.3.1 number
						// that GetHCN returns for the same code.
						case "X":
						{
							var ZRP_3_2 = message[HPath.Parse("ZRP.3.2")];

							return ZRP_3_2;
						}

						// Returns a province only when the matching ZRP number field is non-empty,
						// mirroring GetHCN's routing. For an empty field, "W" ends in "" while "S"
						// below ends in "99".
						case "W":
						{
							var NK1_35_2 = message[HPath.Parse("PID.11.4")];
							switch (NK1_35_2)
							{
								case "ON":
								case "ONT":
								{
									var ZRP_1_1 = message[HPath.Parse("ZRP.1.1")];
									// If contains, push 'ON' to HCN Province
									if( ZRP_1_1 != string.Empty ) return "ON";
									break;
								}
								case "QC":
								case "QUE":
								{
									var ZRP_2_1 = message[HPath.Parse("ZRP.2.1")];
									if( ZRP_2_1 != string.Empty ) return "QC"; 
									break;
								}
								default:
								{
									var ZRP_3_1 = message[HPath.Parse("ZRP.3.1")];
									if (ZRP_3_1 != string.Empty) return message[HPath.Parse("ZRP.3.2")];
									break;
								}
							}

							return string.Empty;
						}

						case "S":
						{
							var NK1_35_2 = message[HPath.Parse("PID.11.4")];
							switch (NK1_35_2)
							{
								case "ON":
								case "ONT":
								{
									var ZRP_1_1 = message[HPath.Parse("ZRP.1.1")];
									// If contains, push into 'HCN Province'
									if( ZRP_1_1 != string.Empty ) return "ON";
									break;
								}
								case "QC":
								case "QUE":
								{
									var ZRP_2_1 = message[HPath.Parse("ZRP.2.1")];
									// If contains, push into 'HCN Province'
									if( ZRP_2_1 != string.Empty ) return "QC";
									break;
								}
								default:
								{
									var ZRP_3_1 = message[HPath.Parse("ZRP.3.1")];
									if (ZRP_3_1 != string.Empty) return message[HPath.Parse("ZRP.3.2")];

									break;
								}
							}

							// If not in {ON, ONT, QC, QUE} or empty, push "99" to HCN Province
							return "99";
						}

						// D, I, N and R always give "CA" whatever the ZRP fields hold, and F and Z
						// always give "99".
						case "D":
						case "I":
						case "N":
						case "R":
							// D - Day Surgery, I - Inpatient, N - Non-Enhanced, R - Recurring
							// push "CA" to HCN Province
							return "CA";

						case "F":
						case "Z":
							// F - Radiography, Z - Assessment, push "99" to HCN Province
							return "99";

						default:
							return string.Empty;
					}
				});
			}

            public static IHL7Recode GetHCNVersion()
            {
				// A version is produced only for "H", or for "W"/"S" with province ON or ONT and a
				// non-empty ZRP.1.1. Every other combination, including "Q" and "X", gives an
				// empty string.
				return DelegatedHL7Recode.Create("If HCN Province is ON, Get HCNVersion from zrp_1_2", (parameters, message, setID, value) =>
				{
					var PV1_20_1 = message[HPath.Parse("PV1.20.1")];

					switch (PV1_20_1)
					{
						case "H":
							return message[HPath.Parse("ZRP.1.2")];

						case "W":
						case "S":
						{
							var NK1_35_2 = message[HPath.Parse("PID.11.4")];
							switch (NK1_35_2)
							{
								case "ON":
								case "ONT":
								{
									var ZRP_1_1 = message[HPath.Parse("ZRP.1.1")];

									if( ZRP_1_1 != string.Empty ) return message[HPath.Parse("ZRP.1.2")];
									return string.Empty;
								}
								default:
									return string.Empty;
							}
						}
						default:
							return string.Empty;
					}
				});
            }

            public static IHL7Recode Project_631()
            {
				return DelegatedHL7Recode.Create("Returns 631 when ZV1.68.1 or ZV1.68.2 are populated.", (parameters, message, setID, value) =>
				{
					// Returns "631" if either ZV1.68 component is non-empty, and an empty string
					// otherwise.
					var result =
						message[HPath.Parse("ZV1.68.1")] != string.Empty || 
						message[HPath.Parse("ZV1.68.2")] != string.Empty
							? "631"
							: string.Empty;

					return result;
				});
            }

            public static IHL7Recode Default_ContactType_to_DR()
            {
				return DelegatedHL7Recode.Create("Default ContactType to DR is ZV1.8.2 is populated", (parameters, message, setID, value) =>
				{
					// Only ZV1.8.2 is checked, and the incoming value is ignored.
					var result =
						message[HPath.Parse("ZV1.8.2")] != string.Empty
							? "DR"
							: string.Empty;

					return result;
				});
            }

            public static IHL7Recode Project_998()
            {
				return DelegatedHL7Recode.Create("Returns 998 when institution is one of 51804,51661,51799,51256,51254,57458", (parameters, message, setID, value) =>
				{
					// The list is wrapped in commas, so a real match is found at index 1 or later,
					// and the Length == 5 check blocks shorter fragments such as "5180". For
					// example, "51799" is found at index 13 and returns "998".
					return value.Length == 5 && ",51804,51661,51799,51256,51254,57458,".IndexOf(value) > 0
						? "998"
						: string.Empty;
				});
            }

            public static IHL7Recode Project_998_Question1()
            {
				return DelegatedHL7Recode.Create("Returns 998 question 1 N when institution is one of 51804,51661,51799,51256,51254,57458", (parameters, message, setID, value) =>
				{
					// Uses the same institution list and test as Project_998 but outputs "N". Any
					// list change must be made in both places to keep them in step.
					return value.Length == 5 && ",51804,51661,51799,51256,51254,57458,".IndexOf(value) > 0
						? "N"
						: string.Empty;
				});
            }
		}

		public static class JALRARO {
	        public static IHL7Recode RecodePrimaryAddress(){

		        return DelegatedHL7Recode.Create("", (parameters, message, setID, value) => {

			        var sb = new System.Text.StringBuilder();
			        // The trimmed incoming street line starts the address. Each later part is
			        // added with a ", " prefix.
			        sb.Append(value?.Trim() ?? "");

					// A length of 2 marks an empty incoming value, so the leading ", " added
					// before the first PID.11 part is cut off below.
					int length = value.Length > 0 ? 0 : 2; 

			        string address21 = message.GetValue("PID", setID, 11, 1, 3, 1)?.Trim() ?? "";
			        if (address21.Length > 0)
			        {
				        sb.Append($", {address21}");
			        }

			        string address22 = message.GetValue("PID", setID, 11, 1, 4, 1)?.Trim() ?? "";
			        if (address22.Length > 0)
			        {
				        sb.Append($", {address22}");
			        }

			        string sCity = message.GetValue("PID", setID, 11, 1, 6, 1)?.Trim() ?? "";
			        if (sCity.Length > 0)
			        {
				        sb.Append($", {sCity}");
			        }

			        // Returning early when nothing was appended also avoids calling Substring(2)
			        // on an empty string.
			        if (string.IsNullOrWhiteSpace(sb.ToString())) return "";

			        // For example, an empty value with PID.11.3 "Apt 2" and city "Town" builds ",
			        // Apt 2, Town", which becomes "Apt 2, Town".
			        if (length == 2)
						return sb.ToString().Substring(length);

			        return sb.ToString();
					
				});

	        }

	        public static IHL7Recode RecodeProgramType()
	        {
		        return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
		        {
			        // Appends PV1.10.1 to the trimmed value. If GetValue returns null, the
			        // null-conditional yields null and the concatenation adds nothing.
			        return value.Trim() + message.GetValue("PV1", setID, 10, 1, 1, 1)?.Trim();
		        });
			}
		}

		public static class QuameRix {
	        public static IHL7Recode RecodeRegisterNumber(){

		        // Drops the first three and last two characters, then leading zeros. For example,
		        // "ABC0012345XY" (length 12) becomes Substring(3, 7) = "0012345", then "12345".
		        // Values of five characters or fewer are only trimmed and zero-stripped.
		        return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)", (parameters, message, setID, value) => {

			        string regnum = value.Trim();
			        if (regnum.Length > 5)
			        {
				        regnum = regnum.Substring(3, regnum.Length - 5);
			        }

			        return regnum.TrimStart('0');

				});

	        }

	        public static IHL7Recode RecodeIsClinic(){

		        return DelegatedHL7Recode.Create("Return 1 if nurse area(PV1.3) is BCH1MHESU ", (parameters, message, setID, value) => {

			        int nIsClinic = 0;

			        // The value is uppercased before the prefix comparison, so "bch1mhesu-a" also
			        // counts as a clinic. The result is the string "1" or "0".
			        if (cCommonMethods.Left(value.ToUpper(),9) == "BCH1MHESU"){
				        nIsClinic = 1;

			        }


			        return nIsClinic.ToString();

				});

	        }

	        public static IHL7Recode RecodeMISCode()
	        {
		        return DelegatedHL7Recode.Create("Return concatenation of PV1.3 + PV2.12 ", (parameters, message, setID, value) =>
		        {
			        string misCode = value.Trim();
			        // Wrapping both the list and the code in commas requires an exact match, so
			        // "BLOOD" does not match "EGHBLOOD". For example, "EGHBLOOD" with PV2.12.1 "X"
			        // gives "EGHBLOODX". The PV2 value always comes from set 1.
			        if (misCode.Length > 0 && ",BCH3HOMEDCL,EGHBLOOD,".IndexOf("," + misCode + ",") >= 0)
				        misCode += message.GetValue("PV2", 1, 12, 1, 1, 1).Trim();

			        return misCode;
		        });

			}

		}

	}

}
