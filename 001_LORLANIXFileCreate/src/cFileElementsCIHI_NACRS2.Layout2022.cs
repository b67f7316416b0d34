using System;
using System.Windows.Forms;
using System.Xml.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    internal static partial class cFileElementsCIHI_NACRS2
    {
        //2022
        private static IFileElements Execute2022()
        {
            // Elements are added in ascending start position, and each start is the previous start
            // plus the previous width (for example 1+1=2, 2+2=4, 4+5=9), so changing one width
            // shifts every later start.
            IFileElements listFE = new cFixLenElements(2296);

            // 1	Retired	Mailing Label   Missing attribute = "CIHI_'current version'_NACRS_"
            listFE.Include(new cFixLenElement("", "FK30009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1, 1));

            // 2	Retired	Reporting Version Number	Missing attribute CIHI_23005
            listFE.Include(new cFixLenElement(
                "00A", "FK30014", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, 2) //Default Xml: yyyyMMdd = 20221122
                );

            // 3	Retired	Province / Territory Indicator Missing attribute FacilityIdentification
            listFE.Include(new cFixLenElement(
                "00B", "FK30015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, 5)
                );

            // 4	Retired	Billing Group Number Usage Missing attribute BillingAccount_V20
            listFE.Include(new cFixLenElement(
                "00C", "FK30016", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.None, 9, 4)
                );

            // 5	Retired	BillingGroupFacility Project ID Missing attribute
            listFE.Include(new cFixLenElement("00D", "FK30017", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 13, 2));

            // 6	Retired	Contract / Project Number Missing attribute Service
            listFE.Include(new cFixLenElement("00E", "FK30020", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 15, 7));

            // 7	Retired	Contract / Project Function Code Missing attribute ServiceType
            listFE.Include(new cFixLenElement("00F", "FK30021", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 22, 2));

            // 8	Retired	Location Code	Missing attribute	ServiceLocationIdentifier.Identifier
            listFE.Include(new cFixLenElement("01", "FK30022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 24, 10));

            // 9	Retired	Birth Registration Number/New Born Number	Missing attribute Patient.Beneficiary.IdentificationBeneficiary '2'
            listFE.Include(new cFixLenElement("02", "FK30102", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 34, 12));

            // 10	Retired	Health Care Number Versioning Code (HCNVC)	Missing attribute Patient.Beneficiary.VersionBeneficiaryV20 '2'
            listFE.Include(new cFixLenElement("03", "FK30104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 46, 2));

            // 11	Retired	Health Care Number Issuer Code (HCNIC)	Missing attribute Patient.Beneficiary.VersionBeneficiaryV20 '2'
            listFE.Include(new cFixLenElement("04", "FK30105", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 48, 2));

            // 12	Retired	Person ID Local	Missing attribute	PersonadID.Identifier '1'
            listFE.Include(new cFixLenElement("05", "FK30106", 1, eFileElementJustification.Right, 50, 6));

            // 13	Chart Number (local patient ID)      
            listFE.Include(new cFixLenElement("06", "FK30107", 1, eFileElementJustification.Right, 56, 7));

            // 14	Retired	Client Payer ID Missing attribute Participation.Activity.FinancialConditionActivity '1'. Financial Condition Type Code. 
            listFE.Include(new cFixLenElement("07", "FK30108", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 63, 1));

            // 15	Retired	Contract / Project Start Date Missing attribute Participation.Activity.Service.Period '1'.
            listFE.Include(new cFixLenElement("08", "FK30109", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 64, 8));

            // 16	Retired	Client Coverage Type Missing attribute Participation.Activity.Service.Payer '1'
            listFE.Include(new cFixLenElement("09", "FK30110", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 72, 1));

            // 17	Retired	Patient Service Identifier (PSI)  Missing attribute Patient.PatientResponsibleParty.RoleResponsiblePartyAR_V20 '1'
            listFE.Include(new cFixLenElement("10", "FK30402", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 73, 1));

            // 18	Retired   Residence Status Missing Attribute See Very Important Note Re C-72 Missing Code
            listFE.Include(new cFixLenElement("11", "FK30403", 1, eFileElementJustification.Right, 74, 12));

            // 19	Retired	Province of Residence (ountry of Residence)   Missing attribute Patient.Location.Residency.Residency Types
            listFE.Include(new cFixLenElement("12", "FK30404", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 86, 3));

            // 20	Retired	Residence Code   Missing attribute Patient.Location.Residency.Residency Types
            listFE.Include(new cFixLenElement("13", "FK30405", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 89, 9));

            // 21	Retired	Service Provider Code (Financial Unit Number) Missing attribute Financial Unit Code
            listFE.Include(new cFixLenElement("14", "FK30202", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 98, 1));

            // 22	Retired	Actual Contract/Project Number
            listFE.Include(new cFixLenElement("15", "FK30203", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 99, 11));

            // 23	Retired		authorized			XDT Source Code for Change 18? This probably is an alpha character	(XDT Source Code for Change 18? This probably is an alpha character) - Missing Code Reference
            listFE.Include(new cFixLenElement("16", "FK30111", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 110, 1));

            // 24	Retired	XDT Source Code For Change 21	Missing attribute UC26764Element (Medium priority)
            listFE.Include(new cFixLenElement("17", "FK30112", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 111, 1));

            // 25	Retired	Client Sponsor Left XD6130 Required for Authorized Physicians only   Missing attribute UC26774Element
            listFE.Include(new cFixLenElement("18", "FK30406", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 112, 1));

            // 26	Retired	Client Sponsor Right XD6130 Required for Authorized Physicians only Missing attribute UC26774Element
            listFE.Include(new cFixLenElement("19", "FK30407", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 113, 1));

            // 27	Retired	Contract / Project Method Indicator
            listFE.Include(new cFixLenElement("20", "FK30408", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 114, 1));

            // 28	Retired	Reporting Indicator Missing attribute Participation.Activity.Service.Appointment.AppointmentV20
            listFE.Include(new cFixLenElement("21", "FK30113", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 115, 1));

            // 29	Retired	Contract / Project Service Date   Missing attribute Participation.Activity.Service.PeriodV20
            listFE.Include(new cFixLenElement("22", "FK30204", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 116, 8));

            // 30	Retired	Contract / Project Service Start Time  Missing attribute
            listFE.Include(new cFixLenElement("23", "FK30205", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 124, 4));

            // 31	Retired	Contract / Project Service End Date Missing attribute
            listFE.Include(new cFixLenElement("24", "FK30206", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 128, 8));

            // 32	Retired	Service Event End Time Missing attribute
            listFE.Include(new cFixLenElement("25", "FK30207", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 136, 4));

            // 33	Retired	Service Reported by Service Provider Flag Missing attribute Exclude Indicator
            listFE.Include(new cFixLenElement("26", "FK30209", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 140, 1));

            // 34	Retired	Split Bill Service Date Missing attribute
            listFE.Include(new cFixLenElement("27", "FK30210", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 141, 8));

            // 35	Retired	Split Bill Service Time Missing attribute
            listFE.Include(new cFixLenElement("28", "FK30211", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 149, 4));

            // 36	Retired	Admit Date / Date of Procedure Missing attribute
            listFE.Include(new cFixLenElement(
                "29", "FK30502", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 153, 8) //Default Xml: 20221130
                );

            // 37	Retired	Admit Time Missing attribute Participation.Activity.Service.Occurrence.DateTimeStart '2'
            listFE.Include(new cFixLenElement("30", "FK30503", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 161, 4));

            // 39	Retired	Urgent Appointment Flag   Missing attribute
            listFE.Include(new cFixLenElement("31", "FK30212", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 165, 2));

            // 40	Retired	Actual Contract/Project Number   Missing attribute
            listFE.Include(new cFixLenElement("32", "FK30213", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 167, 5));

            // 41	Retired	Contract/Project Service Discharge Date Missing attribute
            listFE.Include(new cFixLenElement("33", "FK30505", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 172, 8));

            // 42	Retired	Discharge Time Missing attribute
            listFE.Include(new cFixLenElement("34", "FK30506", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 180, 4));

            // 43	Retired	Fee Override Indicator Missing attribute Participation.Activity.Service.PaymentSchedule_V20
            listFE.Include(new cFixLenElement("35", "FK30409", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 184, 2));

            // 44	Retired	Admit Date/Date of Procedure XDT for Change #37	requess reporting as sub element
            listFE.Include(new cFixLenElement("36", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 186, 8));

            // 45	Retired	Admit Time XDT for Change #38
            listFE.Include(new cFixLenElement("37", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 194, 4));

            // 47	Retired	Accommodation Request Code   Missing attribute Participation.Activity.Service.ServiceFeatureFeeLineItem.ServiceFeature
            listFE.Include(new cFixLenElement(
                "38", "FK30302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 198, 2)
                );

            // 48	Retired	Financial Unit Number 	Missing attribute Clone of Service Provider ID
            listFE.Include(new cFixLenElement(
                "39", "FK30303", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 200, 5)
                );

            // 49	Retired	Diagnostic Code/Return to Emerg Dept Due to Side Effects 1 Missing attribute  Participation.Activity.Problem.ProblemProblemTypeCode (needs to be part of a repeating attribute set) illness.diagnose.classification = 'ACT MEDIAEMERGING'  problem.problemCode.problemCode determines the value 
            listFE.Include(new cFixLenElement("40a", "FK30603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 205, 1));

            // 50	Retired	Diag Code 1 / RECI #/Return to Emerg Dept Due to Side Effects 1 Missing attr Participation.Activity.Problem.ProblemA_Identifier - needs to be repeating set 1
            listFE.Include(new cFixLenElement("41a", "FK30605", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 206, 5));

            // 51	Retired	Diagnosis/Medical Condition Description  Missing attribute Participation.Activity.Problem.ProblemA_Identifier - needs to be repeating set 1
            listFE.Include(new cFixLenElement("42a", "FK30604", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 211, 15));

            // 52	Retired	Diagnostic Code/Return to Emerg Dept Due to Side Effects 2 Missing attribute Participation.Activity.IllnessActivity.Illness.DiagnoseDiagnoseType.
            listFE.Include(new cFixLenElement("40b", "FK30603", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 226, 1));

            // 53	Retired	Diag Code 2 / RECI #/Return to Emerg Dept Due to Side Effects 2Missing attr Participation.Activity.Problem.ProblemA_Identifier set 2
            listFE.Include(new cFixLenElement("41b", "FK30605", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 227, 5));

            // 54	Retired	Diagnosis/Medical Condition Description Missing attribute Participation.Activity.Problem.ProblemA_Identifier - needs to be repeating set 2
            listFE.Include(new cFixLenElement("42b", "FK30604", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 232, 15));

            // 55	Retired	
            //46.    Diagnostic Code/Return to Emerg Dept Due to Side Effects 3  Missing attribute Participation.Activity.IllnessActivity.Illness.DiagnoseDiagnoseType.
            listFE.Include(new cFixLenElement("40c", "FK30603", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 247, 1));

            // 56	Retired	Diag Code 3 / RECI #/Return to Emerg Dept Due to Side Effects 3 Missing attr Participation.Activity.Problem.ProblemA_Identifier - needs to be repeating set 3
            listFE.Include(new cFixLenElement("41c", "FK30605", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 248, 5));

            // 57	Retired	Diagnosis/Medical Condition Description Missing attribute Participation.Activity.Problem.ProblemA_Identifier - needs to be repeating set 3
            listFE.Include(new cFixLenElement("42c", "FK30604", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 253, 15));

            // 58	Diagnostic Code/Return to Emerg Dept Due to Side Effects 4 
            listFE.Include(new cFixLenElement("40d", "FK30603", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 268, 1));

            // 59	Diag Code 4 / RECI #/Return to Emerg Dept Due to Side Effects 4 
            listFE.Include(new cFixLenElement("41d", "FK30605", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 269, 5));

            // 60	Diagnosis/Medical Condition Description 
            listFE.Include(new cFixLenElement("42d", "FK30604", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 274, 15));

            // 61	Diagnostic Code/Return to Emerg Dept Due to Side Effects 5 
            listFE.Include(new cFixLenElement("40e", "FK30603", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 289, 1));

            // 62	Diag Code 5 / RECI #/Return to Emerg Dept Due to Side Effects 5
            listFE.Include(new cFixLenElement("41e", "FK30605", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 290, 5));

            // 63	Diag Code/Medical Conition Description 
            listFE.Include(new cFixLenElement("42e", "FK30604", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 295, 15));

            // 64	Diagnostic Code/Return to Emerg Dept Due to Side Effects 6 
            listFE.Include(new cFixLenElement("40f", "FK30603", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 310, 1));

            // 65	Diag Code 6 / RECI #/Return to Emerg Dept Due to Side Effects 6 
            listFE.Include(new cFixLenElement("41f", "FK30605", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 311, 5));

            // 66	Diagnosis/Medical Condition Description 
            listFE.Include(new cFixLenElement("42f", "FK30604", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 316, 15));

            // 67	Diagnostic Code/Return to Emerg Dept Due to Side Effects 7 
            listFE.Include(new cFixLenElement("40g", "FK30603", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 331, 1));

            // 68	Diag Code 7 / RECI #/Return to Emerg Dept Due to Side Effects 7 
            listFE.Include(new cFixLenElement("41g", "FK30605", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 332, 5));

            // 69	Diagnosis/Medical Condition Description 
            listFE.Include(new cFixLenElement("42g", "FK30604", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 337, 15));

            // 70	Diagnostic Code/Return to Emerg Dept Due to Side Effects 8 
            listFE.Include(new cFixLenElement("40h", "FK30603", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 352, 1));

            // 71	Diag Code 8 / RECI #/Return to Emerg Dept Due to Side Effects 8 
            listFE.Include(new cFixLenElement("41h", "FK30605", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 353, 5));

            // 72	Diagnosis/Medical Condition Description 
            listFE.Include(new cFixLenElement("42h", "FK30604", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 358, 15));

            // 73	Retired	Diagnostic Type  Participation.Activity.IllnessActivity.Illness.DiagnoseDiagnoseType
            listFE.Include(new cFixLenElement(
                "43", "FK30703", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 373, 1) //FK30703 = 2023003
                );

            // 74	Retired	Diagnostic Certainty   Missing attribute Clone of  Diagnostic Type  Participation.Activity.IllnessActivity.Illness.Diagnose.
            listFE.Include(new cFixLenElement("44", "FK30704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 374, 7));

            // 75	Diagnostic Type 
            listFE.Include(new cFixLenElement("43a", "FK30703", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 381, 1));

            // 76	Diagnostic Certainty 
            listFE.Include(new cFixLenElement("45a", "FK30704", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 382, 7));

            // 77	Diagnostic Type 
            listFE.Include(new cFixLenElement("43b", "FK30703", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 389, 1));

            // 78	Diagnostic Certainty 
            listFE.Include(new cFixLenElement("45b", "FK30704", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 390, 7));

            // 79	Diagnostic Type 
            listFE.Include(new cFixLenElement("43c", "FK30703", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 397, 1));

            // 80	Diagnostic Certainty 
            listFE.Include(new cFixLenElement("45c", "FK30704", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 398, 7));

            // 81	Diagnostic Type 
            listFE.Include(new cFixLenElement("43d", "FK30703", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 405, 1));

            // 82	Diagnostic Certainty 
            listFE.Include(new cFixLenElement("45d", "FK30704", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 406, 7));

            // 83	Diagnostic Type
            listFE.Include(new cFixLenElement("43e", "FK30703", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 413, 1));

            // 84	Diagnostic Certainty 
            listFE.Include(new cFixLenElement("45e", "FK30704", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 414, 7));

            // 85	Diagnostic Type 
            listFE.Include(new cFixLenElement("43f", "FK30703", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 421, 1));

            // 86	Reserved (Diagnostic Certainty not valid with blank Diag Type) 
            listFE.Include(new cFixLenElement("45f", "FK30704", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 422, 7));

            // 87	Diagnostic Type 
            listFE.Include(new cFixLenElement("43g", "FK30703", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 429, 1));

            // 88	Reserved (Diagnostic Certainty not valid with blank Diag Type) 
            listFE.Include(new cFixLenElement("45g", "FK30704", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 430, 7));

            // 89	Diagnostic Type 
            listFE.Include(new cFixLenElement("43h", "FK30703", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 437, 1));

            // 90	Reserved (Diagnostic Certainty not valid with blank Diag Type) 
            listFE.Include(new cFixLenElement("45h", "FK30704", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 438, 7));

            // 91	Diagnostic Type 
            listFE.Include(new cFixLenElement("43i", "FK30703", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 445, 1));

            // 92	Reserved (Diagnostic Certainty not valid with blank Diag Type) 
            listFE.Include(new cFixLenElement("45i", "FK30704", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 446, 7));

            // 93	Retired	Intervention Code/RECI#	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType
            listFE.Include(new cFixLenElement("46", "FK30806", 1, eFileElementJustification.Left, 453, 10));

            // 95	Retired	Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48", "FK30808", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 463, 2));

            // 96	Retired	Intervention Reporting Relic Field
            listFE.Include(new cFixLenElement("49", "FK30809", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 465, 2));

            // 97	Retired	Intervention Code Relic Field Introduced in PDS 51
            listFE.Include(new cFixLenElement("50", "FK30810", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 467, 2));

            // 98	Reserved (Filler)
            listFE.Include(new cFixLenElement("51", "FK30822", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 469, 4));

            // 99	Retired	Procedure Start Date/Time Missing attribute 
            // 100	Retired	Procedure Start Time Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 473, 2));

            // 101	Retired	Skin Closure Type	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55", "FK30814", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 475, 1));

            // 102	Retired	Skin Closure Materials
            listFE.Include(new cFixLenElement("56", "FK30815", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 476, 5));

            // 103	Retired	Delete section 1	
            //103a.    Intervention Code/RECI# 
            listFE.Include(new cFixLenElement("47a", "FK30806", 2, eFileElementJustification.Left, 481, 10));

            // 103c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48a", "FK30808", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 491, 2));

            // 103d.    Intervention Reporting Relic Field 
            listFE.Include(new cFixLenElement("49a", "FK30809", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 493, 2));

            // 103e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement(
                "50a", "FK30810", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 495, 2) //Default Xml: AC??
                );

            // 103f.    Reserved (Filler) 
            listFE.Include(new cFixLenElement("51a", "FK30822", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 497, 4));

            // 103g.    Procedure Start Date/Time   Missing attribute 
            // 103h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52a", "FK30811", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 501, 2));

            // 103i.    Skin Closure Type	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55a", "FK30814", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 503, 1));

            // 103j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56a", "FK30815", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 504, 5));

            // 104	Retired	Delete section 2	
            //104a.    Intervention Code/RECI# 
            listFE.Include(new cFixLenElement("47b", "FK30806", 3, eFileElementJustification.Left, 509, 10));

            // 104c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48b", "FK30808", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 519, 2));

            // 104d.    Intervention Reporting Relic Field 
            listFE.Include(new cFixLenElement("49b", "FK30809", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 521, 2));

            // 104e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement("50b", "FK30810", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 523, 2));

            // 104f.    Reserved (Filler) 
            listFE.Include(new cFixLenElement("51b", "FK30822", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 525, 4));

            // 104g.    Procedure Start Date/Time   Missing attribute 
            // 104h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52b", "FK30811", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 529, 2));

            // 104i.    Skin Closure Type	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55b", "FK30814", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 531, 1));

            // 104j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56b", "FK30815", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 532, 5));

            // 105	Retired	Delete section 3	
            //105a.    Intervention Code/RECI# - Needs to be part of repeating set 1
            listFE.Include(new cFixLenElement("47c", "FK30806", 4, eFileElementJustification.Left, 537, 10));

            // 105c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48c", "FK30808", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 547, 2));

            // 105d.    Intervention Reporting Relic Field 
            listFE.Include(new cFixLenElement("49c", "FK30809", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 549, 2));

            // 105e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement("50c", "FK30810", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 551, 2));

            // 105f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51c", "FK30822", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 553, 4));

            // 105g.    Procedure Start Date/Time   Missing attribute 
            // 105h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52c", "FK30811", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 557, 2));

            // 105i.    Skin Closure Type	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55c", "FK30814", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 559, 1));

            // 105j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56c", "FK30815", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 560, 5));

            // 106	Retired	Delete section 4	
            //106a.    Intervention Code/RECI# - Needs to be part of repeating set
            listFE.Include(new cFixLenElement("47d", "FK30806", 5, eFileElementJustification.Left, 565, 10));

            // 106c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48d", "FK30808", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 575, 2));

            // 106d.    Intervention Reporting Relic Field 
            listFE.Include(new cFixLenElement("49d", "FK30809", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 577, 2));

            // 106e.    Intervention Code Relic Field Introduced in PDS 51
            listFE.Include(new cFixLenElement("50d", "FK30810", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 579, 2));

            // 106f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51d", "FK30822", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 581, 4));

            // 106g.    Procedure Start Date/Time   Missing attribute 
            // 106h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52d", "FK30811", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 585, 2));

            // 106i.    Skin Closure Type	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55d", "FK30814", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 587, 1));

            // 106j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56d", "FK30815", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 588, 5));

            // 107	Retired	Delete section 5	
            //107a.    Intervention Code/RECI# - Needs to be part of repeating set
            listFE.Include(new cFixLenElement("47e", "FK30806", 6, eFileElementJustification.Left, 593, 10));

            // 107c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48e", "FK30808", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 603, 2));

            // 107d.    Intervention Reporting Relic Field 
            listFE.Include(new cFixLenElement("49e", "FK30809", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 605, 2));

            // 107e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement("50e", "FK30810", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 607, 2));

            // 107f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51e", "FK30822", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 609, 4));

            // 107g.    Procedure Start Date/Time   Missing attribute 
            // 107h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52e", "FK30811", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 613, 2));

            // 107i.    Skin Closure Type	Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55e", "FK30814", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 615, 1));

            // 107j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56e", "FK30815", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 616, 5));

            // 108	Retired	Delete section 6	
            //108a.    Intervention Code/RECI# - Needs to be part of repeating set
            listFE.Include(new cFixLenElement("47f", "FK30806", 7, eFileElementJustification.Left, 621, 10));

            // 108c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48f", "FK30808", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 631, 2));

            // 108d.    Intervention Reporting Relic Field 
            listFE.Include(new cFixLenElement("49f", "FK30809", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 633, 2));

            // 108e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement("50f", "FK30810", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 635, 2));

            // 108f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51f", "FK30822", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 637, 4));

            // 108g.    Procedure Start Date/Time   Missing attribute 
            // 108h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52f", "FK30811", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 641, 2));

            // 108i.    Skin Closure Type	Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55f", "FK30814", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 643, 1));

            // 108j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56f", "FK30815", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 644, 5));

            // 109	Retired	Delete section 7	
            //109a.    Intervention Code/RECI# - Needs to be part of repeating set
            listFE.Include(new cFixLenElement("47g", "FK30806", 8, eFileElementJustification.Left, 649, 10));

            // 109c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48g", "FK30808", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 659, 2));

            // 109d.    Intervention Reporting Relic Field
            listFE.Include(new cFixLenElement("49g", "FK30809", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 661, 2));

            // 109e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement("50g", "FK30810", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 663, 2));

            // 109f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51g", "FK30822", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 665, 4));

            // 109g.    Procedure Start Date/Time   Missing attribute 
            // 109h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52g", "FK30811", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 669, 2));

            // 109i.    Skin Closure Type	Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55g", "FK30814", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 671, 1));

            // 109j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56g", "FK30815", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 672, 5));

            // 110	Retired	Delete section 8	
            //110a.    Intervention Code/RECI# - Needs to be part of repeating set
            listFE.Include(new cFixLenElement("47h", "FK30806", 9, eFileElementJustification.Left, 677, 10));

            // 110c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48h", "FK30808", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 687, 2));

            // 110d.    Intervention Reporting Relic Field
            listFE.Include(new cFixLenElement("49h", "FK30809", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 689, 2));

            // 110e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement(
                "50h", "FK30810", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 691, 2) //Default Xml: MC??
                );

            // 110f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51h", "FK30822", 9, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 693, 4));

            // 110g.    Procedure Start Date/Time   Missing attribute 
            // 110h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement(
                "52h", "FK30811", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 697, 2) // 1,2,3
                );

            // 110i.    Skin Closure Type	Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55h", "FK30814", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 699, 1));

            // 110j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56h", "FK30815", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 700, 5));

            // 111	Retired	Delete section 9	
            //111a.    Intervention Code/RECI# - Needs to be part of repeating set
            listFE.Include(new cFixLenElement("47i", "FK30806", 10, eFileElementJustification.Left, 705, 10));

            // 111c.    Intervention Code Type / Code Indicator Code   Participation.Activity.ProcedureActivity.Procedure.ProcedureProcedureKindCode '1'
            listFE.Include(new cFixLenElement("48i", "FK30808", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 715, 2));

            // 111d.    Intervention Reporting Relic Field
            listFE.Include(new cFixLenElement("49i", "FK30809", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 717, 2));

            // 111e.    Intervention Code Relic Field Introduced in PDS 51 
            listFE.Include(new cFixLenElement("50i", "FK30810", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 719, 2));

            // 111f.    Reserved (Filler) - Needs to be part of repeating set 3
            listFE.Include(new cFixLenElement("51i", "FK30822", 10, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 721, 4));

            // 111g.    Procedure Start Date/Time   Missing attribute 
            // 111h.    Procedure Start Time   Missing attribute Participation.Activity.ProcedureActivity.Procedure.Occurrence.Period.DateTimeStart
            listFE.Include(new cFixLenElement("52i", "FK30811", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 725, 2));

            // 111i.    Skin Closure Type	Missing attribute Participation.Activity.ProcedureActivity.ProcedureApproachType (part of a repeating set of three attributes)
            listFE.Include(new cFixLenElement("55i", "FK30814", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 727, 1));

            // 111j.    Skin Closure Materials 
            listFE.Include(new cFixLenElement("56i", "FK30815", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 728, 5));

            // 112	Retired	Radiology Services Provided Flag  Participation.Activity.Service.ServiceRadiology ('N', 'Y')
            listFE.Include(new cFixLenElement("53a", "FK30813", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 733, 1));
            // The repeats of FK30813 share one source key and differ only by the occurrence
            // number; occurrence 2 takes the next single column, 733+1=734.
            listFE.Include(new cFixLenElement("53b", "FK30813", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 734, 1));
            // Occurrence 3 of FK30813 at 734+1=735.
            listFE.Include(new cFixLenElement("53c", "FK30813", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 735, 1));
            // Occurrence 4 of FK30813 at 735+1=736.
            listFE.Include(new cFixLenElement("53d", "FK30813", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 736, 1));
            // Occurrence 5 ends the radiology run at column 737, and the next field starts at 738.
            listFE.Include(new cFixLenElement("53e", "FK30813", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 737, 1));

            // 114	Retired	Financial Unit Status Missing attribute Participation.Activity.IllnessActivity.Illness.Diagnose ('4', '5', '6', '7', '8')
            listFE.Include(new cFixLenElement("54", "FK32104", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 738, 1));

            // 115	Retired	Charge Reason Code (fka Override Reason Code) Participation.Activity.FinanceActivity.Finance.FinancePriceType
            listFE.Include(new cFixLenElement("57", "FK30902", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 739, 1));

            // 116	Retired	Override Indicator Participation.Activity.FinanceActivity.Finance.FinanceExceptionReason
            listFE.Include(new cFixLenElement("58", "FK30903", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 740, 1));

            // 117	Retired	Comment Code 1 Participation.Activity.FinanceActivity.Finance.FinanceComment
            listFE.Include(new cFixLenElement("59", "FK30907", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 741, 1));

            // 118	Retired	Comment Code 2 Missing attribute Clone of Comment Code
            listFE.Include(new cFixLenElement("60", "FK30911", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 742, 1));

            // 119	Retired	Comment Code 3 Participation.Activity.FinanceActivity.Finance.FinanceComment
            listFE.Include(new cFixLenElement("61", "FK30915", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 743, 1));

            // 120	Retired	Comment 4 Missing attribute Clone of Comment Code
            listFE.Include(new cFixLenElement("62", "FK30919", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 744, 1));

            // 121	Retired	Comment 5 Missing attribute Clone of Comment Code
            listFE.Include(new cFixLenElement("63", "FK30923", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 745, 1));

            // 122	Retired	Base Rate  Missing attribute Clone of Participation.Activity.Service.PaymentSchedule_V20.Amount
            listFE.Include(new cFixLenElement("64", "FK30905", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 746, 2));

            // 123	Retired	Percentage Factor XDT Fee Schedule Change #190
            listFE.Include(new cFixLenElement("65", "FK30909", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 748, 2));

            // 124	Retired	Union Contract  XDT Fee Schedule Change #191
            listFE.Include(new cFixLenElement("66", "FK30913", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 750, 2));

            // 125	Retired	Shift Payment Flag Missing attribute Clone of Participation.Activity.Service.PaymentSchedule_V20.Amount
            listFE.Include(new cFixLenElement("67", "FK30917", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 752, 2));

            // 126	Retired	Premium Factor Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange.PriceChange
            listFE.Include(new cFixLenElement("68", "FK30921", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 754, 2));

            // 127	Retired	XD9080 - Extended Stat Holiday Addl Hrs (XDT Fee Schedule Change #192)
            listFE.Include(new cFixLenElement("69", "FK31002", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 756, 2));

            // 128	Retired	XD9067 - Other Hosp Addl Hrs (XDT Fee Schedule Change #177)
            listFE.Include(new cFixLenElement("70", "FK31003", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 758, 2));

            // 129	Retired	XD9081 - Extended Stat Holiday Addl Min (XDT Fee Schedule Change #193)
            listFE.Include(new cFixLenElement("71", "FK31004", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 760, 2));

            // 130	Retired	XD9068 - Hosp Addl Mins (XDT Fee Schedule Change #178)
            listFE.Include(new cFixLenElement("72", "FK31005", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 762, 2));

            // 131	Retired	XD9111 - Non Stat Holiday Addl Hrs (XDT Fee Schedule Change #207)
            listFE.Include(new cFixLenElement("73", "FK31007", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 764, 2));

            // 132	Retired	XD4402 - ADDL HOURS (XDT Fee Schedule Change #98) Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange.PriceChange
            listFE.Include(new cFixLenElement("74", "FK31010", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 766, 8));

            // 133	Retired	XD2162 - FEE (XDT Fee Schedule Change #3051) Participation.Activity.FinanceActivity.Finance.FinancePriceChange.PriceChange
            listFE.Include(new cFixLenElement("75a", "FK31103", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 774, 19));
            // Each FK31103 occurrence is 19 wide, so occurrence 2 starts at 774+19=793.
            listFE.Include(new cFixLenElement("75b", "FK31103", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 793, 19));
            // Occurrence 3 starts at 793+19=812.
            listFE.Include(new cFixLenElement("75c", "FK31103", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 812, 19));
            // Occurrence 4 starts at 812+19=831.
            listFE.Include(new cFixLenElement("75d", "FK31103", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 831, 19));
            // Occurrence 5 starts at 831+19=850.
            listFE.Include(new cFixLenElement("75e", "FK31103", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 850, 19));
            // Occurrence 6 starts at 850+19=869.
            listFE.Include(new cFixLenElement("75f", "FK31103", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 869, 19));
            // Occurrence 7 starts at 869+19=888.
            listFE.Include(new cFixLenElement("75g", "FK31103", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 888, 19));
            // Occurrence 8 starts at 888+19=907.
            listFE.Include(new cFixLenElement("75h", "FK31103", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 907, 19));
            // Occurrence 9 starts at 907+19=926.
            listFE.Include(new cFixLenElement("75i", "FK31103", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 926, 19));
            // The last occurrence is 24 wide instead of 19, so it ends where the 135-column filler
            // begins: 945+24=969.
            listFE.Include(new cFixLenElement("75j", "FK31103", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 945, 24));

            // 134	Retired	Filler
            listFE.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 969, 135));

            // 135	Retired	XDT Source Code For Change 33	
            listFE.Include(new cFixLenElement("97", "FK30410", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1104, 1));

            // 136	Retired	Financial Unit Location Missing attribute Participation.Activity.Service.PaymentSchedule_V20.Payee.Extension.PayeeType
            listFE.Include(new cFixLenElement("98", "FK30411", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1105, 2));

            // 137	Retired	Source Code for Change #53	
            listFE.Include(new cFixLenElement("99", "FK30412", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1107, 1));

            // 138	Retired	Provider Area of Specialty   Participation.Activity.Service.Encounter.EncounterReferenceLetter
            listFE.Include(new cFixLenElement("100", "FK30413", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1108, 2));

            // 139	Retired	Contract & Project Code 1 Missing attribute Participation.Activity.Service.ServiceFeature.ServiceFeatureCode
            listFE.Include(new cFixLenElement("101", "FK30414", 1, eFileElementJustification.Left, 1110, 2));

            // 140	Retired	Contract & Project Code 2 Missing attribute Participation.Activity.Service.ServiceFeature.ServiceFeatureCode
            listFE.Include(new cFixLenElement("102", "FK30415", 1, eFileElementJustification.Left, 1112, 2));

            // 141	Retired	Agency Number	Participation.Activity.PatientAdmission.PatientAdmission.FormIdentifier
            listFE.Include(new cFixLenElement("103", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1114, 3));

            // 142	Retired	Group Plan Registration Number Missing attribute Participation.Activity.Service.Payer.IdentificationPayerUsage='PMB'
            listFE.Include(new cFixLenElement("104", "FK30304", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1117, 8));

            // 143	Retired	Surgeon #1 Code/XDT 40	
            listFE.Include(new cFixLenElement("105", "FK38007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1125, 2));

            // 144	Retired	Surgeon #1 Comsystems No./XDT 39 	Exception: It is not missing
            listFE.Include(new cFixLenElement("106", "FK38005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1127, 4));

            // 145	Retired	Surgeon #2 Code/XDT 46	
            listFE.Include(new cFixLenElement("107", "FK38008", 1, eFileElementFormat.NoZero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1131, 9));

            // 146	Retired	Delivered By Code/XDT 32	
            listFE.Include(new cFixLenElement("108", "FK30416", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1140, 2));

            // 148	Retired	Service Anaesthesia Start Date
            listFE.Include(new cFixLenElement("109", "FK30804", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1142, 8));

            // 149	Retired	Service Anaesthesia Start Time
            listFE.Include(new cFixLenElement("110", "FK30805", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1150, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111a", "FK30804", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1154, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112a", "FK30805", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1162, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111b", "FK30804", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1166, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112b", "FK30805", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1174, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111c", "FK30804", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1178, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112c", "FK30805", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1186, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111d", "FK30804", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1190, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112d", "FK30805", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1198, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111e", "FK30804", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1202, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112e", "FK30805", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1210, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111f", "FK30804", 7, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1214, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112f", "FK30805", 7, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1222, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111g", "FK30804", 8, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1226, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112g", "FK30805", 8, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1234, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111h", "FK30804", 9, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1238, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112h", "FK30805", 9, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1246, 4));

            // 150	Retired	Service Anaesthesia End Date Missing attribute
            listFE.Include(new cFixLenElement("111i", "FK30804", 10, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1250, 8));

            // 151	Retired	Service Anaesthesia End Time Missing attribute
            listFE.Include(new cFixLenElement("112i", "FK30805", 10, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1258, 4));

            // 152	Retired	Potential E1 Option (not yet approved) XDT PDS Version Change Proposal #46
            listFE.Include(new cFixLenElement("113", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1262, 14));

            // 153	Retired	Status Change Date/Begin Date Missing attribute 
            // 154	Retired	Status Change Time/Begin Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("114", "FK30305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1276, 8));

            // 153	Retired	Status Change Date/Begin Date Missing attribute 
            // 154	Retired	Status Change Time/Begin Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("115", "FK30306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1284, 4));

            // 157	Retired	End Date Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("116", "FK30307", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1288, 8));

            // 158	Retired	End Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("117", "FK30308", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1296, 4));

            // 157	Retired	End Date Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("118", "FK30214", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1300, 8));

            // 158	Retired	End Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("119", "FK30215", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1308, 4));

            // 157	Retired	End Date Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("120", "FK30216", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1312, 8));

            // 158	Retired	End Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("121", "FK30217", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1320, 4));

            // 157	Retired	End Date Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("122", "FK31302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1324, 1));

            // 158	Retired	End Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("123", "FK31303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1325, 8));

            // 157	Retired	End Date Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("124", "FK31304", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1333, 4));

            // 158	Retired	End Time Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("125", "FK31305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1337, 8));

            // 157	Retired	End Date Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("126", "FK31306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1345, 4));

            // 159	Retired	XDT Change #55	Missing attribute
            listFE.Include(new cFixLenElement("127", "FK30706", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1349, 1));
            // The ten FK30706 occurrences take one column each, from 1349 through 1358.
            listFE.Include(new cFixLenElement("127a", "FK30706", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1350, 1));
            // Occurrence 3 at 1350+1=1351.
            listFE.Include(new cFixLenElement("127b", "FK30706", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1351, 1));
            // Occurrence 4 at 1352.
            listFE.Include(new cFixLenElement("127c", "FK30706", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1352, 1));
            // Occurrence 5 at 1353.
            listFE.Include(new cFixLenElement("127d", "FK30706", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1353, 1));
            // Occurrence 6 at 1354.
            listFE.Include(new cFixLenElement("127e", "FK30706", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1354, 1));
            // Occurrence 7 at 1355.
            listFE.Include(new cFixLenElement("127f", "FK30706", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1355, 1));
            // Occurrence 8 at 1356.
            listFE.Include(new cFixLenElement("127g", "FK30706", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1356, 1));
            // Occurrence 9 at 1357.
            listFE.Include(new cFixLenElement("127h", "FK30706", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1357, 1));
            // Occurrence 10 ends the run at 1358, and the next field starts at 1359.
            listFE.Include(new cFixLenElement("127i", "FK30706", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1358, 1));

            // 160	Retired	XDT Change #56	Missing attribute
            listFE.Include(new cFixLenElement("128", "FK30508", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1359, 1));

            // 161	Retired	XDT Change #57	Missing attribute
            listFE.Include(new cFixLenElement("129", "FK30509", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1360, 1));

            // 162	Retired	Admit Date	Missing attribute Clone of Participation.Activity.PatientAdmission.Occurrence.Period.DateTimeEnd
            listFE.Include(new cFixLenElement("130a", "FK31503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1361, 8));

            // 163	Retired	Admit Time Missing attribute Clone of Participation.Activity.PatientAdmission.Occurrence.Period.Duration
            listFE.Include(new cFixLenElement("131a", "FK31504", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1369, 4));

            // 164	Retired	XDT Change #115	Missing attribute Participation.Activity.Problem.ProblemNumberVariant
            listFE.Include(new cFixLenElement("132a", "FK31506", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1373, 5));

            // 165	Retired	Discharge Date	Missing attribute Participation.Activity.Service.Period.DateTimeEnd
            listFE.Include(new cFixLenElement("133", "FK30510", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1378, 8));

            // 166	Retired	Discharge Time	Missing attribute Participation.Activity.Service.Period.Duration
            listFE.Include(new cFixLenElement("134", "FK30511", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1386, 4));

            // 167	Retired	XDT Change #125	Missing attribute Participation.Activity.Service.Producer.Identifier(Type-39) XDT 125
            listFE.Include(new cFixLenElement("135", "FK30513", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1390, 5));

            // 168	Retired	PDS 67 X-PEDS NBISS Weight Entered in Grams Participation.Activity.ProcedureActivity.Procedure.ProcedureOtherInformation.ProcedureA_Text.AlphaTextType
            listFE.Include(new cFixLenElement("136a", "FK31603", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1395, 3));
            // The FK31603 occurrences are three columns each, so occurrence 2 starts at
            // 1395+3=1398.
            listFE.Include(new cFixLenElement("136b", "FK31603", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1398, 3));
            // Occurrence 3 starts at 1398+3=1401 and ends at 1403, just before 1404.
            listFE.Include(new cFixLenElement("136c", "FK31603", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1401, 3));

            // 169	Retired	Physician Billing Number
            listFE.Include(new cFixLenElement("137a", "FK31703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1404, 7));
            // The FK31703 occurrences are seven columns each, so occurrence 2 starts at
            // 1404+7=1411.
            listFE.Include(new cFixLenElement("137b", "FK31703", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1411, 7));
            // Occurrence 3 starts at 1411+7=1418, and the next field starts at 1425.
            listFE.Include(new cFixLenElement("137c", "FK31703", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1418, 7));

            // 157	Retired	End Date Missing attribute Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("130b", "FK31503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1425, 8));

            // 158	Retired	End Time Missing attribute Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("131b", "FK31504", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1433, 4));

            // 157	Retired	End Date Missing attribute Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("132b", "FK31506", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1437, 5));

            // 158	Retired	End Time Missing attribute Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("130c", "FK31503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1442, 8));

            // 157	Retired	End Date Missing attribute Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("131c", "FK31504", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1450, 4));

            // 158	Retired	End Time Missing attribute Participation.Activity.Service.Period.DateTimePeriod
            listFE.Include(new cFixLenElement("132c", "FK31506", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1454, 5));

            // 170	Retired	Reassignment Consent Flag	
            listFE.Include(new cFixLenElement("143a", "FK31507", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1459, 8));

            // 171	Retired	Reassignment Consent Flag	
            listFE.Include(new cFixLenElement("144a", "FK31508", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1467, 4));

            // 170	Retired	Reassignment Consent Flag	
            listFE.Include(new cFixLenElement("143b", "FK31507", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1471, 8));

            // 171	Retired	Reassignment Consent Flag	
            listFE.Include(new cFixLenElement("144b", "FK31508", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1479, 4));

            // 170	Retired	Reassignment Consent Flag	
            listFE.Include(new cFixLenElement("143c", "FK31507", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1483, 8));

            // 171	Retired	Reassignment Consent Flag	Missing attribute XDT Request 297
            listFE.Include(new cFixLenElement("144c", "FK31508", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1491, 4));

            // 172	Retired	Reserved	
            listFE.Include(new cFixLenElement("138", "FK30218", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1495, 1));

            // 173	Retired	Primary Service Location Flag	
            listFE.Include(new cFixLenElement("139", "FK30417", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1496, 1));

            // 174	Retired	Reciprocal Billing Type	
            listFE.Include(new cFixLenElement("140", "FK38011", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1497, 1));

            // 175	Retired	Organization Type	
            listFE.Include(new cFixLenElement("141", "FK38012", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1498, 1));

            // 176	Retired	Organization Specialty	
            listFE.Include(new cFixLenElement("142", "FK38013", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1499, 2));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145a", "FK31203", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1501, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146a", "FK31204", 1, eFileElementJustification.Right, 1504, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147a", "FK31205", 1, eFileElementJustification.Right, 1505, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148a", "FK31206", 1, eFileElementJustification.Right, 1506, 1));

            // 180	Retired	ST Rate 2	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("149a", "FK31207", 1, eFileElementJustification.Right, 1507, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("150a", "FK31208", 1, eFileElementJustification.Right, 1508, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("151a", "FK31209", 1, eFileElementJustification.Right, 1509, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("152a", "FK31210", 1, eFileElementJustification.Right, 1510, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("153a", "FK31211", 1, eFileElementJustification.Right, 1511, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("154a", "FK31212", 1, eFileElementJustification.Right, 1512, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("155a", "FK31213", 1, eFileElementJustification.Right, 1513, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("156a", "FK31214", 1, eFileElementJustification.Right, 1514, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("157a", "FK31215", 1, eFileElementJustification.Right, 1515, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("158a", "FK31216", 1, eFileElementJustification.Right, 1516, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("159a", "FK31217", 1, eFileElementJustification.Right, 1517, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("160a", "FK31218", 1, eFileElementJustification.Right, 1518, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("161a", "FK31219", 1, eFileElementJustification.Right, 1519, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("162a", "FK31220", 1, eFileElementJustification.Right, 1520, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("163a", "FK31223", 1, eFileElementJustification.Right, 1521, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("164a", "FK31224", 1, eFileElementJustification.Right, 1522, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("165a", "FK31225", 1, eFileElementJustification.Right, 1523, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("166a", "FK31226", 1, eFileElementJustification.Right, 1524, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("167a", "FK31227", 1, eFileElementJustification.Right, 1525, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("168a", "FK31228", 1, eFileElementJustification.Right, 1526, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("169a", "FK31229", 1, eFileElementJustification.Right, 1527, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145b", "FK31203", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1528, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146b", "FK31204", 2, eFileElementJustification.Right, 1531, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147b", "FK31205", 2, eFileElementJustification.Right, 1532, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148b", "FK31206", 2, eFileElementJustification.Right, 1533, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149b", "FK31207", 2, eFileElementJustification.Right, 1534, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150b", "FK31208", 2, eFileElementJustification.Right, 1535, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151b", "FK31209", 2, eFileElementJustification.Right, 1536, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152b", "FK31210", 2, eFileElementJustification.Right, 1537, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153b", "FK31211", 2, eFileElementJustification.Right, 1538, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154b", "FK31212", 2, eFileElementJustification.Right, 1539, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155b", "FK31213", 2, eFileElementJustification.Right, 1540, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156b", "FK31214", 2, eFileElementJustification.Right, 1541, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157b", "FK31215", 2, eFileElementJustification.Right, 1542, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158b", "FK31216", 2, eFileElementJustification.Right, 1543, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159b", "FK31217", 2, eFileElementJustification.Right, 1544, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160b", "FK31218", 2, eFileElementJustification.Right, 1545, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161b", "FK31219", 2, eFileElementJustification.Right, 1546, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162b", "FK31220", 2, eFileElementJustification.Right, 1547, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163b", "FK31223", 2, eFileElementJustification.Right, 1548, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164b", "FK31224", 2, eFileElementJustification.Right, 1549, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165b", "FK31225", 2, eFileElementJustification.Right, 1550, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166b", "FK31226", 2, eFileElementJustification.Right, 1551, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167b", "FK31227", 2, eFileElementJustification.Right, 1552, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168b", "FK31228", 2, eFileElementJustification.Right, 1553, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169b", "FK31229", 2, eFileElementJustification.Right, 1554, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145c", "FK31203", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1555, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146c", "FK31204", 3, eFileElementJustification.Right, 1558, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147c", "FK31205", 3, eFileElementJustification.Right, 1559, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148c", "FK31206", 3, eFileElementJustification.Right, 1560, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149c", "FK31207", 3, eFileElementJustification.Right, 1561, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150c", "FK31208", 3, eFileElementJustification.Right, 1562, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151c", "FK31209", 3, eFileElementJustification.Right, 1563, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152c", "FK31210", 3, eFileElementJustification.Right, 1564, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153c", "FK31211", 3, eFileElementJustification.Right, 1565, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154c", "FK31212", 3, eFileElementJustification.Right, 1566, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155c", "FK31213", 3, eFileElementJustification.Right, 1567, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156c", "FK31214", 3, eFileElementJustification.Right, 1568, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157c", "FK31215", 3, eFileElementJustification.Right, 1569, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158c", "FK31216", 3, eFileElementJustification.Right, 1570, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159c", "FK31217", 3, eFileElementJustification.Right, 1571, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160c", "FK31218", 3, eFileElementJustification.Right, 1572, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161c", "FK31219", 3, eFileElementJustification.Right, 1573, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162c", "FK31220", 3, eFileElementJustification.Right, 1574, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163c", "FK31223", 3, eFileElementJustification.Right, 1575, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164c", "FK31224", 3, eFileElementJustification.Right, 1576, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165c", "FK31225", 3, eFileElementJustification.Right, 1577, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166c", "FK31226", 3, eFileElementJustification.Right, 1578, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167c", "FK31227", 3, eFileElementJustification.Right, 1579, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168c", "FK31228", 3, eFileElementJustification.Right, 1580, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169c", "FK31229", 3, eFileElementJustification.Right, 1581, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145d", "FK31203", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1582, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146d", "FK31204", 4, eFileElementJustification.Right, 1585, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147d", "FK31205", 4, eFileElementJustification.Right, 1586, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148d", "FK31206", 4, eFileElementJustification.Right, 1587, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149d", "FK31207", 4, eFileElementJustification.Right, 1588, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150d", "FK31208", 4, eFileElementJustification.Right, 1589, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151d", "FK31209", 4, eFileElementJustification.Right, 1590, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152d", "FK31210", 4, eFileElementJustification.Right, 1591, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153d", "FK31211", 4, eFileElementJustification.Right, 1592, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154d", "FK31212", 4, eFileElementJustification.Right, 1593, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155d", "FK31213", 4, eFileElementJustification.Right, 1594, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156d", "FK31214", 4, eFileElementJustification.Right, 1595, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157d", "FK31215", 4, eFileElementJustification.Right, 1596, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158d", "FK31216", 4, eFileElementJustification.Right, 1597, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159d", "FK31217", 4, eFileElementJustification.Right, 1598, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160d", "FK31218", 4, eFileElementJustification.Right, 1599, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161d", "FK31219", 4, eFileElementJustification.Right, 1600, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162d", "FK31220", 4, eFileElementJustification.Right, 1601, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163d", "FK31223", 4, eFileElementJustification.Right, 1602, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164d", "FK31224", 4, eFileElementJustification.Right, 1603, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165d", "FK31225", 4, eFileElementJustification.Right, 1604, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166d", "FK31226", 4, eFileElementJustification.Right, 1605, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167d", "FK31227", 4, eFileElementJustification.Right, 1606, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168d", "FK31228", 4, eFileElementJustification.Right, 1607, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169d", "FK31229", 4, eFileElementJustification.Right, 1608, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145e", "FK31203", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1609, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146e", "FK31204", 5, eFileElementJustification.Right, 1612, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147e", "FK31205", 5, eFileElementJustification.Right, 1613, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148e", "FK31206", 5, eFileElementJustification.Right, 1614, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149e", "FK31207", 5, eFileElementJustification.Right, 1615, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150e", "FK31208", 5, eFileElementJustification.Right, 1616, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151e", "FK31209", 5, eFileElementJustification.Right, 1617, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152e", "FK31210", 5, eFileElementJustification.Right, 1618, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153e", "FK31211", 5, eFileElementJustification.Right, 1619, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154e", "FK31212", 5, eFileElementJustification.Right, 1620, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155e", "FK31213", 5, eFileElementJustification.Right, 1621, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156e", "FK31214", 5, eFileElementJustification.Right, 1622, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157e", "FK31215", 5, eFileElementJustification.Right, 1623, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158e", "FK31216", 5, eFileElementJustification.Right, 1624, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159e", "FK31217", 5, eFileElementJustification.Right, 1625, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160e", "FK31218", 5, eFileElementJustification.Right, 1626, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161e", "FK31219", 5, eFileElementJustification.Right, 1627, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162e", "FK31220", 5, eFileElementJustification.Right, 1628, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163e", "FK31223", 5, eFileElementJustification.Right, 1629, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164e", "FK31224", 5, eFileElementJustification.Right, 1630, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165e", "FK31225", 5, eFileElementJustification.Right, 1631, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166e", "FK31226", 5, eFileElementJustification.Right, 1632, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167e", "FK31227", 5, eFileElementJustification.Right, 1633, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168e", "FK31228", 5, eFileElementJustification.Right, 1634, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169e", "FK31229", 5, eFileElementJustification.Right, 1635, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145f", "FK31203", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1636, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146f", "FK31204", 6, eFileElementJustification.Right, 1639, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147f", "FK31205", 6, eFileElementJustification.Right, 1640, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148f", "FK31206", 6, eFileElementJustification.Right, 1641, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149f", "FK31207", 6, eFileElementJustification.Right, 1642, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150f", "FK31208", 6, eFileElementJustification.Right, 1643, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151f", "FK31209", 6, eFileElementJustification.Right, 1644, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152f", "FK31210", 6, eFileElementJustification.Right, 1645, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153f", "FK31211", 6, eFileElementJustification.Right, 1646, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154f", "FK31212", 6, eFileElementJustification.Right, 1647, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155f", "FK31213", 6, eFileElementJustification.Right, 1648, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156f", "FK31214", 6, eFileElementJustification.Right, 1649, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157f", "FK31215", 6, eFileElementJustification.Right, 1650, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158f", "FK31216", 6, eFileElementJustification.Right, 1651, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159f", "FK31217", 6, eFileElementJustification.Right, 1652, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160f", "FK31218", 6, eFileElementJustification.Right, 1653, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161f", "FK31219", 6, eFileElementJustification.Right, 1654, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162f", "FK31220", 6, eFileElementJustification.Right, 1655, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163f", "FK31223", 6, eFileElementJustification.Right, 1656, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164f", "FK31224", 6, eFileElementJustification.Right, 1657, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165f", "FK31225", 6, eFileElementJustification.Right, 1658, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166f", "FK31226", 6, eFileElementJustification.Right, 1659, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167f", "FK31227", 6, eFileElementJustification.Right, 1660, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168f", "FK31228", 6, eFileElementJustification.Right, 1661, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169f", "FK31229", 6, eFileElementJustification.Right, 1662, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145g", "FK31203", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1663, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146g", "FK31204", 7, eFileElementJustification.Right, 1666, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147g", "FK31205", 7, eFileElementJustification.Right, 1667, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148g", "FK31206", 7, eFileElementJustification.Right, 1668, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149g", "FK31207", 7, eFileElementJustification.Right, 1669, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150g", "FK31208", 7, eFileElementJustification.Right, 1670, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151g", "FK31209", 7, eFileElementJustification.Right, 1671, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152g", "FK31210", 7, eFileElementJustification.Right, 1672, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153g", "FK31211", 7, eFileElementJustification.Right, 1673, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154g", "FK31212", 7, eFileElementJustification.Right, 1674, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155g", "FK31213", 7, eFileElementJustification.Right, 1675, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156g", "FK31214", 7, eFileElementJustification.Right, 1676, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157g", "FK31215", 7, eFileElementJustification.Right, 1677, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158g", "FK31216", 7, eFileElementJustification.Right, 1678, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159g", "FK31217", 7, eFileElementJustification.Right, 1679, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160g", "FK31218", 7, eFileElementJustification.Right, 1680, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161g", "FK31219", 7, eFileElementJustification.Right, 1681, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162g", "FK31220", 7, eFileElementJustification.Right, 1682, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163g", "FK31223", 7, eFileElementJustification.Right, 1683, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164g", "FK31224", 7, eFileElementJustification.Right, 1684, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165g", "FK31225", 7, eFileElementJustification.Right, 1685, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166g", "FK31226", 7, eFileElementJustification.Right, 1686, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167g", "FK31227", 7, eFileElementJustification.Right, 1687, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168g", "FK31228", 7, eFileElementJustification.Right, 1688, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169g", "FK31229", 7, eFileElementJustification.Right, 1689, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145h", "FK31203", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1690, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146h", "FK31204", 8, eFileElementJustification.Right, 1693, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147h", "FK31205", 8, eFileElementJustification.Right, 1694, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148h", "FK31206", 8, eFileElementJustification.Right, 1695, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149h", "FK31207", 8, eFileElementJustification.Right, 1696, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150h", "FK31208", 8, eFileElementJustification.Right, 1697, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151h", "FK31209", 8, eFileElementJustification.Right, 1698, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152h", "FK31210", 8, eFileElementJustification.Right, 1699, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153h", "FK31211", 8, eFileElementJustification.Right, 1700, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154h", "FK31212", 8, eFileElementJustification.Right, 1701, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155h", "FK31213", 8, eFileElementJustification.Right, 1702, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156h", "FK31214", 8, eFileElementJustification.Right, 1703, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157h", "FK31215", 8, eFileElementJustification.Right, 1704, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158h", "FK31216", 8, eFileElementJustification.Right, 1705, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159h", "FK31217", 8, eFileElementJustification.Right, 1706, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160h", "FK31218", 8, eFileElementJustification.Right, 1707, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161h", "FK31219", 8, eFileElementJustification.Right, 1708, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162h", "FK31220", 8, eFileElementJustification.Right, 1709, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163h", "FK31223", 8, eFileElementJustification.Right, 1710, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164h", "FK31224", 8, eFileElementJustification.Right, 1711, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165h", "FK31225", 8, eFileElementJustification.Right, 1712, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166h", "FK31226", 8, eFileElementJustification.Right, 1713, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167h", "FK31227", 8, eFileElementJustification.Right, 1714, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168h", "FK31228", 8, eFileElementJustification.Right, 1715, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169h", "FK31229", 8, eFileElementJustification.Right, 1716, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145i", "FK31203", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1717, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146i", "FK31204", 9, eFileElementJustification.Right, 1720, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147i", "FK31205", 9, eFileElementJustification.Right, 1721, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148i", "FK31206", 9, eFileElementJustification.Right, 1722, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149i", "FK31207", 9, eFileElementJustification.Right, 1723, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150i", "FK31208", 9, eFileElementJustification.Right, 1724, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151i", "FK31209", 9, eFileElementJustification.Right, 1725, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152i", "FK31210", 9, eFileElementJustification.Right, 1726, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153i", "FK31211", 9, eFileElementJustification.Right, 1727, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154i", "FK31212", 9, eFileElementJustification.Right, 1728, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155i", "FK31213", 9, eFileElementJustification.Right, 1729, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156i", "FK31214", 9, eFileElementJustification.Right, 1730, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157i", "FK31215", 9, eFileElementJustification.Right, 1731, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158i", "FK31216", 9, eFileElementJustification.Right, 1732, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159i", "FK31217", 9, eFileElementJustification.Right, 1733, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160i", "FK31218", 9, eFileElementJustification.Right, 1734, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161i", "FK31219", 9, eFileElementJustification.Right, 1735, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162i", "FK31220", 9, eFileElementJustification.Right, 1736, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163i", "FK31223", 9, eFileElementJustification.Right, 1737, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164i", "FK31224", 9, eFileElementJustification.Right, 1738, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165i", "FK31225", 9, eFileElementJustification.Right, 1739, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166i", "FK31226", 9, eFileElementJustification.Right, 1740, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167i", "FK31227", 9, eFileElementJustification.Right, 1741, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168i", "FK31228", 9, eFileElementJustification.Right, 1742, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169i", "FK31229", 9, eFileElementJustification.Right, 1743, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145j", "FK31203", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1744, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146j", "FK31204", 10, eFileElementJustification.Right, 1747, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147j", "FK31205", 10, eFileElementJustification.Right, 1748, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148j", "FK31206", 10, eFileElementJustification.Right, 1749, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149j", "FK31207", 10, eFileElementJustification.Right, 1750, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150j", "FK31208", 10, eFileElementJustification.Right, 1751, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151j", "FK31209", 10, eFileElementJustification.Right, 1752, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152j", "FK31210", 10, eFileElementJustification.Right, 1753, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153j", "FK31211", 10, eFileElementJustification.Right, 1754, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154j", "FK31212", 10, eFileElementJustification.Right, 1755, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155j", "FK31213", 10, eFileElementJustification.Right, 1756, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156j", "FK31214", 10, eFileElementJustification.Right, 1757, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157j", "FK31215", 10, eFileElementJustification.Right, 1758, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158j", "FK31216", 10, eFileElementJustification.Right, 1759, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159j", "FK31217", 10, eFileElementJustification.Right, 1760, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160j", "FK31218", 10, eFileElementJustification.Right, 1761, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161j", "FK31219", 10, eFileElementJustification.Right, 1762, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162j", "FK31220", 10, eFileElementJustification.Right, 1763, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163j", "FK31223", 10, eFileElementJustification.Right, 1764, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164j", "FK31224", 10, eFileElementJustification.Right, 1765, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165j", "FK31225", 10, eFileElementJustification.Right, 1766, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166j", "FK31226", 10, eFileElementJustification.Right, 1767, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167j", "FK31227", 10, eFileElementJustification.Right, 1768, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168j", "FK31228", 10, eFileElementJustification.Right, 1769, 1));

            // 201a	Retired	ST Type	
            listFE.Include(new cFixLenElement("169j", "FK31229", 10, eFileElementJustification.Right, 1770, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145k", "FK31203", 11, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1771, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146k", "FK31204", 11, eFileElementJustification.Right, 1774, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147k", "FK31205", 11, eFileElementJustification.Right, 1775, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148k", "FK31206", 11, eFileElementJustification.Right, 1776, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149k", "FK31207", 11, eFileElementJustification.Right, 1777, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150k", "FK31208", 11, eFileElementJustification.Right, 1778, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151k", "FK31209", 11, eFileElementJustification.Right, 1779, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152k", "FK31210", 11, eFileElementJustification.Right, 1780, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153k", "FK31211", 11, eFileElementJustification.Right, 1781, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154k", "FK31212", 11, eFileElementJustification.Right, 1782, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155k", "FK31213", 11, eFileElementJustification.Right, 1783, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156k", "FK31214", 11, eFileElementJustification.Right, 1784, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157k", "FK31215", 11, eFileElementJustification.Right, 1785, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158k", "FK31216", 11, eFileElementJustification.Right, 1786, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159k", "FK31217", 11, eFileElementJustification.Right, 1787, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160k", "FK31218", 11, eFileElementJustification.Right, 1788, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161k", "FK31219", 11, eFileElementJustification.Right, 1789, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162k", "FK31220", 11, eFileElementJustification.Right, 1790, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163k", "FK31223", 11, eFileElementJustification.Right, 1791, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164k", "FK31224", 11, eFileElementJustification.Right, 1792, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165k", "FK31225", 11, eFileElementJustification.Right, 1793, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166k", "FK31226", 11, eFileElementJustification.Right, 1794, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167k", "FK31227", 11, eFileElementJustification.Right, 1795, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168k", "FK31228", 11, eFileElementJustification.Right, 1796, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169k", "FK31229", 11, eFileElementJustification.Right, 1797, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145l", "FK31203", 12, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1798, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146l", "FK31204", 12, eFileElementJustification.Right, 1801, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147l", "FK31205", 12, eFileElementJustification.Right, 1802, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148l", "FK31206", 12, eFileElementJustification.Right, 1803, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149l", "FK31207", 12, eFileElementJustification.Right, 1804, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150l", "FK31208", 12, eFileElementJustification.Right, 1805, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151l", "FK31209", 12, eFileElementJustification.Right, 1806, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152l", "FK31210", 12, eFileElementJustification.Right, 1807, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153l", "FK31211", 12, eFileElementJustification.Right, 1808, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154l", "FK31212", 12, eFileElementJustification.Right, 1809, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155l", "FK31213", 12, eFileElementJustification.Right, 1810, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156l", "FK31214", 12, eFileElementJustification.Right, 1811, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157l", "FK31215", 12, eFileElementJustification.Right, 1812, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158l", "FK31216", 12, eFileElementJustification.Right, 1813, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159l", "FK31217", 12, eFileElementJustification.Right, 1814, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160l", "FK31218", 12, eFileElementJustification.Right, 1815, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161l", "FK31219", 12, eFileElementJustification.Right, 1816, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162l", "FK31220", 12, eFileElementJustification.Right, 1817, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163l", "FK31223", 12, eFileElementJustification.Right, 1818, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164l", "FK31224", 12, eFileElementJustification.Right, 1819, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165l", "FK31225", 12, eFileElementJustification.Right, 1820, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166l", "FK31226", 12, eFileElementJustification.Right, 1821, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167l", "FK31227", 12, eFileElementJustification.Right, 1822, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168l", "FK31228", 12, eFileElementJustification.Right, 1823, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169l", "FK31229", 12, eFileElementJustification.Right, 1824, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145m", "FK31203", 13, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1825, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146m", "FK31204", 13, eFileElementJustification.Right, 1828, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147m", "FK31205", 13, eFileElementJustification.Right, 1829, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148m", "FK31206", 13, eFileElementJustification.Right, 1830, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149m", "FK31207", 13, eFileElementJustification.Right, 1831, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150m", "FK31208", 13, eFileElementJustification.Right, 1832, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151m", "FK31209", 13, eFileElementJustification.Right, 1833, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152m", "FK31210", 13, eFileElementJustification.Right, 1834, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153m", "FK31211", 13, eFileElementJustification.Right, 1835, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154m", "FK31212", 13, eFileElementJustification.Right, 1836, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155m", "FK31213", 13, eFileElementJustification.Right, 1837, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156m", "FK31214", 13, eFileElementJustification.Right, 1838, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157m", "FK31215", 13, eFileElementJustification.Right, 1839, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158m", "FK31216", 13, eFileElementJustification.Right, 1840, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159m", "FK31217", 13, eFileElementJustification.Right, 1841, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160m", "FK31218", 13, eFileElementJustification.Right, 1842, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161m", "FK31219", 13, eFileElementJustification.Right, 1843, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162m", "FK31220", 13, eFileElementJustification.Right, 1844, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163m", "FK31223", 13, eFileElementJustification.Right, 1845, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164m", "FK31224", 13, eFileElementJustification.Right, 1846, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165m", "FK31225", 13, eFileElementJustification.Right, 1847, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166m", "FK31226", 13, eFileElementJustification.Right, 1848, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167m", "FK31227", 13, eFileElementJustification.Right, 1849, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168m", "FK31228", 13, eFileElementJustification.Right, 1850, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169m", "FK31229", 13, eFileElementJustification.Right, 1851, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145n", "FK31203", 14, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1852, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146n", "FK31204", 14, eFileElementJustification.Right, 1855, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147n", "FK31205", 14, eFileElementJustification.Right, 1856, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148n", "FK31206", 14, eFileElementJustification.Right, 1857, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149n", "FK31207", 14, eFileElementJustification.Right, 1858, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150n", "FK31208", 14, eFileElementJustification.Right, 1859, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151n", "FK31209", 14, eFileElementJustification.Right, 1860, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152n", "FK31210", 14, eFileElementJustification.Right, 1861, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153n", "FK31211", 14, eFileElementJustification.Right, 1862, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154n", "FK31212", 14, eFileElementJustification.Right, 1863, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155n", "FK31213", 14, eFileElementJustification.Right, 1864, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156n", "FK31214", 14, eFileElementJustification.Right, 1865, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157n", "FK31215", 14, eFileElementJustification.Right, 1866, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158n", "FK31216", 14, eFileElementJustification.Right, 1867, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159n", "FK31217", 14, eFileElementJustification.Right, 1868, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160n", "FK31218", 14, eFileElementJustification.Right, 1869, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161n", "FK31219", 14, eFileElementJustification.Right, 1870, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162n", "FK31220", 14, eFileElementJustification.Right, 1871, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163n", "FK31223", 14, eFileElementJustification.Right, 1872, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164n", "FK31224", 14, eFileElementJustification.Right, 1873, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165n", "FK31225", 14, eFileElementJustification.Right, 1874, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166n", "FK31226", 14, eFileElementJustification.Right, 1875, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167n", "FK31227", 14, eFileElementJustification.Right, 1876, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168n", "FK31228", 14, eFileElementJustification.Right, 1877, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169n", "FK31229", 14, eFileElementJustification.Right, 1878, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145o", "FK31203", 15, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1879, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146o", "FK31204", 15, eFileElementJustification.Right, 1882, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147o", "FK31205", 15, eFileElementJustification.Right, 1883, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148o", "FK31206", 15, eFileElementJustification.Right, 1884, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149o", "FK31207", 15, eFileElementJustification.Right, 1885, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150o", "FK31208", 15, eFileElementJustification.Right, 1886, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151o", "FK31209", 15, eFileElementJustification.Right, 1887, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152o", "FK31210", 15, eFileElementJustification.Right, 1888, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153o", "FK31211", 15, eFileElementJustification.Right, 1889, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154o", "FK31212", 15, eFileElementJustification.Right, 1890, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155o", "FK31213", 15, eFileElementJustification.Right, 1891, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156o", "FK31214", 15, eFileElementJustification.Right, 1892, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157o", "FK31215", 15, eFileElementJustification.Right, 1893, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158o", "FK31216", 15, eFileElementJustification.Right, 1894, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159o", "FK31217", 15, eFileElementJustification.Right, 1895, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160o", "FK31218", 15, eFileElementJustification.Right, 1896, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161o", "FK31219", 15, eFileElementJustification.Right, 1897, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162o", "FK31220", 15, eFileElementJustification.Right, 1898, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163o", "FK31223", 15, eFileElementJustification.Right, 1899, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164o", "FK31224", 15, eFileElementJustification.Right, 1900, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165o", "FK31225", 15, eFileElementJustification.Right, 1901, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166o", "FK31226", 15, eFileElementJustification.Right, 1902, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167o", "FK31227", 15, eFileElementJustification.Right, 1903, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168o", "FK31228", 15, eFileElementJustification.Right, 1904, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169o", "FK31229", 15, eFileElementJustification.Right, 1905, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145p", "FK31203", 16, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1906, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146p", "FK31204", 16, eFileElementJustification.Right, 1909, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147p", "FK31205", 16, eFileElementJustification.Right, 1910, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148p", "FK31206", 16, eFileElementJustification.Right, 1911, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149p", "FK31207", 16, eFileElementJustification.Right, 1912, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150p", "FK31208", 16, eFileElementJustification.Right, 1913, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151p", "FK31209", 16, eFileElementJustification.Right, 1914, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152p", "FK31210", 16, eFileElementJustification.Right, 1915, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153p", "FK31211", 16, eFileElementJustification.Right, 1916, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154p", "FK31212", 16, eFileElementJustification.Right, 1917, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155p", "FK31213", 16, eFileElementJustification.Right, 1918, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156p", "FK31214", 16, eFileElementJustification.Right, 1919, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157p", "FK31215", 16, eFileElementJustification.Right, 1920, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158p", "FK31216", 16, eFileElementJustification.Right, 1921, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159p", "FK31217", 16, eFileElementJustification.Right, 1922, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160p", "FK31218", 16, eFileElementJustification.Right, 1923, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161p", "FK31219", 16, eFileElementJustification.Right, 1924, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162p", "FK31220", 16, eFileElementJustification.Right, 1925, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163p", "FK31223", 16, eFileElementJustification.Right, 1926, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164p", "FK31224", 16, eFileElementJustification.Right, 1927, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165p", "FK31225", 16, eFileElementJustification.Right, 1928, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166p", "FK31226", 16, eFileElementJustification.Right, 1929, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167p", "FK31227", 16, eFileElementJustification.Right, 1930, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168p", "FK31228", 16, eFileElementJustification.Right, 1931, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169p", "FK31229", 16, eFileElementJustification.Right, 1932, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145q", "FK31203", 17, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1933, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146q", "FK31204", 17, eFileElementJustification.Right, 1936, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147q", "FK31205", 17, eFileElementJustification.Right, 1937, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148q", "FK31206", 17, eFileElementJustification.Right, 1938, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149q", "FK31207", 17, eFileElementJustification.Right, 1939, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150q", "FK31208", 17, eFileElementJustification.Right, 1940, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151q", "FK31209", 17, eFileElementJustification.Right, 1941, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152q", "FK31210", 17, eFileElementJustification.Right, 1942, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153q", "FK31211", 17, eFileElementJustification.Right, 1943, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154q", "FK31212", 17, eFileElementJustification.Right, 1944, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155q", "FK31213", 17, eFileElementJustification.Right, 1945, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156q", "FK31214", 17, eFileElementJustification.Right, 1946, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157q", "FK31215", 17, eFileElementJustification.Right, 1947, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158q", "FK31216", 17, eFileElementJustification.Right, 1948, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159q", "FK31217", 17, eFileElementJustification.Right, 1949, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160q", "FK31218", 17, eFileElementJustification.Right, 1950, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161q", "FK31219", 17, eFileElementJustification.Right, 1951, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162q", "FK31220", 17, eFileElementJustification.Right, 1952, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163q", "FK31223", 17, eFileElementJustification.Right, 1953, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164q", "FK31224", 17, eFileElementJustification.Right, 1954, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165q", "FK31225", 17, eFileElementJustification.Right, 1955, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166q", "FK31226", 17, eFileElementJustification.Right, 1956, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167q", "FK31227", 17, eFileElementJustification.Right, 1957, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168q", "FK31228", 17, eFileElementJustification.Right, 1958, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169q", "FK31229", 17, eFileElementJustification.Right, 1959, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145r", "FK31203", 18, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1960, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146r", "FK31204", 18, eFileElementJustification.Right, 1963, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147r", "FK31205", 18, eFileElementJustification.Right, 1964, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148r", "FK31206", 18, eFileElementJustification.Right, 1965, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149r", "FK31207", 18, eFileElementJustification.Right, 1966, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150r", "FK31208", 18, eFileElementJustification.Right, 1967, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151r", "FK31209", 18, eFileElementJustification.Right, 1968, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152r", "FK31210", 18, eFileElementJustification.Right, 1969, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153r", "FK31211", 18, eFileElementJustification.Right, 1970, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154r", "FK31212", 18, eFileElementJustification.Right, 1971, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155r", "FK31213", 18, eFileElementJustification.Right, 1972, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156r", "FK31214", 18, eFileElementJustification.Right, 1973, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157r", "FK31215", 18, eFileElementJustification.Right, 1974, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158r", "FK31216", 18, eFileElementJustification.Right, 1975, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159r", "FK31217", 18, eFileElementJustification.Right, 1976, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160r", "FK31218", 18, eFileElementJustification.Right, 1977, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161r", "FK31219", 18, eFileElementJustification.Right, 1978, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162r", "FK31220", 18, eFileElementJustification.Right, 1979, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163r", "FK31223", 18, eFileElementJustification.Right, 1980, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164r", "FK31224", 18, eFileElementJustification.Right, 1981, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165r", "FK31225", 18, eFileElementJustification.Right, 1982, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166r", "FK31226", 18, eFileElementJustification.Right, 1983, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167r", "FK31227", 18, eFileElementJustification.Right, 1984, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168r", "FK31228", 18, eFileElementJustification.Right, 1985, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169r", "FK31229", 18, eFileElementJustification.Right, 1986, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145s", "FK31203", 19, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1987, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146s", "FK31204", 19, eFileElementJustification.Right, 1990, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147s", "FK31205", 19, eFileElementJustification.Right, 1991, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148s", "FK31206", 19, eFileElementJustification.Right, 1992, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149s", "FK31207", 19, eFileElementJustification.Right, 1993, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150s", "FK31208", 19, eFileElementJustification.Right, 1994, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151s", "FK31209", 19, eFileElementJustification.Right, 1995, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152s", "FK31210", 19, eFileElementJustification.Right, 1996, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153s", "FK31211", 19, eFileElementJustification.Right, 1997, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154s", "FK31212", 19, eFileElementJustification.Right, 1998, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155s", "FK31213", 19, eFileElementJustification.Right, 1999, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156s", "FK31214", 19, eFileElementJustification.Right, 2000, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157s", "FK31215", 19, eFileElementJustification.Right, 2001, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158s", "FK31216", 19, eFileElementJustification.Right, 2002, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159s", "FK31217", 19, eFileElementJustification.Right, 2003, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160s", "FK31218", 19, eFileElementJustification.Right, 2004, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161s", "FK31219", 19, eFileElementJustification.Right, 2005, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162s", "FK31220", 19, eFileElementJustification.Right, 2006, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163s", "FK31223", 19, eFileElementJustification.Right, 2007, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164s", "FK31224", 19, eFileElementJustification.Right, 2008, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165s", "FK31225", 19, eFileElementJustification.Right, 2009, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166s", "FK31226", 19, eFileElementJustification.Right, 2010, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167s", "FK31227", 19, eFileElementJustification.Right, 2011, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168s", "FK31228", 19, eFileElementJustification.Right, 2012, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169s", "FK31229", 19, eFileElementJustification.Right, 2013, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145t", "FK31203", 20, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2014, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146t", "FK31204", 20, eFileElementJustification.Right, 2017, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147t", "FK31205", 20, eFileElementJustification.Right, 2018, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148t", "FK31206", 20, eFileElementJustification.Right, 2019, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149t", "FK31207", 20, eFileElementJustification.Right, 2020, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150t", "FK31208", 20, eFileElementJustification.Right, 2021, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151t", "FK31209", 20, eFileElementJustification.Right, 2022, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152t", "FK31210", 20, eFileElementJustification.Right, 2023, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153t", "FK31211", 20, eFileElementJustification.Right, 2024, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154t", "FK31212", 20, eFileElementJustification.Right, 2025, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155t", "FK31213", 20, eFileElementJustification.Right, 2026, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156t", "FK31214", 20, eFileElementJustification.Right, 2027, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157t", "FK31215", 20, eFileElementJustification.Right, 2028, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158t", "FK31216", 20, eFileElementJustification.Right, 2029, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159t", "FK31217", 20, eFileElementJustification.Right, 2030, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160t", "FK31218", 20, eFileElementJustification.Right, 2031, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161t", "FK31219", 20, eFileElementJustification.Right, 2032, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162t", "FK31220", 20, eFileElementJustification.Right, 2033, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163t", "FK31223", 20, eFileElementJustification.Right, 2034, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164t", "FK31224", 20, eFileElementJustification.Right, 2035, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165t", "FK31225", 20, eFileElementJustification.Right, 2036, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166t", "FK31226", 20, eFileElementJustification.Right, 2037, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167t", "FK31227", 20, eFileElementJustification.Right, 2038, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168t", "FK31228", 20, eFileElementJustification.Right, 2039, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169t", "FK31229", 20, eFileElementJustification.Right, 2040, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145u", "FK31203", 21, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2041, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146u", "FK31204", 21, eFileElementJustification.Right, 2044, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147u", "FK31205", 21, eFileElementJustification.Right, 2045, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148u", "FK31206", 21, eFileElementJustification.Right, 2046, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149u", "FK31207", 21, eFileElementJustification.Right, 2047, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150u", "FK31208", 21, eFileElementJustification.Right, 2048, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151u", "FK31209", 21, eFileElementJustification.Right, 2049, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152u", "FK31210", 21, eFileElementJustification.Right, 2050, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153u", "FK31211", 21, eFileElementJustification.Right, 2051, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154u", "FK31212", 21, eFileElementJustification.Right, 2052, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155u", "FK31213", 21, eFileElementJustification.Right, 2053, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156u", "FK31214", 21, eFileElementJustification.Right, 2054, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157u", "FK31215", 21, eFileElementJustification.Right, 2055, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158u", "FK31216", 21, eFileElementJustification.Right, 2056, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159u", "FK31217", 21, eFileElementJustification.Right, 2057, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160u", "FK31218", 21, eFileElementJustification.Right, 2058, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161u", "FK31219", 21, eFileElementJustification.Right, 2059, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162u", "FK31220", 21, eFileElementJustification.Right, 2060, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163u", "FK31223", 21, eFileElementJustification.Right, 2061, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164u", "FK31224", 21, eFileElementJustification.Right, 2062, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165u", "FK31225", 21, eFileElementJustification.Right, 2063, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166u", "FK31226", 21, eFileElementJustification.Right, 2064, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167u", "FK31227", 21, eFileElementJustification.Right, 2065, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168u", "FK31228", 21, eFileElementJustification.Right, 2066, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169u", "FK31229", 21, eFileElementJustification.Right, 2067, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145v", "FK31203", 22, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2068, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146v", "FK31204", 22, eFileElementJustification.Right, 2071, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147v", "FK31205", 22, eFileElementJustification.Right, 2072, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148v", "FK31206", 22, eFileElementJustification.Right, 2073, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149v", "FK31207", 22, eFileElementJustification.Right, 2074, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150v", "FK31208", 22, eFileElementJustification.Right, 2075, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151v", "FK31209", 22, eFileElementJustification.Right, 2076, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152v", "FK31210", 22, eFileElementJustification.Right, 2077, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153v", "FK31211", 22, eFileElementJustification.Right, 2078, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154v", "FK31212", 22, eFileElementJustification.Right, 2079, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155v", "FK31213", 22, eFileElementJustification.Right, 2080, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156v", "FK31214", 22, eFileElementJustification.Right, 2081, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157v", "FK31215", 22, eFileElementJustification.Right, 2082, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158v", "FK31216", 22, eFileElementJustification.Right, 2083, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159v", "FK31217", 22, eFileElementJustification.Right, 2084, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160v", "FK31218", 22, eFileElementJustification.Right, 2085, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161v", "FK31219", 22, eFileElementJustification.Right, 2086, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162v", "FK31220", 22, eFileElementJustification.Right, 2087, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163v", "FK31223", 22, eFileElementJustification.Right, 2088, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164v", "FK31224", 22, eFileElementJustification.Right, 2089, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165v", "FK31225", 22, eFileElementJustification.Right, 2090, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166v", "FK31226", 22, eFileElementJustification.Right, 2091, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167v", "FK31227", 22, eFileElementJustification.Right, 2092, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168v", "FK31228", 22, eFileElementJustification.Right, 2093, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169v", "FK31229", 22, eFileElementJustification.Right, 2094, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145w", "FK31203", 23, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2095, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146w", "FK31204", 23, eFileElementJustification.Right, 2098, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147w", "FK31205", 23, eFileElementJustification.Right, 2099, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148w", "FK31206", 23, eFileElementJustification.Right, 2100, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149w", "FK31207", 23, eFileElementJustification.Right, 2101, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150w", "FK31208", 23, eFileElementJustification.Right, 2102, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151w", "FK31209", 23, eFileElementJustification.Right, 2103, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152w", "FK31210", 23, eFileElementJustification.Right, 2104, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153w", "FK31211", 23, eFileElementJustification.Right, 2105, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154w", "FK31212", 23, eFileElementJustification.Right, 2106, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155w", "FK31213", 23, eFileElementJustification.Right, 2107, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156w", "FK31214", 23, eFileElementJustification.Right, 2108, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157w", "FK31215", 23, eFileElementJustification.Right, 2109, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158w", "FK31216", 23, eFileElementJustification.Right, 2110, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159w", "FK31217", 23, eFileElementJustification.Right, 2111, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160w", "FK31218", 23, eFileElementJustification.Right, 2112, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161w", "FK31219", 23, eFileElementJustification.Right, 2113, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162w", "FK31220", 23, eFileElementJustification.Right, 2114, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163w", "FK31223", 23, eFileElementJustification.Right, 2115, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164w", "FK31224", 23, eFileElementJustification.Right, 2116, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165w", "FK31225", 23, eFileElementJustification.Right, 2117, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166w", "FK31226", 23, eFileElementJustification.Right, 2118, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167w", "FK31227", 23, eFileElementJustification.Right, 2119, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168w", "FK31228", 23, eFileElementJustification.Right, 2120, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169w", "FK31229", 23, eFileElementJustification.Right, 2121, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("145x", "FK31203", 24, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2122, 3));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("146x", "FK31204", 24, eFileElementJustification.Right, 2125, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147x", "FK31205", 24, eFileElementJustification.Right, 2126, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("148x", "FK31206", 24, eFileElementJustification.Right, 2127, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("149x", "FK31207", 24, eFileElementJustification.Right, 2128, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("150x", "FK31208", 24, eFileElementJustification.Right, 2129, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("151x", "FK31209", 24, eFileElementJustification.Right, 2130, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("152x", "FK31210", 24, eFileElementJustification.Right, 2131, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("153x", "FK31211", 24, eFileElementJustification.Right, 2132, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("154x", "FK31212", 24, eFileElementJustification.Right, 2133, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("155x", "FK31213", 24, eFileElementJustification.Right, 2134, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("156x", "FK31214", 24, eFileElementJustification.Right, 2135, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("157x", "FK31215", 24, eFileElementJustification.Right, 2136, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("158x", "FK31216", 24, eFileElementJustification.Right, 2137, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("159x", "FK31217", 24, eFileElementJustification.Right, 2138, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("160x", "FK31218", 24, eFileElementJustification.Right, 2139, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("161x", "FK31219", 24, eFileElementJustification.Right, 2140, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("162x", "FK31220", 24, eFileElementJustification.Right, 2141, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("163x", "FK31223", 24, eFileElementJustification.Right, 2142, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("164x", "FK31224", 24, eFileElementJustification.Right, 2143, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("165x", "FK31225", 24, eFileElementJustification.Right, 2144, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("166x", "FK31226", 24, eFileElementJustification.Right, 2145, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("167x", "FK31227", 24, eFileElementJustification.Right, 2146, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("168x", "FK31228", 24, eFileElementJustification.Right, 2147, 1));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("169x", "FK31229", 24, eFileElementJustification.Right, 2148, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("145y", "FK31203", 25, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2149, 3));

            // 178	Retired	ST Held Indicator	
            listFE.Include(new cFixLenElement("146y", "FK31204", 25, eFileElementJustification.Right, 2152, 1));

            // 179	Retired	ST Rate 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("147y", "FK31205", 25, eFileElementJustification.Right, 2153, 1));

            // 180	Retired	ST Stipend 1	Missing attribute Participation.Activity.FinanceActivity.Finance.FinancePriceChange_V20.PriceChange
            listFE.Include(new cFixLenElement("148y", "FK31206", 25, eFileElementJustification.Right, 2154, 1));

            // 181	Retired	ST Stipend 2	
            listFE.Include(new cFixLenElement("149y", "FK31207", 25, eFileElementJustification.Right, 2155, 1));

            // 182	Retired	ST Rate 3	
            listFE.Include(new cFixLenElement("150y", "FK31208", 25, eFileElementJustification.Right, 2156, 1));

            // 183	Retired	ST Stipend 3	
            listFE.Include(new cFixLenElement("151y", "FK31209", 25, eFileElementJustification.Right, 2157, 1));

            // 184	Retired	ST Rate 4	
            listFE.Include(new cFixLenElement("152y", "FK31210", 25, eFileElementJustification.Right, 2158, 1));

            // 185	Retired	ST Stipend 4	
            listFE.Include(new cFixLenElement("153y", "FK31211", 25, eFileElementJustification.Right, 2159, 1));

            // 186	Retired	ST Rate 5	
            listFE.Include(new cFixLenElement("154y", "FK31212", 25, eFileElementJustification.Right, 2160, 1));

            // 187	Retired	ST Stipend 5	
            listFE.Include(new cFixLenElement("155y", "FK31213", 25, eFileElementJustification.Right, 2161, 1));

            // 188	Retired	ST Rate 6	
            listFE.Include(new cFixLenElement("156y", "FK31214", 25, eFileElementJustification.Right, 2162, 1));

            // 189	Retired	ST Stipend 6	
            listFE.Include(new cFixLenElement("157y", "FK31215", 25, eFileElementJustification.Right, 2163, 1));

            // 190	Retired	ST Rate 7	
            listFE.Include(new cFixLenElement("158y", "FK31216", 25, eFileElementJustification.Right, 2164, 1));

            // 191	Retired	ST Stipend 7	
            listFE.Include(new cFixLenElement("159y", "FK31217", 25, eFileElementJustification.Right, 2165, 1));

            // 192	Retired	ST Rate 8	
            listFE.Include(new cFixLenElement("160y", "FK31218", 25, eFileElementJustification.Right, 2166, 1));

            // 193	Retired	ST Stipend 8	
            listFE.Include(new cFixLenElement("161y", "FK31219", 25, eFileElementJustification.Right, 2167, 1));

            // 194	Retired	ST Initial Date	
            listFE.Include(new cFixLenElement("162y", "FK31220", 25, eFileElementJustification.Right, 2168, 1));

            // 195	Retired	ST Initial Adj Flag	
            listFE.Include(new cFixLenElement("163y", "FK31223", 25, eFileElementJustification.Right, 2169, 1));

            // 196	Retired	ST Final Date	
            listFE.Include(new cFixLenElement("164y", "FK31224", 25, eFileElementJustification.Right, 2170, 1));

            // 197	Retired	ST Final Adj Flag	
            listFE.Include(new cFixLenElement("165y", "FK31225", 25, eFileElementJustification.Right, 2171, 1));

            // 198	Retired	ST Ending Code	Missing attribute Participation.Activity.FinanceActivity.Finance.FinanceParticipation.Function
            listFE.Include(new cFixLenElement("166y", "FK31226", 25, eFileElementJustification.Right, 2172, 1));

            // 199	Retired	ST FTE Units	
            listFE.Include(new cFixLenElement("167y", "FK31227", 25, eFileElementJustification.Right, 2173, 1));

            // 200	Retired	ST FTE Overrride Flag	
            listFE.Include(new cFixLenElement("168y", "FK31228", 25, eFileElementJustification.Right, 2174, 1));

            // 177	Retired	ST Type	
            listFE.Include(new cFixLenElement("169y", "FK31229", 25, eFileElementJustification.Right, 2175, 1));

            // 201	Retired	Error Message Code	Missing attribute 
            //201b	Retired	Reporting Client Code for Financial Unit Number
            // 202	Retired	Ministry Edit Extension	
            listFE.Include(new cFixLenElement("170", "FK32014", 1, eFileElementFormat.NoZero, eFileElementDataType.Numeric, eFileElementJustification.Right, 2176, 2));

            // 203	Retired	Acknowledge Flag	
            listFE.Include(new cFixLenElement("171a", "FK32015", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2178, 1));

            // 204	Retired	Reason for Rejection	
            listFE.Include(new cFixLenElement("172a", "FK32016", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.Right, 2179, 2));

            // 203	Retired	Acknowledge Flag	
            listFE.Include(new cFixLenElement("171b", "FK32017", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2181, 1));

            // 204	Retired	Reason for Rejection	
            listFE.Include(new cFixLenElement("172b", "FK32018", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.Right, 2182, 2));

            // 203	Retired	Acknowledge Flag	
            listFE.Include(new cFixLenElement("171c", "FK32019", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2184, 1));

            // 204	Retired	Reason for Rejection	
            listFE.Include(new cFixLenElement("172c", "FK32020", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.Right, 2185, 2));

            // 203	Retired	Acknowledge Flag	
            listFE.Include(new cFixLenElement("171d", "FK32021", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2187, 1));

            // 204	Retired	Reason for Rejection	
            listFE.Include(new cFixLenElement("172d", "FK32022", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.Right, 2188, 2));

            // 205	Retired	Filler	
            listFE.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 2190, 24));

            // 206	Retired	LABEL_LAB_ORGANISM_IND Flag	
            listFE.Include(new cFixLenElement("177", "FK30924", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2214, 1));

            // 207	Retired	LABEL_LAB_ORGANISM2_IND Flag	
            listFE.Include(new cFixLenElement("178", "FK30928", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2215, 1));

            // 208	Retired	LABEL_LAB_ORGANISM3_IND Flag	
            listFE.Include(new cFixLenElement("179", "FK30932", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2216, 1));

            // 209	Retired	LABEL_LAB_ORGANISM4_IND Flag	
            listFE.Include(new cFixLenElement("180", "FK30936", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2217, 1));

            // 210	Retired	LABEL_LAB_ORGANISM5_IND Flag	
            listFE.Include(new cFixLenElement("181", "FK30940", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2218, 1));

            // 211	Retired	LABEL_LAB_ORGANISM6_IND Flag	
            listFE.Include(new cFixLenElement("182", "FK30944", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2219, 1));

            // 212	Retired	LABEL_LAB_ORGANISM7_IND Flag	
            listFE.Include(new cFixLenElement("183", "FK30948", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2220, 1));

            // 213	Retired	LABEL_LAB_ORGANISM8_IND Flag	
            listFE.Include(new cFixLenElement("184", "FK30952", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2221, 1));

            // 214	Retired	LABEL_LAB_ORGANISM9_IND Flag	
            listFE.Include(new cFixLenElement("185", "FK30956", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2222, 1));
            // There are six FK32565 occurrences of ten columns each, covering 2223 through 2282.
            listFE.Include(new cFixLenElement("173a", "FK32565", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2223, 10));
            // Occurrence 2 starts at 2223+10=2233.
            listFE.Include(new cFixLenElement("173b", "FK32565", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2233, 10));
            // Occurrence 3 starts at 2243.
            listFE.Include(new cFixLenElement("173c", "FK32565", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2243, 10));
            // Occurrence 4 starts at 2253.
            listFE.Include(new cFixLenElement("173d", "FK32565", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2253, 10));
            // Occurrence 5 starts at 2263.
            listFE.Include(new cFixLenElement("173e", "FK32565", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2263, 10));
            // Occurrence 6 starts at 2273 and ends at 2282.
            listFE.Include(new cFixLenElement("173f", "FK32565", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2273, 10));
            // There are six FK32566 occurrences of two columns each, starting right after the
            // FK32565 run at 2273+10=2283.
            listFE.Include(new cFixLenElement("175a", "FK32566", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2283, 2));
            // Occurrence 2 starts at 2283+2=2285.
            listFE.Include(new cFixLenElement("175b", "FK32566", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2285, 2));
            // Occurrence 3 starts at 2287.
            listFE.Include(new cFixLenElement("175c", "FK32566", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2287, 2));
            // Occurrence 4 starts at 2289.
            listFE.Include(new cFixLenElement("175d", "FK32566", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2289, 2));
            // Occurrence 5 starts at 2291.
            listFE.Include(new cFixLenElement("175e", "FK32566", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2291, 2));
            // Occurrence 6 starts at 2293 and ends at 2294, and the next field starts at 2295.
            listFE.Include(new cFixLenElement("175f", "FK32566", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2293, 2));

            // 219	Retired	Segdds Flag	
            listFE.Include(new cFixLenElement("186", "FK30124", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2295, 1));

            // 220	Retired	Proxy Registration Number Indicator	
            listFE.Include(new cFixLenElement("187", "FK30125", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2296, 1));

            // The returned list holds every element in the order it was added, and the last
            // element ends at column 2296.
            return listFE;
        }

    }

}
