using System;
using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// Recodes used across sites.
        /// </summary>
        public static class General
        {

            /// <summary>
            /// Recode the HL7 event type attribute (the event in the MSH segment)
            /// </summary>
            /// <returns>
            /// Recoded Event Type
            /// </returns>
            public static IHL7Recode RecodeEvent()
            {
                // Ignores the field value and recodes the message's own event.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeEvent),
                    (hl7, setID, value) => cCommonMethods.RecodeEvent(hl7.Message.Event));
            }


            /// <summary>
            /// Use institution code to find the recode table and Interchance Code 
            /// </summary>
            /// <returns>
            /// Recoded Interchange Code
            /// </returns>
            public static IHL7Recode InstitutionCrossRef()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(InstitutionCrossRef),
                    (hl7, setID, value) => cCommonMethods.InstitutionCrossRef(value));
            }


            public static IHL7Recode StripAlphaNumeric()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(StripAlphaNumeric),
                    (hl7, setID, value) => cCommonMethods.StripAlphaNumeric(value));
            }


            // 4
            public static IHL7Recode ChartNumber()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ChartNumber),
                    (hl7, setID, value) => cCommonMethods.ChartNumber(value));
            }

            // 5
            public static IHL7Recode ChartNumberRemoveFirstAlpha()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ChartNumberRemoveFirstAlpha),
                    (hl7, setID, value) => cCommonMethods.ChartNumberRemoveFirstAlpha(value));
            }


            /// <summary>
            /// Always blanks the field.
            /// </summary>
            public static IHL7Recode AdmitNurseArea()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(AdmitNurseArea),
                    (hl7, setID, value) => "");
            }


            /// <summary>
            /// Always blanks the field.
            /// </summary>
            public static IHL7Recode DischargeNurseArea()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(DischargeNurseArea),
                    (hl7, setID, value) => "");
            }


            /// <summary>
            /// Passes the NOSPLIT flag to the shared HCN recode.
            /// </summary>
            public static IHL7Recode HCN_NoSeparator()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(HCN_NoSeparator),
                    (hl7, setID, value) => cCommonMethods.RecodeHCN(value, "NOSPLIT"));

            }


            public static IHL7Recode HCNVersion_NoSeparator()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(HCNVersion_NoSeparator),
                    (hl7, setID, value) => cCommonMethods.RecodeHCNVersion(value, "NOSPLIT"));
            }


            public static IHL7Recode EDVisitIndicator_SetTo1()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(EDVisitIndicator_SetTo1),
                    (hl7, setID, value)  => cCommonMethods.EDVisitIndicator(value, "SETTO1"));
            }


            /// <summary>
            /// Ignores the field value and reads other fields from the message itself.
            /// </summary>
            public static IHL7Recode PV1_3_1_Plus_PV1_2_1()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(PV1_3_1_Plus_PV1_2_1),
                    (hl7, setID, value) => cCommonMethods.PV1_3_1_Plus_PV1_2_1(hl7));
            }


            public static IHL7Recode Concat_ZNK_1_2_3()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Concat_ZNK_1_2_3),
                    (hl7, setID, value) => cCommonMethods.Concat_ZNK_1_2_3(hl7));
            }


            public static IHL7Recode Concat_DG1_3_1_Plus_DG1_4_1()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Concat_DG1_3_1_Plus_DG1_4_1),
                    (hl7, setID, value) => cCommonMethods.DG1_Diagnostic_Description(hl7));
            }


            /// <summary>
            /// Always writes the constant "5".
            /// </summary>
            public static IHL7Recode SetContactModeTo_5()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(SetContactModeTo_5),
                    (hl7, setID, value) => "5");
            }

            /// <summary>
            /// Ignores both the message and the value.
            /// </summary>
            public static IHL7Recode SetVisitStatus()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(SetVisitStatus),
                    (hl7, setID, value) => cCommonMethods.VisitStatusA01());
            }


            public static IHL7Recode TransferInDate_A01()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(TransferInDate_A01),
                    (hl7, setID, value) => cCommonMethods.TransferInDate_A01(hl7));
            }


            public static IHL7Recode TransferInTime_A01()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(TransferInTime_A01),
                    (hl7, setID, value) => cCommonMethods.TransferInTime_A01(hl7));

            }


            public static IHL7Recode TransferOutDate_A03()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(TransferOutDate_A03),
                    (hl7, setID, value) => cCommonMethods.TransferOutDate_A03(hl7));
            }

            public static IHL7Recode TransferOutTime_A03()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(TransferOutTime_A03),
                    (hl7, setID, value) => cCommonMethods.TransferOutTime_A03(hl7));
            }


            public static IHL7Recode VALREFEN_AssessmentType_FromDischargeDate()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(VALREFEN_AssessmentType_FromDischargeDate),
                    (hl7, setID, value) => cCommonMethods.AssessmentType_FromDischargeDate(hl7, "VALREFEN"));
            }


            public static IHL7Recode MHRS_AssessmentType_FromDischargeDate()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(MHRS_AssessmentType_FromDischargeDate),
                    (hl7, setID, value) => cCommonMethods.AssessmentType_FromDischargeDate(hl7, "MHRS"));
            }


            /// <summary>
            /// Extracts the ID of type "M" from the field read through the message.
            /// </summary>
            public static IHL7Recode Chart_PID_3_MR()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                   nameof(Chart_PID_3_MR),
                   (hl7, setID, value) => cCommonMethods.ExtractIDFromField(hl7, "M", 0, "PID_3_MR"));
            }


            public static IHL7Recode HCN_PID_3_NH()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(HCN_PID_3_NH),
                    (hl7, setID, value) => cCommonMethods.ExtractIDFromField(hl7, "H", 0, "NOSPLIT"));
            }

            /// <summary>
            /// The default value is captured when the recode is created; the input value is
            /// ignored.
            /// </summary>
            public static IHL7Recode DefaultToInt(int val)
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(DefaultToInt),
                    (hl7, setID, value) => cCommonMethods.BatchRepeatObjectToResultValue_Int(val));
            }

            public static IHL7Recode DefaultToChar(char val)
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(DefaultToChar),
                    (hl7, setID, value) => cCommonMethods.BatchRepeatObjectToResultValue_Char(val));
            }
        }



        /// <summary>
        /// Specific to Lanralix General Hosptial HL7
        /// </summary>
        public static class Lanralix
        {
            /// <summary>
            /// Costs
            /// HCN/PID_3.17.NB/CM/ST/10N/PI
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode HCN()
            {
                // Removes the placeholders N/A and UNK; for example "N/A" becomes empty.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(HCN),
                    (hl7, setID, value) =>
                    {
                        value = value.Replace("N/A", "");
                        value = value.Replace("UNK", "");

                        return value;
                    });
            }

            /// <summary>
            /// Costs
            /// HCN_Version/PID_3.16.ST/HD/IS/3AN/PI
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode HCNVersion()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(HCNVersion),
                    (hl7, setID, value) =>
                    {
                        value = value.Replace("N/A", "");
                        value = value.Replace("UNK", "");

                        return value;
                    });
            }


            public static IHL7Recode ChartNumber()
            {
                // The replacements run in order: "A" becomes 0 before "EHR" is checked, so "EHR12"
                // becomes "E0HR12"... actually it becomes "EHR12" with A untouched since it has no
                // A, and then "012".
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ChartNumber),
                    (hl7, setID, value) =>
                    {
                        value = value.Replace("N/A", "");
                        value = value.Replace("UNK", "");
                        value = value.Replace("-", "");
                        value = value.Replace("A", "0");
                        value = value.Replace("EHR", "0");
                        return value;
                    });
            }


            public static IHL7Recode ProviderName()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ProviderName),
                    (hl7, setID, value) =>
                    {
                        // Any value containing "zz", in any case, is blanked.
                        if (value.ToLower().Contains("zz"))
                        {
                            return "";
                        }

                        return value;
                    });
            }

            /// <summary>
            /// Costs
            /// xx"PV1_19.1
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode EncounterNumber()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(EncounterNumber),
                    (hl7, setID, value) =>
                    {
                        // Keeps the part of the value to the left of "-".
                        return cCommonMethods.GetLeftPartOfString(value, "-");
                    });
            }


            public static IHL7Recode GetHospitalInterexchange()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(GetHospitalInterexchange),
                    (hl7, setID, value) =>
                    {
                        // A database lookup runs for every value; a failure or a missing row gives
                        // an empty string.
                        return cGetHospitalInterchange.Execute(value);
                    });
            }


            public static IHL7Recode PostalCode()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(PostalCode),
                    (hl7, setID, value) =>
                    {
                        return cCommonMethods.PostalCode(value);
                    });
            }
        }


        /// <summary>
        /// Specific to Prinebex
        /// </summary>
        public static class Prinebex
        {

            public static IHL7Recode GetInstitution()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(GetInstitution),
                    (hl7, setID, value) =>
                    {
                        // Same lookup as the Lanralix hospital interchange recode.
                        return cGetHospitalInterchange.Execute(value);
                    });
            }

        }
    }
}
