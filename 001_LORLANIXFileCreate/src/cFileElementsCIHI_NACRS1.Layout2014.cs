
/*
 * Builds the fixed-width layout of a 2175-character record. One static method creates a
 * cFixLenElements, adds one cFixLenElement per field, and returns the whole set as IFileElements.
 * Each element carries a label, an FK key, a small integer that counts up through the copies of a
 * repeated group, a format (Space or Zero), a data type, a justification, a 1-based start and a
 * length. The Include calls run in ascending start order, and every field begins where the one
 * before it ends: the first takes 1 for 1 character and the last takes 2175 for 1. Repeated groups
 * are written out copy by copy rather than generated in a loop, and no state outlives a call.
 */
namespace LORLANIX.FileCreate {
  internal static partial class cFileElementsCIHI_NACRS1 {

    /// <summary>
    /// The method takes no input and allocates a new cFixLenElements on every call, so no two calls
    /// return the same object. The 2175 passed to the constructor equals the end of the last field:
    /// start 2175, length 1, counted 1-based and inclusive. Every start below is an absolute
    /// position, so widening or removing any field means shifting every later start by hand. For
    /// example, adding one character to 145a would move each later element up by one and push 169y
    /// to 2176, past the size given here.
    /// </summary>
    static private IFileElements Execute2014() {
      //CIHI Source: http://www.cihi.ca/CIHI-ext-portal/pdf/internet/NACRS_MAIN_2014_2015_EN
      //Date run: 1-Apr-2014, 9:22 AM
      //2175 chars.
      cFixLenElements xFileElements = new(2175);
      //Page 1
      //1	Unique Key	Programmer				Computer Generated	eMedicalFileCache	1	1
      xFileElements.Include(new cFixLenElement("", "FK30009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1, intLength: 1));
      //2	Abstractor Personnel Number	11A) Abstractor Information			FK30014	eMedicalFileCache	2	2
      xFileElements.Include(new cFixLenElement("00A", "FK30014", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, intLength: 2));
      //3	Abstractor Year	11B) Abstractor Information			FK30015	eMedicalFileCache	4	5
      xFileElements.Include(new cFixLenElement("00B", "FK30015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, intLength: 5));
      //4	Abstractor Day	11C) Abstractor Information			FK30016	eMedicalFileCache	9	4
      xFileElements.Include(new cFixLenElement("00C", "FK30016", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.None, 9, intLength: 4));
      //5	Reviewer Personnel Number	11D) Reviewer Information			FK30017	eMedicalFileCache	13	2
      xFileElements.Include(new cFixLenElement("00D", "FK30017", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 13, intLength: 2));
      //6	Reviewer Year	11E) Reviewer Information			FK30020	eMedicalFileCache	15	7
      xFileElements.Include(new cFixLenElement("00E", "FK30020", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 15, intLength: 7));
      //7	Reviewer Day	11F) Reviewer Information			FK30021	eMedicalFileCache	22	2
      xFileElements.Include(new cFixLenElement("00F", "FK30021", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 22, intLength: 2));
      //8	Health Record Number	Client Information		Right	FK30022	eMedicalFileCache	24	10
      xFileElements.Include(new cFixLenElement("01", "FK30022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 24, intLength: 10));
      //9	Province/Territory of Record	Client Information			FK30102	eMedicalFileCache	34	12
      xFileElements.Include(new cFixLenElement("02", "FK30102", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 34, intLength: 12));
      //10	Postal Code	Client Information			FK30104	eMedicalFileCache	46	2
      xFileElements.Include(new cFixLenElement("03", "FK30104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 46, intLength: 2));
      //11	Date of Birth	Client Information		None	FK30105	eMedicalFileCache	48	2
      xFileElements.Include(new cFixLenElement("04", "FK30105", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 48, intLength: 2));
      //12	Year of Birth	Client Information				FK30106	eMedicalFileCache	50	6
      xFileElements.Include(new cFixLenElement("05", "FK30106", 1, jst: eFileElementJustification.Right, intStart: 50, intLength: 6));
      //13	Sex	Client Information				FK30107	eMedicalFileCache	56	7
      xFileElements.Include(new cFixLenElement("06", "FK30107", 1, jst: eFileElementJustification.Right, intStart: 56, intLength: 7));
      //14	Type of Federal Health Registration	Client Information				FK30108	eMedicalFileCache	63	1
      xFileElements.Include(new cFixLenElement("07", "FK30108", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 63, intLength: 1));
      //15	Status Date	Client Information				FK30109	eMedicalFileCache	64	8
      xFileElements.Include(new cFixLenElement("08", "FK30109", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 64, intLength: 8));
      //16	All Products and Services	Client Information		None	FK30110	eMedicalFileCache	72	1
      xFileElements.Include(new cFixLenElement("09", "FK30110", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 72, intLength: 1));
      //17	ED Length of Stay Contributing Factor			None	FK30402	eMedicalFileCache	73	1
      xFileElements.Include(new cFixLenElement("10", "FK30402", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 73, intLength: 1));
      //18	Admission Reason	ED History	Dynamic Program Data			FK30403	eMedicalFileCache	74	12
      xFileElements.Include(new cFixLenElement("11", "FK30403", 1, jst: eFileElementJustification.Right, intStart: 74, intLength: 12));
      //19	Admission Reason Other		Right			FK30404	eMedicalFileCache	86	3
      xFileElements.Include(new cFixLenElement("12", "FK30404", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 86, intLength: 3));
      //20	Admission Transfer From	ED History	Dynamic Program Data			FK30405	eMedicalFileCache	89	9
      xFileElements.Include(new cFixLenElement("13", "FK30405", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 89, intLength: 9));
      //21	Time Frame			None	FK30202	eMedicalFileCache	98	1
      xFileElements.Include(new cFixLenElement("14", "FK30202", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 98, intLength: 1));
      //22	Disposition Current Date	Disposition Information		None	FK30203	eMedicalFileCache	99	11
      xFileElements.Include(new cFixLenElement("15", "FK30203", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 99, intLength: 11));
      //23	Primary Treatment Team			None	FK30111	eMedicalFileCache	110	1
      xFileElements.Include(new cFixLenElement("16", "FK30111", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 110, intLength: 1));
      //24	Discharge Follow-up Arranged	Disposition Information		None	FK30112	eMedicalFileCache	111	1
      xFileElements.Include(new cFixLenElement("17", "FK30112", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 111, intLength: 1));
      //25	Brief Emergency Visit	ED History	Disposition Information		Brief ED Visit	FK30406	eMedicalFileCache	112	1
      xFileElements.Include(new cFixLenElement("18", "FK30406", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 112, intLength: 1));
      //26	Visit ID Preceding ED Revisit	ED History	Disposition Information			FK30407	eMedicalFileCache	113	1
      xFileElements.Include(new cFixLenElement("19", "FK30407", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 113, intLength: 1));
      //27	Patient Transferred From Other Care	ED History	Disposition Information		None	FK30408	eMedicalFileCache	114	1
      xFileElements.Include(new cFixLenElement("20", "FK30408", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 114, intLength: 1));
      //28	Disposition Unplanned Return	Disposition Information		None	FK30113	eMedicalFileCache	115	1
      xFileElements.Include(new cFixLenElement("21", "FK30113", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 115, intLength: 1));
      //29	Discharge Date	Disposition Information			FK30204	eMedicalFileCache	116	8
      xFileElements.Include(new cFixLenElement("22", "FK30204", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 116, intLength: 8));
      //30	Discharge Time	Disposition Information			FK30205	eMedicalFileCache	124	4
      xFileElements.Include(new cFixLenElement("23", "FK30205", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 124, intLength: 4));
      //31	Completion Date	Completion Information			FK30206	eMedicalFileCache	128	8
      xFileElements.Include(new cFixLenElement("24", "FK30206", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 128, intLength: 8));
      //32	Completion Time	Completion Information			FK30207	eMedicalFileCache	136	4
      xFileElements.Include(new cFixLenElement("25", "FK30207", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 136, intLength: 4));
      //33	Patient Admitted to Hospital	Disposition Information		None	FK30209	eMedicalFileCache	140	1
      xFileElements.Include(new cFixLenElement("26", "FK30209", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 140, intLength: 1));
      //34	Discharge Date	Disposition Information			FK30210	eMedicalFileCache	141	8
      xFileElements.Include(new cFixLenElement("27", "FK30210", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 141, intLength: 8));
      //35	Discharge Time	Disposition Information			FK30211	eMedicalFileCache	149	4
      xFileElements.Include(new cFixLenElement("28", "FK30211", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 149, intLength: 4));
      //36	Initial Assessment Date	Medical Staff Care Provider			FK30502	eMedicalFileCache	153	8
      xFileElements.Include(new cFixLenElement("29", "FK30502", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 153, intLength: 8));
      //37	Initial Assessment Time	Medical Staff Care Provider			FK30503	eMedicalFileCache	161	4
      xFileElements.Include(new cFixLenElement("30", "FK30503", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 161, intLength: 4));
      //38	Wait less than 15 Minutes	ED History			None	FK30212	eMedicalFileCache	165	2
      xFileElements.Include(new cFixLenElement("31", "FK30212", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 165, intLength: 2));
      //39	Injury lacking vital signs	Pre-ED Care			None	FK30213	eMedicalFileCache	167	5
      xFileElements.Include(new cFixLenElement("32", "FK30213", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 167, intLength: 5));
      //40	Arrival Date	ED History	Pre-ED Care			FK30505	eMedicalFileCache	172	8
      xFileElements.Include(new cFixLenElement("33", "FK30505", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 172, intLength: 8));
      //41	Arrival Time	ED History	Pre-ED Care			FK30506	eMedicalFileCache	180	4
      xFileElements.Include(new cFixLenElement("34", "FK30506", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 180, intLength: 4));
      //42	Most Responsible Diagnosis Service	Diagnostic Information		None	FK30409	eMedicalFileCache	184	2
      xFileElements.Include(new cFixLenElement("35", "FK30409", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 184, intLength: 2));
      //43	Arrival Date		Pre-ED Care			Not Recorded - no sources	186	8
      xFileElements.Include(new cFixLenElement("36", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 186, intLength: 8));
      //44	Arrival Time		Pre-ED Care			Not Recorded - no sources	194	4
      xFileElements.Include(new cFixLenElement("37", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 194, intLength: 4));
      //45	Most Responsible Consultation	ED History				FK30302	eMedicalFileCache	198	2
      xFileElements.Include(new cFixLenElement("38", "FK30302", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 198, intLength: 2));
      //46	Time Triaged	ED History				FK30303	eMedicalFileCache	200	5
      xFileElements.Include(new cFixLenElement("39", "FK30303", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 200, intLength: 5));
      //47a	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40a", "FK30603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 205, intLength: 1));
      //48a	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	206	5
      xFileElements.Include(new cFixLenElement("41a", "FK30605", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 206, intLength: 5));
      //49a	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	211	15
      xFileElements.Include(new cFixLenElement("42a", "FK30604", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 211, intLength: 15));

      //PAGE 2
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40b", "FK30603", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 226, intLength: 1));
      //48b	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	227	5
      xFileElements.Include(new cFixLenElement("41b", "FK30605", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 227, intLength: 5));
      //49b	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	232	15
      xFileElements.Include(new cFixLenElement("42b", "FK30604", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 232, intLength: 15));
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40c", "FK30603", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 247, intLength: 1));
      //48c	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	248	5
      xFileElements.Include(new cFixLenElement("41c", "FK30605", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 248, intLength: 5));
      //49c	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	253	15
      xFileElements.Include(new cFixLenElement("42c", "FK30604", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 253, intLength: 15));
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40d", "FK30603", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 268, intLength: 1));
      //48d	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	269	5
      xFileElements.Include(new cFixLenElement("41d", "FK30605", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 269, intLength: 5));
      //49d	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	274	15
      xFileElements.Include(new cFixLenElement("42d", "FK30604", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 274, intLength: 15));
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40e", "FK30603", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 289, intLength: 1));
      //48e	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	290	5
      xFileElements.Include(new cFixLenElement("41e", "FK30605", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 290, intLength: 5));
      //49e	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	295	15
      xFileElements.Include(new cFixLenElement("42e", "FK30604", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 295, intLength: 15));
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40f", "FK30603", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 310, intLength: 1));
      //48f	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	311	5
      xFileElements.Include(new cFixLenElement("41f", "FK30605", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 311, intLength: 5));
      //49f	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	316	15
      xFileElements.Include(new cFixLenElement("42f", "FK30604", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 316, intLength: 15));
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40g", "FK30603", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 331, intLength: 1));
      //48g	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	332	5
      xFileElements.Include(new cFixLenElement("41g", "FK30605", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 332, intLength: 5));
      //49g	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	337	15
      xFileElements.Include(new cFixLenElement("42g", "FK30604", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 337, intLength: 15));
      //47b	ED Re-visit			Diagnostic Information		None	FK30603	eMedicalFileCache	205	1
      xFileElements.Include(new cFixLenElement("40h", "FK30603", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 352, intLength: 1));
      //48h	Cost by RAW Method	Physician Billing Information		Right	FK30605	eMedicalFileCache	353	5
      xFileElements.Include(new cFixLenElement("41h", "FK30605", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 353, intLength: 5));
      //49h	Pseudo Diagnosis Code	Physician Billing Information		Right	FK30604	eMedicalFileCache	358	15
      xFileElements.Include(new cFixLenElement("42h", "FK30604", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 358, intLength: 15));
      //50	Acuity			None	FK30703	eMedicalFileCache	373	1
      xFileElements.Include(new cFixLenElement("43", "FK30703", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 373, intLength: 1));
      //51	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	374	7
      xFileElements.Include(new cFixLenElement("44", "FK30704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 374, intLength: 7));

      //52a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	381	1
      xFileElements.Include(new cFixLenElement("43a", "FK30703", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 381, intLength: 1));
      //52b	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	382	7
      xFileElements.Include(new cFixLenElement("45a", "FK30704", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 382, intLength: 7));
      //53a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	389	1
      xFileElements.Include(new cFixLenElement("43b", "FK30703", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 389, intLength: 1));
      //53b	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	390	7
      xFileElements.Include(new cFixLenElement("45b", "FK30704", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 390, intLength: 7));
      //54a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	397	1
      xFileElements.Include(new cFixLenElement("43c", "FK30703", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 397, intLength: 1));
      //54b	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	398	7
      xFileElements.Include(new cFixLenElement("45c", "FK30704", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 398, intLength: 7));
      //55a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	405	1
      xFileElements.Include(new cFixLenElement("43d", "FK30703", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 405, intLength: 1));
      //55b	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	406	7
      xFileElements.Include(new cFixLenElement("45d", "FK30704", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 406, intLength: 7));
      //56a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	413	1
      xFileElements.Include(new cFixLenElement("43e", "FK30703", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 413, intLength: 1));
      //56b	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	414	7
      xFileElements.Include(new cFixLenElement("45e", "FK30704", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 414, intLength: 7));
      //57a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	421	1
      xFileElements.Include(new cFixLenElement("43f", "FK30703", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 421, intLength: 1));
      //57b	Non-Nursing Service Hours	Triage Information		Left	FK30704	eMedicalFileCache	422	7
      xFileElements.Include(new cFixLenElement("45f", "FK30704", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 422, intLength: 7));
      //58a	Monitored Aids	Triage Information			FK30703	eMedicalFileCache	429	1
      xFileElements.Include(new cFixLenElement("43g", "FK30703", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 429, intLength: 1));
      //58b	Non-Nursing Service Hours	Triage Information		None	FK30704	eMedicalFileCache	430	7
      xFileElements.Include(new cFixLenElement("45g", "FK30704", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 430, intLength: 7));
      //59a	Monitored Aids	Triage Information			Computer Generated	Triage	eMedicalFileCache	437	1
      xFileElements.Include(new cFixLenElement("43h", "FK30703", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 437, intLength: 1));
      //59b	Non-Nursing Service Hours	Triage Information		None	FK30704	Right	445
      xFileElements.Include(new cFixLenElement("45h", "FK30704", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 438, intLength: 7));
      //60a	Monitored Aids	Triage Information			Computer Generated	Triage	eMedicalFileCache	445	1
      xFileElements.Include(new cFixLenElement("43i", "FK30703", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 445, intLength: 1));
      //60b	Non-Nursing Service Hours	Triage Information		None	FK30704	Right	5
      xFileElements.Include(new cFixLenElement("45i", "FK30704", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 446, intLength: 7));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("46", "FK30806", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 453, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48", "FK30808", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 463, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49", "FK30809", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 465, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50", "FK30810", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 467, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51", "FK30822", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 469, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 473, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55", "FK30814", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 475, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56", "FK30815", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 476, intLength: 5));

      //PAGE 3
      //Page 3
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47a", "FK30806", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 481, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48a", "FK30808", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 491, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49a", "FK30809", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 493, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50a", "FK30810", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 495, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51a", "FK30822", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 497, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52a", "FK30811", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 501, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55a", "FK30814", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 503, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56a", "FK30815", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 504, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47b", "FK30806", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 509, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48b", "FK30808", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 519, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49b", "FK30809", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 521, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50b", "FK30810", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 523, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51b", "FK30822", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 525, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52b", "FK30811", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 529, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55b", "FK30814", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 531, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56b", "FK30815", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 532, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47c", "FK30806", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 537, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48c", "FK30808", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 547, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49c", "FK30809", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 549, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50c", "FK30810", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 551, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51c", "FK30822", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 553, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52c", "FK30811", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 557, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55c", "FK30814", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 559, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56c", "FK30815", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 560, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47d", "FK30806", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 565, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48d", "FK30808", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 575, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49d", "FK30809", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 577, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50d", "FK30810", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 579, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51d", "FK30822", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 581, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52d", "FK30811", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 585, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55d", "FK30814", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 587, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56d", "FK30815", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 588, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47e", "FK30806", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 593, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48e", "FK30808", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 603, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49e", "FK30809", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 605, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50e", "FK30810", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 607, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51e", "FK30822", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 609, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52e", "FK30811", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 613, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55e", "FK30814", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 615, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56e", "FK30815", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 616, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47f", "FK30806", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 621, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48f", "FK30808", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 631, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49f", "FK30809", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 633, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50f", "FK30810", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 635, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51f", "FK30822", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 637, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52f", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 641, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55f", "FK30814", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 643, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56f", "FK30815", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 644, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47g", "FK30806", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 649, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48g", "FK30808", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 659, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49g", "FK30809", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 661, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50g", "FK30810", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 663, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51g", "FK30822", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 665, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52g", "FK30811", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 669, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55g", "FK30814", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 671, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56g", "FK30815", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 672, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47h", "FK30806", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 677, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48h", "FK30808", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 687, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49h", "FK30809", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 689, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50h", "FK30810", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 691, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51h", "FK30822", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 693, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52h", "FK30811", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 697, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55h", "FK30814", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 699, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56h", "FK30815", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 700, intLength: 5));
      //61	Mental Health Care Hours		None		Not Recorded - no sources	453	10
      xFileElements.Include(new cFixLenElement("47i", "FK30806", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 705, intLength: 10));
      //63	Length of Stay in ED			Right	FK30808	eMedicalFileCache	463	2
      xFileElements.Include(new cFixLenElement("48i", "FK30808", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 715, intLength: 2));
      //64	Adjusted Length of Stay	Dynamic Program Data		Right	FK30809	eMedicalFileCache	465	2
      xFileElements.Include(new cFixLenElement("49i", "FK30809", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 717, intLength: 2));
      //65	ED Length of Stay	Dynamic Program Data		Right	FK30810	eMedicalFileCache	467	2
      xFileElements.Include(new cFixLenElement("50i", "FK30810", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 719, intLength: 2));
      //66	ED Total Time Spent	Medical Staff Care Provider			FK30822	eMedicalFileCache	469	4
      xFileElements.Include(new cFixLenElement("51i", "FK30822", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 721, intLength: 4));
      //67	Discharge Follow-up Status	Disposition Information		None	FK30811	eMedicalFileCache	473	2
      xFileElements.Include(new cFixLenElement("52i", "FK30811", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 725, intLength: 2));
      //68	Urgency	Time in Process	Triage Information	Dynamic Program Data	None	FK30814	eMedicalFileCache	475	1
      xFileElements.Include(new cFixLenElement("55i", "FK30814", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 727, intLength: 1));
      //69	Maximum Time to See MD	Time In Process Off Clock			Time to See	FK30815	eMedicalFileCache	476	5
      xFileElements.Include(new cFixLenElement("56i", "FK30815", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 728, intLength: 5));

      //Page 4

      //70a	Other Security Risk Factor	Triage Information			FK30813	eMedicalFileCache	733	1
      xFileElements.Include(new cFixLenElement("53a", "FK30813", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 733, intLength: 1));
      //70b	Other Security Risk Factor	Triage Information			FK30813	eMedicalFileCache	734	1
      xFileElements.Include(new cFixLenElement("53b", "FK30813", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 734, intLength: 1));
      //70c	Other Security Risk Factor	Triage Information			FK30813	eMedicalFileCache	735	1
      xFileElements.Include(new cFixLenElement("53c", "FK30813", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 735, intLength: 1));
      //70d	Other Security Risk Factor	Triage Information			FK30813	eMedicalFileCache	736	1
      xFileElements.Include(new cFixLenElement("53d", "FK30813", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 736, intLength: 1));
      //70e	Other Security Risk Factor	Triage Information			FK30813	eMedicalFileCache	737	1
      xFileElements.Include(new cFixLenElement("53e", "FK30813", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 737, intLength: 1));
      //71a	Triage Discontinued			None	FK32104	eMedicalFileCache	738		1				
      xFileElements.Include(new cFixLenElement("54", "FK32104", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 738, intLength: 1));
      //72	Late Entry Indicator			None	FK30902	eMedicalFileCache	739	1
      xFileElements.Include(new cFixLenElement("57", "FK30902", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 739, intLength: 1));
      //73	Manual Entry Indicator			None	FK30903	eMedicalFileCache	740	1
      xFileElements.Include(new cFixLenElement("58", "FK30903", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 740, intLength: 1));
      //74	Physician Review Indicator			None	FK30907	eMedicalFileCache	741	1
      xFileElements.Include(new cFixLenElement("59", "FK30907", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 741, intLength: 1));
      //75	Pseudo Facility Indicator			None	FK30911	eMedicalFileCache	742	1
      xFileElements.Include(new cFixLenElement("60", "FK30911", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 742, intLength: 1));
      //76	Disposition Code Indicator			None	FK30915	eMedicalFileCache	743	1
      xFileElements.Include(new cFixLenElement("61", "FK30915", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 743, intLength: 1));
      //77	Actionable Output Indicator			None	FK30919	eMedicalFileCache	744	1
      xFileElements.Include(new cFixLenElement("62", "FK30919", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 744, intLength: 1));
      //78	Life Threatening Indicator			None	FK30923	eMedicalFileCache	745	1
      xFileElements.Include(new cFixLenElement("63", "FK30923", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 745, intLength: 1));
      //79	Pre-ED Time Interval	Pre-ED Care		Right	FK30905	eMedicalFileCache	746	2
      xFileElements.Include(new cFixLenElement("64", "FK30905", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 746, intLength: 2));
      //80	Wait Time Interval	Time in Process		Right	FK30909	eMedicalFileCache	748	2
      xFileElements.Include(new cFixLenElement("65", "FK30909", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 748, intLength: 2));
      //81	Treatment Time Interval			Right	FK30913	eMedicalFileCache	750	2
      xFileElements.Include(new cFixLenElement("66", "FK30913", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 750, intLength: 2));
      //82	ED Time Interval			Right	FK30917	eMedicalFileCache	752	2
      xFileElements.Include(new cFixLenElement("67", "FK30917", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 752, intLength: 2));
      //83	Discharge Process Interval			Right	FK30921	eMedicalFileCache	754	2
      xFileElements.Include(new cFixLenElement("68", "FK30921", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 754, intLength: 2));
      //84	Data Quality Indicator for Day 1 Based on ED Length of STay			Right	FK31002	eMedicalFileCache	756	2
      xFileElements.Include(new cFixLenElement("69", "FK31002", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 756, intLength: 2));
      //85	Data Quality Indicator for Day 2 Based on Pre ED Care			Right	FK31003	eMedicalFileCache	758	2
      xFileElements.Include(new cFixLenElement("70", "FK31003", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 758, intLength: 2));
      //86	Data Quality Indicator for Day 3 Based on Wait Time			Right	FK31004	eMedicalFileCache	760	2
      xFileElements.Include(new cFixLenElement("71", "FK31004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 760, intLength: 2));
      //87	Data Quality Indicator for Day 3 Based on Treatment Time			Right	FK31005	eMedicalFileCache	762	2
      xFileElements.Include(new cFixLenElement("72", "FK31005", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 762, intLength: 2));
      //88	Data Quality Indicator for Day 3 based on Discharge Process			Right	FK31007	eMedicalFileCache	764	2
      xFileElements.Include(new cFixLenElement("73", "FK31007", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 764, intLength: 2));
      //89	ED Autocode Logic	Dynamic Program Data		None	FK31010	eMedicalFileCache	766	8
      xFileElements.Include(new cFixLenElement("74", "FK31010", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 766, intLength: 8));

      //Page 5
      //90a	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	774	19
      xFileElements.Include(new cFixLenElement("75a", "FK31103", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 774, intLength: 19));
      //90f	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	793	19
      xFileElements.Include(new cFixLenElement("75b", "FK31103", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 793, intLength: 19));
      //90k	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	812	19
      xFileElements.Include(new cFixLenElement("75c", "FK31103", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 812, intLength: 19));
      //90p	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	831	19
      xFileElements.Include(new cFixLenElement("75d", "FK31103", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 831, intLength: 19));
      //90u	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	850	19
      xFileElements.Include(new cFixLenElement("75e", "FK31103", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 850, intLength: 19));
      //90z	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	869	19
      xFileElements.Include(new cFixLenElement("75f", "FK31103", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 869, intLength: 19));
      //91aa	ED Milestone Audit Ready At	Milestone			FK31103	eMedicalFileCache	888	19
      xFileElements.Include(new cFixLenElement("75g", "FK31103", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 888, intLength: 19));
      //93ef	ED Milestone Review Comment			None	FK31103	eMedicalFileCache	907	19
      xFileElements.Include(new cFixLenElement("75h", "FK31103", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 907, intLength: 19));
      //94af	ED Milestone Review Start Date			None	FK31103	eMedicalFileCache	926	19
      xFileElements.Include(new cFixLenElement("75i", "FK31103", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 926, intLength: 19));
      //95z12	ED Milestone Submitted Time			None	FK31103	eMedicalFileCache	945	24
      xFileElements.Include(new cFixLenElement("75j", "FK31103", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 945, intLength: 24));
      //96	Accreditation Standards Questionnaire Response 								969	135
      xFileElements.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 969, intLength: 135));

      //Page 7
      //97	Another Drug or Poison	1104	1
      xFileElements.Include(new cFixLenElement("97", "FK30410", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1104, intLength: 1));
      //98	Drug or Poison Flag1	1105	2
      xFileElements.Include(new cFixLenElement("98", "FK30411", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1105, intLength: 2));
      //99	Drug or Poison Flag2	1107	1
      xFileElements.Include(new cFixLenElement("99", "FK30412", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1107, intLength: 1));
      //100	Drug or Poison Flag3	1108	2
      xFileElements.Include(new cFixLenElement("100", "FK30413", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1108, intLength: 2));
      //101	Abuse Flag1	1110	2
      xFileElements.Include(new cFixLenElement("101", "FK30414", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 1110, intLength: 2));
      //102	Abuse Flag2	1112	2
      xFileElements.Include(new cFixLenElement("102", "FK30415", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 1112, intLength: 2));
      //103	Type of Physician Billing Number	1114	3
      xFileElements.Include(new cFixLenElement("103", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1114, intLength: 3));
      //104	Province Code	1117	8
      xFileElements.Include(new cFixLenElement("104", "FK30304", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1117, intLength: 8));
      //105	Physician Billing Number	1125	2
      xFileElements.Include(new cFixLenElement("105", "FK38007", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1125, intLength: 2));
      //106	Facility Type	1127	4
      xFileElements.Include(new cFixLenElement("106", "FK38005", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1127, intLength: 4));
      //107	Facility Number	1131	9
      xFileElements.Include(new cFixLenElement("107", "FK38008", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1131, intLength: 9));
      //108	Cost Per Physician	1140	2
      xFileElements.Include(new cFixLenElement("108", "FK30416", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 1140, intLength: 2));
      //109	RAPID- Physician Billing Method	1142	8
      xFileElements.Include(new cFixLenElement("109", "FK30804", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1142, intLength: 8));
      //110	RAPID- Physician Billing Number	1150	4
      xFileElements.Include(new cFixLenElement("110", "FK30805", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1150, intLength: 4));
      //111a	Province Code	1154	8
      xFileElements.Include(new cFixLenElement("111a", "FK30804", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1154, intLength: 8));
      //112a	Facility Number	1162	4
      xFileElements.Include(new cFixLenElement("112a", "FK30805", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1162, intLength: 4));
      //111b	Province Code	1166	8
      xFileElements.Include(new cFixLenElement("111b", "FK30804", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1166, intLength: 8));
      //112b	Facility Number	1174	4
      xFileElements.Include(new cFixLenElement("112b", "FK30805", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1174, intLength: 4));
      //111c	Province Code	1178	8
      xFileElements.Include(new cFixLenElement("111c", "FK30804", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1178, intLength: 8));
      //112c	Facility Number	1186	4
      xFileElements.Include(new cFixLenElement("112c", "FK30805", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1186, intLength: 4));
      //111d	Province Code	1190	8
      xFileElements.Include(new cFixLenElement("111d", "FK30804", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1190, intLength: 8));
      //112d	Facility Number	1198	4
      xFileElements.Include(new cFixLenElement("112d", "FK30805", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1198, intLength: 4));
      //111e	Province Code	1202	8
      xFileElements.Include(new cFixLenElement("111e", "FK30804", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1202, intLength: 8));
      //112e	Facility Number	1210	4
      xFileElements.Include(new cFixLenElement("112e", "FK30805", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1210, intLength: 4));
      //111f	Province Code	1214	8
      xFileElements.Include(new cFixLenElement("111f", "FK30804", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1214, intLength: 8));
      //112f	Facility Number	1222	4
      xFileElements.Include(new cFixLenElement("112f", "FK30805", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1222, intLength: 4));
      //111g	Province Code	1226	8
      xFileElements.Include(new cFixLenElement("111g", "FK30804", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1226, intLength: 8));
      //112g	Facility Number	1234	4
      xFileElements.Include(new cFixLenElement("112g", "FK30805", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1234, intLength: 4));
      //111h	Province Code	1238	8
      xFileElements.Include(new cFixLenElement("111h", "FK30804", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1238, intLength: 8));
      //112h	Facility Number	1246	4
      xFileElements.Include(new cFixLenElement("112h", "FK30805", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1246, intLength: 4));
      //111i	Province Code	1250	8
      xFileElements.Include(new cFixLenElement("111i", "FK30804", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1250, intLength: 8));
      //112i	Facility Number	1258	4
      xFileElements.Include(new cFixLenElement("112i", "FK30805", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1258, intLength: 4));

      // This run picks up after the ten 12-character pairs that end at 1261 (1250 + 8 = 1258 and
      // 1258 + 4 = 1262). OOG therefore covers 1262 to 1268. It is one of the few elements here
      // given no key, and it is tagged Retired.
      xFileElements.Include(new cFixLenElement("OOG", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1262, intLength: 7));
      // 113 starts at 1262 + 7 = 1269 and also takes 7 characters, so it ends at 1275. If either
      // OOG or 113 were dropped without changing the starts, a 7-character hole would open before
      // 1276, and the record would no longer fill exactly 2175 positions.
      xFileElements.Include(new cFixLenElement("113", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1269, intLength: 7));
      // Four date and time pairs begin here. Each pair is an 8-character Date element followed
      // directly by a 4-character Time element, both Space format with no justification, so one
      // pair uses 12 characters. Tracing the first pair: 1276 + 8 = 1284 gives the time start, and
      // 1284 + 4 = 1288 gives the next date start.
      xFileElements.Include(new cFixLenElement("114", "FK30305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1276, intLength: 8));
      // This is the time half of the pair that starts at 1276. Its key FK30306 follows the date's
      // FK30305. The next three pairs keep the same habit of consecutive keys: FK30307/FK30308,
      // FK30214/FK30215 and FK30216/FK30217.
      xFileElements.Include(new cFixLenElement("115", "FK30306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1284, intLength: 4));
      // The second pair covers 1288 to 1299. The four pair starts, 1276, 1288, 1300 and 1312, are
      // evenly spaced 12 apart. That gives a quick check after an edit: 4 pairs × 12 = 48, and
      // 1276 + 48 = 1324, which is where element 122 begins.
      xFileElements.Include(new cFixLenElement("116", "FK30307", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1288, intLength: 8));
      // This time element ends at 1299 (1296 + 4 − 1), which closes the second pair.
      xFileElements.Include(new cFixLenElement("117", "FK30308", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1296, intLength: 4));
      // The third pair switches from the FK303xx keys to the FK302xx keys but keeps the same
      // shape: a Space/Date element of 8 characters, then a Space/Time element of 4. Its start of
      // 1300 comes from 1288 + 12.
      xFileElements.Include(new cFixLenElement("118", "FK30214", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1300, intLength: 8));
      xFileElements.Include(new cFixLenElement("119", "FK30215", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1308, intLength: 4));
      // The fourth and last pair starts at 1312, which is 1300 + 12.
      xFileElements.Include(new cFixLenElement("120", "FK30216", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1312, intLength: 8));
      // This element takes 1320 to 1323. Its end leaves 1324 free for the one-character numeric
      // element that follows.
      xFileElements.Include(new cFixLenElement("121", "FK30217", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1320, intLength: 4));
      // This single Numeric character, Space format with no justification, breaks the 12-character
      // rhythm. Because of it, the next date starts at 1325 rather than 1324.
      xFileElements.Include(new cFixLenElement("122", "FK31302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1324, intLength: 1));
      // Two more date and time pairs start here, at 1325 and at 1325 + 12 = 1337. Their keys,
      // FK31303 to FK31306, rise in the same order as the positions.
      xFileElements.Include(new cFixLenElement("123", "FK31303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1325, intLength: 8));
      xFileElements.Include(new cFixLenElement("124", "FK31304", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1333, intLength: 4));
      // The second of these pairs starts at 1337, which is 1325 + 8 + 4.
      xFileElements.Include(new cFixLenElement("125", "FK31305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1337, intLength: 8));
      // This element ends at 1348 (1345 + 4 − 1). The ten one-character entries that follow fill
      // 1349 to 1358.
      xFileElements.Include(new cFixLenElement("126", "FK31306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1345, intLength: 4));
      // This opens ten one-character Retired entries that share key FK30706. The third argument
      // climbs from 1 to 10, while the labels gain the suffixes a to i from the second copy on.
      // Each copy sits one position after the previous one, so copy n starts at 1348 + n: copy 1
      // at 1349 and copy 10 at 1358.
      xFileElements.Include(new cFixLenElement("127", "FK30706", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1349, intLength: 1));
      // Copy 2 starts at 1348 + 2 = 1350. Its label suffix is a even though its index is 2,
      // because the first copy carries no suffix.
      xFileElements.Include(new cFixLenElement("127a", "FK30706", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1350, intLength: 1));
      xFileElements.Include(new cFixLenElement("127b", "FK30706", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1351, intLength: 1));
      xFileElements.Include(new cFixLenElement("127c", "FK30706", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1352, intLength: 1));
      xFileElements.Include(new cFixLenElement("127d", "FK30706", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1353, intLength: 1));
      // Copy 6 starts at 1348 + 6 = 1354. Its suffix letter, e, is the fifth letter, one behind
      // the index.
      xFileElements.Include(new cFixLenElement("127e", "FK30706", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1354, intLength: 1));
      xFileElements.Include(new cFixLenElement("127f", "FK30706", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1355, intLength: 1));
      xFileElements.Include(new cFixLenElement("127g", "FK30706", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1356, intLength: 1));
      xFileElements.Include(new cFixLenElement("127h", "FK30706", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1357, intLength: 1));
      // Copy 10 at 1358 closes the group, and 1358 + 1 = 1359 is where 128 begins. An eleventh
      // copy would need start 1359 and would push every later element up by one.
      xFileElements.Include(new cFixLenElement("127i", "FK30706", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1358, intLength: 1));
      // 128 at 1359 and 129 at 1360 are single Numeric characters, Space format with no
      // justification. They sit between the FK30706 group and the first date/time/number triple.
      xFileElements.Include(new cFixLenElement("128", "FK30508", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1359, intLength: 1));
      // 129 ends at 1360, so the triple below can begin at 1361.
      xFileElements.Include(new cFixLenElement("129", "FK30509", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1360, intLength: 1));
      // This opens the first of three 17-character triples keyed FK31503, FK31504 and FK31506: a
      // date of 8, a time of 4 and a number of 5. Only this first copy sits here. Copies b and c
      // come later, at 1425 and 1442, after the 133 to 137 elements, because the list follows
      // record position rather than label order.
      xFileElements.Include(new cFixLenElement("130a", "FK31503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1361, intLength: 8));
      // This time element takes 1369 to 1372 (1361 + 8 = 1369).
      xFileElements.Include(new cFixLenElement("131a", "FK31504", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1369, intLength: 4));
      // This 5-character Numeric element is flagged Zero format and Right justification, unlike
      // the Space-format date and time beside it. 1373 + 5 = 1378 is where 133 starts. Its third
      // argument, 1, pairs with 2 on 132b and 3 on 132c.
      xFileElements.Include(new cFixLenElement("132a", "FK31506", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1373, intLength: 5));
      // 133 and 134 form a date/time pair covering 1378 to 1389. They are followed by 135, another
      // 5-character Numeric element with Zero format and Right justification. Together they repeat
      // the 8 + 4 + 5 = 17 shape of the 130 triple, but with their own keys, FK30510, FK30511 and
      // FK30513, and only one copy.
      xFileElements.Include(new cFixLenElement("133", "FK30510", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1378, intLength: 8));
      // This time element covers 1386 to 1389, so 1390 is left for the 5-character number.
      xFileElements.Include(new cFixLenElement("134", "FK30511", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1386, intLength: 4));
      // 135 ends at 1394, and the three-character 136 group starts right after it at 1395.
      xFileElements.Include(new cFixLenElement("135", "FK30513", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1390, intLength: 5));
      // Three copies of FK31603 start here. Each is 3 Numeric characters with Space format and
      // Left justification, placed at 1395, 1398 and 1401, so copy n starts at 1392 + 3n. The Left
      // justification differs from the 145 elements further on, which use the same Numeric and
      // Space settings but Right justification.
      xFileElements.Include(new cFixLenElement("136a", "FK31603", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1395, intLength: 3));
      // Copy 2 starts at 1392 + 3 × 2 = 1398.
      xFileElements.Include(new cFixLenElement("136b", "FK31603", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1398, intLength: 3));
      // Copy 3 starts at 1401 and ends at 1403, so 137a begins at 1404.
      xFileElements.Include(new cFixLenElement("136c", "FK31603", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1401, intLength: 3));
      // Three copies of FK31703 start here. Each is 7 AlphaNumeric characters with Space format
      // and Left justification, placed at 1404, 1411 and 1418, so copy n starts at 1397 + 7n.
      xFileElements.Include(new cFixLenElement("137a", "FK31703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1404, intLength: 7));
      xFileElements.Include(new cFixLenElement("137b", "FK31703", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1411, intLength: 7));
      // 137c ends at 1424 (1418 + 7 − 1). The layout then returns to the b and c copies of the 130
      // triple.
      xFileElements.Include(new cFixLenElement("137c", "FK31703", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1418, intLength: 7));
      // This is the second copy of the 130/131/132 triple, at 1425, with index 2 on all three
      // parts. It matches 130a to 132a in everything but start and index. A width change made to
      // only one copy would shift the starts that follow it but not the other copies.
      xFileElements.Include(new cFixLenElement("130b", "FK31503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1425, intLength: 8));
      // This time element takes 1433 to 1436 (1425 + 8 = 1433).
      xFileElements.Include(new cFixLenElement("131b", "FK31504", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1433, intLength: 4));
      // 1437 + 5 = 1442 gives the start of the third triple. The three triples sit at 1361, 1425
      // and 1442, so only the last two are adjacent.
      xFileElements.Include(new cFixLenElement("132b", "FK31506", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1437, intLength: 5));
      // The third copy of the triple, index 3 throughout, takes 1442 to 1458.
      xFileElements.Include(new cFixLenElement("130c", "FK31503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1442, intLength: 8));
      xFileElements.Include(new cFixLenElement("131c", "FK31504", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1450, intLength: 4));
      // 132c ends at 1458, and the FK31507/FK31508 date and time pairs take over at 1459.
      xFileElements.Include(new cFixLenElement("132c", "FK31506", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1454, intLength: 5));
      // Three date and time pairs for FK31507 and FK31508 start here, with indexes 1 to 3, at
      // 1459, 1471 and 1483, so pair n starts at 1447 + 12n. Labels 143 and 144 are placed before
      // 138 to 142 because the calls follow record position, not label number.
      xFileElements.Include(new cFixLenElement("143a", "FK31507", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1459, intLength: 8));
      xFileElements.Include(new cFixLenElement("144a", "FK31508", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1467, intLength: 4));
      // The second pair starts at 1447 + 12 × 2 = 1471.
      xFileElements.Include(new cFixLenElement("143b", "FK31507", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1471, intLength: 8));
      xFileElements.Include(new cFixLenElement("144b", "FK31508", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1479, intLength: 4));
      // The third pair starts at 1483.
      xFileElements.Include(new cFixLenElement("143c", "FK31507", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1483, intLength: 8));
      // 144c ends at 1494 (1491 + 4 − 1), and 138 follows at 1495.
      xFileElements.Include(new cFixLenElement("144c", "FK31508", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1491, intLength: 4));
      // Five short elements fill 1495 to 1500 before the large repeated area. 138 and 139 are
      // single Numeric characters with Space format, 140 and 141 are single Retired characters,
      // and 142 is a two-character Retired element.
      xFileElements.Include(new cFixLenElement("138", "FK30218", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1495, intLength: 1));
      xFileElements.Include(new cFixLenElement("139", "FK30417", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1496, intLength: 1));
      // 140 to 142 carry FK380xx keys, as 105 to 107 do earlier in the record, and like those they
      // are tagged Retired.
      xFileElements.Include(new cFixLenElement("140", "FK38011", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1497, intLength: 1));
      xFileElements.Include(new cFixLenElement("141", "FK38012", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1498, intLength: 1));
      // 142 ends at 1500 (1499 + 2 − 1), which sets 1501 as the base of 25 repeated 27-character
      // blocks. Block k starts at 1474 + 27k: block 1 at 1501, block 25 at 2149. The last block's
      // final character is 2149 + 26 = 2175, the size given to cFixLenElements.
      xFileElements.Include(new cFixLenElement("142", "FK38013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1499, intLength: 2));

      // This is the first of 25 blocks with the same members. Each block opens with this
      // 3-character Numeric element keyed FK31203, Space format and Right justification. It is
      // followed by 24 one-character elements keyed FK31204 to FK31220 and FK31223 to FK31229, so
      // a block spans 3 + 24 = 27 characters. The label suffix (a to y) and the third argument (1
      // to 25) move together, so this block is a and 1.
      xFileElements.Include(new cFixLenElement("145a", "FK31203", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1501, intLength: 3));
      // The one-character members name only jst, intStart and intLength and skip format and data
      // type. They therefore take whatever defaults the cFixLenElement constructor declares for
      // the skipped parameters. To give one of them an explicit format or type, those arguments
      // must be supplied. The start is the block base plus 3, here 1501 + 3 = 1504.
      xFileElements.Include(new cFixLenElement("146a", "FK31204", 1, jst: eFileElementJustification.Right, intStart: 1504, intLength: 1));
      xFileElements.Include(new cFixLenElement("147a", "FK31205", 1, jst: eFileElementJustification.Right, intStart: 1505, intLength: 1));
      xFileElements.Include(new cFixLenElement("148a", "FK31206", 1, jst: eFileElementJustification.Right, intStart: 1506, intLength: 1));
      xFileElements.Include(new cFixLenElement("149a", "FK31207", 1, jst: eFileElementJustification.Right, intStart: 1507, intLength: 1));
      xFileElements.Include(new cFixLenElement("150a", "FK31208", 1, jst: eFileElementJustification.Right, intStart: 1508, intLength: 1));
      xFileElements.Include(new cFixLenElement("151a", "FK31209", 1, jst: eFileElementJustification.Right, intStart: 1509, intLength: 1));
      xFileElements.Include(new cFixLenElement("152a", "FK31210", 1, jst: eFileElementJustification.Right, intStart: 1510, intLength: 1));
      xFileElements.Include(new cFixLenElement("153a", "FK31211", 1, jst: eFileElementJustification.Right, intStart: 1511, intLength: 1));
      xFileElements.Include(new cFixLenElement("154a", "FK31212", 1, jst: eFileElementJustification.Right, intStart: 1512, intLength: 1));
      // Each one-character member sits at the block base plus its offset past 142. For 155 that is
      // 155 − 143 = 12, and 1501 + 12 = 1513. Members 146 to 162 have the offset equal to label −
      // 143.
      xFileElements.Include(new cFixLenElement("155a", "FK31213", 1, jst: eFileElementJustification.Right, intStart: 1513, intLength: 1));
      xFileElements.Include(new cFixLenElement("156a", "FK31214", 1, jst: eFileElementJustification.Right, intStart: 1514, intLength: 1));
      xFileElements.Include(new cFixLenElement("157a", "FK31215", 1, jst: eFileElementJustification.Right, intStart: 1515, intLength: 1));
      xFileElements.Include(new cFixLenElement("158a", "FK31216", 1, jst: eFileElementJustification.Right, intStart: 1516, intLength: 1));
      xFileElements.Include(new cFixLenElement("159a", "FK31217", 1, jst: eFileElementJustification.Right, intStart: 1517, intLength: 1));
      // 160a is at 1501 + (160 − 143) = 1518. Its key is FK31218, that is, FK31204 plus 14 for the
      // fourteen members after 146.
      xFileElements.Include(new cFixLenElement("160a", "FK31218", 1, jst: eFileElementJustification.Right, intStart: 1518, intLength: 1));
      xFileElements.Include(new cFixLenElement("161a", "FK31219", 1, jst: eFileElementJustification.Right, intStart: 1519, intLength: 1));
      xFileElements.Include(new cFixLenElement("162a", "FK31220", 1, jst: eFileElementJustification.Right, intStart: 1520, intLength: 1));
      // Here the key jumps from FK31220 to FK31223 while the position moves on by only one, so the
      // two skipped key numbers take no room in the record. This member sits at the block base +
      // 20, which is 1521.
      xFileElements.Include(new cFixLenElement("163a", "FK31223", 1, jst: eFileElementJustification.Right, intStart: 1521, intLength: 1));
      xFileElements.Include(new cFixLenElement("164a", "FK31224", 1, jst: eFileElementJustification.Right, intStart: 1522, intLength: 1));
      xFileElements.Include(new cFixLenElement("165a", "FK31225", 1, jst: eFileElementJustification.Right, intStart: 1523, intLength: 1));
      xFileElements.Include(new cFixLenElement("166a", "FK31226", 1, jst: eFileElementJustification.Right, intStart: 1524, intLength: 1));
      xFileElements.Include(new cFixLenElement("167a", "FK31227", 1, jst: eFileElementJustification.Right, intStart: 1525, intLength: 1));
      xFileElements.Include(new cFixLenElement("168a", "FK31228", 1, jst: eFileElementJustification.Right, intStart: 1526, intLength: 1));
      // This is the last member of block a, at base + 26 = 1527, and block b starts at 1528. A new
      // member added to the block would have to be added to all 25 blocks, and every later base
      // moved by one.
      xFileElements.Include(new cFixLenElement("169a", "FK31229", 1, jst: eFileElementJustification.Right, intStart: 1527, intLength: 1));

      // Block 2, suffix b, starts at base 1501 + 27 = 1528. The 145 element covers 1528 to 1530,
      // and the singles run from 1531 to 1554. Only the starts, the suffix and the third argument
      // differ from block a. Keys, format, data type and justification are repeated unchanged.
      xFileElements.Include(new cFixLenElement("145b", "FK31203", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1528, intLength: 3));
      // The first single of block b starts at 1528 + 3 = 1531.
      xFileElements.Include(new cFixLenElement("146b", "FK31204", 2, jst: eFileElementJustification.Right, intStart: 1531, intLength: 1));
      xFileElements.Include(new cFixLenElement("147b", "FK31205", 2, jst: eFileElementJustification.Right, intStart: 1532, intLength: 1));
      xFileElements.Include(new cFixLenElement("148b", "FK31206", 2, jst: eFileElementJustification.Right, intStart: 1533, intLength: 1));
      xFileElements.Include(new cFixLenElement("149b", "FK31207", 2, jst: eFileElementJustification.Right, intStart: 1534, intLength: 1));
      xFileElements.Include(new cFixLenElement("150b", "FK31208", 2, jst: eFileElementJustification.Right, intStart: 1535, intLength: 1));
      xFileElements.Include(new cFixLenElement("151b", "FK31209", 2, jst: eFileElementJustification.Right, intStart: 1536, intLength: 1));
      xFileElements.Include(new cFixLenElement("152b", "FK31210", 2, jst: eFileElementJustification.Right, intStart: 1537, intLength: 1));
      xFileElements.Include(new cFixLenElement("153b", "FK31211", 2, jst: eFileElementJustification.Right, intStart: 1538, intLength: 1));
      xFileElements.Include(new cFixLenElement("154b", "FK31212", 2, jst: eFileElementJustification.Right, intStart: 1539, intLength: 1));
      xFileElements.Include(new cFixLenElement("155b", "FK31213", 2, jst: eFileElementJustification.Right, intStart: 1540, intLength: 1));
      xFileElements.Include(new cFixLenElement("156b", "FK31214", 2, jst: eFileElementJustification.Right, intStart: 1541, intLength: 1));
      xFileElements.Include(new cFixLenElement("157b", "FK31215", 2, jst: eFileElementJustification.Right, intStart: 1542, intLength: 1));
      xFileElements.Include(new cFixLenElement("158b", "FK31216", 2, jst: eFileElementJustification.Right, intStart: 1543, intLength: 1));
      xFileElements.Include(new cFixLenElement("159b", "FK31217", 2, jst: eFileElementJustification.Right, intStart: 1544, intLength: 1));
      xFileElements.Include(new cFixLenElement("160b", "FK31218", 2, jst: eFileElementJustification.Right, intStart: 1545, intLength: 1));
      xFileElements.Include(new cFixLenElement("161b", "FK31219", 2, jst: eFileElementJustification.Right, intStart: 1546, intLength: 1));
      xFileElements.Include(new cFixLenElement("162b", "FK31220", 2, jst: eFileElementJustification.Right, intStart: 1547, intLength: 1));
      // 163b is at 1528 + 20 = 1548 and is keyed FK31223, straight after FK31220 on 162b.
      xFileElements.Include(new cFixLenElement("163b", "FK31223", 2, jst: eFileElementJustification.Right, intStart: 1548, intLength: 1));
      xFileElements.Include(new cFixLenElement("164b", "FK31224", 2, jst: eFileElementJustification.Right, intStart: 1549, intLength: 1));
      xFileElements.Include(new cFixLenElement("165b", "FK31225", 2, jst: eFileElementJustification.Right, intStart: 1550, intLength: 1));
      xFileElements.Include(new cFixLenElement("166b", "FK31226", 2, jst: eFileElementJustification.Right, intStart: 1551, intLength: 1));
      xFileElements.Include(new cFixLenElement("167b", "FK31227", 2, jst: eFileElementJustification.Right, intStart: 1552, intLength: 1));
      xFileElements.Include(new cFixLenElement("168b", "FK31228", 2, jst: eFileElementJustification.Right, intStart: 1553, intLength: 1));
      // 169b at 1528 + 26 = 1554 closes block b, and 1555 opens block c.
      xFileElements.Include(new cFixLenElement("169b", "FK31229", 2, jst: eFileElementJustification.Right, intStart: 1554, intLength: 1));

      // Block 3, suffix c, starts at base 1474 + 27 × 3 = 1555. As in every block, only the 145
      // element gives its format and data type explicitly (Space and Numeric); the 24 members
      // after it rely on the constructor defaults.
      xFileElements.Include(new cFixLenElement("145c", "FK31203", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1555, intLength: 3));
      // This member starts at 1555 + 3 = 1558, directly after the 3-character 145c that covers
      // 1555 to 1557.
      xFileElements.Include(new cFixLenElement("146c", "FK31204", 3, jst: eFileElementJustification.Right, intStart: 1558, intLength: 1));
      xFileElements.Include(new cFixLenElement("147c", "FK31205", 3, jst: eFileElementJustification.Right, intStart: 1559, intLength: 1));
      xFileElements.Include(new cFixLenElement("148c", "FK31206", 3, jst: eFileElementJustification.Right, intStart: 1560, intLength: 1));
      xFileElements.Include(new cFixLenElement("149c", "FK31207", 3, jst: eFileElementJustification.Right, intStart: 1561, intLength: 1));
      xFileElements.Include(new cFixLenElement("150c", "FK31208", 3, jst: eFileElementJustification.Right, intStart: 1562, intLength: 1));
      xFileElements.Include(new cFixLenElement("151c", "FK31209", 3, jst: eFileElementJustification.Right, intStart: 1563, intLength: 1));
      xFileElements.Include(new cFixLenElement("152c", "FK31210", 3, jst: eFileElementJustification.Right, intStart: 1564, intLength: 1));
      xFileElements.Include(new cFixLenElement("153c", "FK31211", 3, jst: eFileElementJustification.Right, intStart: 1565, intLength: 1));
      // 154c is at 1555 + (154 − 143) = 1566. Its key, FK31212, is FK31204 + 8, which matches it
      // being the ninth single.
      xFileElements.Include(new cFixLenElement("154c", "FK31212", 3, jst: eFileElementJustification.Right, intStart: 1566, intLength: 1));
      xFileElements.Include(new cFixLenElement("155c", "FK31213", 3, jst: eFileElementJustification.Right, intStart: 1567, intLength: 1));
      xFileElements.Include(new cFixLenElement("156c", "FK31214", 3, jst: eFileElementJustification.Right, intStart: 1568, intLength: 1));
      xFileElements.Include(new cFixLenElement("157c", "FK31215", 3, jst: eFileElementJustification.Right, intStart: 1569, intLength: 1));
      xFileElements.Include(new cFixLenElement("158c", "FK31216", 3, jst: eFileElementJustification.Right, intStart: 1570, intLength: 1));
      xFileElements.Include(new cFixLenElement("159c", "FK31217", 3, jst: eFileElementJustification.Right, intStart: 1571, intLength: 1));
      xFileElements.Include(new cFixLenElement("160c", "FK31218", 3, jst: eFileElementJustification.Right, intStart: 1572, intLength: 1));
      xFileElements.Include(new cFixLenElement("161c", "FK31219", 3, jst: eFileElementJustification.Right, intStart: 1573, intLength: 1));
      xFileElements.Include(new cFixLenElement("162c", "FK31220", 3, jst: eFileElementJustification.Right, intStart: 1574, intLength: 1));
      // 163c is at 1555 + 20 = 1575. The offset for 163 is 20 rather than 163 − 143 = 20 by
      // coincidence of the key gap: positions simply count members, and the key numbers play no
      // part in them.
      xFileElements.Include(new cFixLenElement("163c", "FK31223", 3, jst: eFileElementJustification.Right, intStart: 1575, intLength: 1));
      xFileElements.Include(new cFixLenElement("164c", "FK31224", 3, jst: eFileElementJustification.Right, intStart: 1576, intLength: 1));
      xFileElements.Include(new cFixLenElement("165c", "FK31225", 3, jst: eFileElementJustification.Right, intStart: 1577, intLength: 1));
      xFileElements.Include(new cFixLenElement("166c", "FK31226", 3, jst: eFileElementJustification.Right, intStart: 1578, intLength: 1));
      xFileElements.Include(new cFixLenElement("167c", "FK31227", 3, jst: eFileElementJustification.Right, intStart: 1579, intLength: 1));
      xFileElements.Include(new cFixLenElement("168c", "FK31228", 3, jst: eFileElementJustification.Right, intStart: 1580, intLength: 1));
      // 169c ends block c at 1581 (1555 + 26), and block d starts at 1582.
      xFileElements.Include(new cFixLenElement("169c", "FK31229", 3, jst: eFileElementJustification.Right, intStart: 1581, intLength: 1));

      // Block 4, suffix d, starts at base 1582 = 1501 + 27 × 3. The third argument is 4 for all 25
      // members of this block. The label letter d is the fourth letter, so the two stay aligned.
      xFileElements.Include(new cFixLenElement("145d", "FK31203", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1582, intLength: 3));
      xFileElements.Include(new cFixLenElement("146d", "FK31204", 4, jst: eFileElementJustification.Right, intStart: 1585, intLength: 1));
      xFileElements.Include(new cFixLenElement("147d", "FK31205", 4, jst: eFileElementJustification.Right, intStart: 1586, intLength: 1));
      xFileElements.Include(new cFixLenElement("148d", "FK31206", 4, jst: eFileElementJustification.Right, intStart: 1587, intLength: 1));
      xFileElements.Include(new cFixLenElement("149d", "FK31207", 4, jst: eFileElementJustification.Right, intStart: 1588, intLength: 1));
      xFileElements.Include(new cFixLenElement("150d", "FK31208", 4, jst: eFileElementJustification.Right, intStart: 1589, intLength: 1));
      xFileElements.Include(new cFixLenElement("151d", "FK31209", 4, jst: eFileElementJustification.Right, intStart: 1590, intLength: 1));
      xFileElements.Include(new cFixLenElement("152d", "FK31210", 4, jst: eFileElementJustification.Right, intStart: 1591, intLength: 1));
      xFileElements.Include(new cFixLenElement("153d", "FK31211", 4, jst: eFileElementJustification.Right, intStart: 1592, intLength: 1));
      xFileElements.Include(new cFixLenElement("154d", "FK31212", 4, jst: eFileElementJustification.Right, intStart: 1593, intLength: 1));
      // 155d is at 1582 + 12 = 1594, the same offset as 155a at 1513. The distance between the two
      // is 1594 − 1513 = 81, which is 3 blocks of 27.
      xFileElements.Include(new cFixLenElement("155d", "FK31213", 4, jst: eFileElementJustification.Right, intStart: 1594, intLength: 1));
      xFileElements.Include(new cFixLenElement("156d", "FK31214", 4, jst: eFileElementJustification.Right, intStart: 1595, intLength: 1));
      xFileElements.Include(new cFixLenElement("157d", "FK31215", 4, jst: eFileElementJustification.Right, intStart: 1596, intLength: 1));
      xFileElements.Include(new cFixLenElement("158d", "FK31216", 4, jst: eFileElementJustification.Right, intStart: 1597, intLength: 1));
      xFileElements.Include(new cFixLenElement("159d", "FK31217", 4, jst: eFileElementJustification.Right, intStart: 1598, intLength: 1));
      xFileElements.Include(new cFixLenElement("160d", "FK31218", 4, jst: eFileElementJustification.Right, intStart: 1599, intLength: 1));
      xFileElements.Include(new cFixLenElement("161d", "FK31219", 4, jst: eFileElementJustification.Right, intStart: 1600, intLength: 1));
      xFileElements.Include(new cFixLenElement("162d", "FK31220", 4, jst: eFileElementJustification.Right, intStart: 1601, intLength: 1));
      // 163d is at 1582 + 20 = 1602, keyed FK31223 like every other 163 copy.
      xFileElements.Include(new cFixLenElement("163d", "FK31223", 4, jst: eFileElementJustification.Right, intStart: 1602, intLength: 1));
      xFileElements.Include(new cFixLenElement("164d", "FK31224", 4, jst: eFileElementJustification.Right, intStart: 1603, intLength: 1));
      xFileElements.Include(new cFixLenElement("165d", "FK31225", 4, jst: eFileElementJustification.Right, intStart: 1604, intLength: 1));
      xFileElements.Include(new cFixLenElement("166d", "FK31226", 4, jst: eFileElementJustification.Right, intStart: 1605, intLength: 1));
      xFileElements.Include(new cFixLenElement("167d", "FK31227", 4, jst: eFileElementJustification.Right, intStart: 1606, intLength: 1));
      xFileElements.Include(new cFixLenElement("168d", "FK31228", 4, jst: eFileElementJustification.Right, intStart: 1607, intLength: 1));
      // 169d at 1582 + 26 = 1608 closes block d. Four blocks take 4 × 27 = 108 characters, and
      // 1501 + 108 = 1609 is the next base.
      xFileElements.Include(new cFixLenElement("169d", "FK31229", 4, jst: eFileElementJustification.Right, intStart: 1608, intLength: 1));

      // Block 5, suffix e, starts at base 1609. The 145 element uses Right justification and Space
      // format on a Numeric type across its three characters, 1609 to 1611.
      xFileElements.Include(new cFixLenElement("145e", "FK31203", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1609, intLength: 3));
      // The first single of block e starts at 1609 + 3 = 1612.
      xFileElements.Include(new cFixLenElement("146e", "FK31204", 5, jst: eFileElementJustification.Right, intStart: 1612, intLength: 1));
      xFileElements.Include(new cFixLenElement("147e", "FK31205", 5, jst: eFileElementJustification.Right, intStart: 1613, intLength: 1));
      xFileElements.Include(new cFixLenElement("148e", "FK31206", 5, jst: eFileElementJustification.Right, intStart: 1614, intLength: 1));
      xFileElements.Include(new cFixLenElement("149e", "FK31207", 5, jst: eFileElementJustification.Right, intStart: 1615, intLength: 1));
      xFileElements.Include(new cFixLenElement("150e", "FK31208", 5, jst: eFileElementJustification.Right, intStart: 1616, intLength: 1));
      xFileElements.Include(new cFixLenElement("151e", "FK31209", 5, jst: eFileElementJustification.Right, intStart: 1617, intLength: 1));
      xFileElements.Include(new cFixLenElement("152e", "FK31210", 5, jst: eFileElementJustification.Right, intStart: 1618, intLength: 1));
      xFileElements.Include(new cFixLenElement("153e", "FK31211", 5, jst: eFileElementJustification.Right, intStart: 1619, intLength: 1));
      xFileElements.Include(new cFixLenElement("154e", "FK31212", 5, jst: eFileElementJustification.Right, intStart: 1620, intLength: 1));
      xFileElements.Include(new cFixLenElement("155e", "FK31213", 5, jst: eFileElementJustification.Right, intStart: 1621, intLength: 1));
      // 156e is at 1609 + 13 = 1622. Its key is FK31214, the eleventh single's key (FK31204 + 10).
      xFileElements.Include(new cFixLenElement("156e", "FK31214", 5, jst: eFileElementJustification.Right, intStart: 1622, intLength: 1));
      xFileElements.Include(new cFixLenElement("157e", "FK31215", 5, jst: eFileElementJustification.Right, intStart: 1623, intLength: 1));
      xFileElements.Include(new cFixLenElement("158e", "FK31216", 5, jst: eFileElementJustification.Right, intStart: 1624, intLength: 1));
      xFileElements.Include(new cFixLenElement("159e", "FK31217", 5, jst: eFileElementJustification.Right, intStart: 1625, intLength: 1));
      xFileElements.Include(new cFixLenElement("160e", "FK31218", 5, jst: eFileElementJustification.Right, intStart: 1626, intLength: 1));
      xFileElements.Include(new cFixLenElement("161e", "FK31219", 5, jst: eFileElementJustification.Right, intStart: 1627, intLength: 1));
      xFileElements.Include(new cFixLenElement("162e", "FK31220", 5, jst: eFileElementJustification.Right, intStart: 1628, intLength: 1));
      // 163e is at 1609 + 20 = 1629.
      xFileElements.Include(new cFixLenElement("163e", "FK31223", 5, jst: eFileElementJustification.Right, intStart: 1629, intLength: 1));
      xFileElements.Include(new cFixLenElement("164e", "FK31224", 5, jst: eFileElementJustification.Right, intStart: 1630, intLength: 1));
      xFileElements.Include(new cFixLenElement("165e", "FK31225", 5, jst: eFileElementJustification.Right, intStart: 1631, intLength: 1));
      xFileElements.Include(new cFixLenElement("166e", "FK31226", 5, jst: eFileElementJustification.Right, intStart: 1632, intLength: 1));
      xFileElements.Include(new cFixLenElement("167e", "FK31227", 5, jst: eFileElementJustification.Right, intStart: 1633, intLength: 1));
      xFileElements.Include(new cFixLenElement("168e", "FK31228", 5, jst: eFileElementJustification.Right, intStart: 1634, intLength: 1));
      // 169e at 1609 + 26 = 1635 ends block e. 1636 begins block f.
      xFileElements.Include(new cFixLenElement("169e", "FK31229", 5, jst: eFileElementJustification.Right, intStart: 1635, intLength: 1));

      // Block 6, suffix f, starts at base 1474 + 27 × 6 = 1636. Its third argument is 6, matching
      // the sixth letter, f.
      xFileElements.Include(new cFixLenElement("145f", "FK31203", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1636, intLength: 3));
      xFileElements.Include(new cFixLenElement("146f", "FK31204", 6, jst: eFileElementJustification.Right, intStart: 1639, intLength: 1));
      xFileElements.Include(new cFixLenElement("147f", "FK31205", 6, jst: eFileElementJustification.Right, intStart: 1640, intLength: 1));
      xFileElements.Include(new cFixLenElement("148f", "FK31206", 6, jst: eFileElementJustification.Right, intStart: 1641, intLength: 1));
      xFileElements.Include(new cFixLenElement("149f", "FK31207", 6, jst: eFileElementJustification.Right, intStart: 1642, intLength: 1));
      xFileElements.Include(new cFixLenElement("150f", "FK31208", 6, jst: eFileElementJustification.Right, intStart: 1643, intLength: 1));
      xFileElements.Include(new cFixLenElement("151f", "FK31209", 6, jst: eFileElementJustification.Right, intStart: 1644, intLength: 1));
      xFileElements.Include(new cFixLenElement("152f", "FK31210", 6, jst: eFileElementJustification.Right, intStart: 1645, intLength: 1));
      xFileElements.Include(new cFixLenElement("153f", "FK31211", 6, jst: eFileElementJustification.Right, intStart: 1646, intLength: 1));
      // 154f is at 1636 + 11 = 1647.
      xFileElements.Include(new cFixLenElement("154f", "FK31212", 6, jst: eFileElementJustification.Right, intStart: 1647, intLength: 1));
      xFileElements.Include(new cFixLenElement("155f", "FK31213", 6, jst: eFileElementJustification.Right, intStart: 1648, intLength: 1));
      xFileElements.Include(new cFixLenElement("156f", "FK31214", 6, jst: eFileElementJustification.Right, intStart: 1649, intLength: 1));
      xFileElements.Include(new cFixLenElement("157f", "FK31215", 6, jst: eFileElementJustification.Right, intStart: 1650, intLength: 1));
      xFileElements.Include(new cFixLenElement("158f", "FK31216", 6, jst: eFileElementJustification.Right, intStart: 1651, intLength: 1));
      xFileElements.Include(new cFixLenElement("159f", "FK31217", 6, jst: eFileElementJustification.Right, intStart: 1652, intLength: 1));
      xFileElements.Include(new cFixLenElement("160f", "FK31218", 6, jst: eFileElementJustification.Right, intStart: 1653, intLength: 1));
      xFileElements.Include(new cFixLenElement("161f", "FK31219", 6, jst: eFileElementJustification.Right, intStart: 1654, intLength: 1));
      xFileElements.Include(new cFixLenElement("162f", "FK31220", 6, jst: eFileElementJustification.Right, intStart: 1655, intLength: 1));
      // 163f is at 1636 + 20 = 1656. It follows 162f at 1655 with no gap, even though the keys
      // skip two numbers.
      xFileElements.Include(new cFixLenElement("163f", "FK31223", 6, jst: eFileElementJustification.Right, intStart: 1656, intLength: 1));
      xFileElements.Include(new cFixLenElement("164f", "FK31224", 6, jst: eFileElementJustification.Right, intStart: 1657, intLength: 1));
      xFileElements.Include(new cFixLenElement("165f", "FK31225", 6, jst: eFileElementJustification.Right, intStart: 1658, intLength: 1));
      xFileElements.Include(new cFixLenElement("166f", "FK31226", 6, jst: eFileElementJustification.Right, intStart: 1659, intLength: 1));
      xFileElements.Include(new cFixLenElement("167f", "FK31227", 6, jst: eFileElementJustification.Right, intStart: 1660, intLength: 1));
      xFileElements.Include(new cFixLenElement("168f", "FK31228", 6, jst: eFileElementJustification.Right, intStart: 1661, intLength: 1));
      // 169f at 1636 + 26 = 1662 closes block f. 1663 starts block g.
      xFileElements.Include(new cFixLenElement("169f", "FK31229", 6, jst: eFileElementJustification.Right, intStart: 1662, intLength: 1));

      // Block 7, suffix g, starts at base 1663. Seven blocks end at 1501 + 7 × 27 − 1 = 1689.
      xFileElements.Include(new cFixLenElement("145g", "FK31203", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1663, intLength: 3));
      // This member starts at 1663 + 3 = 1666, directly after 145g, which covers 1663 to 1665.
      xFileElements.Include(new cFixLenElement("146g", "FK31204", 7, jst: eFileElementJustification.Right, intStart: 1666, intLength: 1));
      xFileElements.Include(new cFixLenElement("147g", "FK31205", 7, jst: eFileElementJustification.Right, intStart: 1667, intLength: 1));
      xFileElements.Include(new cFixLenElement("148g", "FK31206", 7, jst: eFileElementJustification.Right, intStart: 1668, intLength: 1));
      xFileElements.Include(new cFixLenElement("149g", "FK31207", 7, jst: eFileElementJustification.Right, intStart: 1669, intLength: 1));
      xFileElements.Include(new cFixLenElement("150g", "FK31208", 7, jst: eFileElementJustification.Right, intStart: 1670, intLength: 1));
      xFileElements.Include(new cFixLenElement("151g", "FK31209", 7, jst: eFileElementJustification.Right, intStart: 1671, intLength: 1));
      xFileElements.Include(new cFixLenElement("152g", "FK31210", 7, jst: eFileElementJustification.Right, intStart: 1672, intLength: 1));
      xFileElements.Include(new cFixLenElement("153g", "FK31211", 7, jst: eFileElementJustification.Right, intStart: 1673, intLength: 1));
      xFileElements.Include(new cFixLenElement("154g", "FK31212", 7, jst: eFileElementJustification.Right, intStart: 1674, intLength: 1));
      xFileElements.Include(new cFixLenElement("155g", "FK31213", 7, jst: eFileElementJustification.Right, intStart: 1675, intLength: 1));
      xFileElements.Include(new cFixLenElement("156g", "FK31214", 7, jst: eFileElementJustification.Right, intStart: 1676, intLength: 1));
      xFileElements.Include(new cFixLenElement("157g", "FK31215", 7, jst: eFileElementJustification.Right, intStart: 1677, intLength: 1));
      xFileElements.Include(new cFixLenElement("158g", "FK31216", 7, jst: eFileElementJustification.Right, intStart: 1678, intLength: 1));
      xFileElements.Include(new cFixLenElement("159g", "FK31217", 7, jst: eFileElementJustification.Right, intStart: 1679, intLength: 1));
      xFileElements.Include(new cFixLenElement("160g", "FK31218", 7, jst: eFileElementJustification.Right, intStart: 1680, intLength: 1));
      xFileElements.Include(new cFixLenElement("161g", "FK31219", 7, jst: eFileElementJustification.Right, intStart: 1681, intLength: 1));
      // 162g is at 1663 + 19 = 1682 and carries FK31220, the last key before the gap.
      xFileElements.Include(new cFixLenElement("162g", "FK31220", 7, jst: eFileElementJustification.Right, intStart: 1682, intLength: 1));
      // 163g is at 1683, one position after 162g, and carries FK31223, the first key after the
      // gap.
      xFileElements.Include(new cFixLenElement("163g", "FK31223", 7, jst: eFileElementJustification.Right, intStart: 1683, intLength: 1));
      xFileElements.Include(new cFixLenElement("164g", "FK31224", 7, jst: eFileElementJustification.Right, intStart: 1684, intLength: 1));
      xFileElements.Include(new cFixLenElement("165g", "FK31225", 7, jst: eFileElementJustification.Right, intStart: 1685, intLength: 1));
      xFileElements.Include(new cFixLenElement("166g", "FK31226", 7, jst: eFileElementJustification.Right, intStart: 1686, intLength: 1));
      xFileElements.Include(new cFixLenElement("167g", "FK31227", 7, jst: eFileElementJustification.Right, intStart: 1687, intLength: 1));
      xFileElements.Include(new cFixLenElement("168g", "FK31228", 7, jst: eFileElementJustification.Right, intStart: 1688, intLength: 1));
      // 169g at 1663 + 26 = 1689 ends block g, as computed for the block as a whole.
      xFileElements.Include(new cFixLenElement("169g", "FK31229", 7, jst: eFileElementJustification.Right, intStart: 1689, intLength: 1));

      // Block 8, suffix h, starts at base 1690 = 1474 + 27 × 8. Its third argument is 8.
      xFileElements.Include(new cFixLenElement("145h", "FK31203", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1690, intLength: 3));
      xFileElements.Include(new cFixLenElement("146h", "FK31204", 8, jst: eFileElementJustification.Right, intStart: 1693, intLength: 1));
      xFileElements.Include(new cFixLenElement("147h", "FK31205", 8, jst: eFileElementJustification.Right, intStart: 1694, intLength: 1));
      xFileElements.Include(new cFixLenElement("148h", "FK31206", 8, jst: eFileElementJustification.Right, intStart: 1695, intLength: 1));
      xFileElements.Include(new cFixLenElement("149h", "FK31207", 8, jst: eFileElementJustification.Right, intStart: 1696, intLength: 1));
      xFileElements.Include(new cFixLenElement("150h", "FK31208", 8, jst: eFileElementJustification.Right, intStart: 1697, intLength: 1));
      xFileElements.Include(new cFixLenElement("151h", "FK31209", 8, jst: eFileElementJustification.Right, intStart: 1698, intLength: 1));
      xFileElements.Include(new cFixLenElement("152h", "FK31210", 8, jst: eFileElementJustification.Right, intStart: 1699, intLength: 1));
      xFileElements.Include(new cFixLenElement("153h", "FK31211", 8, jst: eFileElementJustification.Right, intStart: 1700, intLength: 1));
      xFileElements.Include(new cFixLenElement("154h", "FK31212", 8, jst: eFileElementJustification.Right, intStart: 1701, intLength: 1));
      // 155h is at 1690 + 12 = 1702.
      xFileElements.Include(new cFixLenElement("155h", "FK31213", 8, jst: eFileElementJustification.Right, intStart: 1702, intLength: 1));
      xFileElements.Include(new cFixLenElement("156h", "FK31214", 8, jst: eFileElementJustification.Right, intStart: 1703, intLength: 1));
      xFileElements.Include(new cFixLenElement("157h", "FK31215", 8, jst: eFileElementJustification.Right, intStart: 1704, intLength: 1));
      xFileElements.Include(new cFixLenElement("158h", "FK31216", 8, jst: eFileElementJustification.Right, intStart: 1705, intLength: 1));
      xFileElements.Include(new cFixLenElement("159h", "FK31217", 8, jst: eFileElementJustification.Right, intStart: 1706, intLength: 1));
      xFileElements.Include(new cFixLenElement("160h", "FK31218", 8, jst: eFileElementJustification.Right, intStart: 1707, intLength: 1));
      xFileElements.Include(new cFixLenElement("161h", "FK31219", 8, jst: eFileElementJustification.Right, intStart: 1708, intLength: 1));
      xFileElements.Include(new cFixLenElement("162h", "FK31220", 8, jst: eFileElementJustification.Right, intStart: 1709, intLength: 1));
      // 163h is at 1690 + 20 = 1710.
      xFileElements.Include(new cFixLenElement("163h", "FK31223", 8, jst: eFileElementJustification.Right, intStart: 1710, intLength: 1));
      xFileElements.Include(new cFixLenElement("164h", "FK31224", 8, jst: eFileElementJustification.Right, intStart: 1711, intLength: 1));
      xFileElements.Include(new cFixLenElement("165h", "FK31225", 8, jst: eFileElementJustification.Right, intStart: 1712, intLength: 1));
      xFileElements.Include(new cFixLenElement("166h", "FK31226", 8, jst: eFileElementJustification.Right, intStart: 1713, intLength: 1));
      xFileElements.Include(new cFixLenElement("167h", "FK31227", 8, jst: eFileElementJustification.Right, intStart: 1714, intLength: 1));
      xFileElements.Include(new cFixLenElement("168h", "FK31228", 8, jst: eFileElementJustification.Right, intStart: 1715, intLength: 1));
      // 169h at 1690 + 26 = 1716 closes block h. The next base is 1717.
      xFileElements.Include(new cFixLenElement("169h", "FK31229", 8, jst: eFileElementJustification.Right, intStart: 1716, intLength: 1));

      // Block 9, suffix i, starts at base 1717. Its 145 element covers 1717 to 1719 and is the
      // only member in the block whose length is not 1.
      xFileElements.Include(new cFixLenElement("145i", "FK31203", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1717, intLength: 3));
      xFileElements.Include(new cFixLenElement("146i", "FK31204", 9, jst: eFileElementJustification.Right, intStart: 1720, intLength: 1));
      xFileElements.Include(new cFixLenElement("147i", "FK31205", 9, jst: eFileElementJustification.Right, intStart: 1721, intLength: 1));
      xFileElements.Include(new cFixLenElement("148i", "FK31206", 9, jst: eFileElementJustification.Right, intStart: 1722, intLength: 1));
      xFileElements.Include(new cFixLenElement("149i", "FK31207", 9, jst: eFileElementJustification.Right, intStart: 1723, intLength: 1));
      // 150i is at 1717 + 7 = 1724. Its key, FK31208, is FK31204 + 4, for the fifth single.
      xFileElements.Include(new cFixLenElement("150i", "FK31208", 9, jst: eFileElementJustification.Right, intStart: 1724, intLength: 1));
      xFileElements.Include(new cFixLenElement("151i", "FK31209", 9, jst: eFileElementJustification.Right, intStart: 1725, intLength: 1));
      xFileElements.Include(new cFixLenElement("152i", "FK31210", 9, jst: eFileElementJustification.Right, intStart: 1726, intLength: 1));
      xFileElements.Include(new cFixLenElement("153i", "FK31211", 9, jst: eFileElementJustification.Right, intStart: 1727, intLength: 1));
      xFileElements.Include(new cFixLenElement("154i", "FK31212", 9, jst: eFileElementJustification.Right, intStart: 1728, intLength: 1));
      xFileElements.Include(new cFixLenElement("155i", "FK31213", 9, jst: eFileElementJustification.Right, intStart: 1729, intLength: 1));
      xFileElements.Include(new cFixLenElement("156i", "FK31214", 9, jst: eFileElementJustification.Right, intStart: 1730, intLength: 1));
      xFileElements.Include(new cFixLenElement("157i", "FK31215", 9, jst: eFileElementJustification.Right, intStart: 1731, intLength: 1));
      xFileElements.Include(new cFixLenElement("158i", "FK31216", 9, jst: eFileElementJustification.Right, intStart: 1732, intLength: 1));
      xFileElements.Include(new cFixLenElement("159i", "FK31217", 9, jst: eFileElementJustification.Right, intStart: 1733, intLength: 1));
      xFileElements.Include(new cFixLenElement("160i", "FK31218", 9, jst: eFileElementJustification.Right, intStart: 1734, intLength: 1));
      xFileElements.Include(new cFixLenElement("161i", "FK31219", 9, jst: eFileElementJustification.Right, intStart: 1735, intLength: 1));
      xFileElements.Include(new cFixLenElement("162i", "FK31220", 9, jst: eFileElementJustification.Right, intStart: 1736, intLength: 1));
      // 163i is at 1717 + 20 = 1737.
      xFileElements.Include(new cFixLenElement("163i", "FK31223", 9, jst: eFileElementJustification.Right, intStart: 1737, intLength: 1));
      xFileElements.Include(new cFixLenElement("164i", "FK31224", 9, jst: eFileElementJustification.Right, intStart: 1738, intLength: 1));
      xFileElements.Include(new cFixLenElement("165i", "FK31225", 9, jst: eFileElementJustification.Right, intStart: 1739, intLength: 1));
      xFileElements.Include(new cFixLenElement("166i", "FK31226", 9, jst: eFileElementJustification.Right, intStart: 1740, intLength: 1));
      xFileElements.Include(new cFixLenElement("167i", "FK31227", 9, jst: eFileElementJustification.Right, intStart: 1741, intLength: 1));
      xFileElements.Include(new cFixLenElement("168i", "FK31228", 9, jst: eFileElementJustification.Right, intStart: 1742, intLength: 1));
      // 169i at 1717 + 26 = 1743 closes block i, and 1744 begins block j.
      xFileElements.Include(new cFixLenElement("169i", "FK31229", 9, jst: eFileElementJustification.Right, intStart: 1743, intLength: 1));

      // Block 10, suffix j, starts at base 1474 + 270 = 1744. Ten blocks take 270 characters,
      // ending at 1770.
      xFileElements.Include(new cFixLenElement("145j", "FK31203", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1744, intLength: 3));
      // The first single of block j starts at 1744 + 3 = 1747.
      xFileElements.Include(new cFixLenElement("146j", "FK31204", 10, jst: eFileElementJustification.Right, intStart: 1747, intLength: 1));
      xFileElements.Include(new cFixLenElement("147j", "FK31205", 10, jst: eFileElementJustification.Right, intStart: 1748, intLength: 1));
      xFileElements.Include(new cFixLenElement("148j", "FK31206", 10, jst: eFileElementJustification.Right, intStart: 1749, intLength: 1));
      xFileElements.Include(new cFixLenElement("149j", "FK31207", 10, jst: eFileElementJustification.Right, intStart: 1750, intLength: 1));
      xFileElements.Include(new cFixLenElement("150j", "FK31208", 10, jst: eFileElementJustification.Right, intStart: 1751, intLength: 1));
      xFileElements.Include(new cFixLenElement("151j", "FK31209", 10, jst: eFileElementJustification.Right, intStart: 1752, intLength: 1));
      xFileElements.Include(new cFixLenElement("152j", "FK31210", 10, jst: eFileElementJustification.Right, intStart: 1753, intLength: 1));
      xFileElements.Include(new cFixLenElement("153j", "FK31211", 10, jst: eFileElementJustification.Right, intStart: 1754, intLength: 1));
      xFileElements.Include(new cFixLenElement("154j", "FK31212", 10, jst: eFileElementJustification.Right, intStart: 1755, intLength: 1));
      xFileElements.Include(new cFixLenElement("155j", "FK31213", 10, jst: eFileElementJustification.Right, intStart: 1756, intLength: 1));
      xFileElements.Include(new cFixLenElement("156j", "FK31214", 10, jst: eFileElementJustification.Right, intStart: 1757, intLength: 1));
      xFileElements.Include(new cFixLenElement("157j", "FK31215", 10, jst: eFileElementJustification.Right, intStart: 1758, intLength: 1));
      xFileElements.Include(new cFixLenElement("158j", "FK31216", 10, jst: eFileElementJustification.Right, intStart: 1759, intLength: 1));
      xFileElements.Include(new cFixLenElement("159j", "FK31217", 10, jst: eFileElementJustification.Right, intStart: 1760, intLength: 1));
      xFileElements.Include(new cFixLenElement("160j", "FK31218", 10, jst: eFileElementJustification.Right, intStart: 1761, intLength: 1));
      xFileElements.Include(new cFixLenElement("161j", "FK31219", 10, jst: eFileElementJustification.Right, intStart: 1762, intLength: 1));
      xFileElements.Include(new cFixLenElement("162j", "FK31220", 10, jst: eFileElementJustification.Right, intStart: 1763, intLength: 1));
      // 163j is at 1744 + 20 = 1764.
      xFileElements.Include(new cFixLenElement("163j", "FK31223", 10, jst: eFileElementJustification.Right, intStart: 1764, intLength: 1));
      xFileElements.Include(new cFixLenElement("164j", "FK31224", 10, jst: eFileElementJustification.Right, intStart: 1765, intLength: 1));
      xFileElements.Include(new cFixLenElement("165j", "FK31225", 10, jst: eFileElementJustification.Right, intStart: 1766, intLength: 1));
      xFileElements.Include(new cFixLenElement("166j", "FK31226", 10, jst: eFileElementJustification.Right, intStart: 1767, intLength: 1));
      xFileElements.Include(new cFixLenElement("167j", "FK31227", 10, jst: eFileElementJustification.Right, intStart: 1768, intLength: 1));
      xFileElements.Include(new cFixLenElement("168j", "FK31228", 10, jst: eFileElementJustification.Right, intStart: 1769, intLength: 1));
      // 169j at 1744 + 26 = 1770 ends the tenth block, matching 1501 + 270 − 1.
      xFileElements.Include(new cFixLenElement("169j", "FK31229", 10, jst: eFileElementJustification.Right, intStart: 1770, intLength: 1));

      // Block 11, suffix k, starts at base 1771. Its third argument is 11 on all 25 members.
      xFileElements.Include(new cFixLenElement("145k", "FK31203", 11, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1771, intLength: 3));
      xFileElements.Include(new cFixLenElement("146k", "FK31204", 11, jst: eFileElementJustification.Right, intStart: 1774, intLength: 1));
      xFileElements.Include(new cFixLenElement("147k", "FK31205", 11, jst: eFileElementJustification.Right, intStart: 1775, intLength: 1));
      xFileElements.Include(new cFixLenElement("148k", "FK31206", 11, jst: eFileElementJustification.Right, intStart: 1776, intLength: 1));
      xFileElements.Include(new cFixLenElement("149k", "FK31207", 11, jst: eFileElementJustification.Right, intStart: 1777, intLength: 1));
      xFileElements.Include(new cFixLenElement("150k", "FK31208", 11, jst: eFileElementJustification.Right, intStart: 1778, intLength: 1));
      xFileElements.Include(new cFixLenElement("151k", "FK31209", 11, jst: eFileElementJustification.Right, intStart: 1779, intLength: 1));
      xFileElements.Include(new cFixLenElement("152k", "FK31210", 11, jst: eFileElementJustification.Right, intStart: 1780, intLength: 1));
      xFileElements.Include(new cFixLenElement("153k", "FK31211", 11, jst: eFileElementJustification.Right, intStart: 1781, intLength: 1));
      xFileElements.Include(new cFixLenElement("154k", "FK31212", 11, jst: eFileElementJustification.Right, intStart: 1782, intLength: 1));
      // 155k is at 1771 + 12 = 1783.
      xFileElements.Include(new cFixLenElement("155k", "FK31213", 11, jst: eFileElementJustification.Right, intStart: 1783, intLength: 1));
      xFileElements.Include(new cFixLenElement("156k", "FK31214", 11, jst: eFileElementJustification.Right, intStart: 1784, intLength: 1));
      xFileElements.Include(new cFixLenElement("157k", "FK31215", 11, jst: eFileElementJustification.Right, intStart: 1785, intLength: 1));
      xFileElements.Include(new cFixLenElement("158k", "FK31216", 11, jst: eFileElementJustification.Right, intStart: 1786, intLength: 1));
      xFileElements.Include(new cFixLenElement("159k", "FK31217", 11, jst: eFileElementJustification.Right, intStart: 1787, intLength: 1));
      xFileElements.Include(new cFixLenElement("160k", "FK31218", 11, jst: eFileElementJustification.Right, intStart: 1788, intLength: 1));
      xFileElements.Include(new cFixLenElement("161k", "FK31219", 11, jst: eFileElementJustification.Right, intStart: 1789, intLength: 1));
      xFileElements.Include(new cFixLenElement("162k", "FK31220", 11, jst: eFileElementJustification.Right, intStart: 1790, intLength: 1));
      // 163k is at 1771 + 20 = 1791.
      xFileElements.Include(new cFixLenElement("163k", "FK31223", 11, jst: eFileElementJustification.Right, intStart: 1791, intLength: 1));
      xFileElements.Include(new cFixLenElement("164k", "FK31224", 11, jst: eFileElementJustification.Right, intStart: 1792, intLength: 1));
      xFileElements.Include(new cFixLenElement("165k", "FK31225", 11, jst: eFileElementJustification.Right, intStart: 1793, intLength: 1));
      xFileElements.Include(new cFixLenElement("166k", "FK31226", 11, jst: eFileElementJustification.Right, intStart: 1794, intLength: 1));
      xFileElements.Include(new cFixLenElement("167k", "FK31227", 11, jst: eFileElementJustification.Right, intStart: 1795, intLength: 1));
      xFileElements.Include(new cFixLenElement("168k", "FK31228", 11, jst: eFileElementJustification.Right, intStart: 1796, intLength: 1));
      // 169k at 1771 + 26 = 1797 ends block k. 1798 begins block l.
      xFileElements.Include(new cFixLenElement("169k", "FK31229", 11, jst: eFileElementJustification.Right, intStart: 1797, intLength: 1));

      // Block 12, suffix l, starts at base 1474 + 27 × 12 = 1798.
      xFileElements.Include(new cFixLenElement("145l", "FK31203", 12, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1798, intLength: 3));
      xFileElements.Include(new cFixLenElement("146l", "FK31204", 12, jst: eFileElementJustification.Right, intStart: 1801, intLength: 1));
      xFileElements.Include(new cFixLenElement("147l", "FK31205", 12, jst: eFileElementJustification.Right, intStart: 1802, intLength: 1));
      xFileElements.Include(new cFixLenElement("148l", "FK31206", 12, jst: eFileElementJustification.Right, intStart: 1803, intLength: 1));
      xFileElements.Include(new cFixLenElement("149l", "FK31207", 12, jst: eFileElementJustification.Right, intStart: 1804, intLength: 1));
      // 150l is at 1798 + 7 = 1805.
      xFileElements.Include(new cFixLenElement("150l", "FK31208", 12, jst: eFileElementJustification.Right, intStart: 1805, intLength: 1));
      xFileElements.Include(new cFixLenElement("151l", "FK31209", 12, jst: eFileElementJustification.Right, intStart: 1806, intLength: 1));
      xFileElements.Include(new cFixLenElement("152l", "FK31210", 12, jst: eFileElementJustification.Right, intStart: 1807, intLength: 1));
      xFileElements.Include(new cFixLenElement("153l", "FK31211", 12, jst: eFileElementJustification.Right, intStart: 1808, intLength: 1));
      xFileElements.Include(new cFixLenElement("154l", "FK31212", 12, jst: eFileElementJustification.Right, intStart: 1809, intLength: 1));
      xFileElements.Include(new cFixLenElement("155l", "FK31213", 12, jst: eFileElementJustification.Right, intStart: 1810, intLength: 1));
      xFileElements.Include(new cFixLenElement("156l", "FK31214", 12, jst: eFileElementJustification.Right, intStart: 1811, intLength: 1));
      xFileElements.Include(new cFixLenElement("157l", "FK31215", 12, jst: eFileElementJustification.Right, intStart: 1812, intLength: 1));
      xFileElements.Include(new cFixLenElement("158l", "FK31216", 12, jst: eFileElementJustification.Right, intStart: 1813, intLength: 1));
      xFileElements.Include(new cFixLenElement("159l", "FK31217", 12, jst: eFileElementJustification.Right, intStart: 1814, intLength: 1));
      xFileElements.Include(new cFixLenElement("160l", "FK31218", 12, jst: eFileElementJustification.Right, intStart: 1815, intLength: 1));
      xFileElements.Include(new cFixLenElement("161l", "FK31219", 12, jst: eFileElementJustification.Right, intStart: 1816, intLength: 1));
      xFileElements.Include(new cFixLenElement("162l", "FK31220", 12, jst: eFileElementJustification.Right, intStart: 1817, intLength: 1));
      // 163l is at 1798 + 20 = 1818.
      xFileElements.Include(new cFixLenElement("163l", "FK31223", 12, jst: eFileElementJustification.Right, intStart: 1818, intLength: 1));
      xFileElements.Include(new cFixLenElement("164l", "FK31224", 12, jst: eFileElementJustification.Right, intStart: 1819, intLength: 1));
      xFileElements.Include(new cFixLenElement("165l", "FK31225", 12, jst: eFileElementJustification.Right, intStart: 1820, intLength: 1));
      xFileElements.Include(new cFixLenElement("166l", "FK31226", 12, jst: eFileElementJustification.Right, intStart: 1821, intLength: 1));
      xFileElements.Include(new cFixLenElement("167l", "FK31227", 12, jst: eFileElementJustification.Right, intStart: 1822, intLength: 1));
      xFileElements.Include(new cFixLenElement("168l", "FK31228", 12, jst: eFileElementJustification.Right, intStart: 1823, intLength: 1));
      // 169l at 1798 + 26 = 1824 ends block l.
      xFileElements.Include(new cFixLenElement("169l", "FK31229", 12, jst: eFileElementJustification.Right, intStart: 1824, intLength: 1));

      // Block 13, suffix m, starts at base 1825. It is the middle block of the 25: twelve blocks
      // come before it and twelve after.
      xFileElements.Include(new cFixLenElement("145m", "FK31203", 13, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1825, intLength: 3));
      // This member starts at 1825 + 3 = 1828.
      xFileElements.Include(new cFixLenElement("146m", "FK31204", 13, jst: eFileElementJustification.Right, intStart: 1828, intLength: 1));
      xFileElements.Include(new cFixLenElement("147m", "FK31205", 13, jst: eFileElementJustification.Right, intStart: 1829, intLength: 1));
      xFileElements.Include(new cFixLenElement("148m", "FK31206", 13, jst: eFileElementJustification.Right, intStart: 1830, intLength: 1));
      xFileElements.Include(new cFixLenElement("149m", "FK31207", 13, jst: eFileElementJustification.Right, intStart: 1831, intLength: 1));
      xFileElements.Include(new cFixLenElement("150m", "FK31208", 13, jst: eFileElementJustification.Right, intStart: 1832, intLength: 1));
      xFileElements.Include(new cFixLenElement("151m", "FK31209", 13, jst: eFileElementJustification.Right, intStart: 1833, intLength: 1));
      xFileElements.Include(new cFixLenElement("152m", "FK31210", 13, jst: eFileElementJustification.Right, intStart: 1834, intLength: 1));
      xFileElements.Include(new cFixLenElement("153m", "FK31211", 13, jst: eFileElementJustification.Right, intStart: 1835, intLength: 1));
      xFileElements.Include(new cFixLenElement("154m", "FK31212", 13, jst: eFileElementJustification.Right, intStart: 1836, intLength: 1));
      xFileElements.Include(new cFixLenElement("155m", "FK31213", 13, jst: eFileElementJustification.Right, intStart: 1837, intLength: 1));
      xFileElements.Include(new cFixLenElement("156m", "FK31214", 13, jst: eFileElementJustification.Right, intStart: 1838, intLength: 1));
      xFileElements.Include(new cFixLenElement("157m", "FK31215", 13, jst: eFileElementJustification.Right, intStart: 1839, intLength: 1));
      xFileElements.Include(new cFixLenElement("158m", "FK31216", 13, jst: eFileElementJustification.Right, intStart: 1840, intLength: 1));
      xFileElements.Include(new cFixLenElement("159m", "FK31217", 13, jst: eFileElementJustification.Right, intStart: 1841, intLength: 1));
      xFileElements.Include(new cFixLenElement("160m", "FK31218", 13, jst: eFileElementJustification.Right, intStart: 1842, intLength: 1));
      xFileElements.Include(new cFixLenElement("161m", "FK31219", 13, jst: eFileElementJustification.Right, intStart: 1843, intLength: 1));
      xFileElements.Include(new cFixLenElement("162m", "FK31220", 13, jst: eFileElementJustification.Right, intStart: 1844, intLength: 1));
      // 163m is at 1825 + 20 = 1845.
      xFileElements.Include(new cFixLenElement("163m", "FK31223", 13, jst: eFileElementJustification.Right, intStart: 1845, intLength: 1));
      xFileElements.Include(new cFixLenElement("164m", "FK31224", 13, jst: eFileElementJustification.Right, intStart: 1846, intLength: 1));
      xFileElements.Include(new cFixLenElement("165m", "FK31225", 13, jst: eFileElementJustification.Right, intStart: 1847, intLength: 1));
      xFileElements.Include(new cFixLenElement("166m", "FK31226", 13, jst: eFileElementJustification.Right, intStart: 1848, intLength: 1));
      xFileElements.Include(new cFixLenElement("167m", "FK31227", 13, jst: eFileElementJustification.Right, intStart: 1849, intLength: 1));
      xFileElements.Include(new cFixLenElement("168m", "FK31228", 13, jst: eFileElementJustification.Right, intStart: 1850, intLength: 1));
      // 169m at 1825 + 26 = 1851 ends block m. 1852 starts block n.
      xFileElements.Include(new cFixLenElement("169m", "FK31229", 13, jst: eFileElementJustification.Right, intStart: 1851, intLength: 1));

      // Block 14, suffix n, starts at base 1474 + 27 × 14 = 1852.
      xFileElements.Include(new cFixLenElement("145n", "FK31203", 14, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1852, intLength: 3));
      xFileElements.Include(new cFixLenElement("146n", "FK31204", 14, jst: eFileElementJustification.Right, intStart: 1855, intLength: 1));
      xFileElements.Include(new cFixLenElement("147n", "FK31205", 14, jst: eFileElementJustification.Right, intStart: 1856, intLength: 1));
      xFileElements.Include(new cFixLenElement("148n", "FK31206", 14, jst: eFileElementJustification.Right, intStart: 1857, intLength: 1));
      xFileElements.Include(new cFixLenElement("149n", "FK31207", 14, jst: eFileElementJustification.Right, intStart: 1858, intLength: 1));
      xFileElements.Include(new cFixLenElement("150n", "FK31208", 14, jst: eFileElementJustification.Right, intStart: 1859, intLength: 1));
      xFileElements.Include(new cFixLenElement("151n", "FK31209", 14, jst: eFileElementJustification.Right, intStart: 1860, intLength: 1));
      xFileElements.Include(new cFixLenElement("152n", "FK31210", 14, jst: eFileElementJustification.Right, intStart: 1861, intLength: 1));
      xFileElements.Include(new cFixLenElement("153n", "FK31211", 14, jst: eFileElementJustification.Right, intStart: 1862, intLength: 1));
      // 154n is at 1852 + 11 = 1863.
      xFileElements.Include(new cFixLenElement("154n", "FK31212", 14, jst: eFileElementJustification.Right, intStart: 1863, intLength: 1));
      xFileElements.Include(new cFixLenElement("155n", "FK31213", 14, jst: eFileElementJustification.Right, intStart: 1864, intLength: 1));
      xFileElements.Include(new cFixLenElement("156n", "FK31214", 14, jst: eFileElementJustification.Right, intStart: 1865, intLength: 1));
      xFileElements.Include(new cFixLenElement("157n", "FK31215", 14, jst: eFileElementJustification.Right, intStart: 1866, intLength: 1));
      xFileElements.Include(new cFixLenElement("158n", "FK31216", 14, jst: eFileElementJustification.Right, intStart: 1867, intLength: 1));
      xFileElements.Include(new cFixLenElement("159n", "FK31217", 14, jst: eFileElementJustification.Right, intStart: 1868, intLength: 1));
      xFileElements.Include(new cFixLenElement("160n", "FK31218", 14, jst: eFileElementJustification.Right, intStart: 1869, intLength: 1));
      xFileElements.Include(new cFixLenElement("161n", "FK31219", 14, jst: eFileElementJustification.Right, intStart: 1870, intLength: 1));
      xFileElements.Include(new cFixLenElement("162n", "FK31220", 14, jst: eFileElementJustification.Right, intStart: 1871, intLength: 1));
      // 163n is at 1852 + 20 = 1872.
      xFileElements.Include(new cFixLenElement("163n", "FK31223", 14, jst: eFileElementJustification.Right, intStart: 1872, intLength: 1));
      xFileElements.Include(new cFixLenElement("164n", "FK31224", 14, jst: eFileElementJustification.Right, intStart: 1873, intLength: 1));
      xFileElements.Include(new cFixLenElement("165n", "FK31225", 14, jst: eFileElementJustification.Right, intStart: 1874, intLength: 1));
      xFileElements.Include(new cFixLenElement("166n", "FK31226", 14, jst: eFileElementJustification.Right, intStart: 1875, intLength: 1));
      xFileElements.Include(new cFixLenElement("167n", "FK31227", 14, jst: eFileElementJustification.Right, intStart: 1876, intLength: 1));
      xFileElements.Include(new cFixLenElement("168n", "FK31228", 14, jst: eFileElementJustification.Right, intStart: 1877, intLength: 1));
      // 169n at 1852 + 26 = 1878 closes block n.
      xFileElements.Include(new cFixLenElement("169n", "FK31229", 14, jst: eFileElementJustification.Right, intStart: 1878, intLength: 1));

      // Block 15, suffix o, starts at base 1879. Its third argument, 15, matches o as the
      // fifteenth letter.
      xFileElements.Include(new cFixLenElement("145o", "FK31203", 15, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1879, intLength: 3));
      xFileElements.Include(new cFixLenElement("146o", "FK31204", 15, jst: eFileElementJustification.Right, intStart: 1882, intLength: 1));
      xFileElements.Include(new cFixLenElement("147o", "FK31205", 15, jst: eFileElementJustification.Right, intStart: 1883, intLength: 1));
      xFileElements.Include(new cFixLenElement("148o", "FK31206", 15, jst: eFileElementJustification.Right, intStart: 1884, intLength: 1));
      xFileElements.Include(new cFixLenElement("149o", "FK31207", 15, jst: eFileElementJustification.Right, intStart: 1885, intLength: 1));
      xFileElements.Include(new cFixLenElement("150o", "FK31208", 15, jst: eFileElementJustification.Right, intStart: 1886, intLength: 1));
      xFileElements.Include(new cFixLenElement("151o", "FK31209", 15, jst: eFileElementJustification.Right, intStart: 1887, intLength: 1));
      xFileElements.Include(new cFixLenElement("152o", "FK31210", 15, jst: eFileElementJustification.Right, intStart: 1888, intLength: 1));
      xFileElements.Include(new cFixLenElement("153o", "FK31211", 15, jst: eFileElementJustification.Right, intStart: 1889, intLength: 1));
      // 154o is at 1879 + 11 = 1890, keyed FK31212 like every 154 copy.
      xFileElements.Include(new cFixLenElement("154o", "FK31212", 15, jst: eFileElementJustification.Right, intStart: 1890, intLength: 1));
      xFileElements.Include(new cFixLenElement("155o", "FK31213", 15, jst: eFileElementJustification.Right, intStart: 1891, intLength: 1));
      xFileElements.Include(new cFixLenElement("156o", "FK31214", 15, jst: eFileElementJustification.Right, intStart: 1892, intLength: 1));
      xFileElements.Include(new cFixLenElement("157o", "FK31215", 15, jst: eFileElementJustification.Right, intStart: 1893, intLength: 1));
      xFileElements.Include(new cFixLenElement("158o", "FK31216", 15, jst: eFileElementJustification.Right, intStart: 1894, intLength: 1));
      xFileElements.Include(new cFixLenElement("159o", "FK31217", 15, jst: eFileElementJustification.Right, intStart: 1895, intLength: 1));
      xFileElements.Include(new cFixLenElement("160o", "FK31218", 15, jst: eFileElementJustification.Right, intStart: 1896, intLength: 1));
      xFileElements.Include(new cFixLenElement("161o", "FK31219", 15, jst: eFileElementJustification.Right, intStart: 1897, intLength: 1));
      xFileElements.Include(new cFixLenElement("162o", "FK31220", 15, jst: eFileElementJustification.Right, intStart: 1898, intLength: 1));
      // 163o is at 1879 + 20 = 1899.
      xFileElements.Include(new cFixLenElement("163o", "FK31223", 15, jst: eFileElementJustification.Right, intStart: 1899, intLength: 1));
      xFileElements.Include(new cFixLenElement("164o", "FK31224", 15, jst: eFileElementJustification.Right, intStart: 1900, intLength: 1));
      xFileElements.Include(new cFixLenElement("165o", "FK31225", 15, jst: eFileElementJustification.Right, intStart: 1901, intLength: 1));
      xFileElements.Include(new cFixLenElement("166o", "FK31226", 15, jst: eFileElementJustification.Right, intStart: 1902, intLength: 1));
      xFileElements.Include(new cFixLenElement("167o", "FK31227", 15, jst: eFileElementJustification.Right, intStart: 1903, intLength: 1));
      xFileElements.Include(new cFixLenElement("168o", "FK31228", 15, jst: eFileElementJustification.Right, intStart: 1904, intLength: 1));
      // 169o at 1879 + 26 = 1905 ends block o. 1906 begins block p.
      xFileElements.Include(new cFixLenElement("169o", "FK31229", 15, jst: eFileElementJustification.Right, intStart: 1905, intLength: 1));

      // Block 16, suffix p, starts at base 1474 + 27 × 16 = 1906.
      xFileElements.Include(new cFixLenElement("145p", "FK31203", 16, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1906, intLength: 3));
      // The first single of block p starts at 1906 + 3 = 1909.
      xFileElements.Include(new cFixLenElement("146p", "FK31204", 16, jst: eFileElementJustification.Right, intStart: 1909, intLength: 1));
      xFileElements.Include(new cFixLenElement("147p", "FK31205", 16, jst: eFileElementJustification.Right, intStart: 1910, intLength: 1));
      xFileElements.Include(new cFixLenElement("148p", "FK31206", 16, jst: eFileElementJustification.Right, intStart: 1911, intLength: 1));
      xFileElements.Include(new cFixLenElement("149p", "FK31207", 16, jst: eFileElementJustification.Right, intStart: 1912, intLength: 1));
      xFileElements.Include(new cFixLenElement("150p", "FK31208", 16, jst: eFileElementJustification.Right, intStart: 1913, intLength: 1));
      xFileElements.Include(new cFixLenElement("151p", "FK31209", 16, jst: eFileElementJustification.Right, intStart: 1914, intLength: 1));
      xFileElements.Include(new cFixLenElement("152p", "FK31210", 16, jst: eFileElementJustification.Right, intStart: 1915, intLength: 1));
      xFileElements.Include(new cFixLenElement("153p", "FK31211", 16, jst: eFileElementJustification.Right, intStart: 1916, intLength: 1));
      xFileElements.Include(new cFixLenElement("154p", "FK31212", 16, jst: eFileElementJustification.Right, intStart: 1917, intLength: 1));
      xFileElements.Include(new cFixLenElement("155p", "FK31213", 16, jst: eFileElementJustification.Right, intStart: 1918, intLength: 1));
      xFileElements.Include(new cFixLenElement("156p", "FK31214", 16, jst: eFileElementJustification.Right, intStart: 1919, intLength: 1));
      xFileElements.Include(new cFixLenElement("157p", "FK31215", 16, jst: eFileElementJustification.Right, intStart: 1920, intLength: 1));
      xFileElements.Include(new cFixLenElement("158p", "FK31216", 16, jst: eFileElementJustification.Right, intStart: 1921, intLength: 1));
      xFileElements.Include(new cFixLenElement("159p", "FK31217", 16, jst: eFileElementJustification.Right, intStart: 1922, intLength: 1));
      xFileElements.Include(new cFixLenElement("160p", "FK31218", 16, jst: eFileElementJustification.Right, intStart: 1923, intLength: 1));
      xFileElements.Include(new cFixLenElement("161p", "FK31219", 16, jst: eFileElementJustification.Right, intStart: 1924, intLength: 1));
      xFileElements.Include(new cFixLenElement("162p", "FK31220", 16, jst: eFileElementJustification.Right, intStart: 1925, intLength: 1));
      // 163p is at 1906 + 20 = 1926.
      xFileElements.Include(new cFixLenElement("163p", "FK31223", 16, jst: eFileElementJustification.Right, intStart: 1926, intLength: 1));
      xFileElements.Include(new cFixLenElement("164p", "FK31224", 16, jst: eFileElementJustification.Right, intStart: 1927, intLength: 1));
      xFileElements.Include(new cFixLenElement("165p", "FK31225", 16, jst: eFileElementJustification.Right, intStart: 1928, intLength: 1));
      xFileElements.Include(new cFixLenElement("166p", "FK31226", 16, jst: eFileElementJustification.Right, intStart: 1929, intLength: 1));
      xFileElements.Include(new cFixLenElement("167p", "FK31227", 16, jst: eFileElementJustification.Right, intStart: 1930, intLength: 1));
      xFileElements.Include(new cFixLenElement("168p", "FK31228", 16, jst: eFileElementJustification.Right, intStart: 1931, intLength: 1));
      // 169p at 1906 + 26 = 1932 closes block p.
      xFileElements.Include(new cFixLenElement("169p", "FK31229", 16, jst: eFileElementJustification.Right, intStart: 1932, intLength: 1));

      // Block 17, suffix q, starts at base 1933. Seventeen blocks end at 1501 + 17 × 27 − 1 =
      // 1959.
      xFileElements.Include(new cFixLenElement("145q", "FK31203", 17, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1933, intLength: 3));
      xFileElements.Include(new cFixLenElement("146q", "FK31204", 17, jst: eFileElementJustification.Right, intStart: 1936, intLength: 1));
      xFileElements.Include(new cFixLenElement("147q", "FK31205", 17, jst: eFileElementJustification.Right, intStart: 1937, intLength: 1));
      xFileElements.Include(new cFixLenElement("148q", "FK31206", 17, jst: eFileElementJustification.Right, intStart: 1938, intLength: 1));
      xFileElements.Include(new cFixLenElement("149q", "FK31207", 17, jst: eFileElementJustification.Right, intStart: 1939, intLength: 1));
      // 150q is at 1933 + 7 = 1940.
      xFileElements.Include(new cFixLenElement("150q", "FK31208", 17, jst: eFileElementJustification.Right, intStart: 1940, intLength: 1));
      xFileElements.Include(new cFixLenElement("151q", "FK31209", 17, jst: eFileElementJustification.Right, intStart: 1941, intLength: 1));
      xFileElements.Include(new cFixLenElement("152q", "FK31210", 17, jst: eFileElementJustification.Right, intStart: 1942, intLength: 1));
      xFileElements.Include(new cFixLenElement("153q", "FK31211", 17, jst: eFileElementJustification.Right, intStart: 1943, intLength: 1));
      xFileElements.Include(new cFixLenElement("154q", "FK31212", 17, jst: eFileElementJustification.Right, intStart: 1944, intLength: 1));
      xFileElements.Include(new cFixLenElement("155q", "FK31213", 17, jst: eFileElementJustification.Right, intStart: 1945, intLength: 1));
      xFileElements.Include(new cFixLenElement("156q", "FK31214", 17, jst: eFileElementJustification.Right, intStart: 1946, intLength: 1));
      xFileElements.Include(new cFixLenElement("157q", "FK31215", 17, jst: eFileElementJustification.Right, intStart: 1947, intLength: 1));
      xFileElements.Include(new cFixLenElement("158q", "FK31216", 17, jst: eFileElementJustification.Right, intStart: 1948, intLength: 1));
      xFileElements.Include(new cFixLenElement("159q", "FK31217", 17, jst: eFileElementJustification.Right, intStart: 1949, intLength: 1));
      xFileElements.Include(new cFixLenElement("160q", "FK31218", 17, jst: eFileElementJustification.Right, intStart: 1950, intLength: 1));
      xFileElements.Include(new cFixLenElement("161q", "FK31219", 17, jst: eFileElementJustification.Right, intStart: 1951, intLength: 1));
      xFileElements.Include(new cFixLenElement("162q", "FK31220", 17, jst: eFileElementJustification.Right, intStart: 1952, intLength: 1));
      // 163q is at 1933 + 20 = 1953.
      xFileElements.Include(new cFixLenElement("163q", "FK31223", 17, jst: eFileElementJustification.Right, intStart: 1953, intLength: 1));
      xFileElements.Include(new cFixLenElement("164q", "FK31224", 17, jst: eFileElementJustification.Right, intStart: 1954, intLength: 1));
      xFileElements.Include(new cFixLenElement("165q", "FK31225", 17, jst: eFileElementJustification.Right, intStart: 1955, intLength: 1));
      xFileElements.Include(new cFixLenElement("166q", "FK31226", 17, jst: eFileElementJustification.Right, intStart: 1956, intLength: 1));
      xFileElements.Include(new cFixLenElement("167q", "FK31227", 17, jst: eFileElementJustification.Right, intStart: 1957, intLength: 1));
      xFileElements.Include(new cFixLenElement("168q", "FK31228", 17, jst: eFileElementJustification.Right, intStart: 1958, intLength: 1));
      // 169q at 1933 + 26 = 1959 ends block q, matching the seventeen-block total.
      xFileElements.Include(new cFixLenElement("169q", "FK31229", 17, jst: eFileElementJustification.Right, intStart: 1959, intLength: 1));

      // Block 18, suffix r, starts at base 1474 + 27 × 18 = 1960.
      xFileElements.Include(new cFixLenElement("145r", "FK31203", 18, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1960, intLength: 3));
      // This member starts at 1960 + 3 = 1963.
      xFileElements.Include(new cFixLenElement("146r", "FK31204", 18, jst: eFileElementJustification.Right, intStart: 1963, intLength: 1));
      xFileElements.Include(new cFixLenElement("147r", "FK31205", 18, jst: eFileElementJustification.Right, intStart: 1964, intLength: 1));
      xFileElements.Include(new cFixLenElement("148r", "FK31206", 18, jst: eFileElementJustification.Right, intStart: 1965, intLength: 1));
      xFileElements.Include(new cFixLenElement("149r", "FK31207", 18, jst: eFileElementJustification.Right, intStart: 1966, intLength: 1));
      xFileElements.Include(new cFixLenElement("150r", "FK31208", 18, jst: eFileElementJustification.Right, intStart: 1967, intLength: 1));
      xFileElements.Include(new cFixLenElement("151r", "FK31209", 18, jst: eFileElementJustification.Right, intStart: 1968, intLength: 1));
      xFileElements.Include(new cFixLenElement("152r", "FK31210", 18, jst: eFileElementJustification.Right, intStart: 1969, intLength: 1));
      xFileElements.Include(new cFixLenElement("153r", "FK31211", 18, jst: eFileElementJustification.Right, intStart: 1970, intLength: 1));
      xFileElements.Include(new cFixLenElement("154r", "FK31212", 18, jst: eFileElementJustification.Right, intStart: 1971, intLength: 1));
      xFileElements.Include(new cFixLenElement("155r", "FK31213", 18, jst: eFileElementJustification.Right, intStart: 1972, intLength: 1));
      xFileElements.Include(new cFixLenElement("156r", "FK31214", 18, jst: eFileElementJustification.Right, intStart: 1973, intLength: 1));
      xFileElements.Include(new cFixLenElement("157r", "FK31215", 18, jst: eFileElementJustification.Right, intStart: 1974, intLength: 1));
      xFileElements.Include(new cFixLenElement("158r", "FK31216", 18, jst: eFileElementJustification.Right, intStart: 1975, intLength: 1));
      xFileElements.Include(new cFixLenElement("159r", "FK31217", 18, jst: eFileElementJustification.Right, intStart: 1976, intLength: 1));
      xFileElements.Include(new cFixLenElement("160r", "FK31218", 18, jst: eFileElementJustification.Right, intStart: 1977, intLength: 1));
      xFileElements.Include(new cFixLenElement("161r", "FK31219", 18, jst: eFileElementJustification.Right, intStart: 1978, intLength: 1));
      xFileElements.Include(new cFixLenElement("162r", "FK31220", 18, jst: eFileElementJustification.Right, intStart: 1979, intLength: 1));
      // 163r is at 1960 + 20 = 1980.
      xFileElements.Include(new cFixLenElement("163r", "FK31223", 18, jst: eFileElementJustification.Right, intStart: 1980, intLength: 1));
      xFileElements.Include(new cFixLenElement("164r", "FK31224", 18, jst: eFileElementJustification.Right, intStart: 1981, intLength: 1));
      xFileElements.Include(new cFixLenElement("165r", "FK31225", 18, jst: eFileElementJustification.Right, intStart: 1982, intLength: 1));
      xFileElements.Include(new cFixLenElement("166r", "FK31226", 18, jst: eFileElementJustification.Right, intStart: 1983, intLength: 1));
      xFileElements.Include(new cFixLenElement("167r", "FK31227", 18, jst: eFileElementJustification.Right, intStart: 1984, intLength: 1));
      xFileElements.Include(new cFixLenElement("168r", "FK31228", 18, jst: eFileElementJustification.Right, intStart: 1985, intLength: 1));
      // 169r at 1960 + 26 = 1986 ends block r. 1987 starts block s.
      xFileElements.Include(new cFixLenElement("169r", "FK31229", 18, jst: eFileElementJustification.Right, intStart: 1986, intLength: 1));

      // Block 19, suffix s, starts at base 1987. Its one-character members cross position 2000 at
      // 156s.
      xFileElements.Include(new cFixLenElement("145s", "FK31203", 19, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1987, intLength: 3));
      xFileElements.Include(new cFixLenElement("146s", "FK31204", 19, jst: eFileElementJustification.Right, intStart: 1990, intLength: 1));
      xFileElements.Include(new cFixLenElement("147s", "FK31205", 19, jst: eFileElementJustification.Right, intStart: 1991, intLength: 1));
      xFileElements.Include(new cFixLenElement("148s", "FK31206", 19, jst: eFileElementJustification.Right, intStart: 1992, intLength: 1));
      xFileElements.Include(new cFixLenElement("149s", "FK31207", 19, jst: eFileElementJustification.Right, intStart: 1993, intLength: 1));
      xFileElements.Include(new cFixLenElement("150s", "FK31208", 19, jst: eFileElementJustification.Right, intStart: 1994, intLength: 1));
      xFileElements.Include(new cFixLenElement("151s", "FK31209", 19, jst: eFileElementJustification.Right, intStart: 1995, intLength: 1));
      xFileElements.Include(new cFixLenElement("152s", "FK31210", 19, jst: eFileElementJustification.Right, intStart: 1996, intLength: 1));
      xFileElements.Include(new cFixLenElement("153s", "FK31211", 19, jst: eFileElementJustification.Right, intStart: 1997, intLength: 1));
      xFileElements.Include(new cFixLenElement("154s", "FK31212", 19, jst: eFileElementJustification.Right, intStart: 1998, intLength: 1));
      xFileElements.Include(new cFixLenElement("155s", "FK31213", 19, jst: eFileElementJustification.Right, intStart: 1999, intLength: 1));
      // 156s is at 1987 + 13 = 2000.
      xFileElements.Include(new cFixLenElement("156s", "FK31214", 19, jst: eFileElementJustification.Right, intStart: 2000, intLength: 1));
      xFileElements.Include(new cFixLenElement("157s", "FK31215", 19, jst: eFileElementJustification.Right, intStart: 2001, intLength: 1));
      xFileElements.Include(new cFixLenElement("158s", "FK31216", 19, jst: eFileElementJustification.Right, intStart: 2002, intLength: 1));
      xFileElements.Include(new cFixLenElement("159s", "FK31217", 19, jst: eFileElementJustification.Right, intStart: 2003, intLength: 1));
      xFileElements.Include(new cFixLenElement("160s", "FK31218", 19, jst: eFileElementJustification.Right, intStart: 2004, intLength: 1));
      xFileElements.Include(new cFixLenElement("161s", "FK31219", 19, jst: eFileElementJustification.Right, intStart: 2005, intLength: 1));
      xFileElements.Include(new cFixLenElement("162s", "FK31220", 19, jst: eFileElementJustification.Right, intStart: 2006, intLength: 1));
      // 163s is at 1987 + 20 = 2007.
      xFileElements.Include(new cFixLenElement("163s", "FK31223", 19, jst: eFileElementJustification.Right, intStart: 2007, intLength: 1));
      xFileElements.Include(new cFixLenElement("164s", "FK31224", 19, jst: eFileElementJustification.Right, intStart: 2008, intLength: 1));
      xFileElements.Include(new cFixLenElement("165s", "FK31225", 19, jst: eFileElementJustification.Right, intStart: 2009, intLength: 1));
      xFileElements.Include(new cFixLenElement("166s", "FK31226", 19, jst: eFileElementJustification.Right, intStart: 2010, intLength: 1));
      xFileElements.Include(new cFixLenElement("167s", "FK31227", 19, jst: eFileElementJustification.Right, intStart: 2011, intLength: 1));
      xFileElements.Include(new cFixLenElement("168s", "FK31228", 19, jst: eFileElementJustification.Right, intStart: 2012, intLength: 1));
      // 169s at 1987 + 26 = 2013 closes block s.
      xFileElements.Include(new cFixLenElement("169s", "FK31229", 19, jst: eFileElementJustification.Right, intStart: 2013, intLength: 1));

      // Block 20, suffix t, starts at base 1474 + 27 × 20 = 2014. Its third argument is 20.
      xFileElements.Include(new cFixLenElement("145t", "FK31203", 20, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2014, intLength: 3));
      // This member starts at 2014 + 3 = 2017.
      xFileElements.Include(new cFixLenElement("146t", "FK31204", 20, jst: eFileElementJustification.Right, intStart: 2017, intLength: 1));
      xFileElements.Include(new cFixLenElement("147t", "FK31205", 20, jst: eFileElementJustification.Right, intStart: 2018, intLength: 1));
      xFileElements.Include(new cFixLenElement("148t", "FK31206", 20, jst: eFileElementJustification.Right, intStart: 2019, intLength: 1));
      xFileElements.Include(new cFixLenElement("149t", "FK31207", 20, jst: eFileElementJustification.Right, intStart: 2020, intLength: 1));
      xFileElements.Include(new cFixLenElement("150t", "FK31208", 20, jst: eFileElementJustification.Right, intStart: 2021, intLength: 1));
      xFileElements.Include(new cFixLenElement("151t", "FK31209", 20, jst: eFileElementJustification.Right, intStart: 2022, intLength: 1));
      xFileElements.Include(new cFixLenElement("152t", "FK31210", 20, jst: eFileElementJustification.Right, intStart: 2023, intLength: 1));
      xFileElements.Include(new cFixLenElement("153t", "FK31211", 20, jst: eFileElementJustification.Right, intStart: 2024, intLength: 1));
      xFileElements.Include(new cFixLenElement("154t", "FK31212", 20, jst: eFileElementJustification.Right, intStart: 2025, intLength: 1));
      xFileElements.Include(new cFixLenElement("155t", "FK31213", 20, jst: eFileElementJustification.Right, intStart: 2026, intLength: 1));
      xFileElements.Include(new cFixLenElement("156t", "FK31214", 20, jst: eFileElementJustification.Right, intStart: 2027, intLength: 1));
      xFileElements.Include(new cFixLenElement("157t", "FK31215", 20, jst: eFileElementJustification.Right, intStart: 2028, intLength: 1));
      xFileElements.Include(new cFixLenElement("158t", "FK31216", 20, jst: eFileElementJustification.Right, intStart: 2029, intLength: 1));
      xFileElements.Include(new cFixLenElement("159t", "FK31217", 20, jst: eFileElementJustification.Right, intStart: 2030, intLength: 1));
      xFileElements.Include(new cFixLenElement("160t", "FK31218", 20, jst: eFileElementJustification.Right, intStart: 2031, intLength: 1));
      xFileElements.Include(new cFixLenElement("161t", "FK31219", 20, jst: eFileElementJustification.Right, intStart: 2032, intLength: 1));
      xFileElements.Include(new cFixLenElement("162t", "FK31220", 20, jst: eFileElementJustification.Right, intStart: 2033, intLength: 1));
      // 163t is at 2014 + 20 = 2034.
      xFileElements.Include(new cFixLenElement("163t", "FK31223", 20, jst: eFileElementJustification.Right, intStart: 2034, intLength: 1));
      xFileElements.Include(new cFixLenElement("164t", "FK31224", 20, jst: eFileElementJustification.Right, intStart: 2035, intLength: 1));
      xFileElements.Include(new cFixLenElement("165t", "FK31225", 20, jst: eFileElementJustification.Right, intStart: 2036, intLength: 1));
      xFileElements.Include(new cFixLenElement("166t", "FK31226", 20, jst: eFileElementJustification.Right, intStart: 2037, intLength: 1));
      xFileElements.Include(new cFixLenElement("167t", "FK31227", 20, jst: eFileElementJustification.Right, intStart: 2038, intLength: 1));
      xFileElements.Include(new cFixLenElement("168t", "FK31228", 20, jst: eFileElementJustification.Right, intStart: 2039, intLength: 1));
      // 169t at 2014 + 26 = 2040 ends block t. 2041 begins block u.
      xFileElements.Include(new cFixLenElement("169t", "FK31229", 20, jst: eFileElementJustification.Right, intStart: 2040, intLength: 1));

      // Block 21, suffix u, starts at base 2041. Five blocks remain after this one, taking 5 × 27
      // = 135 characters up to 2175.
      xFileElements.Include(new cFixLenElement("145u", "FK31203", 21, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2041, intLength: 3));
      xFileElements.Include(new cFixLenElement("146u", "FK31204", 21, jst: eFileElementJustification.Right, intStart: 2044, intLength: 1));
      xFileElements.Include(new cFixLenElement("147u", "FK31205", 21, jst: eFileElementJustification.Right, intStart: 2045, intLength: 1));
      xFileElements.Include(new cFixLenElement("148u", "FK31206", 21, jst: eFileElementJustification.Right, intStart: 2046, intLength: 1));
      xFileElements.Include(new cFixLenElement("149u", "FK31207", 21, jst: eFileElementJustification.Right, intStart: 2047, intLength: 1));
      xFileElements.Include(new cFixLenElement("150u", "FK31208", 21, jst: eFileElementJustification.Right, intStart: 2048, intLength: 1));
      xFileElements.Include(new cFixLenElement("151u", "FK31209", 21, jst: eFileElementJustification.Right, intStart: 2049, intLength: 1));
      xFileElements.Include(new cFixLenElement("152u", "FK31210", 21, jst: eFileElementJustification.Right, intStart: 2050, intLength: 1));
      xFileElements.Include(new cFixLenElement("153u", "FK31211", 21, jst: eFileElementJustification.Right, intStart: 2051, intLength: 1));
      xFileElements.Include(new cFixLenElement("154u", "FK31212", 21, jst: eFileElementJustification.Right, intStart: 2052, intLength: 1));
      // 155u is at 2041 + 12 = 2053.
      xFileElements.Include(new cFixLenElement("155u", "FK31213", 21, jst: eFileElementJustification.Right, intStart: 2053, intLength: 1));
      xFileElements.Include(new cFixLenElement("156u", "FK31214", 21, jst: eFileElementJustification.Right, intStart: 2054, intLength: 1));
      xFileElements.Include(new cFixLenElement("157u", "FK31215", 21, jst: eFileElementJustification.Right, intStart: 2055, intLength: 1));
      xFileElements.Include(new cFixLenElement("158u", "FK31216", 21, jst: eFileElementJustification.Right, intStart: 2056, intLength: 1));
      xFileElements.Include(new cFixLenElement("159u", "FK31217", 21, jst: eFileElementJustification.Right, intStart: 2057, intLength: 1));
      xFileElements.Include(new cFixLenElement("160u", "FK31218", 21, jst: eFileElementJustification.Right, intStart: 2058, intLength: 1));
      xFileElements.Include(new cFixLenElement("161u", "FK31219", 21, jst: eFileElementJustification.Right, intStart: 2059, intLength: 1));
      xFileElements.Include(new cFixLenElement("162u", "FK31220", 21, jst: eFileElementJustification.Right, intStart: 2060, intLength: 1));
      // 163u is at 2041 + 20 = 2061.
      xFileElements.Include(new cFixLenElement("163u", "FK31223", 21, jst: eFileElementJustification.Right, intStart: 2061, intLength: 1));
      xFileElements.Include(new cFixLenElement("164u", "FK31224", 21, jst: eFileElementJustification.Right, intStart: 2062, intLength: 1));
      xFileElements.Include(new cFixLenElement("165u", "FK31225", 21, jst: eFileElementJustification.Right, intStart: 2063, intLength: 1));
      xFileElements.Include(new cFixLenElement("166u", "FK31226", 21, jst: eFileElementJustification.Right, intStart: 2064, intLength: 1));
      xFileElements.Include(new cFixLenElement("167u", "FK31227", 21, jst: eFileElementJustification.Right, intStart: 2065, intLength: 1));
      xFileElements.Include(new cFixLenElement("168u", "FK31228", 21, jst: eFileElementJustification.Right, intStart: 2066, intLength: 1));
      // 169u at 2041 + 26 = 2067 closes block u.
      xFileElements.Include(new cFixLenElement("169u", "FK31229", 21, jst: eFileElementJustification.Right, intStart: 2067, intLength: 1));

      // Block 22, suffix v, starts at base 1474 + 27 × 22 = 2068.
      xFileElements.Include(new cFixLenElement("145v", "FK31203", 22, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2068, intLength: 3));
      // This member starts at 2068 + 3 = 2071.
      xFileElements.Include(new cFixLenElement("146v", "FK31204", 22, jst: eFileElementJustification.Right, intStart: 2071, intLength: 1));
      xFileElements.Include(new cFixLenElement("147v", "FK31205", 22, jst: eFileElementJustification.Right, intStart: 2072, intLength: 1));
      xFileElements.Include(new cFixLenElement("148v", "FK31206", 22, jst: eFileElementJustification.Right, intStart: 2073, intLength: 1));
      xFileElements.Include(new cFixLenElement("149v", "FK31207", 22, jst: eFileElementJustification.Right, intStart: 2074, intLength: 1));
      xFileElements.Include(new cFixLenElement("150v", "FK31208", 22, jst: eFileElementJustification.Right, intStart: 2075, intLength: 1));
      xFileElements.Include(new cFixLenElement("151v", "FK31209", 22, jst: eFileElementJustification.Right, intStart: 2076, intLength: 1));
      xFileElements.Include(new cFixLenElement("152v", "FK31210", 22, jst: eFileElementJustification.Right, intStart: 2077, intLength: 1));
      xFileElements.Include(new cFixLenElement("153v", "FK31211", 22, jst: eFileElementJustification.Right, intStart: 2078, intLength: 1));
      xFileElements.Include(new cFixLenElement("154v", "FK31212", 22, jst: eFileElementJustification.Right, intStart: 2079, intLength: 1));
      xFileElements.Include(new cFixLenElement("155v", "FK31213", 22, jst: eFileElementJustification.Right, intStart: 2080, intLength: 1));
      xFileElements.Include(new cFixLenElement("156v", "FK31214", 22, jst: eFileElementJustification.Right, intStart: 2081, intLength: 1));
      xFileElements.Include(new cFixLenElement("157v", "FK31215", 22, jst: eFileElementJustification.Right, intStart: 2082, intLength: 1));
      xFileElements.Include(new cFixLenElement("158v", "FK31216", 22, jst: eFileElementJustification.Right, intStart: 2083, intLength: 1));
      xFileElements.Include(new cFixLenElement("159v", "FK31217", 22, jst: eFileElementJustification.Right, intStart: 2084, intLength: 1));
      xFileElements.Include(new cFixLenElement("160v", "FK31218", 22, jst: eFileElementJustification.Right, intStart: 2085, intLength: 1));
      xFileElements.Include(new cFixLenElement("161v", "FK31219", 22, jst: eFileElementJustification.Right, intStart: 2086, intLength: 1));
      xFileElements.Include(new cFixLenElement("162v", "FK31220", 22, jst: eFileElementJustification.Right, intStart: 2087, intLength: 1));
      // 163v is at 2068 + 20 = 2088.
      xFileElements.Include(new cFixLenElement("163v", "FK31223", 22, jst: eFileElementJustification.Right, intStart: 2088, intLength: 1));
      xFileElements.Include(new cFixLenElement("164v", "FK31224", 22, jst: eFileElementJustification.Right, intStart: 2089, intLength: 1));
      xFileElements.Include(new cFixLenElement("165v", "FK31225", 22, jst: eFileElementJustification.Right, intStart: 2090, intLength: 1));
      xFileElements.Include(new cFixLenElement("166v", "FK31226", 22, jst: eFileElementJustification.Right, intStart: 2091, intLength: 1));
      xFileElements.Include(new cFixLenElement("167v", "FK31227", 22, jst: eFileElementJustification.Right, intStart: 2092, intLength: 1));
      xFileElements.Include(new cFixLenElement("168v", "FK31228", 22, jst: eFileElementJustification.Right, intStart: 2093, intLength: 1));
      // 169v at 2068 + 26 = 2094 ends block v. 2095 starts block w.
      xFileElements.Include(new cFixLenElement("169v", "FK31229", 22, jst: eFileElementJustification.Right, intStart: 2094, intLength: 1));

      // Block 23, suffix w, starts at base 2095. Its third argument is 23.
      xFileElements.Include(new cFixLenElement("145w", "FK31203", 23, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2095, intLength: 3));
      xFileElements.Include(new cFixLenElement("146w", "FK31204", 23, jst: eFileElementJustification.Right, intStart: 2098, intLength: 1));
      xFileElements.Include(new cFixLenElement("147w", "FK31205", 23, jst: eFileElementJustification.Right, intStart: 2099, intLength: 1));
      xFileElements.Include(new cFixLenElement("148w", "FK31206", 23, jst: eFileElementJustification.Right, intStart: 2100, intLength: 1));
      xFileElements.Include(new cFixLenElement("149w", "FK31207", 23, jst: eFileElementJustification.Right, intStart: 2101, intLength: 1));
      xFileElements.Include(new cFixLenElement("150w", "FK31208", 23, jst: eFileElementJustification.Right, intStart: 2102, intLength: 1));
      xFileElements.Include(new cFixLenElement("151w", "FK31209", 23, jst: eFileElementJustification.Right, intStart: 2103, intLength: 1));
      xFileElements.Include(new cFixLenElement("152w", "FK31210", 23, jst: eFileElementJustification.Right, intStart: 2104, intLength: 1));
      xFileElements.Include(new cFixLenElement("153w", "FK31211", 23, jst: eFileElementJustification.Right, intStart: 2105, intLength: 1));
      xFileElements.Include(new cFixLenElement("154w", "FK31212", 23, jst: eFileElementJustification.Right, intStart: 2106, intLength: 1));
      xFileElements.Include(new cFixLenElement("155w", "FK31213", 23, jst: eFileElementJustification.Right, intStart: 2107, intLength: 1));
      // 156w is at 2095 + 13 = 2108.
      xFileElements.Include(new cFixLenElement("156w", "FK31214", 23, jst: eFileElementJustification.Right, intStart: 2108, intLength: 1));
      xFileElements.Include(new cFixLenElement("157w", "FK31215", 23, jst: eFileElementJustification.Right, intStart: 2109, intLength: 1));
      xFileElements.Include(new cFixLenElement("158w", "FK31216", 23, jst: eFileElementJustification.Right, intStart: 2110, intLength: 1));
      xFileElements.Include(new cFixLenElement("159w", "FK31217", 23, jst: eFileElementJustification.Right, intStart: 2111, intLength: 1));
      xFileElements.Include(new cFixLenElement("160w", "FK31218", 23, jst: eFileElementJustification.Right, intStart: 2112, intLength: 1));
      xFileElements.Include(new cFixLenElement("161w", "FK31219", 23, jst: eFileElementJustification.Right, intStart: 2113, intLength: 1));
      xFileElements.Include(new cFixLenElement("162w", "FK31220", 23, jst: eFileElementJustification.Right, intStart: 2114, intLength: 1));
      // 163w is at 2095 + 20 = 2115.
      xFileElements.Include(new cFixLenElement("163w", "FK31223", 23, jst: eFileElementJustification.Right, intStart: 2115, intLength: 1));
      xFileElements.Include(new cFixLenElement("164w", "FK31224", 23, jst: eFileElementJustification.Right, intStart: 2116, intLength: 1));
      xFileElements.Include(new cFixLenElement("165w", "FK31225", 23, jst: eFileElementJustification.Right, intStart: 2117, intLength: 1));
      xFileElements.Include(new cFixLenElement("166w", "FK31226", 23, jst: eFileElementJustification.Right, intStart: 2118, intLength: 1));
      xFileElements.Include(new cFixLenElement("167w", "FK31227", 23, jst: eFileElementJustification.Right, intStart: 2119, intLength: 1));
      xFileElements.Include(new cFixLenElement("168w", "FK31228", 23, jst: eFileElementJustification.Right, intStart: 2120, intLength: 1));
      // 169w at 2095 + 26 = 2121 closes block w.
      xFileElements.Include(new cFixLenElement("169w", "FK31229", 23, jst: eFileElementJustification.Right, intStart: 2121, intLength: 1));

      // Block 24, suffix x, starts at base 1474 + 27 × 24 = 2122.
      xFileElements.Include(new cFixLenElement("145x", "FK31203", 24, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2122, intLength: 3));
      // The first single of block x starts at 2122 + 3 = 2125.
      xFileElements.Include(new cFixLenElement("146x", "FK31204", 24, jst: eFileElementJustification.Right, intStart: 2125, intLength: 1));
      xFileElements.Include(new cFixLenElement("147x", "FK31205", 24, jst: eFileElementJustification.Right, intStart: 2126, intLength: 1));
      xFileElements.Include(new cFixLenElement("148x", "FK31206", 24, jst: eFileElementJustification.Right, intStart: 2127, intLength: 1));
      xFileElements.Include(new cFixLenElement("149x", "FK31207", 24, jst: eFileElementJustification.Right, intStart: 2128, intLength: 1));
      xFileElements.Include(new cFixLenElement("150x", "FK31208", 24, jst: eFileElementJustification.Right, intStart: 2129, intLength: 1));
      xFileElements.Include(new cFixLenElement("151x", "FK31209", 24, jst: eFileElementJustification.Right, intStart: 2130, intLength: 1));
      xFileElements.Include(new cFixLenElement("152x", "FK31210", 24, jst: eFileElementJustification.Right, intStart: 2131, intLength: 1));
      xFileElements.Include(new cFixLenElement("153x", "FK31211", 24, jst: eFileElementJustification.Right, intStart: 2132, intLength: 1));
      xFileElements.Include(new cFixLenElement("154x", "FK31212", 24, jst: eFileElementJustification.Right, intStart: 2133, intLength: 1));
      xFileElements.Include(new cFixLenElement("155x", "FK31213", 24, jst: eFileElementJustification.Right, intStart: 2134, intLength: 1));
      xFileElements.Include(new cFixLenElement("156x", "FK31214", 24, jst: eFileElementJustification.Right, intStart: 2135, intLength: 1));
      xFileElements.Include(new cFixLenElement("157x", "FK31215", 24, jst: eFileElementJustification.Right, intStart: 2136, intLength: 1));
      xFileElements.Include(new cFixLenElement("158x", "FK31216", 24, jst: eFileElementJustification.Right, intStart: 2137, intLength: 1));
      xFileElements.Include(new cFixLenElement("159x", "FK31217", 24, jst: eFileElementJustification.Right, intStart: 2138, intLength: 1));
      xFileElements.Include(new cFixLenElement("160x", "FK31218", 24, jst: eFileElementJustification.Right, intStart: 2139, intLength: 1));
      xFileElements.Include(new cFixLenElement("161x", "FK31219", 24, jst: eFileElementJustification.Right, intStart: 2140, intLength: 1));
      xFileElements.Include(new cFixLenElement("162x", "FK31220", 24, jst: eFileElementJustification.Right, intStart: 2141, intLength: 1));
      // 163x is at 2122 + 20 = 2142.
      xFileElements.Include(new cFixLenElement("163x", "FK31223", 24, jst: eFileElementJustification.Right, intStart: 2142, intLength: 1));
      xFileElements.Include(new cFixLenElement("164x", "FK31224", 24, jst: eFileElementJustification.Right, intStart: 2143, intLength: 1));
      xFileElements.Include(new cFixLenElement("165x", "FK31225", 24, jst: eFileElementJustification.Right, intStart: 2144, intLength: 1));
      xFileElements.Include(new cFixLenElement("166x", "FK31226", 24, jst: eFileElementJustification.Right, intStart: 2145, intLength: 1));
      xFileElements.Include(new cFixLenElement("167x", "FK31227", 24, jst: eFileElementJustification.Right, intStart: 2146, intLength: 1));
      xFileElements.Include(new cFixLenElement("168x", "FK31228", 24, jst: eFileElementJustification.Right, intStart: 2147, intLength: 1));
      // 169x at 2122 + 26 = 2148 ends block x. 2149 starts the last block.
      xFileElements.Include(new cFixLenElement("169x", "FK31229", 24, jst: eFileElementJustification.Right, intStart: 2148, intLength: 1));

      // Block 25, suffix y, starts at base 2149, which is 1474 + 27 × 25. It is the last block and
      // uses third argument 25. No block z follows, and no room is left for one inside 2175.
      xFileElements.Include(new cFixLenElement("145y", "FK31203", 25, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2149, intLength: 3));
      // This member starts at 2149 + 3 = 2152.
      xFileElements.Include(new cFixLenElement("146y", "FK31204", 25, jst: eFileElementJustification.Right, intStart: 2152, intLength: 1));
      xFileElements.Include(new cFixLenElement("147y", "FK31205", 25, jst: eFileElementJustification.Right, intStart: 2153, intLength: 1));
      xFileElements.Include(new cFixLenElement("148y", "FK31206", 25, jst: eFileElementJustification.Right, intStart: 2154, intLength: 1));
      xFileElements.Include(new cFixLenElement("149y", "FK31207", 25, jst: eFileElementJustification.Right, intStart: 2155, intLength: 1));
      xFileElements.Include(new cFixLenElement("150y", "FK31208", 25, jst: eFileElementJustification.Right, intStart: 2156, intLength: 1));
      xFileElements.Include(new cFixLenElement("151y", "FK31209", 25, jst: eFileElementJustification.Right, intStart: 2157, intLength: 1));
      xFileElements.Include(new cFixLenElement("152y", "FK31210", 25, jst: eFileElementJustification.Right, intStart: 2158, intLength: 1));
      xFileElements.Include(new cFixLenElement("153y", "FK31211", 25, jst: eFileElementJustification.Right, intStart: 2159, intLength: 1));
      xFileElements.Include(new cFixLenElement("154y", "FK31212", 25, jst: eFileElementJustification.Right, intStart: 2160, intLength: 1));
      xFileElements.Include(new cFixLenElement("155y", "FK31213", 25, jst: eFileElementJustification.Right, intStart: 2161, intLength: 1));
      xFileElements.Include(new cFixLenElement("156y", "FK31214", 25, jst: eFileElementJustification.Right, intStart: 2162, intLength: 1));
      xFileElements.Include(new cFixLenElement("157y", "FK31215", 25, jst: eFileElementJustification.Right, intStart: 2163, intLength: 1));
      xFileElements.Include(new cFixLenElement("158y", "FK31216", 25, jst: eFileElementJustification.Right, intStart: 2164, intLength: 1));
      xFileElements.Include(new cFixLenElement("159y", "FK31217", 25, jst: eFileElementJustification.Right, intStart: 2165, intLength: 1));
      xFileElements.Include(new cFixLenElement("160y", "FK31218", 25, jst: eFileElementJustification.Right, intStart: 2166, intLength: 1));
      xFileElements.Include(new cFixLenElement("161y", "FK31219", 25, jst: eFileElementJustification.Right, intStart: 2167, intLength: 1));
      xFileElements.Include(new cFixLenElement("162y", "FK31220", 25, jst: eFileElementJustification.Right, intStart: 2168, intLength: 1));
      // 163y is at 2149 + 20 = 2169.
      xFileElements.Include(new cFixLenElement("163y", "FK31223", 25, jst: eFileElementJustification.Right, intStart: 2169, intLength: 1));
      xFileElements.Include(new cFixLenElement("164y", "FK31224", 25, jst: eFileElementJustification.Right, intStart: 2170, intLength: 1));
      xFileElements.Include(new cFixLenElement("165y", "FK31225", 25, jst: eFileElementJustification.Right, intStart: 2171, intLength: 1));
      xFileElements.Include(new cFixLenElement("166y", "FK31226", 25, jst: eFileElementJustification.Right, intStart: 2172, intLength: 1));
      xFileElements.Include(new cFixLenElement("167y", "FK31227", 25, jst: eFileElementJustification.Right, intStart: 2173, intLength: 1));
      xFileElements.Include(new cFixLenElement("168y", "FK31228", 25, jst: eFileElementJustification.Right, intStart: 2174, intLength: 1));
      // 169y at 2149 + 26 = 2175 is the final character of the record. It matches the 2175 given
      // to cFixLenElements at the top, so any later element would need that size raised.
      xFileElements.Include(new cFixLenElement("169y", "FK31229", 25, jst: eFileElementJustification.Right, intStart: 2175, intLength: 1));

      // Returns the filled cFixLenElements through the IFileElements return type. It is a local
      // object created in this call, holding every element added above from position 1 to 2175.
      return xFileElements;
    }
  }
}
