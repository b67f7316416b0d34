/*
 * Builds the fixed-width record layout used by this partial class, as one container of 1548
 * positions filled with field descriptors. Each descriptor carries a field label, a key string, an
 * occurrence number, a pad format, a data type, a justification, and two trailing numbers that act
 * as a 1-based start and a length. Repeated groups share one key and raise the occurrence number:
 * the diagnosis triples use FK30603, FK30605 and FK30604 for occurrences 1 to 8, and each triple
 * spans 21 positions (205–225, then 226–246). Descriptors are added in ascending start order, so
 * the list reads like the record from left to right.
 */
using System;
using System.Linq;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    // Implements the NACRS file layout according to V2013.1 IDI file layout specification.
    //
    internal static partial class cFileElementsCIHI_NACRS1
    {

        /// <summary>
        /// Returns a new layout object on every call; nothing is cached or shared between calls.
        /// Starts are written as absolute numbers, not computed from the previous field. Changing
        /// one length therefore means shifting every later start and the total width by hand. For
        /// example, 00B starts at 4 with length 5, so it covers 4–8, and 00C must start at 9. Some
        /// calls use the shorter overload that passes only justification, start and length. Fields
        /// 05, 06, 11 and the 146–169 groups are built that way, so their format and data type are
        /// set by that overload.
        /// </summary>
        private static IFileElements Execute2013()
        //*********************************************************************;
        {

            // Typed as the interface, so callers only see the IFileElements members and not the
            // fixed-length container behind it.
            IFileElements NacrsInstance;
            // 1548 is the full record width. It has to agree with the last descriptor: the
            // trailing filler starts at 1501 with length 48 and so ends at 1501 + 48 − 1 = 1548.
            // Descriptors marked Retired still keep their start and length. Removing one would
            // leave a gap in the record rather than moving later fields, because every later start
            // is fixed. To widen the record, raise this number and append or extend the filler so
            // the final position still lands on the new width.
            NacrsInstance = new cFixLenElements(1548);

            // --------------------------------------------------------------------
            // 0000 - Filler Space (r)
            // NB: This is the Record Identifier (used to be a "Header" Indicator)
            NacrsInstance.Include(new cFixLenElement("", "FK30009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1, 1));
            // 00A - DOB 1 (case 1) or UNIQUE
            NacrsInstance.Include(new cFixLenElement("00A", "FK30014", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, 2));
            // 00B - DOBYr (Generated from 00A, or unique) 
            NacrsInstance.Include(new cFixLenElement("00B", "FK30015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, 5));
            // 00C - Postal Code Generated
            NacrsInstance.Include(new cFixLenElement("00C", "FK30016", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.None, 9, 4));
            // 00D - Province 
            NacrsInstance.Include(new cFixLenElement("00D", "FK30017", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 13, 2));
            // 00E - HealthCard NO.
            NacrsInstance.Include(new cFixLenElement("00E", "FK30020", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 15, 7));
            // 00F - CMG
            NacrsInstance.Include(new cFixLenElement("00F", "FK30021", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 22, 2));
            // 01 - CarePat
            NacrsInstance.Include(new cFixLenElement("01", "FK30022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 24, 10));
            // 02 - SurName
            NacrsInstance.Include(new cFixLenElement("02", "FK30102", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 34, 12));
            // 03 - SEX
            NacrsInstance.Include(new cFixLenElement("03", "FK30104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 46, 2));
            // 04 - VISATYPE
            NacrsInstance.Include(new cFixLenElement("04", "FK30105", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 48, 2));
            // 05 - DOB 2 (is case 2) or UNIQUE
            NacrsInstance.Include(new cFixLenElement("05", "FK30106", 1, eFileElementJustification.Right, 50, 6));
            // 06 - OHIP
            NacrsInstance.Include(new cFixLenElement("06", "FK30107", 1, eFileElementJustification.Right, 56, 7));
            // 07 - HCVERSION
            NacrsInstance.Include(new cFixLenElement("07", "FK30108", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 63, 1));
            // 08 - HCEXPDT
            NacrsInstance.Include(new cFixLenElement("08", "FK30109", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 64, 8));
            // 09 - HCTYPE
            NacrsInstance.Include(new cFixLenElement("09", "FK30110", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 72, 1));
            // 10 - SEEN FN
            NacrsInstance.Include(new cFixLenElement("10", "FK30402", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 73, 1));
            // 11 - HOSPITAL NUMBER
            NacrsInstance.Include(new cFixLenElement("11", "FK30403", 1, eFileElementJustification.Right, 74, 12));
            // 12 - SEEN FN
            NacrsInstance.Include(new cFixLenElement("12", "FK30404", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 86, 3));
            // 13 - RNAME
            NacrsInstance.Include(new cFixLenElement("13", "FK30405", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 89, 9));
            // 14 - DEPENDENT SURNAME
            NacrsInstance.Include(new cFixLenElement("14", "FK30202", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 98, 1));
            // 15 - Account No
            NacrsInstance.Include(new cFixLenElement("15", "FK30203", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 99, 11));
            // 16 - MedSource
            NacrsInstance.Include(new cFixLenElement("16", "FK30111", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 110, 1));
            // 17 - MedSourceFai
            NacrsInstance.Include(new cFixLenElement("17", "FK30112", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 111, 1));
            // 18 - MedSourceDaf
            NacrsInstance.Include(new cFixLenElement("18", "FK30406", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 112, 1));
            // 19 - MedSrceDafSpec
            NacrsInstance.Include(new cFixLenElement("19", "FK30407", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 113, 1));
            // 20 - VisitType
            NacrsInstance.Include(new cFixLenElement("20", "FK30408", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 114, 1));
            // 21 - PatTransCat
            NacrsInstance.Include(new cFixLenElement("21", "FK30113", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 115, 1));
            // 22 - ArrDate
            NacrsInstance.Include(new cFixLenElement("22", "FK30204", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 116, 8));
            // 23 - ArrTime
            NacrsInstance.Include(new cFixLenElement("23", "FK30205", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 124, 4));
            // 24 - INITASSGNDATE
            NacrsInstance.Include(new cFixLenElement("24", "FK30206", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 128, 8));
            // 25 - INITASSGNTIME
            NacrsInstance.Include(new cFixLenElement("25", "FK30207", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 136, 4));
            // 26 - INITLEVEL
            NacrsInstance.Include(new cFixLenElement("26", "FK30209", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 140, 1));
            // 27 - REASSESSG_DATE
            NacrsInstance.Include(new cFixLenElement("27", "FK30210", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 141, 8));
            // 28 - REASSESSG_TIME
            NacrsInstance.Include(new cFixLenElement("28", "FK30211", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 149, 4));
            // 29 - SIUEXAM_DATE
            NacrsInstance.Include(new cFixLenElement("29", "FK30502", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 153, 8));
            // 30 - SIUEXAM_TIME
            NacrsInstance.Include(new cFixLenElement("30", "FK30503", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 161, 4));
            // 31 - PRIORITY
            NacrsInstance.Include(new cFixLenElement("31", "FK30212", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 165, 2));
            // 32 - PRITYTYPE
            NacrsInstance.Include(new cFixLenElement("32", "FK30213", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 167, 5));
            // 33 - PRITYTYPE
            NacrsInstance.Include(new cFixLenElement("33", "FK30505", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 172, 8));
            // 34 - PRITYTYPE
            NacrsInstance.Include(new cFixLenElement("34", "FK30506", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 180, 4));
            // 35 - HEALTHARM_FLAGS
            NacrsInstance.Include(new cFixLenElement("35", "FK30409", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 184, 2));
            // 36 - PulmFlow
            NacrsInstance.Include(new cFixLenElement("36", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 186, 8));
            // 37 - PulmTime
            NacrsInstance.Include(new cFixLenElement("37", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 194, 4));
            // 38 - OBSERVATION UNIT FLAG
            NacrsInstance.Include(new cFixLenElement("38", "FK30302", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 198, 2));
            // 39 - FIRSTOBSVTND TIME
            NacrsInstance.Include(new cFixLenElement("39", "FK30303", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 200, 5));
            // 40a - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40a", "FK30603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 205, 1));
            // 41a - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41a", "FK30605", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 206, 5));
            // 42a - Diag Types
            NacrsInstance.Include(new cFixLenElement("42a", "FK30604", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 211, 15));
            // 40b - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40b", "FK30603", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 226, 1));
            // 41b - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41b", "FK30605", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 227, 5));
            // 42b - Diag Types
            NacrsInstance.Include(new cFixLenElement("42b", "FK30604", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 232, 15));
            // 40c - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40c", "FK30603", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 247, 1));
            // 41c - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41c", "FK30605", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 248, 5));
            // 42c - Diag Types
            NacrsInstance.Include(new cFixLenElement("42c", "FK30604", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 253, 15));
            // 40d - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40d", "FK30603", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 268, 1));
            // 41d - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41d", "FK30605", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 269, 5));
            // 42d - Diag Types
            NacrsInstance.Include(new cFixLenElement("42d", "FK30604", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 274, 15));
            // 40e - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40e", "FK30603", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 289, 1));
            // 41e - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41e", "FK30605", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 290, 5));
            // 42e - Diag Types
            NacrsInstance.Include(new cFixLenElement("42e", "FK30604", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 295, 15));
            // 40f - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40f", "FK30603", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 310, 1));
            // 41f - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41f", "FK30605", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 311, 5));
            // 42f - Diag Types
            NacrsInstance.Include(new cFixLenElement("42f", "FK30604", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 316, 15));
            // 40g - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40g", "FK30603", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 331, 1));
            // 41g - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41g", "FK30605", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 332, 5));
            // 42g - Diag Types
            NacrsInstance.Include(new cFixLenElement("42g", "FK30604", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 337, 15));
            // 40h - Diag Codes
            NacrsInstance.Include(new cFixLenElement("40h", "FK30603", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 352, 1));
            // 41h - Diag Flags
            NacrsInstance.Include(new cFixLenElement("41h", "FK30605", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 353, 5));
            // 42h - Diag Types
            NacrsInstance.Include(new cFixLenElement("42h", "FK30604", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 358, 15));
            // 43 - CTAS
            NacrsInstance.Include(new cFixLenElement("43", "FK30703", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 373, 1));
            // 44 - Treatment
            NacrsInstance.Include(new cFixLenElement("44", "FK30704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 374, 7));
            // 43a - CTAS
            NacrsInstance.Include(new cFixLenElement("43a", "FK30703", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 381, 1));
            // 45a - Treatment
            NacrsInstance.Include(new cFixLenElement("45a", "FK30704", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 382, 7));
            // 43b - CTAS
            NacrsInstance.Include(new cFixLenElement("43b", "FK30703", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 389, 1));
            // 45b - Treatment
            NacrsInstance.Include(new cFixLenElement("45b", "FK30704", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 390, 7));
            // 43c - CTAS
            NacrsInstance.Include(new cFixLenElement("43c", "FK30703", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 397, 1));
            // 45c - Treatment
            NacrsInstance.Include(new cFixLenElement("45c", "FK30704", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 398, 7));
            // 43d - CTAS
            NacrsInstance.Include(new cFixLenElement("43d", "FK30703", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 405, 1));
            // 45d - Treatment
            NacrsInstance.Include(new cFixLenElement("45d", "FK30704", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 406, 7));
            // 43e - CTAS
            NacrsInstance.Include(new cFixLenElement("43e", "FK30703", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 413, 1));
            // 45e - Treatment
            NacrsInstance.Include(new cFixLenElement("45e", "FK30704", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 414, 7));
            // 43f - CTAS
            NacrsInstance.Include(new cFixLenElement("43f", "FK30703", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 421, 1));
            // 45f - Treatment
            NacrsInstance.Include(new cFixLenElement("45f", "FK30704", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 422, 7));
            // 43g - CTAS
            NacrsInstance.Include(new cFixLenElement("43g", "FK30703", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 429, 1));
            // 45g - Treatment
            NacrsInstance.Include(new cFixLenElement("45g", "FK30704", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 430, 7));
            // 43h - CTAS
            NacrsInstance.Include(new cFixLenElement("43h", "FK30703", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 437, 1));
            // 45h - Treatment
            NacrsInstance.Include(new cFixLenElement("45h", "FK30704", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 438, 7));
            // 43i - CTAS
            NacrsInstance.Include(new cFixLenElement("43i", "FK30703", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 445, 1));
            // 45i - Treatment
            NacrsInstance.Include(new cFixLenElement("45i", "FK30704", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 446, 7));
            // 46 - ConsultingPhys - used to be RetPhysID  
            // SPLlit out now - HealthCard, PhoneNumber, Filler, Initials
            NacrsInstance.Include(new cFixLenElement("46", "FK30806", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 453, 10));
            // 48 - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48", "FK30808", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 463, 2));
            // 49 - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49", "FK30809", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 465, 2));
            // 50 - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50", "FK30810", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 467, 2));
            // 51 - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51", "FK30822", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 469, 4));
            // 52 - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 473, 2));
            // 55 - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55", "FK30814", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 475, 1));
            // 56 - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56", "FK30815", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 476, 5));
            // 47a - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47a", "FK30806", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 481, 10));
            // 48a - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48a", "FK30808", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 491, 2));
            // 49a - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49a", "FK30809", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 493, 2));
            // 50a - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50a", "FK30810", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 495, 2));
            // 51a - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51a", "FK30822", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 497, 4));
            // 52a - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52a", "FK30811", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 501, 2));
            // 55a - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55a", "FK30814", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 503, 1));
            // 56a - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56a", "FK30815", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 504, 5));
            // 47b - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47b", "FK30806", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 509, 10));
            // 48b - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48b", "FK30808", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 519, 2));
            // 49b - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49b", "FK30809", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 521, 2));
            // 50b - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50b", "FK30810", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 523, 2));
            // 51b - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51b", "FK30822", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 525, 4));
            // 52b - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52b", "FK30811", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 529, 2));
            // 55b - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55b", "FK30814", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 531, 1));
            // 56b - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56b", "FK30815", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 532, 5));
            // 47c - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47c", "FK30806", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 537, 10));
            // 48c - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48c", "FK30808", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 547, 2));
            // 49c - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49c", "FK30809", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 549, 2));
            // 50c - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50c", "FK30810", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 551, 2));
            // 51c - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51c", "FK30822", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 553, 4));
            // 52c - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52c", "FK30811", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 557, 2));
            // 55c - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55c", "FK30814", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 559, 1));
            // 56c - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56c", "FK30815", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 560, 5));
            // 47d - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47d", "FK30806", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 565, 10));
            // 48d - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48d", "FK30808", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 575, 2));
            // 49d - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49d", "FK30809", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 577, 2));
            // 50d - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50d", "FK30810", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 579, 2));
            // 51d - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51d", "FK30822", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 581, 4));
            // 52d - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52d", "FK30811", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 585, 2));
            // 55d - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55d", "FK30814", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 587, 1));
            // 56d - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56d", "FK30815", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 588, 5));
            // 47e - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47e", "FK30806", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 593, 10));
            // 48e - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48e", "FK30808", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 603, 2));
            // 49e - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49e", "FK30809", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 605, 2));
            // 50e - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50e", "FK30810", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 607, 2));
            // 51e - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51e", "FK30822", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 609, 4));
            // 52e - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52e", "FK30811", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 613, 2));
            // 55e - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55e", "FK30814", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 615, 1));
            // 56e - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56e", "FK30815", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 616, 5));
            // 47f - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47f", "FK30806", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 621, 10));
            // 48f - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48f", "FK30808", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 631, 2));
            // 49f - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49f", "FK30809", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 633, 2));
            // 50f - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50f", "FK30810", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 635, 2));
            // 51f - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51f", "FK30822", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 637, 4));
            // 52f - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52f", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 641, 2));
            // 55f - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55f", "FK30814", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 643, 1));
            // 56f - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56f", "FK30815", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 644, 5));
            // 47g - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47g", "FK30806", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 649, 10));
            // 48g - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48g", "FK30808", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 659, 2));
            // 49g - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49g", "FK30809", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 661, 2));
            // 50g - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50g", "FK30810", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 663, 2));
            // 51g - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51g", "FK30822", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 665, 4));
            // 52g - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52g", "FK30811", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 669, 2));
            // 55g - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55g", "FK30814", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 671, 1));
            // 56g - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56g", "FK30815", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 672, 5));
            // 47h - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47h", "FK30806", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 677, 10));
            // 48h - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48h", "FK30808", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 687, 2));
            // 49h - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49h", "FK30809", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 689, 2));
            // 50h - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50h", "FK30810", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 691, 2));
            // 51h - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51h", "FK30822", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 693, 4));
            // 52h - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52h", "FK30811", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 697, 2));
            // 55h - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55h", "FK30814", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 699, 1));
            // 56h - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56h", "FK30815", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 700, 5));
            // 47i - ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("47i", "FK30806", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 705, 10));
            // 48i - (New) ConsultingPhysHC
            NacrsInstance.Include(new cFixLenElement("48i", "FK30808", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 715, 2));
            // 49i - (New) ConsultingPhysArea
            NacrsInstance.Include(new cFixLenElement("49i", "FK30809", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 717, 2));
            // 50i - (New) ConsultingPhysPrefix
            NacrsInstance.Include(new cFixLenElement("50i", "FK30810", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 719, 2));
            // 51i - (New) ConsultingPhysExt
            NacrsInstance.Include(new cFixLenElement("51i", "FK30822", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 721, 4));
            // 52i - (New) ConsultingPhysFill
            NacrsInstance.Include(new cFixLenElement("52i", "FK30811", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 725, 2));
            // 55i - (New) ConsultingPhysInits
            NacrsInstance.Include(new cFixLenElement("55i", "FK30814", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 727, 1));
            // 56i - (New) ConsultingPhysExtPos
            NacrsInstance.Include(new cFixLenElement("56i", "FK30815", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 728, 5));
            // 53a - LocDischCodeConsult
            NacrsInstance.Include(new cFixLenElement("53a", "FK30813", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 733, 1));
            // 53b - LocDischCodeConsult
            NacrsInstance.Include(new cFixLenElement("53b", "FK30813", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 734, 1));
            // 53c - LocDischCodeConsult
            NacrsInstance.Include(new cFixLenElement("53c", "FK30813", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 735, 1));
            // 53d - LocDischCodeConsult
            NacrsInstance.Include(new cFixLenElement("53d", "FK30813", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 736, 1));
            // 53e - LocDischCodeConsult
            NacrsInstance.Include(new cFixLenElement("53e", "FK30813", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 737, 1));
            // 54 - NEW - CDAHostFlag
            NacrsInstance.Include(new cFixLenElement("54", "FK32104", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 738, 1));
            // 57 - GPSeenDate
            NacrsInstance.Include(new cFixLenElement("57", "FK30902", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 739, 1));
            // 58 - GPSeenTime
            NacrsInstance.Include(new cFixLenElement("58", "FK30903", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 740, 1));
            // 59 - PhysicianSeenDate1
            NacrsInstance.Include(new cFixLenElement("59", "FK30907", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 741, 1));
            // 60 - PhysicianSeenTime1
            NacrsInstance.Include(new cFixLenElement("60", "FK30911", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 742, 1));
            // 61 - PhysicianSeenDate2
            NacrsInstance.Include(new cFixLenElement("61", "FK30915", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 743, 1));
            // 62 - PhysicianSeenTime2
            NacrsInstance.Include(new cFixLenElement("62", "FK30919", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 744, 1));
            // 63 - PhysIntvwDur
            NacrsInstance.Include(new cFixLenElement("63", "FK30923", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 745, 1));
            // 64 - CCDuration
            NacrsInstance.Include(new cFixLenElement("64", "FK30905", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 746, 2));
            // 65 - ExamDuration
            NacrsInstance.Include(new cFixLenElement("65", "FK30909", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 748, 2));
            // 66 - DecisionDuration
            NacrsInstance.Include(new cFixLenElement("66", "FK30913", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 750, 2));
            // 67 - ConsultDuration
            NacrsInstance.Include(new cFixLenElement("67", "FK30917", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 752, 2));
            // 68 - PhysIntvwDur
            NacrsInstance.Include(new cFixLenElement("68", "FK30921", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 754, 2));
            // 69 - NEW TransportTime
            NacrsInstance.Include(new cFixLenElement("69", "FK31002", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 756, 2));
            // 70 - NEW EDLOS
            NacrsInstance.Include(new cFixLenElement("70", "FK31003", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 758, 2));
            // 71 - NEW ERLOS
            NacrsInstance.Include(new cFixLenElement("71", "FK31004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 760, 2));
            // 72 - NEW TotalLOS
            NacrsInstance.Include(new cFixLenElement("72", "FK31005", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 762, 2));
            // 73 - NEW TriageDuration
            NacrsInstance.Include(new cFixLenElement("73", "FK31007", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.Right, 764, 2));
            // 74 - ELOSFlags
            NacrsInstance.Include(new cFixLenElement("74", "FK31010", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 766, 8));
            // 75a - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75a", "FK31103", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 774, 19));
            // 75b - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75b", "FK31103", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 793, 19));
            // 75c - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75c", "FK31103", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 812, 19));
            // 75d - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75d", "FK31103", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 831, 19));
            // 75e - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75e", "FK31103", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 850, 19));
            // 75f - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75f", "FK31103", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 869, 19));
            // 75g - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75g", "FK31103", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 888, 19));
            // 75h - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75h", "FK31103", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 907, 19));
            // 75i - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75i", "FK31103", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 926, 19));
            // 75j - OptPhysID
            NacrsInstance.Include(new cFixLenElement("75j", "FK31103", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 945, 24));
            // 145a - LDS_TYPE
            NacrsInstance.Include(new cFixLenElement("145a", "FK31203", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 969, 3));
            // 146a - NUM_HOURS
            NacrsInstance.Include(new cFixLenElement("146a", "FK31204", 1, eFileElementJustification.Right, 972, 1));
            // 147a - ADM_OR_TRANS
            NacrsInstance.Include(new cFixLenElement("147a", "FK31205", 1, eFileElementJustification.Right, 973, 1));
            // 148a - DECISIONAMBDIS
            NacrsInstance.Include(new cFixLenElement("148a", "FK31206", 1, eFileElementJustification.Right, 974, 1));
            // 149a - LTC
            NacrsInstance.Include(new cFixLenElement("149a", "FK31207", 1, eFileElementJustification.Right, 975, 1));
            // 150a - LTC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("150a", "FK31208", 1, eFileElementJustification.Right, 976, 1));
            // 151a - IALC
            NacrsInstance.Include(new cFixLenElement("151a", "FK31209", 1, eFileElementJustification.Right, 977, 1));
            // 152a - IALC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("152a", "FK31210", 1, eFileElementJustification.Right, 978, 1));
            // 153a - NEC
            NacrsInstance.Include(new cFixLenElement("153a", "FK31211", 1, eFileElementJustification.Right, 979, 1));
            // 154a - NEC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("154a", "FK31212", 1, eFileElementJustification.Right, 980, 1));
            // 155a - EXCEED30_ALTERNATE
            NacrsInstance.Include(new cFixLenElement("155a", "FK31213", 1, eFileElementJustification.Right, 981, 1));
            // 156a - ALT_EXCEED30_PLACE
            NacrsInstance.Include(new cFixLenElement("156a", "FK31214", 1, eFileElementJustification.Right, 982, 1));
            // 157a - REF_FOR_ALT_FCLTY
            NacrsInstance.Include(new cFixLenElement("157a", "FK31215", 1, eFileElementJustification.Right, 983, 1));
            // 158a - REF_ALT_NOTDEST
            NacrsInstance.Include(new cFixLenElement("158a", "FK31216", 1, eFileElementJustification.Right, 984, 1));
            // 159a - REF_BARR_SPACE
            NacrsInstance.Include(new cFixLenElement("159a", "FK31217", 1, eFileElementJustification.Right, 985, 1));
            // 160a - REF_BARR_DEC
            NacrsInstance.Include(new cFixLenElement("160a", "FK31218", 1, eFileElementJustification.Right, 986, 1));
            // 161a - REF_BARR_PATREFUSE
            NacrsInstance.Include(new cFixLenElement("161a", "FK31219", 1, eFileElementJustification.Right, 987, 1));
            // 162a - REF_BARR_PROVIDERDEC
            NacrsInstance.Include(new cFixLenElement("162a", "FK31220", 1, eFileElementJustification.Right, 988, 1));
            // 163a - ALT_LEVEL_CARE
            NacrsInstance.Include(new cFixLenElement("163a", "FK31223", 1, eFileElementJustification.Right, 989, 1));
            // 164a - REF_PLACE
            NacrsInstance.Include(new cFixLenElement("164a", "FK31224", 1, eFileElementJustification.Right, 990, 1));
            // 165a - BARRIER_1
            NacrsInstance.Include(new cFixLenElement("165a", "FK31225", 1, eFileElementJustification.Right, 991, 1));
            // 166a - BARRIER_2
            NacrsInstance.Include(new cFixLenElement("166a", "FK31226", 1, eFileElementJustification.Right, 992, 1));
            // 167a - BARRIER_3
            NacrsInstance.Include(new cFixLenElement("167a", "FK31227", 1, eFileElementJustification.Right, 993, 1));
            // 168a - BARRIER_4
            NacrsInstance.Include(new cFixLenElement("168a", "FK31228", 1, eFileElementJustification.Right, 994, 1));
            // 169a - BARRIER_5
            NacrsInstance.Include(new cFixLenElement("169a", "FK31229", 1, eFileElementJustification.Right, 995, 1));
            // 145b - LDS_TYPE
            NacrsInstance.Include(new cFixLenElement("145b", "FK31203", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 996, 3));
            // 146b - NUM_HOURS
            NacrsInstance.Include(new cFixLenElement("146b", "FK31204", 2, eFileElementJustification.Right, 999, 1));
            // 147b - ADM_OR_TRANS
            NacrsInstance.Include(new cFixLenElement("147b", "FK31205", 2, eFileElementJustification.Right, 1000, 1));
            // 148b - DECISIONAMBDIS
            NacrsInstance.Include(new cFixLenElement("148b", "FK31206", 2, eFileElementJustification.Right, 1001, 1));
            // 149b - LTC
            NacrsInstance.Include(new cFixLenElement("149b", "FK31207", 2, eFileElementJustification.Right, 1002, 1));
            // 150b - LTC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("150b", "FK31208", 2, eFileElementJustification.Right, 1003, 1));
            // 151b - IALC
            NacrsInstance.Include(new cFixLenElement("151b", "FK31209", 2, eFileElementJustification.Right, 1004, 1));
            // 152b - IALC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("152b", "FK31210", 2, eFileElementJustification.Right, 1005, 1));
            // 153b - NEC
            NacrsInstance.Include(new cFixLenElement("153b", "FK31211", 2, eFileElementJustification.Right, 1006, 1));
            // 154b - NEC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("154b", "FK31212", 2, eFileElementJustification.Right, 1007, 1));
            // 155b - EXCEED30_ALTERNATE
            NacrsInstance.Include(new cFixLenElement("155b", "FK31213", 2, eFileElementJustification.Right, 1008, 1));
            // 156b - ALT_EXCEED30_PLACE
            NacrsInstance.Include(new cFixLenElement("156b", "FK31214", 2, eFileElementJustification.Right, 1009, 1));
            // 157b - REF_FOR_ALT_FCLTY
            NacrsInstance.Include(new cFixLenElement("157b", "FK31215", 2, eFileElementJustification.Right, 1010, 1));
            // 158b - REF_ALT_NOTDEST
            NacrsInstance.Include(new cFixLenElement("158b", "FK31216", 2, eFileElementJustification.Right, 1011, 1));
            // 159b - REF_BARR_SPACE
            NacrsInstance.Include(new cFixLenElement("159b", "FK31217", 2, eFileElementJustification.Right, 1012, 1));
            // 160b - REF_BARR_DEC
            NacrsInstance.Include(new cFixLenElement("160b", "FK31218", 2, eFileElementJustification.Right, 1013, 1));
            // 161b - REF_BARR_PATREFUSE
            NacrsInstance.Include(new cFixLenElement("161b", "FK31219", 2, eFileElementJustification.Right, 1014, 1));
            // 162b - REF_BARR_PROVIDERDEC
            NacrsInstance.Include(new cFixLenElement("162b", "FK31220", 2, eFileElementJustification.Right, 1015, 1));
            // 163b - ALT_LEVEL_CARE
            NacrsInstance.Include(new cFixLenElement("163b", "FK31223", 2, eFileElementJustification.Right, 1016, 1));
            // 164b - REF_PLACE
            NacrsInstance.Include(new cFixLenElement("164b", "FK31224", 2, eFileElementJustification.Right, 1017, 1));
            // 165b - BARRIER_1
            NacrsInstance.Include(new cFixLenElement("165b", "FK31225", 2, eFileElementJustification.Right, 1018, 1));
            // 166b - BARRIER_2
            NacrsInstance.Include(new cFixLenElement("166b", "FK31226", 2, eFileElementJustification.Right, 1019, 1));
            // 167b - BARRIER_3
            NacrsInstance.Include(new cFixLenElement("167b", "FK31227", 2, eFileElementJustification.Right, 1020, 1));
            // 168b - BARRIER_4
            NacrsInstance.Include(new cFixLenElement("168b", "FK31228", 2, eFileElementJustification.Right, 1021, 1));
            // 169b - BARRIER_5
            NacrsInstance.Include(new cFixLenElement("169b", "FK31229", 2, eFileElementJustification.Right, 1022, 1));
            // 145c - LDS_TYPE
            NacrsInstance.Include(new cFixLenElement("145c", "FK31203", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1023, 3));
            // 146c - NUM_HOURS
            NacrsInstance.Include(new cFixLenElement("146c", "FK31204", 3, eFileElementJustification.Right, 1026, 1));
            // 147c - ADM_OR_TRANS
            NacrsInstance.Include(new cFixLenElement("147c", "FK31205", 3, eFileElementJustification.Right, 1027, 1));
            // 148c - DECISIONAMBDIS
            NacrsInstance.Include(new cFixLenElement("148c", "FK31206", 3, eFileElementJustification.Right, 1028, 1));
            // 149c - LTC
            NacrsInstance.Include(new cFixLenElement("149c", "FK31207", 3, eFileElementJustification.Right, 1029, 1));
            // 150c - LTC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("150c", "FK31208", 3, eFileElementJustification.Right, 1030, 1));
            // 151c - IALC
            NacrsInstance.Include(new cFixLenElement("151c", "FK31209", 3, eFileElementJustification.Right, 1031, 1));
            // 152c - IALC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("152c", "FK31210", 3, eFileElementJustification.Right, 1032, 1));
            // 153c - NEC
            NacrsInstance.Include(new cFixLenElement("153c", "FK31211", 3, eFileElementJustification.Right, 1033, 1));
            // 154c - NEC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("154c", "FK31212", 3, eFileElementJustification.Right, 1034, 1));
            // 155c - EXCEED30_ALTERNATE
            NacrsInstance.Include(new cFixLenElement("155c", "FK31213", 3, eFileElementJustification.Right, 1035, 1));
            // 156c - ALT_EXCEED30_PLACE
            NacrsInstance.Include(new cFixLenElement("156c", "FK31214", 3, eFileElementJustification.Right, 1036, 1));
            // 157c - REF_FOR_ALT_FCLTY
            NacrsInstance.Include(new cFixLenElement("157c", "FK31215", 3, eFileElementJustification.Right, 1037, 1));
            // 158c - REF_ALT_NOTDEST
            NacrsInstance.Include(new cFixLenElement("158c", "FK31216", 3, eFileElementJustification.Right, 1038, 1));
            // 159c - REF_BARR_SPACE
            NacrsInstance.Include(new cFixLenElement("159c", "FK31217", 3, eFileElementJustification.Right, 1039, 1));
            // 160c - REF_BARR_DEC
            NacrsInstance.Include(new cFixLenElement("160c", "FK31218", 3, eFileElementJustification.Right, 1040, 1));
            // 161c - REF_BARR_PATREFUSE
            NacrsInstance.Include(new cFixLenElement("161c", "FK31219", 3, eFileElementJustification.Right, 1041, 1));
            // 162c - REF_BARR_PROVIDERDEC
            NacrsInstance.Include(new cFixLenElement("162c", "FK31220", 3, eFileElementJustification.Right, 1042, 1));
            // 163c - ALT_LEVEL_CARE
            NacrsInstance.Include(new cFixLenElement("163c", "FK31223", 3, eFileElementJustification.Right, 1043, 1));
            // 164c - REF_PLACE
            NacrsInstance.Include(new cFixLenElement("164c", "FK31224", 3, eFileElementJustification.Right, 1044, 1));
            // 165c - BARRIER_1
            NacrsInstance.Include(new cFixLenElement("165c", "FK31225", 3, eFileElementJustification.Right, 1045, 1));
            // 166c - BARRIER_2
            NacrsInstance.Include(new cFixLenElement("166c", "FK31226", 3, eFileElementJustification.Right, 1046, 1));
            // 167c - BARRIER_3
            NacrsInstance.Include(new cFixLenElement("167c", "FK31227", 3, eFileElementJustification.Right, 1047, 1));
            // 168c - BARRIER_4
            NacrsInstance.Include(new cFixLenElement("168c", "FK31228", 3, eFileElementJustification.Right, 1048, 1));
            // 169c - BARRIER_5
            NacrsInstance.Include(new cFixLenElement("169c", "FK31229", 3, eFileElementJustification.Right, 1049, 1));
            // 145d - LDS_TYPE
            NacrsInstance.Include(new cFixLenElement("145d", "FK31203", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1050, 3));
            // 146d - NUM_HOURS
            NacrsInstance.Include(new cFixLenElement("146d", "FK31204", 4, eFileElementJustification.Right, 1053, 1));
            // 147d - ADM_OR_TRANS
            NacrsInstance.Include(new cFixLenElement("147d", "FK31205", 4, eFileElementJustification.Right, 1054, 1));
            // 148d - DECISIONAMBDIS
            NacrsInstance.Include(new cFixLenElement("148d", "FK31206", 4, eFileElementJustification.Right, 1055, 1));
            // 149d - LTC
            NacrsInstance.Include(new cFixLenElement("149d", "FK31207", 4, eFileElementJustification.Right, 1056, 1));
            // 150d - LTC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("150d", "FK31208", 4, eFileElementJustification.Right, 1057, 1));
            // 151d - IALC
            NacrsInstance.Include(new cFixLenElement("151d", "FK31209", 4, eFileElementJustification.Right, 1058, 1));
            // 152d - IALC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("152d", "FK31210", 4, eFileElementJustification.Right, 1059, 1));
            // 153d - NEC
            NacrsInstance.Include(new cFixLenElement("153d", "FK31211", 4, eFileElementJustification.Right, 1060, 1));
            // 154d - NEC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("154d", "FK31212", 4, eFileElementJustification.Right, 1061, 1));
            // 155d - EXCEED30_ALTERNATE
            NacrsInstance.Include(new cFixLenElement("155d", "FK31213", 4, eFileElementJustification.Right, 1062, 1));
            // 156d - ALT_EXCEED30_PLACE
            NacrsInstance.Include(new cFixLenElement("156d", "FK31214", 4, eFileElementJustification.Right, 1063, 1));
            // 157d - REF_FOR_ALT_FCLTY
            NacrsInstance.Include(new cFixLenElement("157d", "FK31215", 4, eFileElementJustification.Right, 1064, 1));
            // 158d - REF_ALT_NOTDEST
            NacrsInstance.Include(new cFixLenElement("158d", "FK31216", 4, eFileElementJustification.Right, 1065, 1));
            // 159d - REF_BARR_SPACE
            NacrsInstance.Include(new cFixLenElement("159d", "FK31217", 4, eFileElementJustification.Right, 1066, 1));
            // 160d - REF_BARR_DEC
            NacrsInstance.Include(new cFixLenElement("160d", "FK31218", 4, eFileElementJustification.Right, 1067, 1));
            // 161d - REF_BARR_PATREFUSE
            NacrsInstance.Include(new cFixLenElement("161d", "FK31219", 4, eFileElementJustification.Right, 1068, 1));
            // 162d - REF_BARR_PROVIDERDEC
            NacrsInstance.Include(new cFixLenElement("162d", "FK31220", 4, eFileElementJustification.Right, 1069, 1));
            // 163d - ALT_LEVEL_CARE
            NacrsInstance.Include(new cFixLenElement("163d", "FK31223", 4, eFileElementJustification.Right, 1070, 1));
            // 164d - REF_PLACE
            NacrsInstance.Include(new cFixLenElement("164d", "FK31224", 4, eFileElementJustification.Right, 1071, 1));
            // 165d - BARRIER_1
            NacrsInstance.Include(new cFixLenElement("165d", "FK31225", 4, eFileElementJustification.Right, 1072, 1));
            // 166d - BARRIER_2
            NacrsInstance.Include(new cFixLenElement("166d", "FK31226", 4, eFileElementJustification.Right, 1073, 1));
            // 167d - BARRIER_3
            NacrsInstance.Include(new cFixLenElement("167d", "FK31227", 4, eFileElementJustification.Right, 1074, 1));
            // 168d - BARRIER_4
            NacrsInstance.Include(new cFixLenElement("168d", "FK31228", 4, eFileElementJustification.Right, 1075, 1));
            // 169d - BARRIER_5
            NacrsInstance.Include(new cFixLenElement("169d", "FK31229", 4, eFileElementJustification.Right, 1076, 1));
            // 145e - LDS_TYPE
            NacrsInstance.Include(new cFixLenElement("145e", "FK31203", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1077, 3));
            // 146e - NUM_HOURS
            NacrsInstance.Include(new cFixLenElement("146e", "FK31204", 5, eFileElementJustification.Right, 1080, 1));
            // 147e - ADM_OR_TRANS
            NacrsInstance.Include(new cFixLenElement("147e", "FK31205", 5, eFileElementJustification.Right, 1081, 1));
            // 148e - DECISIONAMBDIS
            NacrsInstance.Include(new cFixLenElement("148e", "FK31206", 5, eFileElementJustification.Right, 1082, 1));
            // 149e - LTC
            NacrsInstance.Include(new cFixLenElement("149e", "FK31207", 5, eFileElementJustification.Right, 1083, 1));
            // 150e - LTC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("150e", "FK31208", 5, eFileElementJustification.Right, 1084, 1));
            // 151e - IALC
            NacrsInstance.Include(new cFixLenElement("151e", "FK31209", 5, eFileElementJustification.Right, 1085, 1));
            // 152e - IALC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("152e", "FK31210", 5, eFileElementJustification.Right, 1086, 1));
            // 153e - NEC
            NacrsInstance.Include(new cFixLenElement("153e", "FK31211", 5, eFileElementJustification.Right, 1087, 1));
            // 154e - NEC_ACC_BARRIER
            NacrsInstance.Include(new cFixLenElement("154e", "FK31212", 5, eFileElementJustification.Right, 1088, 1));
            // 155e - EXCEED30_ALTERNATE
            NacrsInstance.Include(new cFixLenElement("155e", "FK31213", 5, eFileElementJustification.Right, 1089, 1));
            // 156e - ALT_EXCEED30_PLACE
            NacrsInstance.Include(new cFixLenElement("156e", "FK31214", 5, eFileElementJustification.Right, 1090, 1));
            // 157e - REF_FOR_ALT_FCLTY
            NacrsInstance.Include(new cFixLenElement("157e", "FK31215", 5, eFileElementJustification.Right, 1091, 1));
            // 158e - REF_ALT_NOTDEST
            NacrsInstance.Include(new cFixLenElement("158e", "FK31216", 5, eFileElementJustification.Right, 1092, 1));
            // 159e - REF_BARR_SPACE
            NacrsInstance.Include(new cFixLenElement("159e", "FK31217", 5, eFileElementJustification.Right, 1093, 1));
            // 160e - REF_BARR_DEC
            NacrsInstance.Include(new cFixLenElement("160e", "FK31218", 5, eFileElementJustification.Right, 1094, 1));
            // 161e - REF_BARR_PATREFUSE
            NacrsInstance.Include(new cFixLenElement("161e", "FK31219", 5, eFileElementJustification.Right, 1095, 1));
            // 162e - REF_BARR_PROVIDERDEC
            NacrsInstance.Include(new cFixLenElement("162e", "FK31220", 5, eFileElementJustification.Right, 1096, 1));
            // 163e - ALT_LEVEL_CARE
            NacrsInstance.Include(new cFixLenElement("163e", "FK31223", 5, eFileElementJustification.Right, 1097, 1));
            // 164e - REF_PLACE
            NacrsInstance.Include(new cFixLenElement("164e", "FK31224", 5, eFileElementJustification.Right, 1098, 1));
            // 165e - BARRIER_1
            NacrsInstance.Include(new cFixLenElement("165e", "FK31225", 5, eFileElementJustification.Right, 1099, 1));
            // 166e - BARRIER_2
            NacrsInstance.Include(new cFixLenElement("166e", "FK31226", 5, eFileElementJustification.Right, 1100, 1));
            // 167e - BARRIER_3
            NacrsInstance.Include(new cFixLenElement("167e", "FK31227", 5, eFileElementJustification.Right, 1101, 1));
            // 168e - BARRIER_4
            NacrsInstance.Include(new cFixLenElement("168e", "FK31228", 5, eFileElementJustification.Right, 1102, 1));
            // 169e - BARRIER_5
            NacrsInstance.Include(new cFixLenElement("169e", "FK31229", 5, eFileElementJustification.Right, 1103, 1));
            // 97 - Saameth
            NacrsInstance.Include(new cFixLenElement("97", "FK30410", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1104, 1));
            // 98 - RetPt
            NacrsInstance.Include(new cFixLenElement("98", "FK30411", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1105, 2));
            // 99 - RetPtPreBlk
            NacrsInstance.Include(new cFixLenElement("99", "FK30412", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1107, 1));
            // 100 - PostalCode
            NacrsInstance.Include(new cFixLenElement("100", "FK30413", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1108, 2));
            // 101 - AreaPref
            NacrsInstance.Include(new cFixLenElement("101", "FK30414", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 1110, 2));
            // 102 - PrefixPref
            NacrsInstance.Include(new cFixLenElement("102", "FK30415", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 1112, 2));
            // 103 - ExtPref
            NacrsInstance.Include(new cFixLenElement("103", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1114, 3));
            // 104 - UnderTriageDateTime
            NacrsInstance.Include(new cFixLenElement("104", "FK30304", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1117, 8));
            // 105 - PriorityModeFlag
            NacrsInstance.Include(new cFixLenElement("105", "FK38007", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1125, 2));
            // 106 - HealthServicesType
            NacrsInstance.Include(new cFixLenElement("106", "FK38005", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1127, 4));
            // 107 - ProcedureCodeCluster
            NacrsInstance.Include(new cFixLenElement("107", "FK38008", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1131, 9));
            // 108 - AreaNoPref
            NacrsInstance.Include(new cFixLenElement("108", "FK30416", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.Left, 1140, 2));
            // 109 - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("109", "FK30804", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1142, 8));
            // 110 - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("110", "FK30805", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1150, 4));
            // 111a - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111a", "FK30804", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1154, 8));
            // 112a - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112a", "FK30805", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1162, 4));
            // 111b - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111b", "FK30804", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1166, 8));
            // 112b - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112b", "FK30805", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1174, 4));
            // 111c - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111c", "FK30804", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1178, 8));
            // 112c - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112c", "FK30805", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1186, 4));
            // 111d - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111d", "FK30804", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1190, 8));
            // 112d - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112d", "FK30805", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1198, 4));
            // 111e - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111e", "FK30804", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1202, 8));
            // 112e - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112e", "FK30805", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1210, 4));
            // 111f - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111f", "FK30804", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1214, 8));
            // 112f - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112f", "FK30805", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1222, 4));
            // 111g - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111g", "FK30804", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1226, 8));
            // 112g - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112g", "FK30805", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1234, 4));
            // 111h - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111h", "FK30804", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1238, 8));
            // 112h - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112h", "FK30805", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1246, 4));
            // 111i - PhysTeaching
            NacrsInstance.Include(new cFixLenElement("111i", "FK30804", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1250, 8));
            // 112i - PhysProDedExpiryDate
            NacrsInstance.Include(new cFixLenElement("112i", "FK30805", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1258, 4));
            // OOG - OOG
            NacrsInstance.Include(new cFixLenElement("OOG", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1262, 7));
            // 113
            NacrsInstance.Include(new cFixLenElement("113", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1269, 7));
            // 114 - AmbulanceTransAmAcptDate
            NacrsInstance.Include(new cFixLenElement("114", "FK30305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1276, 8));
            // 115 - AmbulanceTransAmAcptTime
            NacrsInstance.Include(new cFixLenElement("115", "FK30306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1284, 4));
            // 116 - AmTransCallDate
            NacrsInstance.Include(new cFixLenElement("116", "FK30307", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1288, 8));
            // 117 - AmTransCallTime
            NacrsInstance.Include(new cFixLenElement("117", "FK30308", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1296, 4));
            // 118 - TransportAcceptDate
            NacrsInstance.Include(new cFixLenElement("118", "FK30214", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1300, 8));
            // 119 - TransportAcceptTime
            NacrsInstance.Include(new cFixLenElement("119", "FK30215", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1308, 4));
            // 120 - TransportCompleteDate
            NacrsInstance.Include(new cFixLenElement("120", "FK30216", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1312, 8));
            // 121 - TransportCompleteTime
            NacrsInstance.Include(new cFixLenElement("121", "FK30217", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1320, 4));
            // 122 - FinResponsibility
            NacrsInstance.Include(new cFixLenElement("122", "FK31302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1324, 1));
            // 123 - HCardEDResponseDateTime
            NacrsInstance.Include(new cFixLenElement("123", "FK31303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1325, 8));
            // 124 - HCardEDResponseTime
            NacrsInstance.Include(new cFixLenElement("124", "FK31304", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1333, 4));
            // 125 - HCardEClaimSubmissionDate
            NacrsInstance.Include(new cFixLenElement("125", "FK31305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1337, 8));
            // 126 - HCardEClaimSubmissionTime
            NacrsInstance.Include(new cFixLenElement("126", "FK31306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1345, 4));
            // 127 - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127", "FK30706", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1349, 1));
            // 127a - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127a", "FK30706", 2, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1350, 1));
            // 127b - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127b", "FK30706", 3, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1351, 1));
            // 127c - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127c", "FK30706", 4, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1352, 1));
            // 127d - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127d", "FK30706", 5, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1353, 1));
            // 127e - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127e", "FK30706", 6, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1354, 1));
            // 127f - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127f", "FK30706", 7, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1355, 1));
            // 127g - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127g", "FK30706", 8, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1356, 1));
            // 127h - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127h", "FK30706", 9, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1357, 1));
            // 127i - PtPaidNonPaid
            NacrsInstance.Include(new cFixLenElement("127i", "FK30706", 10, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1358, 1));
            // 128 - FundingFlagsOHIP
            NacrsInstance.Include(new cFixLenElement("128", "FK30508", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1359, 1));
            // 129 - FundingFlagsPELRARO
            NacrsInstance.Include(new cFixLenElement("129", "FK30509", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1360, 1));
            // 130a - FirstDecisionDate
            NacrsInstance.Include(new cFixLenElement("130a", "FK31503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1361, 8));
            // 131a - FirstDecisionTime
            NacrsInstance.Include(new cFixLenElement("131a", "FK31504", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1369, 4));
            // 132a - FirstDecisionDur
            NacrsInstance.Include(new cFixLenElement("132a", "FK31506", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1373, 5));
            // 133 - DecisionDate
            NacrsInstance.Include(new cFixLenElement("133", "FK30510", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1378, 8));
            // 134 - DecisionTime
            NacrsInstance.Include(new cFixLenElement("134", "FK30511", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1386, 4));
            // 135 - DecisionDur
            NacrsInstance.Include(new cFixLenElement("135", "FK30513", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1390, 5));
            // 136a - OtherProtrayed
            NacrsInstance.Include(new cFixLenElement("136a", "FK31603", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1395, 3));
            // 136b - OtherProtrayed
            NacrsInstance.Include(new cFixLenElement("136b", "FK31603", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1398, 3));
            // 136c - OtherProtrayed
            NacrsInstance.Include(new cFixLenElement("136c", "FK31603", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1401, 3));
            // 137a - OtherProID
            NacrsInstance.Include(new cFixLenElement("137a", "FK31703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1404, 7));
            // 137b - OtherProID
            NacrsInstance.Include(new cFixLenElement("137b", "FK31703", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1411, 7));
            // 137c - OtherProID
            NacrsInstance.Include(new cFixLenElement("137c", "FK31703", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1418, 7));
            // 130b - FirstDecisionDate
            NacrsInstance.Include(new cFixLenElement("130b", "FK31503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1425, 8));
            // 131b - FirstDecisionTime
            NacrsInstance.Include(new cFixLenElement("131b", "FK31504", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1433, 4));
            // 132b - FirstDecisionDur
            NacrsInstance.Include(new cFixLenElement("132b", "FK31506", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1437, 5));
            // 130c - FirstDecisionDate
            NacrsInstance.Include(new cFixLenElement("130c", "FK31503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1442, 8));
            // 131c - FirstDecisionTime
            NacrsInstance.Include(new cFixLenElement("131c", "FK31504", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1450, 4));
            // 132c - FirstDecisionDur
            NacrsInstance.Include(new cFixLenElement("132c", "FK31506", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1454, 5));
            // 143a - DateReWorkupCompl
            NacrsInstance.Include(new cFixLenElement("143a", "FK31507", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1459, 8));
            // 144a - TimeReworkupCompl
            NacrsInstance.Include(new cFixLenElement("144a", "FK31508", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1467, 4));
            // 143b - DateReWorkupCompl
            NacrsInstance.Include(new cFixLenElement("143b", "FK31507", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1471, 8));
            // 144b - TimeReworkupCompl
            NacrsInstance.Include(new cFixLenElement("144b", "FK31508", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1479, 4));
            // 143c - DateReWorkupCompl
            NacrsInstance.Include(new cFixLenElement("143c", "FK31507", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1483, 8));
            // 144c - TimeReworkupCompl
            NacrsInstance.Include(new cFixLenElement("144c", "FK31508", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1491, 4));
            // 138 - DisPurpFlag
            NacrsInstance.Include(new cFixLenElement("138", "FK30218", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1495, 1));
            // 139 - RegPhyFlag
            NacrsInstance.Include(new cFixLenElement("139", "FK30417", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1496, 1));
            // 140 - ArrModeFlag
            NacrsInstance.Include(new cFixLenElement("140", "FK38011", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1497, 1));
            // 141 - TransTypeFlag
            NacrsInstance.Include(new cFixLenElement("141", "FK38012", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1498, 1));
            // 142 - TriageCumeFlag
            NacrsInstance.Include(new cFixLenElement("142", "FK38013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1499, 2));
            // Filler - FILLER
            NacrsInstance.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1501, 48));

            // Returns the populated layout, with all descriptors registered in record order from
            // position 1 to 1548. The caller gets the instance built in this call and is the only
            // holder of it.
            return NacrsInstance;

        }

    }
}
