/*
 * Builds the layout for a fixed-length text record covering positions 1 through 2222 and returns
 * it as an IFileElements. Execute2018 creates a cFixLenElements sized 2222 and makes 945 Include
 * calls. Each call passes a cFixLenElement carrying strHL7Map and strCIHIMap identifiers, a repeat
 * number (intOccurs), a fill format, a data type, a justification, and a 1-based start with a
 * length. The calls run in ascending start order and the ranges tile the record with no gap or
 * overlap: each start equals the previous start plus the previous length, and the final
 * one-position field sits at 2222. The method reads no shared state and builds a fresh collection
 * on every call.
 */
namespace LORLANIX.FileCreate
{
    internal static partial class cFileElementsCIHI_NACRS1
    {
        /// <summary>
        /// Takes no input and returns a newly built collection. It is private, so only members of
        /// the partial static class cFileElementsCIHI_NACRS1 can call it. The body is a flat list
        /// rather than a loop, so every occurrence of every repeating group is written out by hand.
        /// When editing, keep the chain of starts intact: an element's intStart must equal the
        /// previous intStart plus the previous intLength. Otherwise two fields share characters or
        /// a position is left unassigned. The top of the list shows the pattern: 1 + 1 = 2, 2 + 2 =
        /// 4, 4 + 5 = 9.
        /// </summary>
        private static IFileElements Execute2018()
		{
			// The 2222 passed here matches where the table ends: the last element starts at 2222
			// with length 1, so it covers exactly position 2222. Adding, widening, narrowing or
			// removing a field moves that end point, so this number and the trailing intStart
			// values must be changed together. The local variable is typed as the IFileElements
			// interface, the same type the method returns, so callers see only the interface's
			// members and not the concrete collection.
			IFileElements felements = new cFixLenElements(2222);
			// First field, at position 1 with length 1; positions in this table are counted from
			// 1, not 0. It is the only element in the list whose strHL7Map is an empty string;
			// every later element carries a non-empty strHL7Map value. Its strCIHIMap is set, so
			// the two identifiers are not always filled together.
			felements.Include(new cFixLenElement(strHL7Map: "", strCIHIMap: "FK30009", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 1, intLength: 1));
			// The elements with strHL7Map 00A through 00F fill positions 2 to 23 in six runs: 2-3,
			// 4-8, 9-12, 13-14, 15-21 and 22-23. Each end is start + length - 1. For the next
			// element that is 4 + 5 - 1 = 8, and the one after it begins at 9.
			felements.Include(new cFixLenElement(strHL7Map: "00A", strCIHIMap: "FK30014", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2, intLength: 2));
			// Five AlphaNumeric positions, 4 through 8, with Space format and no justification.
			// This is the first of several fields whose length is odd-sized rather than a date or
			// time width.
			felements.Include(new cFixLenElement(strHL7Map: "00B", strCIHIMap: "FK30015", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 4, intLength: 5));
			// Zero format with the Numeric data type but no justification. Compare 00E two entries
			// below, which pairs Zero with Right. Format, type and justification are chosen per
			// element rather than derived from one another. Any change to how one of them is
			// applied has to be checked against each combination that appears in this table.
			felements.Include(new cFixLenElement(strHL7Map: "00C", strCIHIMap: "FK30016", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 9, intLength: 4));
			// Numeric data type with Space format here, positions 13-14. Together with the
			// Zero-format Numeric just above, this shows the fill format is not decided by data
			// type alone.
			felements.Include(new cFixLenElement(strHL7Map: "00D", strCIHIMap: "FK30017", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 13, intLength: 2));
			// Seven positions, 15 through 21 (15 + 7 - 1), with Zero format and Right
			// justification; the next field begins at 22.
			felements.Include(new cFixLenElement(strHL7Map: "00E", strCIHIMap: "FK30020", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 15, intLength: 7));
			// Two AlphaNumeric positions, 22-23, with no justification. This closes the run of
			// 00-prefixed identifiers before the plain numeric identifiers begin at 24.
			felements.Include(new cFixLenElement(strHL7Map: "00F", strCIHIMap: "FK30021", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 22, intLength: 2));
			// Ten positions, 24 through 33, right-justified AlphaNumeric with Space format. The
			// following field at 34 is twelve positions wide and left-justified, so adjacent
			// fields in this table can justify in opposite directions.
			felements.Include(new cFixLenElement(strHL7Map: "01", strCIHIMap: "FK30022", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 24, intLength: 10));
			// Twelve positions, 34 through 45 (34 + 12 - 1). This is the widest field in the
			// opening block.
			felements.Include(new cFixLenElement(strHL7Map: "02", strCIHIMap: "FK30102", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 34, intLength: 12));
			// Two short fields follow: AlphaNumeric at 46-47 and Numeric at 48-49. After them come
			// the first elements that omit the format and datatype arguments.
			felements.Include(new cFixLenElement(strHL7Map: "03", strCIHIMap: "FK30104", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 46, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "04", strCIHIMap: "FK30105", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 48, intLength: 2));
			// This call and the next name only intOccurs, justification, start and length. Their
			// format and datatype therefore take whatever defaults the cFixLenElement constructor
			// declares; nothing here sets them. This field covers 50-55 and the next one 56-62,
			// ending just before the single Alpha position at 63.
			felements.Include(new cFixLenElement(strHL7Map: "05", strCIHIMap: "FK30106", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 50, intLength: 6));
			// Seven positions, 56 through 62, on the constructor's default format and datatype; 56
			// + 7 = 63 is the start of the next field.
			felements.Include(new cFixLenElement(strHL7Map: "06", strCIHIMap: "FK30107", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 56, intLength: 7));
			// A single Alpha position at 63 comes first, then an eight-position Date at 64-71,
			// then another single Alpha at 72. Every element typed Date in this table is eight
			// positions long, and every element typed Time is four.
			felements.Include(new cFixLenElement(strHL7Map: "07", strCIHIMap: "FK30108", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 63, intLength: 1));
			// Eight-position Date at 64 through 71; 64 + 8 = 72 gives the start of the next
			// single-position field.
			felements.Include(new cFixLenElement(strHL7Map: "08", strCIHIMap: "FK30109", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 64, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "09", strCIHIMap: "FK30110", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 72, intLength: 1));
			// First element with the Retired data type. Retired elements still occupy their
			// positions, here 73. Deleting one of these calls would break the chain of starts
			// unless every later intStart were lowered by its length.
			felements.Include(new cFixLenElement(strHL7Map: "10", strCIHIMap: "FK30402", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 73, intLength: 1));
			// Another element on the constructor's default format and datatype, twelve positions
			// wide at 74-85. Its width matches the field at 34 but its justification differs.
			felements.Include(new cFixLenElement(strHL7Map: "11", strCIHIMap: "FK30403", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 74, intLength: 12));
			// Three-position Numeric at 86-88, zero-filled and right-justified. It is followed by
			// a nine-position Numeric at 89-97 that uses Space format and Left justification
			// instead.
			felements.Include(new cFixLenElement(strHL7Map: "12", strCIHIMap: "FK30404", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 86, intLength: 3));
			// Nine positions, 89 through 97. Numeric with Space format and Left justification; 89
			// + 9 = 98 is the single Alpha position that follows.
			felements.Include(new cFixLenElement(strHL7Map: "13", strCIHIMap: "FK30405", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Left, intStart: 89, intLength: 9));
			// Single Alpha position at 98, between two wider fields; a one-position error here
			// would shift every later start.
			felements.Include(new cFixLenElement(strHL7Map: "14", strCIHIMap: "FK30202", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 98, intLength: 1));
			// Retired, yet given Zero format and Right justification, over eleven positions from
			// 99 to 109 (99 + 11 - 1). The element keeps these settings even though its data type
			// is Retired.
			felements.Include(new cFixLenElement(strHL7Map: "15", strCIHIMap: "FK30203", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 99, intLength: 11));
			// A run of single-position elements from 110 to 115. Most are Retired; the one at 114
			// is Numeric.
			felements.Include(new cFixLenElement(strHL7Map: "16", strCIHIMap: "FK30111", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 110, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "17", strCIHIMap: "FK30112", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 111, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "18", strCIHIMap: "FK30406", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 112, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "19", strCIHIMap: "FK30407", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 113, intLength: 1));
			// The only non-retired field in the 110-115 run, a single Numeric position at 114.
			felements.Include(new cFixLenElement(strHL7Map: "20", strCIHIMap: "FK30408", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 114, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "21", strCIHIMap: "FK30113", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 115, intLength: 1));
			// Four Date/Time pairs start here, each twelve positions (8 + 4). They sit at 116-127,
			// 128-139, 141-152 and 153-164. A single Numeric position at 140 separates the second
			// pair from the third.
			felements.Include(new cFixLenElement(strHL7Map: "22", strCIHIMap: "FK30204", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 116, intLength: 8));
			// Four-position Time at 124-127, completing the first pair; the next Date begins at
			// 128.
			felements.Include(new cFixLenElement(strHL7Map: "23", strCIHIMap: "FK30205", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 124, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "24", strCIHIMap: "FK30206", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 128, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "25", strCIHIMap: "FK30207", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 136, intLength: 4));
			// Single Numeric position at 140, the only field between the second and third
			// Date/Time pairs.
			felements.Include(new cFixLenElement(strHL7Map: "26", strCIHIMap: "FK30209", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 140, intLength: 1));
			// Third Date/Time pair, Date at 141-148 and Time at 149-152.
			felements.Include(new cFixLenElement(strHL7Map: "27", strCIHIMap: "FK30210", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 141, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "28", strCIHIMap: "FK30211", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 149, intLength: 4));
			// Fourth Date/Time pair, Date at 153-160 and Time at 161-164; 161 + 4 = 165 starts the
			// Numeric that follows.
			felements.Include(new cFixLenElement(strHL7Map: "29", strCIHIMap: "FK30502", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 153, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "30", strCIHIMap: "FK30503", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 161, intLength: 4));
			// Two-position Numeric at 165-166. Retired blocks of 5, 8 and 4 positions follow at
			// 167-171, 172-179 and 180-183.
			felements.Include(new cFixLenElement(strHL7Map: "31", strCIHIMap: "FK30212", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 165, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "32", strCIHIMap: "FK30213", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 167, intLength: 5));
			// An eight-position block typed Retired rather than Date. Its width alone does not
			// make it a Date field in this table.
			felements.Include(new cFixLenElement(strHL7Map: "33", strCIHIMap: "FK30505", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 172, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "34", strCIHIMap: "FK30506", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 180, intLength: 4));
			// Two-position Numeric at 184-185, the last active field before the retired run from
			// 186 to 204.
			felements.Include(new cFixLenElement(strHL7Map: "35", strCIHIMap: "FK30409", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 184, intLength: 2));
			// This element and the next carry an empty strCIHIMap while strHL7Map is set (36 and
			// 37). They still reserve positions 186-193 and 194-197, so they cannot be dropped
			// without moving every later start.
			felements.Include(new cFixLenElement(strHL7Map: "36", strCIHIMap: "", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 186, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "37", strCIHIMap: "", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 194, intLength: 4));
			// Retired fields at 198-199 and 200-204 close the block. The first repeating group
			// starts at 205.
			felements.Include(new cFixLenElement(strHL7Map: "38", strCIHIMap: "FK30302", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 198, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "39", strCIHIMap: "FK30303", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 200, intLength: 5));
			// Start of a repeating group of three fields with codes FK30603, FK30605 and FK30604.
			// Each occurrence uses one suffix letter from a to h and intOccurs 1 to 8. One
			// occurrence is 1 + 5 + 15 = 21 positions, so occurrence k begins at 205 + 21 × (k -
			// 1). For k = 8 that gives 352, and the group ends at 352 + 20 = 372. Within each
			// occurrence the FK30605 element comes before FK30604 in both position and listing
			// order.
			felements.Include(new cFixLenElement(strHL7Map: "40a", strCIHIMap: "FK30603", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 205, intLength: 1));
			// Five positions, 206-210, with Zero format, the Numeric type and Right justification.
			// Every FK30605 occurrence in the group uses these same settings.
			felements.Include(new cFixLenElement(strHL7Map: "41a", strCIHIMap: "FK30605", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 206, intLength: 5));
			// Fifteen positions, 211-225. The type is AlphaNumeric, yet the format is Zero and the
			// justification Right; every FK30604 occurrence in this group uses the same pairing.
			felements.Include(new cFixLenElement(strHL7Map: "42a", strCIHIMap: "FK30604", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 211, intLength: 15));
			// Second occurrence: intOccurs is 2 and the start is 205 + 21 = 226. The suffix moves
			// from a to b while strCIHIMap stays FK30603. So strCIHIMap plus intOccurs tells
			// occurrences apart, while strHL7Map differs by the letter.
			felements.Include(new cFixLenElement(strHL7Map: "40b", strCIHIMap: "FK30603", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 226, intLength: 1));
			// Five positions, 227-231, the FK30605 field of occurrence 2.
			felements.Include(new cFixLenElement(strHL7Map: "41b", strCIHIMap: "FK30605", intOccurs: 2, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 227, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42b", strCIHIMap: "FK30604", intOccurs: 2, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 232, intLength: 15));
			// Third occurrence at 205 + 21 × 2 = 247, with fields at 247, 248-252 and 253-267.
			felements.Include(new cFixLenElement(strHL7Map: "40c", strCIHIMap: "FK30603", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 247, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "41c", strCIHIMap: "FK30605", intOccurs: 3, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 248, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42c", strCIHIMap: "FK30604", intOccurs: 3, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 253, intLength: 15));
			// Fourth occurrence at 205 + 21 × 3 = 268, with fields at 268, 269-273 and 274-288.
			felements.Include(new cFixLenElement(strHL7Map: "40d", strCIHIMap: "FK30603", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 268, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "41d", strCIHIMap: "FK30605", intOccurs: 4, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 269, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42d", strCIHIMap: "FK30604", intOccurs: 4, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 274, intLength: 15));
			// Fifth occurrence at 205 + 21 × 4 = 289, with fields at 289, 290-294 and 295-309.
			felements.Include(new cFixLenElement(strHL7Map: "40e", strCIHIMap: "FK30603", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 289, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "41e", strCIHIMap: "FK30605", intOccurs: 5, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 290, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42e", strCIHIMap: "FK30604", intOccurs: 5, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 295, intLength: 15));
			// Sixth occurrence at 205 + 21 × 5 = 310, with fields at 310, 311-315 and 316-330.
			felements.Include(new cFixLenElement(strHL7Map: "40f", strCIHIMap: "FK30603", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 310, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "41f", strCIHIMap: "FK30605", intOccurs: 6, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 311, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42f", strCIHIMap: "FK30604", intOccurs: 6, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 316, intLength: 15));
			// Seventh occurrence at 205 + 21 × 6 = 331, with fields at 331, 332-336 and 337-351.
			felements.Include(new cFixLenElement(strHL7Map: "40g", strCIHIMap: "FK30603", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 331, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "41g", strCIHIMap: "FK30605", intOccurs: 7, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 332, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42g", strCIHIMap: "FK30604", intOccurs: 7, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 337, intLength: 15));
			// Eighth and last occurrence at 352. Its FK30604 field ends at 372, so the next field
			// starts at 373.
			felements.Include(new cFixLenElement(strHL7Map: "40h", strCIHIMap: "FK30603", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 352, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "41h", strCIHIMap: "FK30605", intOccurs: 8, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 353, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "42h", strCIHIMap: "FK30604", intOccurs: 8, format: eFileElementFormat.Zero, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Right, intStart: 358, intLength: 15));
			// Start of a ten-occurrence group of two fields: FK30703, one position, and FK30704,
			// seven positions and left-justified. Each occurrence is eight positions, so
			// occurrence k starts at 373 + 8 × (k - 1); k = 10 gives 445, ending at 452. Only
			// occurrence 1 types FK30703 as Alpha. Occurrences 2 to 10 mark it Retired while their
			// FK30704 partner stays AlphaNumeric.
			felements.Include(new cFixLenElement(strHL7Map: "43", strCIHIMap: "FK30703", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 373, intLength: 1));
			// HL7 id 44 for occurrence 1 of FK30704. Later occurrences use 45a through 45i, so in
			// this group the HL7 number changes between the first occurrence and the rest while
			// the code stays the same.
			felements.Include(new cFixLenElement(strHL7Map: "44", strCIHIMap: "FK30704", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 374, intLength: 7));
			// intOccurs is 2 while the suffix is a. In this group the letter runs one step behind
			// the occurrence number: 43a is occurrence 2 and 43i is occurrence 10. In the FK30603
			// group above, a is occurrence 1.
			felements.Include(new cFixLenElement(strHL7Map: "43a", strCIHIMap: "FK30703", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 381, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45a", strCIHIMap: "FK30704", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 382, intLength: 7));
			// Third occurrence at 373 + 8 × 2 = 389; the FK30704 field covers 390-396.
			felements.Include(new cFixLenElement(strHL7Map: "43b", strCIHIMap: "FK30703", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 389, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45b", strCIHIMap: "FK30704", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 390, intLength: 7));
			// Fourth occurrence at 373 + 8 × 3 = 397; the FK30704 field covers 398-404.
			felements.Include(new cFixLenElement(strHL7Map: "43c", strCIHIMap: "FK30703", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 397, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45c", strCIHIMap: "FK30704", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 398, intLength: 7));
			// Fifth occurrence at 373 + 32 = 405; the FK30704 field covers 406-412.
			felements.Include(new cFixLenElement(strHL7Map: "43d", strCIHIMap: "FK30703", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 405, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45d", strCIHIMap: "FK30704", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 406, intLength: 7));
			// Sixth occurrence at 373 + 40 = 413; the FK30704 field covers 414-420.
			felements.Include(new cFixLenElement(strHL7Map: "43e", strCIHIMap: "FK30703", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 413, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45e", strCIHIMap: "FK30704", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 414, intLength: 7));
			// Seventh occurrence at 373 + 48 = 421; the FK30704 field covers 422-428.
			felements.Include(new cFixLenElement(strHL7Map: "43f", strCIHIMap: "FK30703", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 421, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45f", strCIHIMap: "FK30704", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 422, intLength: 7));
			// Eighth occurrence at 373 + 56 = 429; the FK30704 field covers 430-436.
			felements.Include(new cFixLenElement(strHL7Map: "43g", strCIHIMap: "FK30703", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 429, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45g", strCIHIMap: "FK30704", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 430, intLength: 7));
			// Ninth occurrence at 373 + 64 = 437; the FK30704 field covers 438-444.
			felements.Include(new cFixLenElement(strHL7Map: "43h", strCIHIMap: "FK30703", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 437, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45h", strCIHIMap: "FK30704", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 438, intLength: 7));
			// Tenth occurrence at 445. Its FK30704 field at 446-452 ends the group.
			felements.Include(new cFixLenElement(strHL7Map: "43i", strCIHIMap: "FK30703", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 445, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "45i", strCIHIMap: "FK30704", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 446, intLength: 7));
			// Start of a group of eight Retired fields repeated ten times. The codes are FK30806,
			// FK30808, FK30809, FK30810, FK30822, FK30811, FK30814 and FK30815. One occurrence is
			// 10 + 2 + 2 + 2 + 4 + 2 + 1 + 5 = 28 positions, so occurrence k starts at 453 + 28 ×
			// (k - 1). For k = 2 that is 481, and for k = 10 it is 705. The group ends at 705 + 27
			// = 732. Occurrence 1 uses plain HL7 ids (46, 48 to 52, 55, 56); the others use 47a to
			// 56i.
			felements.Include(new cFixLenElement(strHL7Map: "46", strCIHIMap: "FK30806", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 453, intLength: 10));
			// Two positions, 463-464. This field and the next two are left-justified, while
			// FK30822 and the fields after it in each occurrence use no justification.
			felements.Include(new cFixLenElement(strHL7Map: "48", strCIHIMap: "FK30808", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 463, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49", strCIHIMap: "FK30809", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 465, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50", strCIHIMap: "FK30810", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 467, intLength: 2));
			// FK30822 sits between FK30810 and FK30811 in the record. The listing follows
			// position, not the numeric order of the codes.
			felements.Include(new cFixLenElement(strHL7Map: "51", strCIHIMap: "FK30822", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 469, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52", strCIHIMap: "FK30811", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 473, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55", strCIHIMap: "FK30814", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 475, intLength: 1));
			// Five positions, 476-480, the last field of occurrence 1; occurrence 2 begins at 481.
			felements.Include(new cFixLenElement(strHL7Map: "56", strCIHIMap: "FK30815", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 476, intLength: 5));
			// Occurrence 2 switches the first field's HL7 id from 46 to 47a while strCIHIMap stays
			// FK30806. This code therefore appears under two HL7 id stems.
			felements.Include(new cFixLenElement(strHL7Map: "47a", strCIHIMap: "FK30806", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 481, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48a", strCIHIMap: "FK30808", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 491, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49a", strCIHIMap: "FK30809", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 493, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50a", strCIHIMap: "FK30810", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 495, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51a", strCIHIMap: "FK30822", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 497, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52a", strCIHIMap: "FK30811", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 501, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55a", strCIHIMap: "FK30814", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 503, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56a", strCIHIMap: "FK30815", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 504, intLength: 5));
			// Third occurrence at 453 + 28 × 2 = 509; its fields run to 536.
			felements.Include(new cFixLenElement(strHL7Map: "47b", strCIHIMap: "FK30806", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 509, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48b", strCIHIMap: "FK30808", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 519, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49b", strCIHIMap: "FK30809", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 521, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50b", strCIHIMap: "FK30810", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 523, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51b", strCIHIMap: "FK30822", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 525, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52b", strCIHIMap: "FK30811", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 529, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55b", strCIHIMap: "FK30814", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 531, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56b", strCIHIMap: "FK30815", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 532, intLength: 5));
			// Fourth occurrence at 453 + 28 × 3 = 537; its fields run to 564.
			felements.Include(new cFixLenElement(strHL7Map: "47c", strCIHIMap: "FK30806", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 537, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48c", strCIHIMap: "FK30808", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 547, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49c", strCIHIMap: "FK30809", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 549, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50c", strCIHIMap: "FK30810", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 551, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51c", strCIHIMap: "FK30822", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 553, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52c", strCIHIMap: "FK30811", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 557, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55c", strCIHIMap: "FK30814", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 559, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56c", strCIHIMap: "FK30815", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 560, intLength: 5));
			// Fifth occurrence at 453 + 28 × 4 = 565; its fields run to 592.
			felements.Include(new cFixLenElement(strHL7Map: "47d", strCIHIMap: "FK30806", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 565, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48d", strCIHIMap: "FK30808", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 575, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49d", strCIHIMap: "FK30809", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 577, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50d", strCIHIMap: "FK30810", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 579, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51d", strCIHIMap: "FK30822", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 581, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52d", strCIHIMap: "FK30811", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 585, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55d", strCIHIMap: "FK30814", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 587, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56d", strCIHIMap: "FK30815", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 588, intLength: 5));
			// Sixth occurrence at 453 + 28 × 5 = 593; its fields run to 620.
			felements.Include(new cFixLenElement(strHL7Map: "47e", strCIHIMap: "FK30806", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 593, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48e", strCIHIMap: "FK30808", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 603, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49e", strCIHIMap: "FK30809", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 605, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50e", strCIHIMap: "FK30810", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 607, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51e", strCIHIMap: "FK30822", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 609, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52e", strCIHIMap: "FK30811", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 613, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55e", strCIHIMap: "FK30814", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 615, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56e", strCIHIMap: "FK30815", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 616, intLength: 5));
			// Seventh occurrence at 453 + 28 × 6 = 621; its fields run to 648.
			felements.Include(new cFixLenElement(strHL7Map: "47f", strCIHIMap: "FK30806", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 621, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48f", strCIHIMap: "FK30808", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 631, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49f", strCIHIMap: "FK30809", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 633, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50f", strCIHIMap: "FK30810", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 635, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51f", strCIHIMap: "FK30822", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 637, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52f", strCIHIMap: "FK30811", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 641, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55f", strCIHIMap: "FK30814", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 643, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56f", strCIHIMap: "FK30815", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 644, intLength: 5));
			// Eighth occurrence at 453 + 28 × 7 = 649; its fields run to 676.
			felements.Include(new cFixLenElement(strHL7Map: "47g", strCIHIMap: "FK30806", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 649, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48g", strCIHIMap: "FK30808", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 659, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49g", strCIHIMap: "FK30809", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 661, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50g", strCIHIMap: "FK30810", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 663, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51g", strCIHIMap: "FK30822", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 665, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52g", strCIHIMap: "FK30811", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 669, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55g", strCIHIMap: "FK30814", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 671, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56g", strCIHIMap: "FK30815", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 672, intLength: 5));
			// Ninth occurrence at 453 + 28 × 8 = 677; its fields run to 704.
			felements.Include(new cFixLenElement(strHL7Map: "47h", strCIHIMap: "FK30806", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 677, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48h", strCIHIMap: "FK30808", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 687, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49h", strCIHIMap: "FK30809", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 689, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50h", strCIHIMap: "FK30810", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 691, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51h", strCIHIMap: "FK30822", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 693, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52h", strCIHIMap: "FK30811", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 697, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55h", strCIHIMap: "FK30814", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 699, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56h", strCIHIMap: "FK30815", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 700, intLength: 5));
			// Tenth occurrence at 705. Its last field, 56i, covers 728-732.
			felements.Include(new cFixLenElement(strHL7Map: "47i", strCIHIMap: "FK30806", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 705, intLength: 10));
			felements.Include(new cFixLenElement(strHL7Map: "48i", strCIHIMap: "FK30808", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 715, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "49i", strCIHIMap: "FK30809", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 717, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "50i", strCIHIMap: "FK30810", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 719, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "51i", strCIHIMap: "FK30822", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 721, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "52i", strCIHIMap: "FK30811", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 725, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "55i", strCIHIMap: "FK30814", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 727, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "56i", strCIHIMap: "FK30815", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 728, intLength: 5));
			// Five single-position AlphaNumeric elements under FK30813, with intOccurs 1 to 5, at
			// positions 733 to 737. Here suffix a matches occurrence 1.
			felements.Include(new cFixLenElement(strHL7Map: "53a", strCIHIMap: "FK30813", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 733, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "53b", strCIHIMap: "FK30813", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 734, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "53c", strCIHIMap: "FK30813", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 735, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "53d", strCIHIMap: "FK30813", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 736, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "53e", strCIHIMap: "FK30813", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 737, intLength: 1));
			// Eight single-position Retired fields at 738-745. Each has its own code and intOccurs
			// 1 rather than being one repeated code.
			felements.Include(new cFixLenElement(strHL7Map: "54", strCIHIMap: "FK32104", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 738, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "57", strCIHIMap: "FK30902", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 739, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "58", strCIHIMap: "FK30903", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 740, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "59", strCIHIMap: "FK30907", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 741, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "60", strCIHIMap: "FK30911", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 742, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "61", strCIHIMap: "FK30915", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 743, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "62", strCIHIMap: "FK30919", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 744, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "63", strCIHIMap: "FK30923", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 745, intLength: 1));
			// Ten two-position Retired fields from 746 to 765, each with Zero format and Right
			// justification. 746 + 2 × 10 = 766 is where the next field starts.
			felements.Include(new cFixLenElement(strHL7Map: "64", strCIHIMap: "FK30905", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 746, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "65", strCIHIMap: "FK30909", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 748, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "66", strCIHIMap: "FK30913", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 750, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "67", strCIHIMap: "FK30917", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 752, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "68", strCIHIMap: "FK30921", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 754, intLength: 2));
			// Codes switch from the FK309 series to FK31002-FK31007 here, with the same
			// two-position zero-filled layout, covering 756-765.
			felements.Include(new cFixLenElement(strHL7Map: "69", strCIHIMap: "FK31002", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 756, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "70", strCIHIMap: "FK31003", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 758, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "71", strCIHIMap: "FK31004", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 760, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "72", strCIHIMap: "FK31005", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 762, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "73", strCIHIMap: "FK31007", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Right, intStart: 764, intLength: 2));
			// Eight retired positions, 766-773, ahead of the FK31103 group.
			felements.Include(new cFixLenElement(strHL7Map: "74", strCIHIMap: "FK31010", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 766, intLength: 8));
			// FK31103 repeats ten times with intOccurs 1 to 10. Occurrences 1 to 9 are 19
			// positions each and left-justified. Occurrence k starts at 774 + 19 × (k - 1), which
			// gives 945 for the tenth.
			felements.Include(new cFixLenElement(strHL7Map: "75a", strCIHIMap: "FK31103", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 774, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75b", strCIHIMap: "FK31103", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 793, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75c", strCIHIMap: "FK31103", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 812, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75d", strCIHIMap: "FK31103", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 831, intLength: 19));
			// Fifth FK31103 occurrence at 774 + 19 × 4 = 850, covering 850-868.
			felements.Include(new cFixLenElement(strHL7Map: "75e", strCIHIMap: "FK31103", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 850, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75f", strCIHIMap: "FK31103", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 869, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75g", strCIHIMap: "FK31103", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 888, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75h", strCIHIMap: "FK31103", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 907, intLength: 19));
			felements.Include(new cFixLenElement(strHL7Map: "75i", strCIHIMap: "FK31103", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 926, intLength: 19));
			// The tenth FK31103 occurrence is 24 positions, not 19, covering 945-968. The group
			// total is 9 × 19 + 24 = 195, and 774 + 195 = 969, the start of the filler.
			felements.Include(new cFixLenElement(strHL7Map: "75j", strCIHIMap: "FK31103", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 945, intLength: 24));
			// Filler block of 135 positions, 969-1103, the widest element in the table. Its
			// strHL7Map is the word Filler rather than a number. It is declared with the same
			// kinds of arguments as a data field, so nothing in this table marks it specially.
			felements.Include(new cFixLenElement(strHL7Map: "Filler", strCIHIMap: "FK10010", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 969, intLength: 135));
			// HL7 ids resume at 97 after the filler, so the listing follows record position rather
			// than HL7 numbering.
			felements.Include(new cFixLenElement(strHL7Map: "97", strCIHIMap: "FK30410", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1104, intLength: 1));
			// Two-position Alpha at 1105-1106, the only non-retired field between 1104 and 1141.
			felements.Include(new cFixLenElement(strHL7Map: "98", strCIHIMap: "FK30411", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 1105, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "99", strCIHIMap: "FK30412", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1107, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "100", strCIHIMap: "FK30413", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1108, intLength: 2));
			// Left justification on the two-position retired fields at 1110-1111 and 1112-1113.
			felements.Include(new cFixLenElement(strHL7Map: "101", strCIHIMap: "FK30414", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 1110, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "102", strCIHIMap: "FK30415", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 1112, intLength: 2));
			// Empty strCIHIMap with HL7 id 103, three positions at 1114-1116.
			felements.Include(new cFixLenElement(strHL7Map: "103", strCIHIMap: "", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1114, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "104", strCIHIMap: "FK30304", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1117, intLength: 8));
			// Codes FK38007, FK38005 and FK38008 sit at 1125-1126, 1127-1130 and 1131-1139, listed
			// by position rather than code order.
			felements.Include(new cFixLenElement(strHL7Map: "105", strCIHIMap: "FK38007", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1125, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "106", strCIHIMap: "FK38005", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1127, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "107", strCIHIMap: "FK38008", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1131, intLength: 9));
			// Two positions, 1140-1141; the FK30804/FK30805 group starts right after at 1142.
			felements.Include(new cFixLenElement(strHL7Map: "108", strCIHIMap: "FK30416", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.Left, intStart: 1140, intLength: 2));
			// Start of a ten-occurrence pair of retired fields: FK30804, eight positions, and
			// FK30805, four positions, twelve per occurrence. Occurrence k starts at 1142 + 12 ×
			// (k - 1); the tenth starts at 1250 and ends at 1261. Occurrence 1 uses HL7 ids 109
			// and 110, the others 111a/112a through 111i/112i.
			felements.Include(new cFixLenElement(strHL7Map: "109", strCIHIMap: "FK30804", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1142, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "110", strCIHIMap: "FK30805", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1150, intLength: 4));
			// Second occurrence at 1142 + 12 = 1154, with intOccurs 2 and suffix a.
			felements.Include(new cFixLenElement(strHL7Map: "111a", strCIHIMap: "FK30804", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1154, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112a", strCIHIMap: "FK30805", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1162, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "111b", strCIHIMap: "FK30804", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1166, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112b", strCIHIMap: "FK30805", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1174, intLength: 4));
			// Fourth occurrence at 1142 + 36 = 1178.
			felements.Include(new cFixLenElement(strHL7Map: "111c", strCIHIMap: "FK30804", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1178, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112c", strCIHIMap: "FK30805", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1186, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "111d", strCIHIMap: "FK30804", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1190, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112d", strCIHIMap: "FK30805", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1198, intLength: 4));
			// Sixth occurrence at 1142 + 60 = 1202.
			felements.Include(new cFixLenElement(strHL7Map: "111e", strCIHIMap: "FK30804", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1202, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112e", strCIHIMap: "FK30805", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1210, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "111f", strCIHIMap: "FK30804", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1214, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112f", strCIHIMap: "FK30805", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1222, intLength: 4));
			// Eighth occurrence at 1142 + 84 = 1226.
			felements.Include(new cFixLenElement(strHL7Map: "111g", strCIHIMap: "FK30804", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1226, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112g", strCIHIMap: "FK30805", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1234, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "111h", strCIHIMap: "FK30804", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1238, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112h", strCIHIMap: "FK30805", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1246, intLength: 4));
			// Tenth occurrence at 1250; its FK30805 field ends at 1261.
			felements.Include(new cFixLenElement(strHL7Map: "111i", strCIHIMap: "FK30804", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1250, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "112i", strCIHIMap: "FK30805", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1258, intLength: 4));
			// Two seven-position retired elements with empty strCIHIMap, at 1262-1268 and
			// 1269-1275.
			felements.Include(new cFixLenElement(strHL7Map: "00G", strCIHIMap: "", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1262, intLength: 7));
			felements.Include(new cFixLenElement(strHL7Map: "113", strCIHIMap: "", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1269, intLength: 7));
			// Four Date/Time pairs run back to back from 1276 to 1323, starting at 1276, 1288,
			// 1300 and 1312, each 8 + 4 = 12 positions.
			felements.Include(new cFixLenElement(strHL7Map: "114", strCIHIMap: "FK30305", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1276, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "115", strCIHIMap: "FK30306", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1284, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "116", strCIHIMap: "FK30307", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1288, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "117", strCIHIMap: "FK30308", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1296, intLength: 4));
			// Third pair of the run, Date at 1300-1307 and Time at 1308-1311.
			felements.Include(new cFixLenElement(strHL7Map: "118", strCIHIMap: "FK30214", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1300, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "119", strCIHIMap: "FK30215", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1308, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "120", strCIHIMap: "FK30216", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1312, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "121", strCIHIMap: "FK30217", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1320, intLength: 4));
			// Single Numeric at 1324, then two more Date/Time pairs at 1325-1336 and 1337-1348.
			felements.Include(new cFixLenElement(strHL7Map: "122", strCIHIMap: "FK31302", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 1324, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "123", strCIHIMap: "FK31303", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1325, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "124", strCIHIMap: "FK31304", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1333, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "125", strCIHIMap: "FK31305", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1337, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "126", strCIHIMap: "FK31306", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1345, intLength: 4));
			// FK30706 repeats ten times as single retired positions, 1349 to 1358. Occurrence 1
			// has HL7 id 127 and the rest 127a to 127i, so the suffix letter again trails
			// intOccurs by one.
			felements.Include(new cFixLenElement(strHL7Map: "127", strCIHIMap: "FK30706", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1349, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127a", strCIHIMap: "FK30706", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1350, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127b", strCIHIMap: "FK30706", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1351, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127c", strCIHIMap: "FK30706", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1352, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127d", strCIHIMap: "FK30706", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1353, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127e", strCIHIMap: "FK30706", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1354, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127f", strCIHIMap: "FK30706", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1355, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127g", strCIHIMap: "FK30706", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1356, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127h", strCIHIMap: "FK30706", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1357, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "127i", strCIHIMap: "FK30706", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1358, intLength: 1));
			// Two single-position Numeric elements, at 1359 and 1360.
			felements.Include(new cFixLenElement(strHL7Map: "128", strCIHIMap: "FK30508", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 1359, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "129", strCIHIMap: "FK30509", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 1360, intLength: 1));
			// First of three occurrences of the FK31503/FK31504/FK31506 group: Date 8, Time 4 and
			// a zero-filled Numeric 5, 17 positions in all. Occurrence 1 is here at 1361-1377.
			// Occurrences 2 and 3 are at 1425 and 1442, after other fields, so one code's
			// occurrences need not be adjacent in the record.
			felements.Include(new cFixLenElement(strHL7Map: "130a", strCIHIMap: "FK31503", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1361, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "131a", strCIHIMap: "FK31504", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1369, intLength: 4));
			// Five positions, 1373-1377, zero-filled and right-justified.
			felements.Include(new cFixLenElement(strHL7Map: "132a", strCIHIMap: "FK31506", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1373, intLength: 5));
			// Date, Time and a zero-filled five-position Numeric at 1378-1394. This
			// single-occurrence run has the same 8/4/5 shape as the group above it but uses other
			// codes.
			felements.Include(new cFixLenElement(strHL7Map: "133", strCIHIMap: "FK30510", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1378, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "134", strCIHIMap: "FK30511", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1386, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "135", strCIHIMap: "FK30513", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1390, intLength: 5));
			// FK31603 three times, three positions each, at 1395-1403. These are Numeric with
			// Space format and Left justification.
			felements.Include(new cFixLenElement(strHL7Map: "136a", strCIHIMap: "FK31603", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Left, intStart: 1395, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "136b", strCIHIMap: "FK31603", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Left, intStart: 1398, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "136c", strCIHIMap: "FK31603", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Left, intStart: 1401, intLength: 3));
			// FK31703 three times, seven positions each, at 1404-1424 (1404 + 21 - 1).
			felements.Include(new cFixLenElement(strHL7Map: "137a", strCIHIMap: "FK31703", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 1404, intLength: 7));
			felements.Include(new cFixLenElement(strHL7Map: "137b", strCIHIMap: "FK31703", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 1411, intLength: 7));
			felements.Include(new cFixLenElement(strHL7Map: "137c", strCIHIMap: "FK31703", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.Left, intStart: 1418, intLength: 7));
			// Occurrence 2 of the FK31503 group at 1425, which is 1404 + 21. Occurrence 3 follows
			// at 1425 + 17 = 1442 and ends at 1458.
			felements.Include(new cFixLenElement(strHL7Map: "130b", strCIHIMap: "FK31503", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1425, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "131b", strCIHIMap: "FK31504", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1433, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "132b", strCIHIMap: "FK31506", intOccurs: 2, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1437, intLength: 5));
			felements.Include(new cFixLenElement(strHL7Map: "130c", strCIHIMap: "FK31503", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1442, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "131c", strCIHIMap: "FK31504", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1450, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "132c", strCIHIMap: "FK31506", intOccurs: 3, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1454, intLength: 5));
			// FK31507/FK31508 Date/Time pairs, three occurrences of 12 positions at 1459, 1471 and
			// 1483; the last ends at 1494.
			felements.Include(new cFixLenElement(strHL7Map: "143a", strCIHIMap: "FK31507", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1459, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "144a", strCIHIMap: "FK31508", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1467, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "143b", strCIHIMap: "FK31507", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1471, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "144b", strCIHIMap: "FK31508", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1479, intLength: 4));
			felements.Include(new cFixLenElement(strHL7Map: "143c", strCIHIMap: "FK31507", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Date, jst: eFileElementJustification.None, intStart: 1483, intLength: 8));
			felements.Include(new cFixLenElement(strHL7Map: "144c", strCIHIMap: "FK31508", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Time, jst: eFileElementJustification.None, intStart: 1491, intLength: 4));
			// Single positions from 1495 to 1498, then a two-position retired field at 1499-1500.
			felements.Include(new cFixLenElement(strHL7Map: "138", strCIHIMap: "FK30218", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 1495, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "139", strCIHIMap: "FK30417", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.None, intStart: 1496, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "140", strCIHIMap: "FK38011", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1497, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "141", strCIHIMap: "FK38012", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1498, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "142", strCIHIMap: "FK38013", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Retired, jst: eFileElementJustification.None, intStart: 1499, intLength: 2));
			// Start of the largest repeating group. FK31203 (three positions, Space, Numeric,
			// Right) is followed by 24 single-position elements, FK31204 to FK31220 and FK31223 to
			// FK31229. Each occurrence is 27 positions, and there are 25 occurrences with suffixes
			// a to y. Occurrence k starts at 1501 + 27 × (k - 1). For k = 25 that is 2149, and the
			// group ends at 2149 + 26 = 2175, a span of 675 positions.
			felements.Include(new cFixLenElement(strHL7Map: "145a", strCIHIMap: "FK31203", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1501, intLength: 3));
			// The 24 single-position elements in each occurrence pass only intOccurs,
			// justification, start and length. Their format and datatype are the constructor's
			// defaults; only the leading FK31203 element sets them explicitly.
			felements.Include(new cFixLenElement(strHL7Map: "146a", strCIHIMap: "FK31204", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1504, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147a", strCIHIMap: "FK31205", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1505, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148a", strCIHIMap: "FK31206", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1506, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149a", strCIHIMap: "FK31207", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1507, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150a", strCIHIMap: "FK31208", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1508, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151a", strCIHIMap: "FK31209", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1509, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152a", strCIHIMap: "FK31210", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1510, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153a", strCIHIMap: "FK31211", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1511, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154a", strCIHIMap: "FK31212", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1512, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155a", strCIHIMap: "FK31213", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1513, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156a", strCIHIMap: "FK31214", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1514, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157a", strCIHIMap: "FK31215", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1515, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158a", strCIHIMap: "FK31216", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1516, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159a", strCIHIMap: "FK31217", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1517, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160a", strCIHIMap: "FK31218", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1518, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161a", strCIHIMap: "FK31219", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1519, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162a", strCIHIMap: "FK31220", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1520, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163a", strCIHIMap: "FK31223", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1521, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164a", strCIHIMap: "FK31224", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1522, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165a", strCIHIMap: "FK31225", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1523, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166a", strCIHIMap: "FK31226", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1524, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167a", strCIHIMap: "FK31227", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1525, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168a", strCIHIMap: "FK31228", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1526, intLength: 1));
			// Last element of occurrence 1, at 1527; occurrence 2 begins at 1528.
			felements.Include(new cFixLenElement(strHL7Map: "169a", strCIHIMap: "FK31229", intOccurs: 1, jst: eFileElementJustification.Right, intStart: 1527, intLength: 1));
			// Occurrence 2 at 1501 + 27 = 1528: FK31203 at 1528-1530 and the single-position
			// elements at 1531-1554.
			felements.Include(new cFixLenElement(strHL7Map: "145b", strCIHIMap: "FK31203", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1528, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146b", strCIHIMap: "FK31204", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1531, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147b", strCIHIMap: "FK31205", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1532, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148b", strCIHIMap: "FK31206", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1533, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149b", strCIHIMap: "FK31207", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1534, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150b", strCIHIMap: "FK31208", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1535, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151b", strCIHIMap: "FK31209", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1536, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152b", strCIHIMap: "FK31210", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1537, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153b", strCIHIMap: "FK31211", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1538, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154b", strCIHIMap: "FK31212", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1539, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155b", strCIHIMap: "FK31213", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1540, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156b", strCIHIMap: "FK31214", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1541, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157b", strCIHIMap: "FK31215", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1542, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158b", strCIHIMap: "FK31216", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1543, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159b", strCIHIMap: "FK31217", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1544, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160b", strCIHIMap: "FK31218", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1545, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161b", strCIHIMap: "FK31219", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1546, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162b", strCIHIMap: "FK31220", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1547, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163b", strCIHIMap: "FK31223", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1548, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164b", strCIHIMap: "FK31224", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1549, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165b", strCIHIMap: "FK31225", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1550, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166b", strCIHIMap: "FK31226", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1551, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167b", strCIHIMap: "FK31227", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1552, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168b", strCIHIMap: "FK31228", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1553, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169b", strCIHIMap: "FK31229", intOccurs: 2, jst: eFileElementJustification.Right, intStart: 1554, intLength: 1));
			// Occurrence 3 at 1501 + 54 = 1555: FK31203 at 1555-1557 and singles at 1558-1581.
			felements.Include(new cFixLenElement(strHL7Map: "145c", strCIHIMap: "FK31203", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1555, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146c", strCIHIMap: "FK31204", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1558, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147c", strCIHIMap: "FK31205", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1559, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148c", strCIHIMap: "FK31206", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1560, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149c", strCIHIMap: "FK31207", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1561, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150c", strCIHIMap: "FK31208", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1562, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151c", strCIHIMap: "FK31209", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1563, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152c", strCIHIMap: "FK31210", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1564, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153c", strCIHIMap: "FK31211", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1565, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154c", strCIHIMap: "FK31212", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1566, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155c", strCIHIMap: "FK31213", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1567, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156c", strCIHIMap: "FK31214", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1568, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157c", strCIHIMap: "FK31215", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1569, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158c", strCIHIMap: "FK31216", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1570, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159c", strCIHIMap: "FK31217", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1571, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160c", strCIHIMap: "FK31218", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1572, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161c", strCIHIMap: "FK31219", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1573, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162c", strCIHIMap: "FK31220", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1574, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163c", strCIHIMap: "FK31223", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1575, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164c", strCIHIMap: "FK31224", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1576, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165c", strCIHIMap: "FK31225", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1577, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166c", strCIHIMap: "FK31226", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1578, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167c", strCIHIMap: "FK31227", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1579, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168c", strCIHIMap: "FK31228", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1580, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169c", strCIHIMap: "FK31229", intOccurs: 3, jst: eFileElementJustification.Right, intStart: 1581, intLength: 1));
			// Occurrence 4 at 1501 + 81 = 1582: FK31203 at 1582-1584 and singles at 1585-1608.
			felements.Include(new cFixLenElement(strHL7Map: "145d", strCIHIMap: "FK31203", intOccurs: 4, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1582, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146d", strCIHIMap: "FK31204", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1585, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147d", strCIHIMap: "FK31205", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1586, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148d", strCIHIMap: "FK31206", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1587, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149d", strCIHIMap: "FK31207", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1588, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150d", strCIHIMap: "FK31208", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1589, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151d", strCIHIMap: "FK31209", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1590, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152d", strCIHIMap: "FK31210", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1591, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153d", strCIHIMap: "FK31211", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1592, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154d", strCIHIMap: "FK31212", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1593, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155d", strCIHIMap: "FK31213", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1594, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156d", strCIHIMap: "FK31214", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1595, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157d", strCIHIMap: "FK31215", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1596, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158d", strCIHIMap: "FK31216", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1597, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159d", strCIHIMap: "FK31217", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1598, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160d", strCIHIMap: "FK31218", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1599, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161d", strCIHIMap: "FK31219", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1600, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162d", strCIHIMap: "FK31220", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1601, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163d", strCIHIMap: "FK31223", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1602, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164d", strCIHIMap: "FK31224", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1603, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165d", strCIHIMap: "FK31225", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1604, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166d", strCIHIMap: "FK31226", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1605, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167d", strCIHIMap: "FK31227", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1606, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168d", strCIHIMap: "FK31228", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1607, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169d", strCIHIMap: "FK31229", intOccurs: 4, jst: eFileElementJustification.Right, intStart: 1608, intLength: 1));
			// Occurrence 5 at 1501 + 108 = 1609: FK31203 at 1609-1611 and singles at 1612-1635.
			felements.Include(new cFixLenElement(strHL7Map: "145e", strCIHIMap: "FK31203", intOccurs: 5, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1609, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146e", strCIHIMap: "FK31204", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1612, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147e", strCIHIMap: "FK31205", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1613, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148e", strCIHIMap: "FK31206", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1614, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149e", strCIHIMap: "FK31207", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1615, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150e", strCIHIMap: "FK31208", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1616, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151e", strCIHIMap: "FK31209", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1617, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152e", strCIHIMap: "FK31210", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1618, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153e", strCIHIMap: "FK31211", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1619, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154e", strCIHIMap: "FK31212", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1620, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155e", strCIHIMap: "FK31213", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1621, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156e", strCIHIMap: "FK31214", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1622, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157e", strCIHIMap: "FK31215", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1623, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158e", strCIHIMap: "FK31216", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1624, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159e", strCIHIMap: "FK31217", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1625, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160e", strCIHIMap: "FK31218", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1626, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161e", strCIHIMap: "FK31219", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1627, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162e", strCIHIMap: "FK31220", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1628, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163e", strCIHIMap: "FK31223", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1629, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164e", strCIHIMap: "FK31224", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1630, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165e", strCIHIMap: "FK31225", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1631, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166e", strCIHIMap: "FK31226", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1632, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167e", strCIHIMap: "FK31227", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1633, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168e", strCIHIMap: "FK31228", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1634, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169e", strCIHIMap: "FK31229", intOccurs: 5, jst: eFileElementJustification.Right, intStart: 1635, intLength: 1));
			// Occurrence 6 at 1501 + 135 = 1636: FK31203 at 1636-1638 and singles at 1639-1662.
			felements.Include(new cFixLenElement(strHL7Map: "145f", strCIHIMap: "FK31203", intOccurs: 6, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1636, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146f", strCIHIMap: "FK31204", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1639, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147f", strCIHIMap: "FK31205", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1640, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148f", strCIHIMap: "FK31206", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1641, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149f", strCIHIMap: "FK31207", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1642, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150f", strCIHIMap: "FK31208", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1643, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151f", strCIHIMap: "FK31209", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1644, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152f", strCIHIMap: "FK31210", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1645, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153f", strCIHIMap: "FK31211", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1646, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154f", strCIHIMap: "FK31212", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1647, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155f", strCIHIMap: "FK31213", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1648, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156f", strCIHIMap: "FK31214", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1649, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157f", strCIHIMap: "FK31215", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1650, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158f", strCIHIMap: "FK31216", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1651, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159f", strCIHIMap: "FK31217", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1652, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160f", strCIHIMap: "FK31218", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1653, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161f", strCIHIMap: "FK31219", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1654, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162f", strCIHIMap: "FK31220", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1655, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163f", strCIHIMap: "FK31223", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1656, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164f", strCIHIMap: "FK31224", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1657, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165f", strCIHIMap: "FK31225", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1658, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166f", strCIHIMap: "FK31226", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1659, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167f", strCIHIMap: "FK31227", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1660, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168f", strCIHIMap: "FK31228", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1661, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169f", strCIHIMap: "FK31229", intOccurs: 6, jst: eFileElementJustification.Right, intStart: 1662, intLength: 1));
			// Occurrence 7 at 1501 + 162 = 1663: FK31203 at 1663-1665 and singles at 1666-1689.
			felements.Include(new cFixLenElement(strHL7Map: "145g", strCIHIMap: "FK31203", intOccurs: 7, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1663, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146g", strCIHIMap: "FK31204", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1666, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147g", strCIHIMap: "FK31205", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1667, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148g", strCIHIMap: "FK31206", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1668, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149g", strCIHIMap: "FK31207", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1669, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150g", strCIHIMap: "FK31208", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1670, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151g", strCIHIMap: "FK31209", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1671, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152g", strCIHIMap: "FK31210", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1672, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153g", strCIHIMap: "FK31211", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1673, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154g", strCIHIMap: "FK31212", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1674, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155g", strCIHIMap: "FK31213", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1675, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156g", strCIHIMap: "FK31214", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1676, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157g", strCIHIMap: "FK31215", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1677, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158g", strCIHIMap: "FK31216", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1678, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159g", strCIHIMap: "FK31217", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1679, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160g", strCIHIMap: "FK31218", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1680, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161g", strCIHIMap: "FK31219", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1681, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162g", strCIHIMap: "FK31220", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1682, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163g", strCIHIMap: "FK31223", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1683, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164g", strCIHIMap: "FK31224", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1684, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165g", strCIHIMap: "FK31225", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1685, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166g", strCIHIMap: "FK31226", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1686, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167g", strCIHIMap: "FK31227", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1687, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168g", strCIHIMap: "FK31228", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1688, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169g", strCIHIMap: "FK31229", intOccurs: 7, jst: eFileElementJustification.Right, intStart: 1689, intLength: 1));
			// Occurrence 8 at 1501 + 189 = 1690: FK31203 at 1690-1692 and singles at 1693-1716.
			felements.Include(new cFixLenElement(strHL7Map: "145h", strCIHIMap: "FK31203", intOccurs: 8, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1690, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146h", strCIHIMap: "FK31204", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1693, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147h", strCIHIMap: "FK31205", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1694, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148h", strCIHIMap: "FK31206", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1695, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149h", strCIHIMap: "FK31207", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1696, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150h", strCIHIMap: "FK31208", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1697, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151h", strCIHIMap: "FK31209", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1698, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152h", strCIHIMap: "FK31210", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1699, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153h", strCIHIMap: "FK31211", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1700, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154h", strCIHIMap: "FK31212", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1701, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155h", strCIHIMap: "FK31213", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1702, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156h", strCIHIMap: "FK31214", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1703, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157h", strCIHIMap: "FK31215", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1704, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158h", strCIHIMap: "FK31216", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1705, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159h", strCIHIMap: "FK31217", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1706, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160h", strCIHIMap: "FK31218", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1707, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161h", strCIHIMap: "FK31219", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1708, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162h", strCIHIMap: "FK31220", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1709, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163h", strCIHIMap: "FK31223", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1710, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164h", strCIHIMap: "FK31224", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1711, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165h", strCIHIMap: "FK31225", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1712, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166h", strCIHIMap: "FK31226", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1713, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167h", strCIHIMap: "FK31227", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1714, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168h", strCIHIMap: "FK31228", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1715, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169h", strCIHIMap: "FK31229", intOccurs: 8, jst: eFileElementJustification.Right, intStart: 1716, intLength: 1));
			// Occurrence 9 at 1501 + 216 = 1717: FK31203 at 1717-1719 and singles at 1720-1743.
			felements.Include(new cFixLenElement(strHL7Map: "145i", strCIHIMap: "FK31203", intOccurs: 9, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1717, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146i", strCIHIMap: "FK31204", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1720, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147i", strCIHIMap: "FK31205", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1721, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148i", strCIHIMap: "FK31206", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1722, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149i", strCIHIMap: "FK31207", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1723, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150i", strCIHIMap: "FK31208", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1724, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151i", strCIHIMap: "FK31209", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1725, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152i", strCIHIMap: "FK31210", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1726, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153i", strCIHIMap: "FK31211", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1727, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154i", strCIHIMap: "FK31212", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1728, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155i", strCIHIMap: "FK31213", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1729, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156i", strCIHIMap: "FK31214", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1730, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157i", strCIHIMap: "FK31215", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1731, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158i", strCIHIMap: "FK31216", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1732, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159i", strCIHIMap: "FK31217", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1733, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160i", strCIHIMap: "FK31218", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1734, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161i", strCIHIMap: "FK31219", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1735, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162i", strCIHIMap: "FK31220", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1736, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163i", strCIHIMap: "FK31223", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1737, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164i", strCIHIMap: "FK31224", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1738, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165i", strCIHIMap: "FK31225", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1739, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166i", strCIHIMap: "FK31226", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1740, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167i", strCIHIMap: "FK31227", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1741, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168i", strCIHIMap: "FK31228", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1742, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169i", strCIHIMap: "FK31229", intOccurs: 9, jst: eFileElementJustification.Right, intStart: 1743, intLength: 1));
			// Occurrence 10 at 1501 + 243 = 1744: FK31203 at 1744-1746 and singles at 1747-1770.
			felements.Include(new cFixLenElement(strHL7Map: "145j", strCIHIMap: "FK31203", intOccurs: 10, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1744, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146j", strCIHIMap: "FK31204", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1747, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147j", strCIHIMap: "FK31205", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1748, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148j", strCIHIMap: "FK31206", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1749, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149j", strCIHIMap: "FK31207", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1750, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150j", strCIHIMap: "FK31208", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1751, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151j", strCIHIMap: "FK31209", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1752, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152j", strCIHIMap: "FK31210", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1753, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153j", strCIHIMap: "FK31211", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1754, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154j", strCIHIMap: "FK31212", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1755, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155j", strCIHIMap: "FK31213", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1756, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156j", strCIHIMap: "FK31214", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1757, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157j", strCIHIMap: "FK31215", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1758, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158j", strCIHIMap: "FK31216", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1759, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159j", strCIHIMap: "FK31217", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1760, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160j", strCIHIMap: "FK31218", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1761, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161j", strCIHIMap: "FK31219", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1762, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162j", strCIHIMap: "FK31220", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1763, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163j", strCIHIMap: "FK31223", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1764, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164j", strCIHIMap: "FK31224", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1765, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165j", strCIHIMap: "FK31225", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1766, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166j", strCIHIMap: "FK31226", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1767, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167j", strCIHIMap: "FK31227", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1768, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168j", strCIHIMap: "FK31228", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1769, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169j", strCIHIMap: "FK31229", intOccurs: 10, jst: eFileElementJustification.Right, intStart: 1770, intLength: 1));
			// Occurrence 11 at 1501 + 270 = 1771: FK31203 at 1771-1773 and singles at 1774-1797.
			felements.Include(new cFixLenElement(strHL7Map: "145k", strCIHIMap: "FK31203", intOccurs: 11, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1771, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146k", strCIHIMap: "FK31204", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1774, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147k", strCIHIMap: "FK31205", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1775, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148k", strCIHIMap: "FK31206", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1776, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149k", strCIHIMap: "FK31207", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1777, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150k", strCIHIMap: "FK31208", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1778, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151k", strCIHIMap: "FK31209", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1779, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152k", strCIHIMap: "FK31210", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1780, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153k", strCIHIMap: "FK31211", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1781, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154k", strCIHIMap: "FK31212", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1782, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155k", strCIHIMap: "FK31213", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1783, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156k", strCIHIMap: "FK31214", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1784, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157k", strCIHIMap: "FK31215", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1785, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158k", strCIHIMap: "FK31216", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1786, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159k", strCIHIMap: "FK31217", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1787, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160k", strCIHIMap: "FK31218", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1788, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161k", strCIHIMap: "FK31219", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1789, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162k", strCIHIMap: "FK31220", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1790, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163k", strCIHIMap: "FK31223", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1791, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164k", strCIHIMap: "FK31224", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1792, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165k", strCIHIMap: "FK31225", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1793, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166k", strCIHIMap: "FK31226", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1794, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167k", strCIHIMap: "FK31227", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1795, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168k", strCIHIMap: "FK31228", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1796, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169k", strCIHIMap: "FK31229", intOccurs: 11, jst: eFileElementJustification.Right, intStart: 1797, intLength: 1));
			// Occurrence 12 at 1501 + 297 = 1798: FK31203 at 1798-1800 and singles at 1801-1824.
			felements.Include(new cFixLenElement(strHL7Map: "145l", strCIHIMap: "FK31203", intOccurs: 12, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1798, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146l", strCIHIMap: "FK31204", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1801, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147l", strCIHIMap: "FK31205", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1802, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148l", strCIHIMap: "FK31206", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1803, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149l", strCIHIMap: "FK31207", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1804, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150l", strCIHIMap: "FK31208", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1805, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151l", strCIHIMap: "FK31209", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1806, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152l", strCIHIMap: "FK31210", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1807, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153l", strCIHIMap: "FK31211", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1808, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154l", strCIHIMap: "FK31212", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1809, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155l", strCIHIMap: "FK31213", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1810, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156l", strCIHIMap: "FK31214", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1811, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157l", strCIHIMap: "FK31215", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1812, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158l", strCIHIMap: "FK31216", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1813, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159l", strCIHIMap: "FK31217", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1814, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160l", strCIHIMap: "FK31218", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1815, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161l", strCIHIMap: "FK31219", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1816, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162l", strCIHIMap: "FK31220", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1817, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163l", strCIHIMap: "FK31223", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1818, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164l", strCIHIMap: "FK31224", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1819, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165l", strCIHIMap: "FK31225", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1820, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166l", strCIHIMap: "FK31226", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1821, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167l", strCIHIMap: "FK31227", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1822, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168l", strCIHIMap: "FK31228", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1823, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169l", strCIHIMap: "FK31229", intOccurs: 12, jst: eFileElementJustification.Right, intStart: 1824, intLength: 1));
			// Occurrence 13 at 1501 + 324 = 1825: FK31203 at 1825-1827 and singles at 1828-1851.
			felements.Include(new cFixLenElement(strHL7Map: "145m", strCIHIMap: "FK31203", intOccurs: 13, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1825, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146m", strCIHIMap: "FK31204", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1828, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147m", strCIHIMap: "FK31205", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1829, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148m", strCIHIMap: "FK31206", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1830, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149m", strCIHIMap: "FK31207", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1831, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150m", strCIHIMap: "FK31208", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1832, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151m", strCIHIMap: "FK31209", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1833, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152m", strCIHIMap: "FK31210", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1834, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153m", strCIHIMap: "FK31211", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1835, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154m", strCIHIMap: "FK31212", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1836, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155m", strCIHIMap: "FK31213", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1837, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156m", strCIHIMap: "FK31214", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1838, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157m", strCIHIMap: "FK31215", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1839, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158m", strCIHIMap: "FK31216", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1840, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159m", strCIHIMap: "FK31217", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1841, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160m", strCIHIMap: "FK31218", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1842, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161m", strCIHIMap: "FK31219", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1843, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162m", strCIHIMap: "FK31220", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1844, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163m", strCIHIMap: "FK31223", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1845, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164m", strCIHIMap: "FK31224", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1846, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165m", strCIHIMap: "FK31225", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1847, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166m", strCIHIMap: "FK31226", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1848, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167m", strCIHIMap: "FK31227", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1849, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168m", strCIHIMap: "FK31228", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1850, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169m", strCIHIMap: "FK31229", intOccurs: 13, jst: eFileElementJustification.Right, intStart: 1851, intLength: 1));
			// Occurrence 14 at 1501 + 351 = 1852: FK31203 at 1852-1854 and singles at 1855-1878.
			felements.Include(new cFixLenElement(strHL7Map: "145n", strCIHIMap: "FK31203", intOccurs: 14, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1852, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146n", strCIHIMap: "FK31204", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1855, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147n", strCIHIMap: "FK31205", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1856, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148n", strCIHIMap: "FK31206", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1857, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149n", strCIHIMap: "FK31207", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1858, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150n", strCIHIMap: "FK31208", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1859, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151n", strCIHIMap: "FK31209", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1860, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152n", strCIHIMap: "FK31210", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1861, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153n", strCIHIMap: "FK31211", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1862, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154n", strCIHIMap: "FK31212", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1863, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155n", strCIHIMap: "FK31213", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1864, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156n", strCIHIMap: "FK31214", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1865, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157n", strCIHIMap: "FK31215", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1866, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158n", strCIHIMap: "FK31216", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1867, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159n", strCIHIMap: "FK31217", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1868, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160n", strCIHIMap: "FK31218", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1869, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161n", strCIHIMap: "FK31219", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1870, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162n", strCIHIMap: "FK31220", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1871, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163n", strCIHIMap: "FK31223", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1872, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164n", strCIHIMap: "FK31224", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1873, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165n", strCIHIMap: "FK31225", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1874, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166n", strCIHIMap: "FK31226", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1875, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167n", strCIHIMap: "FK31227", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1876, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168n", strCIHIMap: "FK31228", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1877, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169n", strCIHIMap: "FK31229", intOccurs: 14, jst: eFileElementJustification.Right, intStart: 1878, intLength: 1));
			// Occurrence 15 at 1501 + 378 = 1879: FK31203 at 1879-1881 and singles at 1882-1905.
			felements.Include(new cFixLenElement(strHL7Map: "145o", strCIHIMap: "FK31203", intOccurs: 15, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1879, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146o", strCIHIMap: "FK31204", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1882, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147o", strCIHIMap: "FK31205", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1883, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148o", strCIHIMap: "FK31206", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1884, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149o", strCIHIMap: "FK31207", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1885, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150o", strCIHIMap: "FK31208", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1886, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151o", strCIHIMap: "FK31209", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1887, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152o", strCIHIMap: "FK31210", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1888, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153o", strCIHIMap: "FK31211", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1889, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154o", strCIHIMap: "FK31212", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1890, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155o", strCIHIMap: "FK31213", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1891, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156o", strCIHIMap: "FK31214", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1892, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157o", strCIHIMap: "FK31215", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1893, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158o", strCIHIMap: "FK31216", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1894, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159o", strCIHIMap: "FK31217", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1895, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160o", strCIHIMap: "FK31218", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1896, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161o", strCIHIMap: "FK31219", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1897, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162o", strCIHIMap: "FK31220", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1898, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163o", strCIHIMap: "FK31223", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1899, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164o", strCIHIMap: "FK31224", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1900, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165o", strCIHIMap: "FK31225", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1901, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166o", strCIHIMap: "FK31226", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1902, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167o", strCIHIMap: "FK31227", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1903, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168o", strCIHIMap: "FK31228", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1904, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169o", strCIHIMap: "FK31229", intOccurs: 15, jst: eFileElementJustification.Right, intStart: 1905, intLength: 1));
			// Occurrence 16 at 1501 + 405 = 1906: FK31203 at 1906-1908 and singles at 1909-1932.
			felements.Include(new cFixLenElement(strHL7Map: "145p", strCIHIMap: "FK31203", intOccurs: 16, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1906, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146p", strCIHIMap: "FK31204", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1909, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147p", strCIHIMap: "FK31205", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1910, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148p", strCIHIMap: "FK31206", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1911, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149p", strCIHIMap: "FK31207", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1912, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150p", strCIHIMap: "FK31208", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1913, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151p", strCIHIMap: "FK31209", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1914, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152p", strCIHIMap: "FK31210", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1915, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153p", strCIHIMap: "FK31211", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1916, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154p", strCIHIMap: "FK31212", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1917, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155p", strCIHIMap: "FK31213", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1918, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156p", strCIHIMap: "FK31214", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1919, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157p", strCIHIMap: "FK31215", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1920, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158p", strCIHIMap: "FK31216", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1921, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159p", strCIHIMap: "FK31217", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1922, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160p", strCIHIMap: "FK31218", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1923, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161p", strCIHIMap: "FK31219", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1924, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162p", strCIHIMap: "FK31220", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1925, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163p", strCIHIMap: "FK31223", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1926, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164p", strCIHIMap: "FK31224", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1927, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165p", strCIHIMap: "FK31225", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1928, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166p", strCIHIMap: "FK31226", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1929, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167p", strCIHIMap: "FK31227", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1930, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168p", strCIHIMap: "FK31228", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1931, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169p", strCIHIMap: "FK31229", intOccurs: 16, jst: eFileElementJustification.Right, intStart: 1932, intLength: 1));
			// Occurrence 17 at 1501 + 432 = 1933: FK31203 at 1933-1935 and singles at 1936-1959.
			felements.Include(new cFixLenElement(strHL7Map: "145q", strCIHIMap: "FK31203", intOccurs: 17, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1933, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146q", strCIHIMap: "FK31204", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1936, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147q", strCIHIMap: "FK31205", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1937, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148q", strCIHIMap: "FK31206", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1938, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149q", strCIHIMap: "FK31207", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1939, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150q", strCIHIMap: "FK31208", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1940, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151q", strCIHIMap: "FK31209", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1941, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152q", strCIHIMap: "FK31210", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1942, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153q", strCIHIMap: "FK31211", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1943, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154q", strCIHIMap: "FK31212", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1944, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155q", strCIHIMap: "FK31213", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1945, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156q", strCIHIMap: "FK31214", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1946, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157q", strCIHIMap: "FK31215", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1947, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158q", strCIHIMap: "FK31216", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1948, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159q", strCIHIMap: "FK31217", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1949, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160q", strCIHIMap: "FK31218", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1950, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161q", strCIHIMap: "FK31219", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1951, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162q", strCIHIMap: "FK31220", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1952, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163q", strCIHIMap: "FK31223", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1953, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164q", strCIHIMap: "FK31224", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1954, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165q", strCIHIMap: "FK31225", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1955, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166q", strCIHIMap: "FK31226", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1956, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167q", strCIHIMap: "FK31227", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1957, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168q", strCIHIMap: "FK31228", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1958, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169q", strCIHIMap: "FK31229", intOccurs: 17, jst: eFileElementJustification.Right, intStart: 1959, intLength: 1));
			// Occurrence 18 at 1501 + 459 = 1960: FK31203 at 1960-1962 and singles at 1963-1986.
			felements.Include(new cFixLenElement(strHL7Map: "145r", strCIHIMap: "FK31203", intOccurs: 18, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1960, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146r", strCIHIMap: "FK31204", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1963, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147r", strCIHIMap: "FK31205", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1964, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148r", strCIHIMap: "FK31206", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1965, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149r", strCIHIMap: "FK31207", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1966, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150r", strCIHIMap: "FK31208", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1967, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151r", strCIHIMap: "FK31209", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1968, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152r", strCIHIMap: "FK31210", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1969, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153r", strCIHIMap: "FK31211", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1970, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154r", strCIHIMap: "FK31212", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1971, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155r", strCIHIMap: "FK31213", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1972, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156r", strCIHIMap: "FK31214", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1973, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157r", strCIHIMap: "FK31215", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1974, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158r", strCIHIMap: "FK31216", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1975, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159r", strCIHIMap: "FK31217", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1976, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160r", strCIHIMap: "FK31218", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1977, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161r", strCIHIMap: "FK31219", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1978, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162r", strCIHIMap: "FK31220", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1979, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163r", strCIHIMap: "FK31223", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1980, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164r", strCIHIMap: "FK31224", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1981, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165r", strCIHIMap: "FK31225", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1982, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166r", strCIHIMap: "FK31226", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1983, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167r", strCIHIMap: "FK31227", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1984, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168r", strCIHIMap: "FK31228", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1985, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169r", strCIHIMap: "FK31229", intOccurs: 18, jst: eFileElementJustification.Right, intStart: 1986, intLength: 1));
			// Occurrence 19 at 1501 + 486 = 1987: FK31203 at 1987-1989 and singles at 1990-2013.
			felements.Include(new cFixLenElement(strHL7Map: "145s", strCIHIMap: "FK31203", intOccurs: 19, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 1987, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146s", strCIHIMap: "FK31204", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1990, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147s", strCIHIMap: "FK31205", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1991, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148s", strCIHIMap: "FK31206", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1992, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149s", strCIHIMap: "FK31207", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1993, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150s", strCIHIMap: "FK31208", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1994, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151s", strCIHIMap: "FK31209", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1995, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152s", strCIHIMap: "FK31210", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1996, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153s", strCIHIMap: "FK31211", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1997, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154s", strCIHIMap: "FK31212", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1998, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155s", strCIHIMap: "FK31213", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 1999, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156s", strCIHIMap: "FK31214", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2000, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157s", strCIHIMap: "FK31215", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2001, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158s", strCIHIMap: "FK31216", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2002, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159s", strCIHIMap: "FK31217", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2003, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160s", strCIHIMap: "FK31218", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2004, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161s", strCIHIMap: "FK31219", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2005, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162s", strCIHIMap: "FK31220", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2006, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163s", strCIHIMap: "FK31223", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2007, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164s", strCIHIMap: "FK31224", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2008, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165s", strCIHIMap: "FK31225", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2009, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166s", strCIHIMap: "FK31226", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2010, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167s", strCIHIMap: "FK31227", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2011, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168s", strCIHIMap: "FK31228", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2012, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169s", strCIHIMap: "FK31229", intOccurs: 19, jst: eFileElementJustification.Right, intStart: 2013, intLength: 1));
			// Occurrence 20 at 1501 + 513 = 2014: FK31203 at 2014-2016 and singles at 2017-2040.
			felements.Include(new cFixLenElement(strHL7Map: "145t", strCIHIMap: "FK31203", intOccurs: 20, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2014, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146t", strCIHIMap: "FK31204", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2017, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147t", strCIHIMap: "FK31205", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2018, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148t", strCIHIMap: "FK31206", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2019, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149t", strCIHIMap: "FK31207", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2020, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150t", strCIHIMap: "FK31208", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2021, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151t", strCIHIMap: "FK31209", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2022, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152t", strCIHIMap: "FK31210", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2023, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153t", strCIHIMap: "FK31211", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2024, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154t", strCIHIMap: "FK31212", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2025, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155t", strCIHIMap: "FK31213", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2026, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156t", strCIHIMap: "FK31214", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2027, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157t", strCIHIMap: "FK31215", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2028, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158t", strCIHIMap: "FK31216", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2029, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159t", strCIHIMap: "FK31217", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2030, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160t", strCIHIMap: "FK31218", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2031, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161t", strCIHIMap: "FK31219", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2032, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162t", strCIHIMap: "FK31220", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2033, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163t", strCIHIMap: "FK31223", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2034, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164t", strCIHIMap: "FK31224", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2035, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165t", strCIHIMap: "FK31225", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2036, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166t", strCIHIMap: "FK31226", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2037, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167t", strCIHIMap: "FK31227", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2038, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168t", strCIHIMap: "FK31228", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2039, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169t", strCIHIMap: "FK31229", intOccurs: 20, jst: eFileElementJustification.Right, intStart: 2040, intLength: 1));
			// Occurrence 21 at 1501 + 540 = 2041: FK31203 at 2041-2043 and singles at 2044-2067.
			felements.Include(new cFixLenElement(strHL7Map: "145u", strCIHIMap: "FK31203", intOccurs: 21, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2041, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146u", strCIHIMap: "FK31204", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2044, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147u", strCIHIMap: "FK31205", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2045, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148u", strCIHIMap: "FK31206", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2046, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149u", strCIHIMap: "FK31207", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2047, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150u", strCIHIMap: "FK31208", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2048, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151u", strCIHIMap: "FK31209", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2049, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152u", strCIHIMap: "FK31210", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2050, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153u", strCIHIMap: "FK31211", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2051, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154u", strCIHIMap: "FK31212", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2052, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155u", strCIHIMap: "FK31213", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2053, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156u", strCIHIMap: "FK31214", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2054, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157u", strCIHIMap: "FK31215", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2055, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158u", strCIHIMap: "FK31216", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2056, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159u", strCIHIMap: "FK31217", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2057, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160u", strCIHIMap: "FK31218", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2058, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161u", strCIHIMap: "FK31219", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2059, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162u", strCIHIMap: "FK31220", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2060, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163u", strCIHIMap: "FK31223", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2061, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164u", strCIHIMap: "FK31224", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2062, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165u", strCIHIMap: "FK31225", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2063, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166u", strCIHIMap: "FK31226", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2064, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167u", strCIHIMap: "FK31227", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2065, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168u", strCIHIMap: "FK31228", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2066, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169u", strCIHIMap: "FK31229", intOccurs: 21, jst: eFileElementJustification.Right, intStart: 2067, intLength: 1));
			// Occurrence 22 at 1501 + 567 = 2068: FK31203 at 2068-2070 and singles at 2071-2094.
			felements.Include(new cFixLenElement(strHL7Map: "145v", strCIHIMap: "FK31203", intOccurs: 22, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2068, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146v", strCIHIMap: "FK31204", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2071, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147v", strCIHIMap: "FK31205", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2072, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148v", strCIHIMap: "FK31206", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2073, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149v", strCIHIMap: "FK31207", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2074, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150v", strCIHIMap: "FK31208", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2075, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151v", strCIHIMap: "FK31209", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2076, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152v", strCIHIMap: "FK31210", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2077, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153v", strCIHIMap: "FK31211", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2078, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154v", strCIHIMap: "FK31212", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2079, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155v", strCIHIMap: "FK31213", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2080, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156v", strCIHIMap: "FK31214", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2081, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157v", strCIHIMap: "FK31215", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2082, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158v", strCIHIMap: "FK31216", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2083, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159v", strCIHIMap: "FK31217", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2084, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160v", strCIHIMap: "FK31218", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2085, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161v", strCIHIMap: "FK31219", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2086, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162v", strCIHIMap: "FK31220", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2087, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163v", strCIHIMap: "FK31223", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2088, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164v", strCIHIMap: "FK31224", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2089, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165v", strCIHIMap: "FK31225", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2090, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166v", strCIHIMap: "FK31226", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2091, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167v", strCIHIMap: "FK31227", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2092, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168v", strCIHIMap: "FK31228", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2093, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169v", strCIHIMap: "FK31229", intOccurs: 22, jst: eFileElementJustification.Right, intStart: 2094, intLength: 1));
			// Occurrence 23 at 1501 + 594 = 2095: FK31203 at 2095-2097 and singles at 2098-2121.
			felements.Include(new cFixLenElement(strHL7Map: "145w", strCIHIMap: "FK31203", intOccurs: 23, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2095, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146w", strCIHIMap: "FK31204", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2098, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147w", strCIHIMap: "FK31205", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2099, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148w", strCIHIMap: "FK31206", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2100, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149w", strCIHIMap: "FK31207", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2101, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150w", strCIHIMap: "FK31208", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2102, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151w", strCIHIMap: "FK31209", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2103, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152w", strCIHIMap: "FK31210", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2104, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153w", strCIHIMap: "FK31211", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2105, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154w", strCIHIMap: "FK31212", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2106, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155w", strCIHIMap: "FK31213", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2107, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156w", strCIHIMap: "FK31214", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2108, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157w", strCIHIMap: "FK31215", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2109, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158w", strCIHIMap: "FK31216", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2110, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159w", strCIHIMap: "FK31217", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2111, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160w", strCIHIMap: "FK31218", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2112, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161w", strCIHIMap: "FK31219", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2113, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162w", strCIHIMap: "FK31220", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2114, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163w", strCIHIMap: "FK31223", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2115, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164w", strCIHIMap: "FK31224", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2116, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165w", strCIHIMap: "FK31225", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2117, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166w", strCIHIMap: "FK31226", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2118, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167w", strCIHIMap: "FK31227", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2119, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168w", strCIHIMap: "FK31228", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2120, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169w", strCIHIMap: "FK31229", intOccurs: 23, jst: eFileElementJustification.Right, intStart: 2121, intLength: 1));
			// Occurrence 24 at 1501 + 621 = 2122: FK31203 at 2122-2124 and singles at 2125-2148.
			felements.Include(new cFixLenElement(strHL7Map: "145x", strCIHIMap: "FK31203", intOccurs: 24, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2122, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146x", strCIHIMap: "FK31204", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2125, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147x", strCIHIMap: "FK31205", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2126, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148x", strCIHIMap: "FK31206", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2127, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149x", strCIHIMap: "FK31207", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2128, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150x", strCIHIMap: "FK31208", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2129, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151x", strCIHIMap: "FK31209", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2130, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152x", strCIHIMap: "FK31210", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2131, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153x", strCIHIMap: "FK31211", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2132, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154x", strCIHIMap: "FK31212", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2133, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155x", strCIHIMap: "FK31213", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2134, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156x", strCIHIMap: "FK31214", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2135, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157x", strCIHIMap: "FK31215", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2136, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158x", strCIHIMap: "FK31216", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2137, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159x", strCIHIMap: "FK31217", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2138, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160x", strCIHIMap: "FK31218", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2139, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161x", strCIHIMap: "FK31219", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2140, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162x", strCIHIMap: "FK31220", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2141, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163x", strCIHIMap: "FK31223", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2142, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164x", strCIHIMap: "FK31224", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2143, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165x", strCIHIMap: "FK31225", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2144, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166x", strCIHIMap: "FK31226", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2145, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167x", strCIHIMap: "FK31227", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2146, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168x", strCIHIMap: "FK31228", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2147, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169x", strCIHIMap: "FK31229", intOccurs: 24, jst: eFileElementJustification.Right, intStart: 2148, intLength: 1));
			// Occurrence 25, the last, at 1501 + 648 = 2149: FK31203 at 2149-2151 and singles at
			// 2152-2175.
			felements.Include(new cFixLenElement(strHL7Map: "145y", strCIHIMap: "FK31203", intOccurs: 25, format: eFileElementFormat.Space, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2149, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "146y", strCIHIMap: "FK31204", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2152, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "147y", strCIHIMap: "FK31205", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2153, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "148y", strCIHIMap: "FK31206", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2154, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "149y", strCIHIMap: "FK31207", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2155, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "150y", strCIHIMap: "FK31208", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2156, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "151y", strCIHIMap: "FK31209", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2157, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "152y", strCIHIMap: "FK31210", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2158, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "153y", strCIHIMap: "FK31211", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2159, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "154y", strCIHIMap: "FK31212", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2160, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "155y", strCIHIMap: "FK31213", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2161, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "156y", strCIHIMap: "FK31214", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2162, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "157y", strCIHIMap: "FK31215", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2163, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "158y", strCIHIMap: "FK31216", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2164, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "159y", strCIHIMap: "FK31217", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2165, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "160y", strCIHIMap: "FK31218", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2166, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "161y", strCIHIMap: "FK31219", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2167, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "162y", strCIHIMap: "FK31220", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2168, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "163y", strCIHIMap: "FK31223", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2169, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "164y", strCIHIMap: "FK31224", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2170, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "165y", strCIHIMap: "FK31225", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2171, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "166y", strCIHIMap: "FK31226", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2172, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "167y", strCIHIMap: "FK31227", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2173, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "168y", strCIHIMap: "FK31228", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2174, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "169y", strCIHIMap: "FK31229", intOccurs: 25, jst: eFileElementJustification.Right, intStart: 2175, intLength: 1));
			// The only element in the table with NoZero format: a two-position, right-justified
			// Numeric at 2176-2177, directly after the 25th FK31203 occurrence.
			felements.Include(new cFixLenElement(strHL7Map: "170", strCIHIMap: "FK32014", intOccurs: 1, format: eFileElementFormat.NoZero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2176, intLength: 2));
			// Four pairs of Alpha fields, one position then two positions, at 2178-2180,
			// 2181-2183, 2184-2186 and 2187-2189. Unlike the repeating groups, each member has its
			// own code (FK32015 to FK32022) and intOccurs stays 1. The suffix letter is the only
			// thing linking 171a with 172a.
			felements.Include(new cFixLenElement(strHL7Map: "171a", strCIHIMap: "FK32015", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2178, intLength: 1));
			// Right justification on a two-position Alpha field, while its one-position partner
			// just before uses none.
			felements.Include(new cFixLenElement(strHL7Map: "172a", strCIHIMap: "FK32016", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.Right, intStart: 2179, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "171b", strCIHIMap: "FK32017", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2181, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "172b", strCIHIMap: "FK32018", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.Right, intStart: 2182, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "171c", strCIHIMap: "FK32019", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2184, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "172c", strCIHIMap: "FK32020", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.Right, intStart: 2185, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "171d", strCIHIMap: "FK32021", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2187, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "172d", strCIHIMap: "FK32022", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.Right, intStart: 2188, intLength: 2));
			// FK32504 three times, three AlphaNumeric positions each, at 2190-2198.
			felements.Include(new cFixLenElement(strHL7Map: "173a", strCIHIMap: "FK32504", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2190, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "173b", strCIHIMap: "FK32504", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2193, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "173c", strCIHIMap: "FK32504", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2196, intLength: 3));
			// FK32554/FK32555 pairs, three occurrences of 3 + 2 = 5 positions at 2199, 2204 and
			// 2209. The two-position Numeric in each pair is zero-filled and right-justified.
			felements.Include(new cFixLenElement(strHL7Map: "174a", strCIHIMap: "FK32554", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2199, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "175a", strCIHIMap: "FK32555", intOccurs: 1, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2202, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "174b", strCIHIMap: "FK32554", intOccurs: 2, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2204, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "175b", strCIHIMap: "FK32555", intOccurs: 2, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2207, intLength: 2));
			felements.Include(new cFixLenElement(strHL7Map: "174c", strCIHIMap: "FK32554", intOccurs: 3, format: eFileElementFormat.Space, datatype: eFileElementDataType.AlphaNumeric, jst: eFileElementJustification.None, intStart: 2209, intLength: 3));
			felements.Include(new cFixLenElement(strHL7Map: "175c", strCIHIMap: "FK32555", intOccurs: 3, format: eFileElementFormat.Zero, datatype: eFileElementDataType.Numeric, jst: eFileElementJustification.Right, intStart: 2212, intLength: 2));
			// Nine single-position Alpha elements, 2214 to 2222, each with its own code and
			// intOccurs 1. The last one ends exactly at 2222, the capacity given to
			// cFixLenElements at the top.
			felements.Include(new cFixLenElement(strHL7Map: "177", strCIHIMap: "FK30924", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2214, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "178", strCIHIMap: "FK30928", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2215, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "179", strCIHIMap: "FK30932", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2216, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "180", strCIHIMap: "FK30936", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2217, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "181", strCIHIMap: "FK30940", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2218, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "182", strCIHIMap: "FK30944", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2219, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "183", strCIHIMap: "FK30948", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2220, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "184", strCIHIMap: "FK30952", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2221, intLength: 1));
			felements.Include(new cFixLenElement(strHL7Map: "185", strCIHIMap: "FK30956", intOccurs: 1, format: eFileElementFormat.Space, datatype: eFileElementDataType.Alpha, jst: eFileElementJustification.None, intStart: 2222, intLength: 1));
			// Returns the filled collection. Nothing is cached, so each call repeats all 945
			// constructions and Include calls.
			return felements;
		}
    }
}
