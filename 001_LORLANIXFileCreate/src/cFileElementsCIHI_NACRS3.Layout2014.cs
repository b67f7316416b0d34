/*
 * Builds the column map for one fixed-width record: a cFixLenElements collection created with 2175
 * receives one cFixLenElement per field through Include, in ascending order of start column, and
 * is returned as IFileElements. Each element gets a label, an FK key, an occurrence number, a
 * justification, a 1-based start column and a width; the longer constructor calls also pass a
 * format and a data type. The starts chain so that each field begins at the previous start plus
 * the previous width, which tiles columns 1 to 2175 with no gap and no overlap. Fields that repeat
 * keep the same key in every copy and differ only in label suffix, occurrence number and start, in
 * blocks of 3, 5, 8, 10 and 25 copies. The method holds no state between calls; each call
 * constructs and fills a new collection.
 */
using System.Xml.Serialization;
using LORLANIX.Utility;

#pragma warning disable format
namespace LORLANIX.FileCreate
{
	internal static partial class cFileElementsCIHI_NACRS3
	{
		#region 2014
		/// <summary>Elements for fixed length format.</summary>
		/// <returns>Fixed length file type for the standard NACRS 2014 file format.</returns>
		private static IFileElements Execute2014()
		{
			// The collection is created with 2175, which equals the last column this layout
			// reaches. The final entry starts at 2175 with width 1, and the large repeated block
			// at the end begins at 1501 with 25 copies of 27 columns each, so 1501 + 25 × 27 − 1 =
			// 2175. Nothing in this method computes starts or this total; they are literals.
			// Widening, narrowing, adding or removing any field therefore means editing every
			// later start by hand and then this number, or the chain of starts no longer adds up.
			cFixLenElements fle = new cFixLenElements(2175);
			// The first entry passes an empty label and occupies column 1 alone; every other entry
			// in this method has a non-empty label. Starts are 1-based: this one begins at 1, and
			// the next begins at 1 + 1 = 2. The Include calls follow the start columns upward from
			// here to the end, so reading the list top to bottom walks the record left to right,
			// and a new field belongs at the place in the list that matches its start.
			fle.Include (new cFixLenElement (string.Empty, "FK30009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1, 1));
			// From here on each start equals the previous start plus the previous width: 2 + 2 = 4
			// for the next entry, then 4 + 5 = 9, 9 + 4 = 13 and 13 + 2 = 15. Keeping that sum
			// true for every row is what makes the fields tile the record; an edit that breaks it
			// leaves some column claimed by two entries or by none.
			fle.Include (new cFixLenElement ("00A", "FK30014", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, 2));
			// Five AlphaNumeric columns, 4 to 8, with the Space format and no justification;
			// labels 00A to 00F form the prefix run before the plain numeric labels begin at 01.
			fle.Include (new cFixLenElement ("00B", "FK30015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, 5));
			// First entry that pairs the Zero format with the Numeric data type, four columns from
			// 9 to 12. Format, data type and justification are passed as separate enum values, so
			// nothing in the constructor call ties Numeric to Zero: the next entry carries Numeric
			// with the Space format instead, and later Numeric fields also use Space.
			fle.Include (new cFixLenElement ("00C", "FK30016", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.None, 9, 4));
			// Two Numeric columns, 13 and 14, with Space format and no justification; 13 + 2 = 15
			// gives the next start.
			fle.Include (new cFixLenElement ("00D", "FK30017", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 13, 2));
			// Seven columns, 15 to 21, right-justified with the Zero format; this is the first
			// entry whose justification is not None. Justification is chosen per row, so the
			// neighbouring numeric field at 13 differs here only because its arguments differ, not
			// because of any rule in this method.
			fle.Include (new cFixLenElement ("00E", "FK30020", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 15, 7));
			// Two AlphaNumeric columns at 22 and 23 close the 00-prefixed labels; the next start
			// is 22 + 2 = 24.
			fle.Include (new cFixLenElement ("00F", "FK30021", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 22, 2));
			// Label 01 opens the plain numeric labels. Ten AlphaNumeric columns, 24 to 33,
			// right-justified while using the Space format, so in this layout Right justification
			// is not paired only with Zero.
			fle.Include (new cFixLenElement ("01", "FK30022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 24, 10));
			// First Left-justified entry: twelve AlphaNumeric columns, 34 to 45. The three starts
			// after it are 46, 48 and 50, each two higher than the last, because the next two
			// entries are each two columns wide.
			fle.Include (new cFixLenElement ("02", "FK30102", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 34, 12));
			fle.Include (new cFixLenElement ("03", "FK30104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 46, 2));
			// Numeric with Space format and no justification, columns 48 and 49; 48 + 2 = 50
			// starts the next entry.
			fle.Include (new cFixLenElement ("04", "FK30105", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 48, 2));
			// This call uses the shorter constructor that takes only label, key, occurrence,
			// justification, start and width. Format and data type are not given, so they are
			// whatever that cFixLenElement overload sets. The same overload is used for the next
			// entry, for label 11, for the ten-column field that opens each copy of the FK30806
			// group, for labels 101 and 102, and for all 600 one-column entries in the final
			// block, so a change to that overload's defaults reaches every one of them at once.
			fle.Include (new cFixLenElement ("05", "FK30106", 1, eFileElementJustification.Right, 50, 6));
			// Seven columns, 56 to 62, again through the short overload with Right justification;
			// 56 + 7 = 63 gives the next start.
			fle.Include (new cFixLenElement ("06", "FK30107", 1, eFileElementJustification.Right, 56, 7));
			// Alpha is a third character data type beside AlphaNumeric and Numeric. In this method
			// it appears on one-column entries, apart from label 98, which is two columns wide.
			fle.Include (new cFixLenElement ("07", "FK30108", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 63, 1));
			// Every entry with the Date data type in this method is eight columns wide and every
			// Time entry is four, so a Date followed by a Time takes 8 + 4 = 12 columns. This Date
			// covers 64 to 71 and has no Time partner; the next entry is a one-column Alpha at 72.
			fle.Include (new cFixLenElement ("08", "FK30109", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 64, 8));
			fle.Include (new cFixLenElement ("09", "FK30110", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 72, 1));
			// The Retired data type still gets a start and a width, and the next start, 74, counts
			// this column in. Because every later start is a literal, deleting a Retired row would
			// not move the fields after it; it would only leave its column without an entry in the
			// list.
			fle.Include (new cFixLenElement ("10", "FK30402", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 73, 1));
			// Twelve columns, 74 to 85, built with the short overload and Right justification; 74
			// + 12 = 86.
			fle.Include (new cFixLenElement ("11", "FK30403", 1, eFileElementJustification.Right, 74, 12));
			// Three Numeric columns, 86 to 88, right-justified with the Zero format, the same
			// combination used for most counted values further on.
			fle.Include (new cFixLenElement ("12", "FK30404", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 86, 3));
			// Nine Numeric columns, 89 to 97, with the Space format and Left justification.
			// Numeric entries in this method appear with None, Left and Right justification, so
			// the justification has to be read per row rather than assumed from the data type.
			fle.Include (new cFixLenElement ("13", "FK30405", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 89, 9));
			// A single Alpha column at 98, key from the 302xx series, sitting between 304xx-keyed
			// entries; keys do not follow start order, so sorting by key would not reproduce this
			// column order.
			fle.Include (new cFixLenElement ("14", "FK30202", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 98, 1));
			// Zero format combined with the AlphaNumeric data type and Right justification: eleven
			// columns, 99 to 109. The Zero format is therefore not limited to Numeric entries in
			// this layout.
			fle.Include (new cFixLenElement ("15", "FK30203", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 99, 11));
			// Six single-column entries follow at 110 to 115, one of them Retired and the rest
			// Numeric, so the next wide entry starts at 110 + 6 = 116.
			fle.Include (new cFixLenElement ("16", "FK30111", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 110, 1));
			fle.Include (new cFixLenElement ("17", "FK30112", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 111, 1));
			// Retired single column at 112; like the one at 73 it keeps its width in the chain,
			// which is why label 19 starts at 113 and not 112.
			fle.Include (new cFixLenElement ("18", "FK30406", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 112, 1));
			fle.Include (new cFixLenElement ("19", "FK30407", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 113, 1));
			fle.Include (new cFixLenElement ("20", "FK30408", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 114, 1));
			fle.Include (new cFixLenElement ("21", "FK30113", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 115, 1));
			// Date at 116 and Time at 124, then another Date at 128 and Time at 136; the 8 + 4
			// widths make each pair end exactly where the next begins, 116 + 12 = 128 and 128 + 12
			// = 140.
			fle.Include (new cFixLenElement ("22", "FK30204", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 116, 8));
			fle.Include (new cFixLenElement ("23", "FK30205", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 124, 4));
			fle.Include (new cFixLenElement ("24", "FK30206", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 128, 8));
			fle.Include (new cFixLenElement ("25", "FK30207", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 136, 4));
			// A single Numeric column at 140 sits between two Date and Time pairs, which is why
			// the following Date starts at 141 rather than 140.
			fle.Include (new cFixLenElement ("26", "FK30209", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 140, 1));
			// Date at 141 and Time at 149, ending at 152; the pair after it starts at 141 + 12 =
			// 153.
			fle.Include (new cFixLenElement ("27", "FK30210", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 141, 8));
			fle.Include (new cFixLenElement ("28", "FK30211", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 149, 4));
			// Date and Time pair at 153 and 161. Its keys come from the 305xx series while the
			// pairs around it use 302xx keys, another place where key order and column order
			// differ.
			fle.Include (new cFixLenElement ("29", "FK30502", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 153, 8));
			fle.Include (new cFixLenElement ("30", "FK30503", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 161, 4));
			// Two Numeric columns at 165 and 166, then five AlphaNumeric columns from 167 to 171;
			// 167 + 5 = 172.
			fle.Include (new cFixLenElement ("31", "FK30212", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 165, 2));
			fle.Include (new cFixLenElement ("32", "FK30213", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 167, 5));
			// Two Retired entries with widths 8 and 4, columns 172 to 183. They keep their keys
			// and the same 8-then-4 shape as a Date and Time pair, but carry the Retired data
			// type, so they take part in the column chain under that type rather than as dates.
			fle.Include (new cFixLenElement ("33", "FK30505", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 172, 8));
			fle.Include (new cFixLenElement ("34", "FK30506", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 180, 4));
			// Two Numeric columns at 184 and 185 between the two Retired pairs.
			fle.Include (new cFixLenElement ("35", "FK30409", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 184, 2));
			// Labels 36 and 37 pass string.Empty as the key, unlike the Retired entries just
			// above, which keep one. Their widths 8 and 4 still count toward the chain: 186 + 8 =
			// 194 and 194 + 4 = 198.
			fle.Include (new cFixLenElement ("36", string.Empty, 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 186, 8));
			fle.Include (new cFixLenElement ("37", string.Empty, 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 194, 4));
			// Two Numeric columns at 198 and 199, then five AlphaNumeric columns from 200 to 204.
			fle.Include (new cFixLenElement ("38", "FK30302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 198, 2));
			// Last entry before the first repeated group; it ends at 200 + 5 − 1 = 204. From the
			// next entry on, the same key appears several times with rising occurrence numbers.
			fle.Include (new cFixLenElement ("39", "FK30303", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 200, 5));
			// First repeated group: three entries keyed FK30603, FK30605 and FK30604 with
			// occurrence 1, widths 1 + 5 + 15 = 21. The group appears eight times with label
			// suffixes a to h, each copy starting 21 columns after the previous one: 205, 226,
			// 247, 268, 289, 310, 331 and 352. The keys stay the same in every copy; the third
			// argument is the value that distinguishes one copy from another.
			fle.Include (new cFixLenElement ("40a", "FK30603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 205, 1));
			// Five Numeric columns inside the group, right-justified with the Zero format; 206 + 5
			// = 211 gives the start of the group's wide entry.
			fle.Include (new cFixLenElement ("41a", "FK30605", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 206, 5));
			// Fifteen columns from 211 to 225, AlphaNumeric with the Zero format and Right
			// justification; 211 + 15 = 226 is where the second copy of the group starts.
			fle.Include (new cFixLenElement ("42a", "FK30604", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 211, 15));
			// Occurrence 2 of the same three keys. Adding or removing a copy means moving all
			// three entries together, and every start after the group then shifts by 21.
			fle.Include (new cFixLenElement ("40b", "FK30603", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 226, 1));
			fle.Include (new cFixLenElement ("41b", "FK30605", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 227, 5));
			fle.Include (new cFixLenElement ("42b", "FK30604", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 232, 15));
			// Occurrence 3 starts at 205 + 2 × 21 = 247, following start = 205 + (occurrence − 1)
			// × 21, which holds for all eight copies.
			fle.Include (new cFixLenElement ("40c", "FK30603", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 247, 1));
			fle.Include (new cFixLenElement ("41c", "FK30605", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 248, 5));
			fle.Include (new cFixLenElement ("42c", "FK30604", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 253, 15));
			// Occurrence 4 at 205 + 3 × 21 = 268; its FK30605 entry sits one column in, at 269,
			// and its FK30604 entry six columns in, at 274.
			fle.Include (new cFixLenElement ("40d", "FK30603", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 268, 1));
			fle.Include (new cFixLenElement ("41d", "FK30605", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 269, 5));
			fle.Include (new cFixLenElement ("42d", "FK30604", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 274, 15));
			// Occurrence 5 at 205 + 4 × 21 = 289.
			fle.Include (new cFixLenElement ("40e", "FK30603", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 289, 1));
			fle.Include (new cFixLenElement ("41e", "FK30605", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 290, 5));
			fle.Include (new cFixLenElement ("42e", "FK30604", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 295, 15));
			// Occurrence 6 at 205 + 5 × 21 = 310.
			fle.Include (new cFixLenElement ("40f", "FK30603", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 310, 1));
			fle.Include (new cFixLenElement ("41f", "FK30605", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 311, 5));
			fle.Include (new cFixLenElement ("42f", "FK30604", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 316, 15));
			// Occurrence 7 at 205 + 6 × 21 = 331.
			fle.Include (new cFixLenElement ("40g", "FK30603", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 331, 1));
			fle.Include (new cFixLenElement ("41g", "FK30605", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 332, 5));
			fle.Include (new cFixLenElement ("42g", "FK30604", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 337, 15));
			// Last copy, occurrence 8, at 205 + 7 × 21 = 352; it ends at 352 + 21 − 1 = 372, so
			// the next group starts at 373.
			fle.Include (new cFixLenElement ("40h", "FK30603", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 352, 1));
			fle.Include (new cFixLenElement ("41h", "FK30605", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 353, 5));
			fle.Include (new cFixLenElement ("42h", "FK30604", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 358, 15));
			// Second repeated group: a one-column Alpha entry keyed FK30703 and a seven-column
			// left-justified AlphaNumeric entry keyed FK30704, eight columns per copy. The first
			// copy is labelled 43 and 44, the later ones 43a/45a through 43i/45i with occurrences
			// 2 to 10, so in this group a label's letter and its occurrence number are one apart,
			// and label 44 has no later counterpart named 44a.
			fle.Include (new cFixLenElement ("43", "FK30703", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 373, 1));
			fle.Include (new cFixLenElement ("44", "FK30704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 374, 7));
			// Occurrence 2 starts at 373 + 8 = 381; in general copy n starts at 373 + (n − 1) × 8.
			fle.Include (new cFixLenElement ("43a", "FK30703", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 381, 1));
			fle.Include (new cFixLenElement ("45a", "FK30704", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 382, 7));
			fle.Include (new cFixLenElement ("43b", "FK30703", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 389, 1));
			fle.Include (new cFixLenElement ("45b", "FK30704", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 390, 7));
			// Occurrence 4 at 373 + 3 × 8 = 397.
			fle.Include (new cFixLenElement ("43c", "FK30703", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 397, 1));
			fle.Include (new cFixLenElement ("45c", "FK30704", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 398, 7));
			fle.Include (new cFixLenElement ("43d", "FK30703", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 405, 1));
			fle.Include (new cFixLenElement ("45d", "FK30704", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 406, 7));
			// Occurrence 6 at 373 + 5 × 8 = 413.
			fle.Include (new cFixLenElement ("43e", "FK30703", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 413, 1));
			fle.Include (new cFixLenElement ("45e", "FK30704", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 414, 7));
			fle.Include (new cFixLenElement ("43f", "FK30703", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 421, 1));
			fle.Include (new cFixLenElement ("45f", "FK30704", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 422, 7));
			// Occurrence 8 at 373 + 7 × 8 = 429.
			fle.Include (new cFixLenElement ("43g", "FK30703", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 429, 1));
			fle.Include (new cFixLenElement ("45g", "FK30704", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 430, 7));
			fle.Include (new cFixLenElement ("43h", "FK30703", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 437, 1));
			fle.Include (new cFixLenElement ("45h", "FK30704", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 438, 7));
			// Occurrence 10, the last of this group, at 373 + 9 × 8 = 445; it ends at 452, and the
			// next group starts at 453.
			fle.Include (new cFixLenElement ("43i", "FK30703", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 445, 1));
			fle.Include (new cFixLenElement ("45i", "FK30704", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 446, 7));
			// Third repeated group, eight entries and 28 columns per copy: a ten-column field
			// built with the short overload, three two-column left-justified AlphaNumeric fields,
			// a four-column Zero-format Numeric field, a two-column Numeric field, an Alpha column
			// and a five-column AlphaNumeric field, 10 + 2 + 2 + 2 + 4 + 2 + 1 + 5 = 28. Label
			// numbers jump from 52 to 55 inside each copy; 53 and 54 are placed after all ten
			// copies, so label order is not column order.
			fle.Include (new cFixLenElement ("46", "FK30806", 1, eFileElementJustification.Left, 453, 10));
			// Three two-column AlphaNumeric fields at 463, 465 and 467, each left-justified with
			// the Space format.
			fle.Include (new cFixLenElement ("48", "FK30808", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 463, 2));
			fle.Include (new cFixLenElement ("49", "FK30809", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 465, 2));
			fle.Include (new cFixLenElement ("50", "FK30810", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 467, 2));
			// Four columns from 469 to 472, Zero format and Right justification; it is the only
			// Zero-format entry in each copy of this group.
			fle.Include (new cFixLenElement ("51", "FK30822", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 469, 4));
			fle.Include (new cFixLenElement ("52", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 473, 2));
			// Labels 55 and 56 close the first copy, at 475 and at 476 to 480; 476 + 5 = 481 opens
			// occurrence 2.
			fle.Include (new cFixLenElement ("55", "FK30814", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 475, 1));
			fle.Include (new cFixLenElement ("56", "FK30815", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 476, 5));
			// Occurrence 2 begins with label 47a rather than 46 while the key FK30806 stays the
			// same, so, as in the group before, the first copy is labelled differently from the
			// rest. Its start is 453 + 28 = 481.
			fle.Include (new cFixLenElement ("47a", "FK30806", 2, eFileElementJustification.Left, 481, 10));
			fle.Include (new cFixLenElement ("48a", "FK30808", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 491, 2));
			fle.Include (new cFixLenElement ("49a", "FK30809", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 493, 2));
			fle.Include (new cFixLenElement ("50a", "FK30810", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 495, 2));
			fle.Include (new cFixLenElement ("51a", "FK30822", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 497, 4));
			fle.Include (new cFixLenElement ("52a", "FK30811", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 501, 2));
			fle.Include (new cFixLenElement ("55a", "FK30814", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 503, 1));
			fle.Include (new cFixLenElement ("56a", "FK30815", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 504, 5));
			// Occurrence 3 at 453 + 2 × 28 = 509; each copy repeats the same eight keys in the
			// same order with the same widths.
			fle.Include (new cFixLenElement ("47b", "FK30806", 3, eFileElementJustification.Left, 509, 10));
			fle.Include (new cFixLenElement ("48b", "FK30808", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 519, 2));
			fle.Include (new cFixLenElement ("49b", "FK30809", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 521, 2));
			fle.Include (new cFixLenElement ("50b", "FK30810", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 523, 2));
			fle.Include (new cFixLenElement ("51b", "FK30822", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 525, 4));
			fle.Include (new cFixLenElement ("52b", "FK30811", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 529, 2));
			fle.Include (new cFixLenElement ("55b", "FK30814", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 531, 1));
			fle.Include (new cFixLenElement ("56b", "FK30815", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 532, 5));
			// Occurrence 4 at 453 + 3 × 28 = 537.
			fle.Include (new cFixLenElement ("47c", "FK30806", 4, eFileElementJustification.Left, 537, 10));
			fle.Include (new cFixLenElement ("48c", "FK30808", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 547, 2));
			fle.Include (new cFixLenElement ("49c", "FK30809", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 549, 2));
			fle.Include (new cFixLenElement ("50c", "FK30810", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 551, 2));
			fle.Include (new cFixLenElement ("51c", "FK30822", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 553, 4));
			fle.Include (new cFixLenElement ("52c", "FK30811", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 557, 2));
			fle.Include (new cFixLenElement ("55c", "FK30814", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 559, 1));
			fle.Include (new cFixLenElement ("56c", "FK30815", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 560, 5));
			// Occurrence 5 at 453 + 4 × 28 = 565.
			fle.Include (new cFixLenElement ("47d", "FK30806", 5, eFileElementJustification.Left, 565, 10));
			fle.Include (new cFixLenElement ("48d", "FK30808", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 575, 2));
			fle.Include (new cFixLenElement ("49d", "FK30809", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 577, 2));
			fle.Include (new cFixLenElement ("50d", "FK30810", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 579, 2));
			fle.Include (new cFixLenElement ("51d", "FK30822", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 581, 4));
			fle.Include (new cFixLenElement ("52d", "FK30811", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 585, 2));
			fle.Include (new cFixLenElement ("55d", "FK30814", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 587, 1));
			fle.Include (new cFixLenElement ("56d", "FK30815", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 588, 5));
			// Occurrence 6 at 453 + 5 × 28 = 593.
			fle.Include (new cFixLenElement ("47e", "FK30806", 6, eFileElementJustification.Left, 593, 10));
			fle.Include (new cFixLenElement ("48e", "FK30808", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 603, 2));
			fle.Include (new cFixLenElement ("49e", "FK30809", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 605, 2));
			fle.Include (new cFixLenElement ("50e", "FK30810", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 607, 2));
			fle.Include (new cFixLenElement ("51e", "FK30822", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 609, 4));
			fle.Include (new cFixLenElement ("52e", "FK30811", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 613, 2));
			fle.Include (new cFixLenElement ("55e", "FK30814", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 615, 1));
			fle.Include (new cFixLenElement ("56e", "FK30815", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 616, 5));
			// Occurrence 7 at 453 + 6 × 28 = 621.
			fle.Include (new cFixLenElement ("47f", "FK30806", 7, eFileElementJustification.Left, 621, 10));
			fle.Include (new cFixLenElement ("48f", "FK30808", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 631, 2));
			fle.Include (new cFixLenElement ("49f", "FK30809", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 633, 2));
			fle.Include (new cFixLenElement ("50f", "FK30810", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 635, 2));
			fle.Include (new cFixLenElement ("51f", "FK30822", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 637, 4));
			fle.Include (new cFixLenElement ("52f", "FK30811", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 641, 2));
			fle.Include (new cFixLenElement ("55f", "FK30814", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 643, 1));
			fle.Include (new cFixLenElement ("56f", "FK30815", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 644, 5));
			// Occurrence 8 at 453 + 7 × 28 = 649.
			fle.Include (new cFixLenElement ("47g", "FK30806", 8, eFileElementJustification.Left, 649, 10));
			fle.Include (new cFixLenElement ("48g", "FK30808", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 659, 2));
			fle.Include (new cFixLenElement ("49g", "FK30809", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 661, 2));
			fle.Include (new cFixLenElement ("50g", "FK30810", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 663, 2));
			fle.Include (new cFixLenElement ("51g", "FK30822", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 665, 4));
			fle.Include (new cFixLenElement ("52g", "FK30811", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 669, 2));
			fle.Include (new cFixLenElement ("55g", "FK30814", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 671, 1));
			fle.Include (new cFixLenElement ("56g", "FK30815", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 672, 5));
			// Occurrence 9 at 453 + 8 × 28 = 677.
			fle.Include (new cFixLenElement ("47h", "FK30806", 9, eFileElementJustification.Left, 677, 10));
			fle.Include (new cFixLenElement ("48h", "FK30808", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 687, 2));
			fle.Include (new cFixLenElement ("49h", "FK30809", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 689, 2));
			fle.Include (new cFixLenElement ("50h", "FK30810", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 691, 2));
			fle.Include (new cFixLenElement ("51h", "FK30822", 9, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 693, 4));
			fle.Include (new cFixLenElement ("52h", "FK30811", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 697, 2));
			fle.Include (new cFixLenElement ("55h", "FK30814", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 699, 1));
			fle.Include (new cFixLenElement ("56h", "FK30815", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 700, 5));
			// Occurrence 10, the last copy, at 453 + 9 × 28 = 705; its final entry covers 728 to
			// 732.
			fle.Include (new cFixLenElement ("47i", "FK30806", 10, eFileElementJustification.Left, 705, 10));
			fle.Include (new cFixLenElement ("48i", "FK30808", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 715, 2));
			fle.Include (new cFixLenElement ("49i", "FK30809", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 717, 2));
			fle.Include (new cFixLenElement ("50i", "FK30810", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 719, 2));
			fle.Include (new cFixLenElement ("51i", "FK30822", 10, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 721, 4));
			fle.Include (new cFixLenElement ("52i", "FK30811", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 725, 2));
			fle.Include (new cFixLenElement ("55i", "FK30814", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 727, 1));
			fle.Include (new cFixLenElement ("56i", "FK30815", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 728, 5));
			// Key FK30813 gets five single columns, occurrences 1 to 5 at 733 to 737. They are
			// placed after all ten copies of the previous group rather than inside them, so an
			// occurrence here is not next to the copy with the same number.
			fle.Include (new cFixLenElement ("53a", "FK30813", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 733, 1));
			fle.Include (new cFixLenElement ("53b", "FK30813", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 734, 1));
			fle.Include (new cFixLenElement ("53c", "FK30813", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 735, 1));
			fle.Include (new cFixLenElement ("53d", "FK30813", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 736, 1));
			fle.Include (new cFixLenElement ("53e", "FK30813", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 737, 1));
			// A Retired column at 738 precedes seven one-column Alpha entries at 739 to 745.
			fle.Include (new cFixLenElement ("54", "FK32104", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 738, 1));
			fle.Include (new cFixLenElement ("57", "FK30902", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 739, 1));
			fle.Include (new cFixLenElement ("58", "FK30903", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 740, 1));
			fle.Include (new cFixLenElement ("59", "FK30907", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 741, 1));
			fle.Include (new cFixLenElement ("60", "FK30911", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 742, 1));
			fle.Include (new cFixLenElement ("61", "FK30915", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 743, 1));
			fle.Include (new cFixLenElement ("62", "FK30919", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 744, 1));
			fle.Include (new cFixLenElement ("63", "FK30923", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 745, 1));
			// Ten two-column Numeric entries with the Zero format and Right justification fill 746
			// to 765; the first five use FK309xx keys and the last five FK310xx keys.
			fle.Include (new cFixLenElement ("64", "FK30905", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 746, 2));
			fle.Include (new cFixLenElement ("65", "FK30909", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 748, 2));
			fle.Include (new cFixLenElement ("66", "FK30913", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 750, 2));
			fle.Include (new cFixLenElement ("67", "FK30917", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 752, 2));
			fle.Include (new cFixLenElement ("68", "FK30921", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 754, 2));
			fle.Include (new cFixLenElement ("69", "FK31002", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 756, 2));
			fle.Include (new cFixLenElement ("70", "FK31003", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 758, 2));
			fle.Include (new cFixLenElement ("71", "FK31004", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 760, 2));
			fle.Include (new cFixLenElement ("72", "FK31005", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 762, 2));
			fle.Include (new cFixLenElement ("73", "FK31007", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 764, 2));
			// An eight-column Date at 766 with no Time partner; 766 + 8 = 774 starts the next
			// repeated block.
			fle.Include (new cFixLenElement ("74", "FK31010", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 766, 8));
			// Ten occurrences of FK31103, Numeric with Left justification and the Space format.
			// Occurrences 1 to 9 are 19 columns wide, starting at 774 + (n − 1) × 19, so
			// occurrence 9 sits at 774 + 8 × 19 = 926.
			fle.Include (new cFixLenElement ("75a", "FK31103", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 774, 19));
			fle.Include (new cFixLenElement ("75b", "FK31103", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 793, 19));
			fle.Include (new cFixLenElement ("75c", "FK31103", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 812, 19));
			fle.Include (new cFixLenElement ("75d", "FK31103", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 831, 19));
			// Occurrence 5 at 774 + 4 × 19 = 850.
			fle.Include (new cFixLenElement ("75e", "FK31103", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 850, 19));
			fle.Include (new cFixLenElement ("75f", "FK31103", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 869, 19));
			fle.Include (new cFixLenElement ("75g", "FK31103", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 888, 19));
			fle.Include (new cFixLenElement ("75h", "FK31103", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 907, 19));
			fle.Include (new cFixLenElement ("75i", "FK31103", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 926, 19));
			// Occurrence 10 is 24 columns wide instead of 19, so it covers 945 to 968 and the next
			// start is 945 + 24 = 969, not 964. Generating these ten entries from one shared width
			// would place every later field five columns too early.
			fle.Include (new cFixLenElement ("75j", "FK31103", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 945, 24));
			// Label Filler, key FK10010, reserves 135 AlphaNumeric columns from 969 to 1103 as one
			// entry; 969 + 135 = 1104 starts the next field. Because it is a single entry, using
			// part of this span for a new field means shrinking or splitting it so that the widths
			// still add up to 135.
			fle.Include (new cFixLenElement ("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 969, 135));
			// Labels 97 to 103 mix Retired, Alpha, Numeric and two short-overload entries across
			// 1104 to 1116; label 98 is the two-column Alpha entry, so the next start is 1105 + 2
			// = 1107.
			fle.Include (new cFixLenElement ("97", "FK30410", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1104, 1));
			fle.Include (new cFixLenElement ("98", "FK30411", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1105, 2));
			fle.Include (new cFixLenElement ("99", "FK30412", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1107, 1));
			fle.Include (new cFixLenElement ("100", "FK30413", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1108, 2));
			// Two-column fields at 1110 and 1112 built with the short overload and Left
			// justification.
			fle.Include (new cFixLenElement ("101", "FK30414", 1, eFileElementJustification.Left, 1110, 2));
			fle.Include (new cFixLenElement ("102", "FK30415", 1, eFileElementJustification.Left, 1112, 2));
			// Label 103 is Retired with an empty key and three columns wide, 1114 to 1116.
			fle.Include (new cFixLenElement ("103", string.Empty, 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1114, 3));
			// Date at 1117, eight columns, again without a Time partner.
			fle.Include (new cFixLenElement ("104", "FK30304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1117, 8));
			// Keys switch to the FK380xx series for three entries, 1125 to 1139: AlphaNumeric
			// fields of widths 2 and 4 and a nine-column right-justified one.
			fle.Include (new cFixLenElement ("105", "FK38007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1125, 2));
			fle.Include (new cFixLenElement ("106", "FK38005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1127, 4));
			// The only entry in this method with the NoZero format: nine AlphaNumeric columns,
			// 1131 to 1139, right-justified. What NoZero does comes from cFixLenElement; this row
			// only selects it.
			fle.Include (new cFixLenElement ("107", "FK38008", 1, eFileElementFormat.NoZero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1131, 9));
			// Two left-justified AlphaNumeric columns at 1140 and 1141.
			fle.Include (new cFixLenElement ("108", "FK30416", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1140, 2));
			// Date and Time at 1142 and 1150 form occurrence 1 of keys FK30804 and FK30805. The
			// pairs that follow carry occurrences 2 to 10 under labels 111a/112a to 111i/112i, so
			// here too a label's letter and its occurrence number are one apart.
			fle.Include (new cFixLenElement ("109", "FK30804", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1142, 8));
			fle.Include (new cFixLenElement ("110", "FK30805", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1150, 4));
			// Each further pair takes 8 + 4 = 12 columns, so occurrence n starts at 1142 + (n − 1)
			// × 12; occurrence 2 is at 1154.
			fle.Include (new cFixLenElement ("111a", "FK30804", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1154, 8));
			fle.Include (new cFixLenElement ("112a", "FK30805", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1162, 4));
			fle.Include (new cFixLenElement ("111b", "FK30804", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1166, 8));
			fle.Include (new cFixLenElement ("112b", "FK30805", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1174, 4));
			// Occurrence 4 at 1142 + 3 × 12 = 1178.
			fle.Include (new cFixLenElement ("111c", "FK30804", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1178, 8));
			fle.Include (new cFixLenElement ("112c", "FK30805", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1186, 4));
			fle.Include (new cFixLenElement ("111d", "FK30804", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1190, 8));
			fle.Include (new cFixLenElement ("112d", "FK30805", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1198, 4));
			// Occurrence 6 at 1142 + 5 × 12 = 1202.
			fle.Include (new cFixLenElement ("111e", "FK30804", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1202, 8));
			fle.Include (new cFixLenElement ("112e", "FK30805", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1210, 4));
			fle.Include (new cFixLenElement ("111f", "FK30804", 7, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1214, 8));
			fle.Include (new cFixLenElement ("112f", "FK30805", 7, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1222, 4));
			// Occurrence 8 at 1142 + 7 × 12 = 1226.
			fle.Include (new cFixLenElement ("111g", "FK30804", 8, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1226, 8));
			fle.Include (new cFixLenElement ("112g", "FK30805", 8, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1234, 4));
			fle.Include (new cFixLenElement ("111h", "FK30804", 9, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1238, 8));
			fle.Include (new cFixLenElement ("112h", "FK30805", 9, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1246, 4));
			// Occurrence 10 at 1142 + 9 × 12 = 1250, ending at 1261.
			fle.Include (new cFixLenElement ("111i", "FK30804", 10, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1250, 8));
			fle.Include (new cFixLenElement ("112i", "FK30805", 10, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1258, 4));
			// Two Retired seven-column entries with empty keys, labels OOG and 113, hold 1262 to
			// 1275.
			fle.Include (new cFixLenElement ("OOG", string.Empty, 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1262, 7));
			fle.Include (new cFixLenElement ("113", string.Empty, 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1269, 7));
			// Four Date and Time pairs in a row, 1276 to 1323, each with its own keys and
			// occurrence 1 rather than one key repeated; they are separate fields even though they
			// share the 12-column shape of the repeated pairs above.
			fle.Include (new cFixLenElement ("114", "FK30305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1276, 8));
			fle.Include (new cFixLenElement ("115", "FK30306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1284, 4));
			fle.Include (new cFixLenElement ("116", "FK30307", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1288, 8));
			fle.Include (new cFixLenElement ("117", "FK30308", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1296, 4));
			fle.Include (new cFixLenElement ("118", "FK30214", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1300, 8));
			fle.Include (new cFixLenElement ("119", "FK30215", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1308, 4));
			fle.Include (new cFixLenElement ("120", "FK30216", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1312, 8));
			fle.Include (new cFixLenElement ("121", "FK30217", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1320, 4));
			// One Numeric column at 1324, then two more Date and Time pairs from 1325 to 1348.
			fle.Include (new cFixLenElement ("122", "FK31302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1324, 1));
			fle.Include (new cFixLenElement ("123", "FK31303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1325, 8));
			fle.Include (new cFixLenElement ("124", "FK31304", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1333, 4));
			fle.Include (new cFixLenElement ("125", "FK31305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1337, 8));
			fle.Include (new cFixLenElement ("126", "FK31306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1345, 4));
			// Key FK30706 gets ten one-column Alpha entries, occurrences 1 to 10 at 1349 to 1358;
			// the first is labelled 127 and the rest 127a to 127i.
			fle.Include (new cFixLenElement ("127", "FK30706", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1349, 1));
			fle.Include (new cFixLenElement ("127a", "FK30706", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1350, 1));
			fle.Include (new cFixLenElement ("127b", "FK30706", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1351, 1));
			fle.Include (new cFixLenElement ("127c", "FK30706", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1352, 1));
			fle.Include (new cFixLenElement ("127d", "FK30706", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1353, 1));
			fle.Include (new cFixLenElement ("127e", "FK30706", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1354, 1));
			fle.Include (new cFixLenElement ("127f", "FK30706", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1355, 1));
			fle.Include (new cFixLenElement ("127g", "FK30706", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1356, 1));
			fle.Include (new cFixLenElement ("127h", "FK30706", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1357, 1));
			fle.Include (new cFixLenElement ("127i", "FK30706", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1358, 1));
			// Two Numeric columns at 1359 and 1360 separate the previous block from the next.
			fle.Include (new cFixLenElement ("128", "FK30508", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1359, 1));
			fle.Include (new cFixLenElement ("129", "FK30509", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1360, 1));
			// Occurrence 1 of a three-part group keyed FK31503, FK31504 and FK31506: Date, Time
			// and a five-column Zero-format number, 8 + 4 + 5 = 17 columns, from 1361 to 1377. Its
			// occurrences 2 and 3 do not follow directly: labels 133 to 135 and the FK31603 and
			// FK31703 blocks sit between, and the later copies resume at 1425 and 1442.
			fle.Include (new cFixLenElement ("130a", "FK31503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1361, 8));
			fle.Include (new cFixLenElement ("131a", "FK31504", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1369, 4));
			fle.Include (new cFixLenElement ("132a", "FK31506", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1373, 5));
			// Labels 133 to 135 repeat the Date, Time, five-column number shape with different
			// keys and occurrence 1, covering 1378 to 1394.
			fle.Include (new cFixLenElement ("133", "FK30510", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1378, 8));
			fle.Include (new cFixLenElement ("134", "FK30511", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1386, 4));
			fle.Include (new cFixLenElement ("135", "FK30513", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1390, 5));
			// Three-column left-justified Numeric entries for FK31603, occurrences 1 to 3 at 1395,
			// 1398 and 1401.
			fle.Include (new cFixLenElement ("136a", "FK31603", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1395, 3));
			fle.Include (new cFixLenElement ("136b", "FK31603", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1398, 3));
			fle.Include (new cFixLenElement ("136c", "FK31603", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1401, 3));
			// Seven-column left-justified AlphaNumeric entries for FK31703, occurrences 1 to 3 at
			// 1404, 1411 and 1418, ending at 1424.
			fle.Include (new cFixLenElement ("137a", "FK31703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1404, 7));
			fle.Include (new cFixLenElement ("137b", "FK31703", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1411, 7));
			fle.Include (new cFixLenElement ("137c", "FK31703", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1418, 7));
			// Occurrence 2 of the FK31503, FK31504 and FK31506 group at 1425, and occurrence 3 at
			// 1425 + 17 = 1442. The first copy is 64 columns earlier, at 1361, because 17 + 9 + 21
			// = 47 columns of other fields plus its own 17 lie between.
			fle.Include (new cFixLenElement ("130b", "FK31503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1425, 8));
			fle.Include (new cFixLenElement ("131b", "FK31504", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1433, 4));
			fle.Include (new cFixLenElement ("132b", "FK31506", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1437, 5));
			fle.Include (new cFixLenElement ("130c", "FK31503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1442, 8));
			fle.Include (new cFixLenElement ("131c", "FK31504", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1450, 4));
			fle.Include (new cFixLenElement ("132c", "FK31506", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1454, 5));
			// Date and Time pairs for FK31507 and FK31508, occurrences 1 to 3, each 12 columns:
			// 1459, 1471 and 1483, ending at 1494.
			fle.Include (new cFixLenElement ("143a", "FK31507", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1459, 8));
			fle.Include (new cFixLenElement ("144a", "FK31508", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1467, 4));
			fle.Include (new cFixLenElement ("143b", "FK31507", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1471, 8));
			fle.Include (new cFixLenElement ("144b", "FK31508", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1479, 4));
			fle.Include (new cFixLenElement ("143c", "FK31507", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1483, 8));
			fle.Include (new cFixLenElement ("144c", "FK31508", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1491, 4));
			// Five single-value fields from 1495 to 1500; the last is two columns wide, so the
			// large repeated block starts at 1501.
			fle.Include (new cFixLenElement ("138", "FK30218", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1495, 1));
			fle.Include (new cFixLenElement ("139", "FK30417", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1496, 1));
			fle.Include (new cFixLenElement ("140", "FK38011", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1497, 1));
			fle.Include (new cFixLenElement ("141", "FK38012", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1498, 1));
			fle.Include (new cFixLenElement ("142", "FK38013", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1499, 2));
			// Start of the largest repeated block: 25 copies, suffixes a to y, of one three-column
			// right-justified Numeric entry keyed FK31203 followed by 24 one-column entries. Each
			// copy is 3 + 24 = 27 columns, so copy n starts at 1501 + (n − 1) × 27 and copy 25
			// ends at 1501 + 25 × 27 − 1 = 2175, the value given to the collection.
			fle.Include (new cFixLenElement ("145a", "FK31203", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1501, 3));
			// The 24 one-column entries in each copy use the short overload with Right
			// justification. Their keys run FK31204 to FK31220 and then FK31223 to FK31229, 17 + 7
			// = 24 keys, with FK31221 and FK31222 not used. Within a copy they take consecutive
			// columns, here 1504 to 1527.
			fle.Include (new cFixLenElement ("146a", "FK31204", 1, eFileElementJustification.Right, 1504, 1));
			fle.Include (new cFixLenElement ("147a", "FK31205", 1, eFileElementJustification.Right, 1505, 1));
			fle.Include (new cFixLenElement ("148a", "FK31206", 1, eFileElementJustification.Right, 1506, 1));
			fle.Include (new cFixLenElement ("149a", "FK31207", 1, eFileElementJustification.Right, 1507, 1));
			fle.Include (new cFixLenElement ("150a", "FK31208", 1, eFileElementJustification.Right, 1508, 1));
			fle.Include (new cFixLenElement ("151a", "FK31209", 1, eFileElementJustification.Right, 1509, 1));
			fle.Include (new cFixLenElement ("152a", "FK31210", 1, eFileElementJustification.Right, 1510, 1));
			fle.Include (new cFixLenElement ("153a", "FK31211", 1, eFileElementJustification.Right, 1511, 1));
			fle.Include (new cFixLenElement ("154a", "FK31212", 1, eFileElementJustification.Right, 1512, 1));
			fle.Include (new cFixLenElement ("155a", "FK31213", 1, eFileElementJustification.Right, 1513, 1));
			fle.Include (new cFixLenElement ("156a", "FK31214", 1, eFileElementJustification.Right, 1514, 1));
			fle.Include (new cFixLenElement ("157a", "FK31215", 1, eFileElementJustification.Right, 1515, 1));
			fle.Include (new cFixLenElement ("158a", "FK31216", 1, eFileElementJustification.Right, 1516, 1));
			fle.Include (new cFixLenElement ("159a", "FK31217", 1, eFileElementJustification.Right, 1517, 1));
			fle.Include (new cFixLenElement ("160a", "FK31218", 1, eFileElementJustification.Right, 1518, 1));
			fle.Include (new cFixLenElement ("161a", "FK31219", 1, eFileElementJustification.Right, 1519, 1));
			fle.Include (new cFixLenElement ("162a", "FK31220", 1, eFileElementJustification.Right, 1520, 1));
			// Key FK31223 follows FK31220 directly in column order, so in every copy the column
			// after FK31220 belongs to FK31223.
			fle.Include (new cFixLenElement ("163a", "FK31223", 1, eFileElementJustification.Right, 1521, 1));
			fle.Include (new cFixLenElement ("164a", "FK31224", 1, eFileElementJustification.Right, 1522, 1));
			fle.Include (new cFixLenElement ("165a", "FK31225", 1, eFileElementJustification.Right, 1523, 1));
			fle.Include (new cFixLenElement ("166a", "FK31226", 1, eFileElementJustification.Right, 1524, 1));
			fle.Include (new cFixLenElement ("167a", "FK31227", 1, eFileElementJustification.Right, 1525, 1));
			fle.Include (new cFixLenElement ("168a", "FK31228", 1, eFileElementJustification.Right, 1526, 1));
			// Last entry of copy a at 1527; 1527 + 1 = 1528 opens copy b with occurrence 2.
			fle.Include (new cFixLenElement ("169a", "FK31229", 1, eFileElementJustification.Right, 1527, 1));
			// Copy b, occurrence 2, at 1501 + 27 = 1528; the same 25 keys repeat, and only the
			// suffix, the occurrence and the start change, each start 27 higher than in the copy
			// before.
			fle.Include (new cFixLenElement ("145b", "FK31203", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1528, 3));
			fle.Include (new cFixLenElement ("146b", "FK31204", 2, eFileElementJustification.Right, 1531, 1));
			fle.Include (new cFixLenElement ("147b", "FK31205", 2, eFileElementJustification.Right, 1532, 1));
			fle.Include (new cFixLenElement ("148b", "FK31206", 2, eFileElementJustification.Right, 1533, 1));
			fle.Include (new cFixLenElement ("149b", "FK31207", 2, eFileElementJustification.Right, 1534, 1));
			fle.Include (new cFixLenElement ("150b", "FK31208", 2, eFileElementJustification.Right, 1535, 1));
			fle.Include (new cFixLenElement ("151b", "FK31209", 2, eFileElementJustification.Right, 1536, 1));
			fle.Include (new cFixLenElement ("152b", "FK31210", 2, eFileElementJustification.Right, 1537, 1));
			fle.Include (new cFixLenElement ("153b", "FK31211", 2, eFileElementJustification.Right, 1538, 1));
			fle.Include (new cFixLenElement ("154b", "FK31212", 2, eFileElementJustification.Right, 1539, 1));
			fle.Include (new cFixLenElement ("155b", "FK31213", 2, eFileElementJustification.Right, 1540, 1));
			fle.Include (new cFixLenElement ("156b", "FK31214", 2, eFileElementJustification.Right, 1541, 1));
			fle.Include (new cFixLenElement ("157b", "FK31215", 2, eFileElementJustification.Right, 1542, 1));
			fle.Include (new cFixLenElement ("158b", "FK31216", 2, eFileElementJustification.Right, 1543, 1));
			fle.Include (new cFixLenElement ("159b", "FK31217", 2, eFileElementJustification.Right, 1544, 1));
			fle.Include (new cFixLenElement ("160b", "FK31218", 2, eFileElementJustification.Right, 1545, 1));
			fle.Include (new cFixLenElement ("161b", "FK31219", 2, eFileElementJustification.Right, 1546, 1));
			fle.Include (new cFixLenElement ("162b", "FK31220", 2, eFileElementJustification.Right, 1547, 1));
			fle.Include (new cFixLenElement ("163b", "FK31223", 2, eFileElementJustification.Right, 1548, 1));
			fle.Include (new cFixLenElement ("164b", "FK31224", 2, eFileElementJustification.Right, 1549, 1));
			fle.Include (new cFixLenElement ("165b", "FK31225", 2, eFileElementJustification.Right, 1550, 1));
			fle.Include (new cFixLenElement ("166b", "FK31226", 2, eFileElementJustification.Right, 1551, 1));
			fle.Include (new cFixLenElement ("167b", "FK31227", 2, eFileElementJustification.Right, 1552, 1));
			fle.Include (new cFixLenElement ("168b", "FK31228", 2, eFileElementJustification.Right, 1553, 1));
			fle.Include (new cFixLenElement ("169b", "FK31229", 2, eFileElementJustification.Right, 1554, 1));
			// Copy c at 1501 + 2 × 27 = 1555; its FK31204 entry is at 1555 + 3 = 1558.
			fle.Include (new cFixLenElement ("145c", "FK31203", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1555, 3));
			fle.Include (new cFixLenElement ("146c", "FK31204", 3, eFileElementJustification.Right, 1558, 1));
			fle.Include (new cFixLenElement ("147c", "FK31205", 3, eFileElementJustification.Right, 1559, 1));
			fle.Include (new cFixLenElement ("148c", "FK31206", 3, eFileElementJustification.Right, 1560, 1));
			fle.Include (new cFixLenElement ("149c", "FK31207", 3, eFileElementJustification.Right, 1561, 1));
			fle.Include (new cFixLenElement ("150c", "FK31208", 3, eFileElementJustification.Right, 1562, 1));
			fle.Include (new cFixLenElement ("151c", "FK31209", 3, eFileElementJustification.Right, 1563, 1));
			fle.Include (new cFixLenElement ("152c", "FK31210", 3, eFileElementJustification.Right, 1564, 1));
			fle.Include (new cFixLenElement ("153c", "FK31211", 3, eFileElementJustification.Right, 1565, 1));
			fle.Include (new cFixLenElement ("154c", "FK31212", 3, eFileElementJustification.Right, 1566, 1));
			fle.Include (new cFixLenElement ("155c", "FK31213", 3, eFileElementJustification.Right, 1567, 1));
			fle.Include (new cFixLenElement ("156c", "FK31214", 3, eFileElementJustification.Right, 1568, 1));
			fle.Include (new cFixLenElement ("157c", "FK31215", 3, eFileElementJustification.Right, 1569, 1));
			fle.Include (new cFixLenElement ("158c", "FK31216", 3, eFileElementJustification.Right, 1570, 1));
			fle.Include (new cFixLenElement ("159c", "FK31217", 3, eFileElementJustification.Right, 1571, 1));
			fle.Include (new cFixLenElement ("160c", "FK31218", 3, eFileElementJustification.Right, 1572, 1));
			fle.Include (new cFixLenElement ("161c", "FK31219", 3, eFileElementJustification.Right, 1573, 1));
			fle.Include (new cFixLenElement ("162c", "FK31220", 3, eFileElementJustification.Right, 1574, 1));
			fle.Include (new cFixLenElement ("163c", "FK31223", 3, eFileElementJustification.Right, 1575, 1));
			fle.Include (new cFixLenElement ("164c", "FK31224", 3, eFileElementJustification.Right, 1576, 1));
			fle.Include (new cFixLenElement ("165c", "FK31225", 3, eFileElementJustification.Right, 1577, 1));
			fle.Include (new cFixLenElement ("166c", "FK31226", 3, eFileElementJustification.Right, 1578, 1));
			fle.Include (new cFixLenElement ("167c", "FK31227", 3, eFileElementJustification.Right, 1579, 1));
			fle.Include (new cFixLenElement ("168c", "FK31228", 3, eFileElementJustification.Right, 1580, 1));
			fle.Include (new cFixLenElement ("169c", "FK31229", 3, eFileElementJustification.Right, 1581, 1));
			// Copy d at 1501 + 3 × 27 = 1582.
			fle.Include (new cFixLenElement ("145d", "FK31203", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1582, 3));
			fle.Include (new cFixLenElement ("146d", "FK31204", 4, eFileElementJustification.Right, 1585, 1));
			fle.Include (new cFixLenElement ("147d", "FK31205", 4, eFileElementJustification.Right, 1586, 1));
			fle.Include (new cFixLenElement ("148d", "FK31206", 4, eFileElementJustification.Right, 1587, 1));
			fle.Include (new cFixLenElement ("149d", "FK31207", 4, eFileElementJustification.Right, 1588, 1));
			fle.Include (new cFixLenElement ("150d", "FK31208", 4, eFileElementJustification.Right, 1589, 1));
			fle.Include (new cFixLenElement ("151d", "FK31209", 4, eFileElementJustification.Right, 1590, 1));
			fle.Include (new cFixLenElement ("152d", "FK31210", 4, eFileElementJustification.Right, 1591, 1));
			fle.Include (new cFixLenElement ("153d", "FK31211", 4, eFileElementJustification.Right, 1592, 1));
			fle.Include (new cFixLenElement ("154d", "FK31212", 4, eFileElementJustification.Right, 1593, 1));
			fle.Include (new cFixLenElement ("155d", "FK31213", 4, eFileElementJustification.Right, 1594, 1));
			fle.Include (new cFixLenElement ("156d", "FK31214", 4, eFileElementJustification.Right, 1595, 1));
			fle.Include (new cFixLenElement ("157d", "FK31215", 4, eFileElementJustification.Right, 1596, 1));
			fle.Include (new cFixLenElement ("158d", "FK31216", 4, eFileElementJustification.Right, 1597, 1));
			fle.Include (new cFixLenElement ("159d", "FK31217", 4, eFileElementJustification.Right, 1598, 1));
			fle.Include (new cFixLenElement ("160d", "FK31218", 4, eFileElementJustification.Right, 1599, 1));
			fle.Include (new cFixLenElement ("161d", "FK31219", 4, eFileElementJustification.Right, 1600, 1));
			fle.Include (new cFixLenElement ("162d", "FK31220", 4, eFileElementJustification.Right, 1601, 1));
			fle.Include (new cFixLenElement ("163d", "FK31223", 4, eFileElementJustification.Right, 1602, 1));
			fle.Include (new cFixLenElement ("164d", "FK31224", 4, eFileElementJustification.Right, 1603, 1));
			fle.Include (new cFixLenElement ("165d", "FK31225", 4, eFileElementJustification.Right, 1604, 1));
			fle.Include (new cFixLenElement ("166d", "FK31226", 4, eFileElementJustification.Right, 1605, 1));
			fle.Include (new cFixLenElement ("167d", "FK31227", 4, eFileElementJustification.Right, 1606, 1));
			fle.Include (new cFixLenElement ("168d", "FK31228", 4, eFileElementJustification.Right, 1607, 1));
			fle.Include (new cFixLenElement ("169d", "FK31229", 4, eFileElementJustification.Right, 1608, 1));
			// Copy e at 1501 + 4 × 27 = 1609.
			fle.Include (new cFixLenElement ("145e", "FK31203", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1609, 3));
			fle.Include (new cFixLenElement ("146e", "FK31204", 5, eFileElementJustification.Right, 1612, 1));
			fle.Include (new cFixLenElement ("147e", "FK31205", 5, eFileElementJustification.Right, 1613, 1));
			fle.Include (new cFixLenElement ("148e", "FK31206", 5, eFileElementJustification.Right, 1614, 1));
			fle.Include (new cFixLenElement ("149e", "FK31207", 5, eFileElementJustification.Right, 1615, 1));
			fle.Include (new cFixLenElement ("150e", "FK31208", 5, eFileElementJustification.Right, 1616, 1));
			fle.Include (new cFixLenElement ("151e", "FK31209", 5, eFileElementJustification.Right, 1617, 1));
			fle.Include (new cFixLenElement ("152e", "FK31210", 5, eFileElementJustification.Right, 1618, 1));
			fle.Include (new cFixLenElement ("153e", "FK31211", 5, eFileElementJustification.Right, 1619, 1));
			fle.Include (new cFixLenElement ("154e", "FK31212", 5, eFileElementJustification.Right, 1620, 1));
			fle.Include (new cFixLenElement ("155e", "FK31213", 5, eFileElementJustification.Right, 1621, 1));
			fle.Include (new cFixLenElement ("156e", "FK31214", 5, eFileElementJustification.Right, 1622, 1));
			fle.Include (new cFixLenElement ("157e", "FK31215", 5, eFileElementJustification.Right, 1623, 1));
			fle.Include (new cFixLenElement ("158e", "FK31216", 5, eFileElementJustification.Right, 1624, 1));
			fle.Include (new cFixLenElement ("159e", "FK31217", 5, eFileElementJustification.Right, 1625, 1));
			fle.Include (new cFixLenElement ("160e", "FK31218", 5, eFileElementJustification.Right, 1626, 1));
			fle.Include (new cFixLenElement ("161e", "FK31219", 5, eFileElementJustification.Right, 1627, 1));
			fle.Include (new cFixLenElement ("162e", "FK31220", 5, eFileElementJustification.Right, 1628, 1));
			fle.Include (new cFixLenElement ("163e", "FK31223", 5, eFileElementJustification.Right, 1629, 1));
			fle.Include (new cFixLenElement ("164e", "FK31224", 5, eFileElementJustification.Right, 1630, 1));
			fle.Include (new cFixLenElement ("165e", "FK31225", 5, eFileElementJustification.Right, 1631, 1));
			fle.Include (new cFixLenElement ("166e", "FK31226", 5, eFileElementJustification.Right, 1632, 1));
			fle.Include (new cFixLenElement ("167e", "FK31227", 5, eFileElementJustification.Right, 1633, 1));
			fle.Include (new cFixLenElement ("168e", "FK31228", 5, eFileElementJustification.Right, 1634, 1));
			fle.Include (new cFixLenElement ("169e", "FK31229", 5, eFileElementJustification.Right, 1635, 1));
			// Copy f at 1501 + 5 × 27 = 1636.
			fle.Include (new cFixLenElement ("145f", "FK31203", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1636, 3));
			fle.Include (new cFixLenElement ("146f", "FK31204", 6, eFileElementJustification.Right, 1639, 1));
			fle.Include (new cFixLenElement ("147f", "FK31205", 6, eFileElementJustification.Right, 1640, 1));
			fle.Include (new cFixLenElement ("148f", "FK31206", 6, eFileElementJustification.Right, 1641, 1));
			fle.Include (new cFixLenElement ("149f", "FK31207", 6, eFileElementJustification.Right, 1642, 1));
			fle.Include (new cFixLenElement ("150f", "FK31208", 6, eFileElementJustification.Right, 1643, 1));
			fle.Include (new cFixLenElement ("151f", "FK31209", 6, eFileElementJustification.Right, 1644, 1));
			fle.Include (new cFixLenElement ("152f", "FK31210", 6, eFileElementJustification.Right, 1645, 1));
			fle.Include (new cFixLenElement ("153f", "FK31211", 6, eFileElementJustification.Right, 1646, 1));
			fle.Include (new cFixLenElement ("154f", "FK31212", 6, eFileElementJustification.Right, 1647, 1));
			fle.Include (new cFixLenElement ("155f", "FK31213", 6, eFileElementJustification.Right, 1648, 1));
			fle.Include (new cFixLenElement ("156f", "FK31214", 6, eFileElementJustification.Right, 1649, 1));
			fle.Include (new cFixLenElement ("157f", "FK31215", 6, eFileElementJustification.Right, 1650, 1));
			fle.Include (new cFixLenElement ("158f", "FK31216", 6, eFileElementJustification.Right, 1651, 1));
			fle.Include (new cFixLenElement ("159f", "FK31217", 6, eFileElementJustification.Right, 1652, 1));
			fle.Include (new cFixLenElement ("160f", "FK31218", 6, eFileElementJustification.Right, 1653, 1));
			fle.Include (new cFixLenElement ("161f", "FK31219", 6, eFileElementJustification.Right, 1654, 1));
			fle.Include (new cFixLenElement ("162f", "FK31220", 6, eFileElementJustification.Right, 1655, 1));
			fle.Include (new cFixLenElement ("163f", "FK31223", 6, eFileElementJustification.Right, 1656, 1));
			fle.Include (new cFixLenElement ("164f", "FK31224", 6, eFileElementJustification.Right, 1657, 1));
			fle.Include (new cFixLenElement ("165f", "FK31225", 6, eFileElementJustification.Right, 1658, 1));
			fle.Include (new cFixLenElement ("166f", "FK31226", 6, eFileElementJustification.Right, 1659, 1));
			fle.Include (new cFixLenElement ("167f", "FK31227", 6, eFileElementJustification.Right, 1660, 1));
			fle.Include (new cFixLenElement ("168f", "FK31228", 6, eFileElementJustification.Right, 1661, 1));
			fle.Include (new cFixLenElement ("169f", "FK31229", 6, eFileElementJustification.Right, 1662, 1));
			// Copy g at 1501 + 6 × 27 = 1663; its last column, FK31229, is at 1663 + 26 = 1689.
			fle.Include (new cFixLenElement ("145g", "FK31203", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1663, 3));
			fle.Include (new cFixLenElement ("146g", "FK31204", 7, eFileElementJustification.Right, 1666, 1));
			fle.Include (new cFixLenElement ("147g", "FK31205", 7, eFileElementJustification.Right, 1667, 1));
			fle.Include (new cFixLenElement ("148g", "FK31206", 7, eFileElementJustification.Right, 1668, 1));
			fle.Include (new cFixLenElement ("149g", "FK31207", 7, eFileElementJustification.Right, 1669, 1));
			fle.Include (new cFixLenElement ("150g", "FK31208", 7, eFileElementJustification.Right, 1670, 1));
			fle.Include (new cFixLenElement ("151g", "FK31209", 7, eFileElementJustification.Right, 1671, 1));
			fle.Include (new cFixLenElement ("152g", "FK31210", 7, eFileElementJustification.Right, 1672, 1));
			fle.Include (new cFixLenElement ("153g", "FK31211", 7, eFileElementJustification.Right, 1673, 1));
			fle.Include (new cFixLenElement ("154g", "FK31212", 7, eFileElementJustification.Right, 1674, 1));
			fle.Include (new cFixLenElement ("155g", "FK31213", 7, eFileElementJustification.Right, 1675, 1));
			fle.Include (new cFixLenElement ("156g", "FK31214", 7, eFileElementJustification.Right, 1676, 1));
			fle.Include (new cFixLenElement ("157g", "FK31215", 7, eFileElementJustification.Right, 1677, 1));
			fle.Include (new cFixLenElement ("158g", "FK31216", 7, eFileElementJustification.Right, 1678, 1));
			fle.Include (new cFixLenElement ("159g", "FK31217", 7, eFileElementJustification.Right, 1679, 1));
			fle.Include (new cFixLenElement ("160g", "FK31218", 7, eFileElementJustification.Right, 1680, 1));
			fle.Include (new cFixLenElement ("161g", "FK31219", 7, eFileElementJustification.Right, 1681, 1));
			fle.Include (new cFixLenElement ("162g", "FK31220", 7, eFileElementJustification.Right, 1682, 1));
			fle.Include (new cFixLenElement ("163g", "FK31223", 7, eFileElementJustification.Right, 1683, 1));
			fle.Include (new cFixLenElement ("164g", "FK31224", 7, eFileElementJustification.Right, 1684, 1));
			fle.Include (new cFixLenElement ("165g", "FK31225", 7, eFileElementJustification.Right, 1685, 1));
			fle.Include (new cFixLenElement ("166g", "FK31226", 7, eFileElementJustification.Right, 1686, 1));
			fle.Include (new cFixLenElement ("167g", "FK31227", 7, eFileElementJustification.Right, 1687, 1));
			fle.Include (new cFixLenElement ("168g", "FK31228", 7, eFileElementJustification.Right, 1688, 1));
			fle.Include (new cFixLenElement ("169g", "FK31229", 7, eFileElementJustification.Right, 1689, 1));
			// Copy h at 1501 + 7 × 27 = 1690; its FK31210 entry, the seventh one-column key, sits
			// at 1690 + 3 + 6 = 1699.
			fle.Include (new cFixLenElement ("145h", "FK31203", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1690, 3));
			fle.Include (new cFixLenElement ("146h", "FK31204", 8, eFileElementJustification.Right, 1693, 1));
			fle.Include (new cFixLenElement ("147h", "FK31205", 8, eFileElementJustification.Right, 1694, 1));
			fle.Include (new cFixLenElement ("148h", "FK31206", 8, eFileElementJustification.Right, 1695, 1));
			fle.Include (new cFixLenElement ("149h", "FK31207", 8, eFileElementJustification.Right, 1696, 1));
			fle.Include (new cFixLenElement ("150h", "FK31208", 8, eFileElementJustification.Right, 1697, 1));
			fle.Include (new cFixLenElement ("151h", "FK31209", 8, eFileElementJustification.Right, 1698, 1));
			fle.Include (new cFixLenElement ("152h", "FK31210", 8, eFileElementJustification.Right, 1699, 1));
			fle.Include (new cFixLenElement ("153h", "FK31211", 8, eFileElementJustification.Right, 1700, 1));
			fle.Include (new cFixLenElement ("154h", "FK31212", 8, eFileElementJustification.Right, 1701, 1));
			fle.Include (new cFixLenElement ("155h", "FK31213", 8, eFileElementJustification.Right, 1702, 1));
			fle.Include (new cFixLenElement ("156h", "FK31214", 8, eFileElementJustification.Right, 1703, 1));
			fle.Include (new cFixLenElement ("157h", "FK31215", 8, eFileElementJustification.Right, 1704, 1));
			fle.Include (new cFixLenElement ("158h", "FK31216", 8, eFileElementJustification.Right, 1705, 1));
			fle.Include (new cFixLenElement ("159h", "FK31217", 8, eFileElementJustification.Right, 1706, 1));
			fle.Include (new cFixLenElement ("160h", "FK31218", 8, eFileElementJustification.Right, 1707, 1));
			fle.Include (new cFixLenElement ("161h", "FK31219", 8, eFileElementJustification.Right, 1708, 1));
			fle.Include (new cFixLenElement ("162h", "FK31220", 8, eFileElementJustification.Right, 1709, 1));
			fle.Include (new cFixLenElement ("163h", "FK31223", 8, eFileElementJustification.Right, 1710, 1));
			fle.Include (new cFixLenElement ("164h", "FK31224", 8, eFileElementJustification.Right, 1711, 1));
			fle.Include (new cFixLenElement ("165h", "FK31225", 8, eFileElementJustification.Right, 1712, 1));
			fle.Include (new cFixLenElement ("166h", "FK31226", 8, eFileElementJustification.Right, 1713, 1));
			fle.Include (new cFixLenElement ("167h", "FK31227", 8, eFileElementJustification.Right, 1714, 1));
			fle.Include (new cFixLenElement ("168h", "FK31228", 8, eFileElementJustification.Right, 1715, 1));
			fle.Include (new cFixLenElement ("169h", "FK31229", 8, eFileElementJustification.Right, 1716, 1));
			// Copy i at 1501 + 8 × 27 = 1717.
			fle.Include (new cFixLenElement ("145i", "FK31203", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1717, 3));
			fle.Include (new cFixLenElement ("146i", "FK31204", 9, eFileElementJustification.Right, 1720, 1));
			fle.Include (new cFixLenElement ("147i", "FK31205", 9, eFileElementJustification.Right, 1721, 1));
			fle.Include (new cFixLenElement ("148i", "FK31206", 9, eFileElementJustification.Right, 1722, 1));
			fle.Include (new cFixLenElement ("149i", "FK31207", 9, eFileElementJustification.Right, 1723, 1));
			fle.Include (new cFixLenElement ("150i", "FK31208", 9, eFileElementJustification.Right, 1724, 1));
			fle.Include (new cFixLenElement ("151i", "FK31209", 9, eFileElementJustification.Right, 1725, 1));
			fle.Include (new cFixLenElement ("152i", "FK31210", 9, eFileElementJustification.Right, 1726, 1));
			fle.Include (new cFixLenElement ("153i", "FK31211", 9, eFileElementJustification.Right, 1727, 1));
			fle.Include (new cFixLenElement ("154i", "FK31212", 9, eFileElementJustification.Right, 1728, 1));
			fle.Include (new cFixLenElement ("155i", "FK31213", 9, eFileElementJustification.Right, 1729, 1));
			fle.Include (new cFixLenElement ("156i", "FK31214", 9, eFileElementJustification.Right, 1730, 1));
			fle.Include (new cFixLenElement ("157i", "FK31215", 9, eFileElementJustification.Right, 1731, 1));
			fle.Include (new cFixLenElement ("158i", "FK31216", 9, eFileElementJustification.Right, 1732, 1));
			fle.Include (new cFixLenElement ("159i", "FK31217", 9, eFileElementJustification.Right, 1733, 1));
			fle.Include (new cFixLenElement ("160i", "FK31218", 9, eFileElementJustification.Right, 1734, 1));
			fle.Include (new cFixLenElement ("161i", "FK31219", 9, eFileElementJustification.Right, 1735, 1));
			fle.Include (new cFixLenElement ("162i", "FK31220", 9, eFileElementJustification.Right, 1736, 1));
			fle.Include (new cFixLenElement ("163i", "FK31223", 9, eFileElementJustification.Right, 1737, 1));
			fle.Include (new cFixLenElement ("164i", "FK31224", 9, eFileElementJustification.Right, 1738, 1));
			fle.Include (new cFixLenElement ("165i", "FK31225", 9, eFileElementJustification.Right, 1739, 1));
			fle.Include (new cFixLenElement ("166i", "FK31226", 9, eFileElementJustification.Right, 1740, 1));
			fle.Include (new cFixLenElement ("167i", "FK31227", 9, eFileElementJustification.Right, 1741, 1));
			fle.Include (new cFixLenElement ("168i", "FK31228", 9, eFileElementJustification.Right, 1742, 1));
			fle.Include (new cFixLenElement ("169i", "FK31229", 9, eFileElementJustification.Right, 1743, 1));
			// Copy j at 1501 + 9 × 27 = 1744.
			fle.Include (new cFixLenElement ("145j", "FK31203", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1744, 3));
			fle.Include (new cFixLenElement ("146j", "FK31204", 10, eFileElementJustification.Right, 1747, 1));
			fle.Include (new cFixLenElement ("147j", "FK31205", 10, eFileElementJustification.Right, 1748, 1));
			fle.Include (new cFixLenElement ("148j", "FK31206", 10, eFileElementJustification.Right, 1749, 1));
			fle.Include (new cFixLenElement ("149j", "FK31207", 10, eFileElementJustification.Right, 1750, 1));
			fle.Include (new cFixLenElement ("150j", "FK31208", 10, eFileElementJustification.Right, 1751, 1));
			fle.Include (new cFixLenElement ("151j", "FK31209", 10, eFileElementJustification.Right, 1752, 1));
			fle.Include (new cFixLenElement ("152j", "FK31210", 10, eFileElementJustification.Right, 1753, 1));
			fle.Include (new cFixLenElement ("153j", "FK31211", 10, eFileElementJustification.Right, 1754, 1));
			fle.Include (new cFixLenElement ("154j", "FK31212", 10, eFileElementJustification.Right, 1755, 1));
			fle.Include (new cFixLenElement ("155j", "FK31213", 10, eFileElementJustification.Right, 1756, 1));
			fle.Include (new cFixLenElement ("156j", "FK31214", 10, eFileElementJustification.Right, 1757, 1));
			fle.Include (new cFixLenElement ("157j", "FK31215", 10, eFileElementJustification.Right, 1758, 1));
			fle.Include (new cFixLenElement ("158j", "FK31216", 10, eFileElementJustification.Right, 1759, 1));
			fle.Include (new cFixLenElement ("159j", "FK31217", 10, eFileElementJustification.Right, 1760, 1));
			fle.Include (new cFixLenElement ("160j", "FK31218", 10, eFileElementJustification.Right, 1761, 1));
			fle.Include (new cFixLenElement ("161j", "FK31219", 10, eFileElementJustification.Right, 1762, 1));
			fle.Include (new cFixLenElement ("162j", "FK31220", 10, eFileElementJustification.Right, 1763, 1));
			fle.Include (new cFixLenElement ("163j", "FK31223", 10, eFileElementJustification.Right, 1764, 1));
			fle.Include (new cFixLenElement ("164j", "FK31224", 10, eFileElementJustification.Right, 1765, 1));
			fle.Include (new cFixLenElement ("165j", "FK31225", 10, eFileElementJustification.Right, 1766, 1));
			fle.Include (new cFixLenElement ("166j", "FK31226", 10, eFileElementJustification.Right, 1767, 1));
			fle.Include (new cFixLenElement ("167j", "FK31227", 10, eFileElementJustification.Right, 1768, 1));
			fle.Include (new cFixLenElement ("168j", "FK31228", 10, eFileElementJustification.Right, 1769, 1));
			fle.Include (new cFixLenElement ("169j", "FK31229", 10, eFileElementJustification.Right, 1770, 1));
			// Copy k at 1501 + 10 × 27 = 1771.
			fle.Include (new cFixLenElement ("145k", "FK31203", 11, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1771, 3));
			fle.Include (new cFixLenElement ("146k", "FK31204", 11, eFileElementJustification.Right, 1774, 1));
			fle.Include (new cFixLenElement ("147k", "FK31205", 11, eFileElementJustification.Right, 1775, 1));
			fle.Include (new cFixLenElement ("148k", "FK31206", 11, eFileElementJustification.Right, 1776, 1));
			fle.Include (new cFixLenElement ("149k", "FK31207", 11, eFileElementJustification.Right, 1777, 1));
			fle.Include (new cFixLenElement ("150k", "FK31208", 11, eFileElementJustification.Right, 1778, 1));
			fle.Include (new cFixLenElement ("151k", "FK31209", 11, eFileElementJustification.Right, 1779, 1));
			fle.Include (new cFixLenElement ("152k", "FK31210", 11, eFileElementJustification.Right, 1780, 1));
			fle.Include (new cFixLenElement ("153k", "FK31211", 11, eFileElementJustification.Right, 1781, 1));
			fle.Include (new cFixLenElement ("154k", "FK31212", 11, eFileElementJustification.Right, 1782, 1));
			fle.Include (new cFixLenElement ("155k", "FK31213", 11, eFileElementJustification.Right, 1783, 1));
			fle.Include (new cFixLenElement ("156k", "FK31214", 11, eFileElementJustification.Right, 1784, 1));
			fle.Include (new cFixLenElement ("157k", "FK31215", 11, eFileElementJustification.Right, 1785, 1));
			fle.Include (new cFixLenElement ("158k", "FK31216", 11, eFileElementJustification.Right, 1786, 1));
			fle.Include (new cFixLenElement ("159k", "FK31217", 11, eFileElementJustification.Right, 1787, 1));
			fle.Include (new cFixLenElement ("160k", "FK31218", 11, eFileElementJustification.Right, 1788, 1));
			fle.Include (new cFixLenElement ("161k", "FK31219", 11, eFileElementJustification.Right, 1789, 1));
			fle.Include (new cFixLenElement ("162k", "FK31220", 11, eFileElementJustification.Right, 1790, 1));
			fle.Include (new cFixLenElement ("163k", "FK31223", 11, eFileElementJustification.Right, 1791, 1));
			fle.Include (new cFixLenElement ("164k", "FK31224", 11, eFileElementJustification.Right, 1792, 1));
			fle.Include (new cFixLenElement ("165k", "FK31225", 11, eFileElementJustification.Right, 1793, 1));
			fle.Include (new cFixLenElement ("166k", "FK31226", 11, eFileElementJustification.Right, 1794, 1));
			fle.Include (new cFixLenElement ("167k", "FK31227", 11, eFileElementJustification.Right, 1795, 1));
			fle.Include (new cFixLenElement ("168k", "FK31228", 11, eFileElementJustification.Right, 1796, 1));
			fle.Include (new cFixLenElement ("169k", "FK31229", 11, eFileElementJustification.Right, 1797, 1));
			// Copy l at 1501 + 11 × 27 = 1798.
			fle.Include (new cFixLenElement ("145l", "FK31203", 12, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1798, 3));
			fle.Include (new cFixLenElement ("146l", "FK31204", 12, eFileElementJustification.Right, 1801, 1));
			fle.Include (new cFixLenElement ("147l", "FK31205", 12, eFileElementJustification.Right, 1802, 1));
			fle.Include (new cFixLenElement ("148l", "FK31206", 12, eFileElementJustification.Right, 1803, 1));
			fle.Include (new cFixLenElement ("149l", "FK31207", 12, eFileElementJustification.Right, 1804, 1));
			fle.Include (new cFixLenElement ("150l", "FK31208", 12, eFileElementJustification.Right, 1805, 1));
			fle.Include (new cFixLenElement ("151l", "FK31209", 12, eFileElementJustification.Right, 1806, 1));
			fle.Include (new cFixLenElement ("152l", "FK31210", 12, eFileElementJustification.Right, 1807, 1));
			fle.Include (new cFixLenElement ("153l", "FK31211", 12, eFileElementJustification.Right, 1808, 1));
			fle.Include (new cFixLenElement ("154l", "FK31212", 12, eFileElementJustification.Right, 1809, 1));
			fle.Include (new cFixLenElement ("155l", "FK31213", 12, eFileElementJustification.Right, 1810, 1));
			fle.Include (new cFixLenElement ("156l", "FK31214", 12, eFileElementJustification.Right, 1811, 1));
			fle.Include (new cFixLenElement ("157l", "FK31215", 12, eFileElementJustification.Right, 1812, 1));
			fle.Include (new cFixLenElement ("158l", "FK31216", 12, eFileElementJustification.Right, 1813, 1));
			fle.Include (new cFixLenElement ("159l", "FK31217", 12, eFileElementJustification.Right, 1814, 1));
			fle.Include (new cFixLenElement ("160l", "FK31218", 12, eFileElementJustification.Right, 1815, 1));
			fle.Include (new cFixLenElement ("161l", "FK31219", 12, eFileElementJustification.Right, 1816, 1));
			fle.Include (new cFixLenElement ("162l", "FK31220", 12, eFileElementJustification.Right, 1817, 1));
			fle.Include (new cFixLenElement ("163l", "FK31223", 12, eFileElementJustification.Right, 1818, 1));
			fle.Include (new cFixLenElement ("164l", "FK31224", 12, eFileElementJustification.Right, 1819, 1));
			fle.Include (new cFixLenElement ("165l", "FK31225", 12, eFileElementJustification.Right, 1820, 1));
			fle.Include (new cFixLenElement ("166l", "FK31226", 12, eFileElementJustification.Right, 1821, 1));
			fle.Include (new cFixLenElement ("167l", "FK31227", 12, eFileElementJustification.Right, 1822, 1));
			fle.Include (new cFixLenElement ("168l", "FK31228", 12, eFileElementJustification.Right, 1823, 1));
			fle.Include (new cFixLenElement ("169l", "FK31229", 12, eFileElementJustification.Right, 1824, 1));
			// Copy m at 1501 + 12 × 27 = 1825.
			fle.Include (new cFixLenElement ("145m", "FK31203", 13, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1825, 3));
			fle.Include (new cFixLenElement ("146m", "FK31204", 13, eFileElementJustification.Right, 1828, 1));
			fle.Include (new cFixLenElement ("147m", "FK31205", 13, eFileElementJustification.Right, 1829, 1));
			fle.Include (new cFixLenElement ("148m", "FK31206", 13, eFileElementJustification.Right, 1830, 1));
			fle.Include (new cFixLenElement ("149m", "FK31207", 13, eFileElementJustification.Right, 1831, 1));
			fle.Include (new cFixLenElement ("150m", "FK31208", 13, eFileElementJustification.Right, 1832, 1));
			fle.Include (new cFixLenElement ("151m", "FK31209", 13, eFileElementJustification.Right, 1833, 1));
			fle.Include (new cFixLenElement ("152m", "FK31210", 13, eFileElementJustification.Right, 1834, 1));
			fle.Include (new cFixLenElement ("153m", "FK31211", 13, eFileElementJustification.Right, 1835, 1));
			fle.Include (new cFixLenElement ("154m", "FK31212", 13, eFileElementJustification.Right, 1836, 1));
			fle.Include (new cFixLenElement ("155m", "FK31213", 13, eFileElementJustification.Right, 1837, 1));
			fle.Include (new cFixLenElement ("156m", "FK31214", 13, eFileElementJustification.Right, 1838, 1));
			fle.Include (new cFixLenElement ("157m", "FK31215", 13, eFileElementJustification.Right, 1839, 1));
			fle.Include (new cFixLenElement ("158m", "FK31216", 13, eFileElementJustification.Right, 1840, 1));
			fle.Include (new cFixLenElement ("159m", "FK31217", 13, eFileElementJustification.Right, 1841, 1));
			fle.Include (new cFixLenElement ("160m", "FK31218", 13, eFileElementJustification.Right, 1842, 1));
			fle.Include (new cFixLenElement ("161m", "FK31219", 13, eFileElementJustification.Right, 1843, 1));
			fle.Include (new cFixLenElement ("162m", "FK31220", 13, eFileElementJustification.Right, 1844, 1));
			fle.Include (new cFixLenElement ("163m", "FK31223", 13, eFileElementJustification.Right, 1845, 1));
			fle.Include (new cFixLenElement ("164m", "FK31224", 13, eFileElementJustification.Right, 1846, 1));
			fle.Include (new cFixLenElement ("165m", "FK31225", 13, eFileElementJustification.Right, 1847, 1));
			fle.Include (new cFixLenElement ("166m", "FK31226", 13, eFileElementJustification.Right, 1848, 1));
			fle.Include (new cFixLenElement ("167m", "FK31227", 13, eFileElementJustification.Right, 1849, 1));
			fle.Include (new cFixLenElement ("168m", "FK31228", 13, eFileElementJustification.Right, 1850, 1));
			fle.Include (new cFixLenElement ("169m", "FK31229", 13, eFileElementJustification.Right, 1851, 1));
			// Copy n at 1501 + 13 × 27 = 1852.
			fle.Include (new cFixLenElement ("145n", "FK31203", 14, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1852, 3));
			fle.Include (new cFixLenElement ("146n", "FK31204", 14, eFileElementJustification.Right, 1855, 1));
			fle.Include (new cFixLenElement ("147n", "FK31205", 14, eFileElementJustification.Right, 1856, 1));
			fle.Include (new cFixLenElement ("148n", "FK31206", 14, eFileElementJustification.Right, 1857, 1));
			fle.Include (new cFixLenElement ("149n", "FK31207", 14, eFileElementJustification.Right, 1858, 1));
			fle.Include (new cFixLenElement ("150n", "FK31208", 14, eFileElementJustification.Right, 1859, 1));
			fle.Include (new cFixLenElement ("151n", "FK31209", 14, eFileElementJustification.Right, 1860, 1));
			fle.Include (new cFixLenElement ("152n", "FK31210", 14, eFileElementJustification.Right, 1861, 1));
			fle.Include (new cFixLenElement ("153n", "FK31211", 14, eFileElementJustification.Right, 1862, 1));
			fle.Include (new cFixLenElement ("154n", "FK31212", 14, eFileElementJustification.Right, 1863, 1));
			fle.Include (new cFixLenElement ("155n", "FK31213", 14, eFileElementJustification.Right, 1864, 1));
			fle.Include (new cFixLenElement ("156n", "FK31214", 14, eFileElementJustification.Right, 1865, 1));
			fle.Include (new cFixLenElement ("157n", "FK31215", 14, eFileElementJustification.Right, 1866, 1));
			fle.Include (new cFixLenElement ("158n", "FK31216", 14, eFileElementJustification.Right, 1867, 1));
			fle.Include (new cFixLenElement ("159n", "FK31217", 14, eFileElementJustification.Right, 1868, 1));
			fle.Include (new cFixLenElement ("160n", "FK31218", 14, eFileElementJustification.Right, 1869, 1));
			fle.Include (new cFixLenElement ("161n", "FK31219", 14, eFileElementJustification.Right, 1870, 1));
			fle.Include (new cFixLenElement ("162n", "FK31220", 14, eFileElementJustification.Right, 1871, 1));
			fle.Include (new cFixLenElement ("163n", "FK31223", 14, eFileElementJustification.Right, 1872, 1));
			fle.Include (new cFixLenElement ("164n", "FK31224", 14, eFileElementJustification.Right, 1873, 1));
			fle.Include (new cFixLenElement ("165n", "FK31225", 14, eFileElementJustification.Right, 1874, 1));
			fle.Include (new cFixLenElement ("166n", "FK31226", 14, eFileElementJustification.Right, 1875, 1));
			fle.Include (new cFixLenElement ("167n", "FK31227", 14, eFileElementJustification.Right, 1876, 1));
			fle.Include (new cFixLenElement ("168n", "FK31228", 14, eFileElementJustification.Right, 1877, 1));
			fle.Include (new cFixLenElement ("169n", "FK31229", 14, eFileElementJustification.Right, 1878, 1));
			// Copy o at 1501 + 14 × 27 = 1879.
			fle.Include (new cFixLenElement ("145o", "FK31203", 15, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1879, 3));
			fle.Include (new cFixLenElement ("146o", "FK31204", 15, eFileElementJustification.Right, 1882, 1));
			fle.Include (new cFixLenElement ("147o", "FK31205", 15, eFileElementJustification.Right, 1883, 1));
			fle.Include (new cFixLenElement ("148o", "FK31206", 15, eFileElementJustification.Right, 1884, 1));
			fle.Include (new cFixLenElement ("149o", "FK31207", 15, eFileElementJustification.Right, 1885, 1));
			fle.Include (new cFixLenElement ("150o", "FK31208", 15, eFileElementJustification.Right, 1886, 1));
			fle.Include (new cFixLenElement ("151o", "FK31209", 15, eFileElementJustification.Right, 1887, 1));
			fle.Include (new cFixLenElement ("152o", "FK31210", 15, eFileElementJustification.Right, 1888, 1));
			fle.Include (new cFixLenElement ("153o", "FK31211", 15, eFileElementJustification.Right, 1889, 1));
			fle.Include (new cFixLenElement ("154o", "FK31212", 15, eFileElementJustification.Right, 1890, 1));
			fle.Include (new cFixLenElement ("155o", "FK31213", 15, eFileElementJustification.Right, 1891, 1));
			fle.Include (new cFixLenElement ("156o", "FK31214", 15, eFileElementJustification.Right, 1892, 1));
			fle.Include (new cFixLenElement ("157o", "FK31215", 15, eFileElementJustification.Right, 1893, 1));
			fle.Include (new cFixLenElement ("158o", "FK31216", 15, eFileElementJustification.Right, 1894, 1));
			fle.Include (new cFixLenElement ("159o", "FK31217", 15, eFileElementJustification.Right, 1895, 1));
			fle.Include (new cFixLenElement ("160o", "FK31218", 15, eFileElementJustification.Right, 1896, 1));
			fle.Include (new cFixLenElement ("161o", "FK31219", 15, eFileElementJustification.Right, 1897, 1));
			fle.Include (new cFixLenElement ("162o", "FK31220", 15, eFileElementJustification.Right, 1898, 1));
			fle.Include (new cFixLenElement ("163o", "FK31223", 15, eFileElementJustification.Right, 1899, 1));
			fle.Include (new cFixLenElement ("164o", "FK31224", 15, eFileElementJustification.Right, 1900, 1));
			fle.Include (new cFixLenElement ("165o", "FK31225", 15, eFileElementJustification.Right, 1901, 1));
			fle.Include (new cFixLenElement ("166o", "FK31226", 15, eFileElementJustification.Right, 1902, 1));
			fle.Include (new cFixLenElement ("167o", "FK31227", 15, eFileElementJustification.Right, 1903, 1));
			fle.Include (new cFixLenElement ("168o", "FK31228", 15, eFileElementJustification.Right, 1904, 1));
			fle.Include (new cFixLenElement ("169o", "FK31229", 15, eFileElementJustification.Right, 1905, 1));
			// Copy p at 1501 + 15 × 27 = 1906.
			fle.Include (new cFixLenElement ("145p", "FK31203", 16, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1906, 3));
			fle.Include (new cFixLenElement ("146p", "FK31204", 16, eFileElementJustification.Right, 1909, 1));
			fle.Include (new cFixLenElement ("147p", "FK31205", 16, eFileElementJustification.Right, 1910, 1));
			fle.Include (new cFixLenElement ("148p", "FK31206", 16, eFileElementJustification.Right, 1911, 1));
			fle.Include (new cFixLenElement ("149p", "FK31207", 16, eFileElementJustification.Right, 1912, 1));
			fle.Include (new cFixLenElement ("150p", "FK31208", 16, eFileElementJustification.Right, 1913, 1));
			fle.Include (new cFixLenElement ("151p", "FK31209", 16, eFileElementJustification.Right, 1914, 1));
			fle.Include (new cFixLenElement ("152p", "FK31210", 16, eFileElementJustification.Right, 1915, 1));
			fle.Include (new cFixLenElement ("153p", "FK31211", 16, eFileElementJustification.Right, 1916, 1));
			fle.Include (new cFixLenElement ("154p", "FK31212", 16, eFileElementJustification.Right, 1917, 1));
			fle.Include (new cFixLenElement ("155p", "FK31213", 16, eFileElementJustification.Right, 1918, 1));
			fle.Include (new cFixLenElement ("156p", "FK31214", 16, eFileElementJustification.Right, 1919, 1));
			fle.Include (new cFixLenElement ("157p", "FK31215", 16, eFileElementJustification.Right, 1920, 1));
			fle.Include (new cFixLenElement ("158p", "FK31216", 16, eFileElementJustification.Right, 1921, 1));
			fle.Include (new cFixLenElement ("159p", "FK31217", 16, eFileElementJustification.Right, 1922, 1));
			fle.Include (new cFixLenElement ("160p", "FK31218", 16, eFileElementJustification.Right, 1923, 1));
			fle.Include (new cFixLenElement ("161p", "FK31219", 16, eFileElementJustification.Right, 1924, 1));
			fle.Include (new cFixLenElement ("162p", "FK31220", 16, eFileElementJustification.Right, 1925, 1));
			fle.Include (new cFixLenElement ("163p", "FK31223", 16, eFileElementJustification.Right, 1926, 1));
			fle.Include (new cFixLenElement ("164p", "FK31224", 16, eFileElementJustification.Right, 1927, 1));
			fle.Include (new cFixLenElement ("165p", "FK31225", 16, eFileElementJustification.Right, 1928, 1));
			fle.Include (new cFixLenElement ("166p", "FK31226", 16, eFileElementJustification.Right, 1929, 1));
			fle.Include (new cFixLenElement ("167p", "FK31227", 16, eFileElementJustification.Right, 1930, 1));
			fle.Include (new cFixLenElement ("168p", "FK31228", 16, eFileElementJustification.Right, 1931, 1));
			fle.Include (new cFixLenElement ("169p", "FK31229", 16, eFileElementJustification.Right, 1932, 1));
			// Copy q at 1501 + 16 × 27 = 1933.
			fle.Include (new cFixLenElement ("145q", "FK31203", 17, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1933, 3));
			fle.Include (new cFixLenElement ("146q", "FK31204", 17, eFileElementJustification.Right, 1936, 1));
			fle.Include (new cFixLenElement ("147q", "FK31205", 17, eFileElementJustification.Right, 1937, 1));
			fle.Include (new cFixLenElement ("148q", "FK31206", 17, eFileElementJustification.Right, 1938, 1));
			fle.Include (new cFixLenElement ("149q", "FK31207", 17, eFileElementJustification.Right, 1939, 1));
			fle.Include (new cFixLenElement ("150q", "FK31208", 17, eFileElementJustification.Right, 1940, 1));
			fle.Include (new cFixLenElement ("151q", "FK31209", 17, eFileElementJustification.Right, 1941, 1));
			fle.Include (new cFixLenElement ("152q", "FK31210", 17, eFileElementJustification.Right, 1942, 1));
			fle.Include (new cFixLenElement ("153q", "FK31211", 17, eFileElementJustification.Right, 1943, 1));
			fle.Include (new cFixLenElement ("154q", "FK31212", 17, eFileElementJustification.Right, 1944, 1));
			fle.Include (new cFixLenElement ("155q", "FK31213", 17, eFileElementJustification.Right, 1945, 1));
			fle.Include (new cFixLenElement ("156q", "FK31214", 17, eFileElementJustification.Right, 1946, 1));
			fle.Include (new cFixLenElement ("157q", "FK31215", 17, eFileElementJustification.Right, 1947, 1));
			fle.Include (new cFixLenElement ("158q", "FK31216", 17, eFileElementJustification.Right, 1948, 1));
			fle.Include (new cFixLenElement ("159q", "FK31217", 17, eFileElementJustification.Right, 1949, 1));
			fle.Include (new cFixLenElement ("160q", "FK31218", 17, eFileElementJustification.Right, 1950, 1));
			fle.Include (new cFixLenElement ("161q", "FK31219", 17, eFileElementJustification.Right, 1951, 1));
			fle.Include (new cFixLenElement ("162q", "FK31220", 17, eFileElementJustification.Right, 1952, 1));
			fle.Include (new cFixLenElement ("163q", "FK31223", 17, eFileElementJustification.Right, 1953, 1));
			fle.Include (new cFixLenElement ("164q", "FK31224", 17, eFileElementJustification.Right, 1954, 1));
			fle.Include (new cFixLenElement ("165q", "FK31225", 17, eFileElementJustification.Right, 1955, 1));
			fle.Include (new cFixLenElement ("166q", "FK31226", 17, eFileElementJustification.Right, 1956, 1));
			fle.Include (new cFixLenElement ("167q", "FK31227", 17, eFileElementJustification.Right, 1957, 1));
			fle.Include (new cFixLenElement ("168q", "FK31228", 17, eFileElementJustification.Right, 1958, 1));
			fle.Include (new cFixLenElement ("169q", "FK31229", 17, eFileElementJustification.Right, 1959, 1));
			// Copy r at 1501 + 17 × 27 = 1960.
			fle.Include (new cFixLenElement ("145r", "FK31203", 18, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1960, 3));
			fle.Include (new cFixLenElement ("146r", "FK31204", 18, eFileElementJustification.Right, 1963, 1));
			fle.Include (new cFixLenElement ("147r", "FK31205", 18, eFileElementJustification.Right, 1964, 1));
			fle.Include (new cFixLenElement ("148r", "FK31206", 18, eFileElementJustification.Right, 1965, 1));
			fle.Include (new cFixLenElement ("149r", "FK31207", 18, eFileElementJustification.Right, 1966, 1));
			fle.Include (new cFixLenElement ("150r", "FK31208", 18, eFileElementJustification.Right, 1967, 1));
			fle.Include (new cFixLenElement ("151r", "FK31209", 18, eFileElementJustification.Right, 1968, 1));
			fle.Include (new cFixLenElement ("152r", "FK31210", 18, eFileElementJustification.Right, 1969, 1));
			fle.Include (new cFixLenElement ("153r", "FK31211", 18, eFileElementJustification.Right, 1970, 1));
			fle.Include (new cFixLenElement ("154r", "FK31212", 18, eFileElementJustification.Right, 1971, 1));
			fle.Include (new cFixLenElement ("155r", "FK31213", 18, eFileElementJustification.Right, 1972, 1));
			fle.Include (new cFixLenElement ("156r", "FK31214", 18, eFileElementJustification.Right, 1973, 1));
			fle.Include (new cFixLenElement ("157r", "FK31215", 18, eFileElementJustification.Right, 1974, 1));
			fle.Include (new cFixLenElement ("158r", "FK31216", 18, eFileElementJustification.Right, 1975, 1));
			fle.Include (new cFixLenElement ("159r", "FK31217", 18, eFileElementJustification.Right, 1976, 1));
			fle.Include (new cFixLenElement ("160r", "FK31218", 18, eFileElementJustification.Right, 1977, 1));
			fle.Include (new cFixLenElement ("161r", "FK31219", 18, eFileElementJustification.Right, 1978, 1));
			fle.Include (new cFixLenElement ("162r", "FK31220", 18, eFileElementJustification.Right, 1979, 1));
			fle.Include (new cFixLenElement ("163r", "FK31223", 18, eFileElementJustification.Right, 1980, 1));
			fle.Include (new cFixLenElement ("164r", "FK31224", 18, eFileElementJustification.Right, 1981, 1));
			fle.Include (new cFixLenElement ("165r", "FK31225", 18, eFileElementJustification.Right, 1982, 1));
			fle.Include (new cFixLenElement ("166r", "FK31226", 18, eFileElementJustification.Right, 1983, 1));
			fle.Include (new cFixLenElement ("167r", "FK31227", 18, eFileElementJustification.Right, 1984, 1));
			fle.Include (new cFixLenElement ("168r", "FK31228", 18, eFileElementJustification.Right, 1985, 1));
			fle.Include (new cFixLenElement ("169r", "FK31229", 18, eFileElementJustification.Right, 1986, 1));
			// Copy s at 1501 + 18 × 27 = 1987.
			fle.Include (new cFixLenElement ("145s", "FK31203", 19, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1987, 3));
			fle.Include (new cFixLenElement ("146s", "FK31204", 19, eFileElementJustification.Right, 1990, 1));
			fle.Include (new cFixLenElement ("147s", "FK31205", 19, eFileElementJustification.Right, 1991, 1));
			fle.Include (new cFixLenElement ("148s", "FK31206", 19, eFileElementJustification.Right, 1992, 1));
			fle.Include (new cFixLenElement ("149s", "FK31207", 19, eFileElementJustification.Right, 1993, 1));
			fle.Include (new cFixLenElement ("150s", "FK31208", 19, eFileElementJustification.Right, 1994, 1));
			fle.Include (new cFixLenElement ("151s", "FK31209", 19, eFileElementJustification.Right, 1995, 1));
			fle.Include (new cFixLenElement ("152s", "FK31210", 19, eFileElementJustification.Right, 1996, 1));
			fle.Include (new cFixLenElement ("153s", "FK31211", 19, eFileElementJustification.Right, 1997, 1));
			fle.Include (new cFixLenElement ("154s", "FK31212", 19, eFileElementJustification.Right, 1998, 1));
			fle.Include (new cFixLenElement ("155s", "FK31213", 19, eFileElementJustification.Right, 1999, 1));
			fle.Include (new cFixLenElement ("156s", "FK31214", 19, eFileElementJustification.Right, 2000, 1));
			fle.Include (new cFixLenElement ("157s", "FK31215", 19, eFileElementJustification.Right, 2001, 1));
			fle.Include (new cFixLenElement ("158s", "FK31216", 19, eFileElementJustification.Right, 2002, 1));
			fle.Include (new cFixLenElement ("159s", "FK31217", 19, eFileElementJustification.Right, 2003, 1));
			fle.Include (new cFixLenElement ("160s", "FK31218", 19, eFileElementJustification.Right, 2004, 1));
			fle.Include (new cFixLenElement ("161s", "FK31219", 19, eFileElementJustification.Right, 2005, 1));
			fle.Include (new cFixLenElement ("162s", "FK31220", 19, eFileElementJustification.Right, 2006, 1));
			fle.Include (new cFixLenElement ("163s", "FK31223", 19, eFileElementJustification.Right, 2007, 1));
			fle.Include (new cFixLenElement ("164s", "FK31224", 19, eFileElementJustification.Right, 2008, 1));
			fle.Include (new cFixLenElement ("165s", "FK31225", 19, eFileElementJustification.Right, 2009, 1));
			fle.Include (new cFixLenElement ("166s", "FK31226", 19, eFileElementJustification.Right, 2010, 1));
			fle.Include (new cFixLenElement ("167s", "FK31227", 19, eFileElementJustification.Right, 2011, 1));
			fle.Include (new cFixLenElement ("168s", "FK31228", 19, eFileElementJustification.Right, 2012, 1));
			fle.Include (new cFixLenElement ("169s", "FK31229", 19, eFileElementJustification.Right, 2013, 1));
			// Copy t at 1501 + 19 × 27 = 2014.
			fle.Include (new cFixLenElement ("145t", "FK31203", 20, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2014, 3));
			fle.Include (new cFixLenElement ("146t", "FK31204", 20, eFileElementJustification.Right, 2017, 1));
			fle.Include (new cFixLenElement ("147t", "FK31205", 20, eFileElementJustification.Right, 2018, 1));
			fle.Include (new cFixLenElement ("148t", "FK31206", 20, eFileElementJustification.Right, 2019, 1));
			fle.Include (new cFixLenElement ("149t", "FK31207", 20, eFileElementJustification.Right, 2020, 1));
			fle.Include (new cFixLenElement ("150t", "FK31208", 20, eFileElementJustification.Right, 2021, 1));
			fle.Include (new cFixLenElement ("151t", "FK31209", 20, eFileElementJustification.Right, 2022, 1));
			fle.Include (new cFixLenElement ("152t", "FK31210", 20, eFileElementJustification.Right, 2023, 1));
			fle.Include (new cFixLenElement ("153t", "FK31211", 20, eFileElementJustification.Right, 2024, 1));
			fle.Include (new cFixLenElement ("154t", "FK31212", 20, eFileElementJustification.Right, 2025, 1));
			fle.Include (new cFixLenElement ("155t", "FK31213", 20, eFileElementJustification.Right, 2026, 1));
			fle.Include (new cFixLenElement ("156t", "FK31214", 20, eFileElementJustification.Right, 2027, 1));
			fle.Include (new cFixLenElement ("157t", "FK31215", 20, eFileElementJustification.Right, 2028, 1));
			fle.Include (new cFixLenElement ("158t", "FK31216", 20, eFileElementJustification.Right, 2029, 1));
			fle.Include (new cFixLenElement ("159t", "FK31217", 20, eFileElementJustification.Right, 2030, 1));
			fle.Include (new cFixLenElement ("160t", "FK31218", 20, eFileElementJustification.Right, 2031, 1));
			fle.Include (new cFixLenElement ("161t", "FK31219", 20, eFileElementJustification.Right, 2032, 1));
			fle.Include (new cFixLenElement ("162t", "FK31220", 20, eFileElementJustification.Right, 2033, 1));
			fle.Include (new cFixLenElement ("163t", "FK31223", 20, eFileElementJustification.Right, 2034, 1));
			fle.Include (new cFixLenElement ("164t", "FK31224", 20, eFileElementJustification.Right, 2035, 1));
			fle.Include (new cFixLenElement ("165t", "FK31225", 20, eFileElementJustification.Right, 2036, 1));
			fle.Include (new cFixLenElement ("166t", "FK31226", 20, eFileElementJustification.Right, 2037, 1));
			fle.Include (new cFixLenElement ("167t", "FK31227", 20, eFileElementJustification.Right, 2038, 1));
			fle.Include (new cFixLenElement ("168t", "FK31228", 20, eFileElementJustification.Right, 2039, 1));
			fle.Include (new cFixLenElement ("169t", "FK31229", 20, eFileElementJustification.Right, 2040, 1));
			// Copy u at 1501 + 20 × 27 = 2041.
			fle.Include (new cFixLenElement ("145u", "FK31203", 21, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2041, 3));
			fle.Include (new cFixLenElement ("146u", "FK31204", 21, eFileElementJustification.Right, 2044, 1));
			fle.Include (new cFixLenElement ("147u", "FK31205", 21, eFileElementJustification.Right, 2045, 1));
			fle.Include (new cFixLenElement ("148u", "FK31206", 21, eFileElementJustification.Right, 2046, 1));
			fle.Include (new cFixLenElement ("149u", "FK31207", 21, eFileElementJustification.Right, 2047, 1));
			fle.Include (new cFixLenElement ("150u", "FK31208", 21, eFileElementJustification.Right, 2048, 1));
			fle.Include (new cFixLenElement ("151u", "FK31209", 21, eFileElementJustification.Right, 2049, 1));
			fle.Include (new cFixLenElement ("152u", "FK31210", 21, eFileElementJustification.Right, 2050, 1));
			fle.Include (new cFixLenElement ("153u", "FK31211", 21, eFileElementJustification.Right, 2051, 1));
			fle.Include (new cFixLenElement ("154u", "FK31212", 21, eFileElementJustification.Right, 2052, 1));
			fle.Include (new cFixLenElement ("155u", "FK31213", 21, eFileElementJustification.Right, 2053, 1));
			fle.Include (new cFixLenElement ("156u", "FK31214", 21, eFileElementJustification.Right, 2054, 1));
			fle.Include (new cFixLenElement ("157u", "FK31215", 21, eFileElementJustification.Right, 2055, 1));
			fle.Include (new cFixLenElement ("158u", "FK31216", 21, eFileElementJustification.Right, 2056, 1));
			fle.Include (new cFixLenElement ("159u", "FK31217", 21, eFileElementJustification.Right, 2057, 1));
			fle.Include (new cFixLenElement ("160u", "FK31218", 21, eFileElementJustification.Right, 2058, 1));
			fle.Include (new cFixLenElement ("161u", "FK31219", 21, eFileElementJustification.Right, 2059, 1));
			fle.Include (new cFixLenElement ("162u", "FK31220", 21, eFileElementJustification.Right, 2060, 1));
			fle.Include (new cFixLenElement ("163u", "FK31223", 21, eFileElementJustification.Right, 2061, 1));
			fle.Include (new cFixLenElement ("164u", "FK31224", 21, eFileElementJustification.Right, 2062, 1));
			fle.Include (new cFixLenElement ("165u", "FK31225", 21, eFileElementJustification.Right, 2063, 1));
			fle.Include (new cFixLenElement ("166u", "FK31226", 21, eFileElementJustification.Right, 2064, 1));
			fle.Include (new cFixLenElement ("167u", "FK31227", 21, eFileElementJustification.Right, 2065, 1));
			fle.Include (new cFixLenElement ("168u", "FK31228", 21, eFileElementJustification.Right, 2066, 1));
			fle.Include (new cFixLenElement ("169u", "FK31229", 21, eFileElementJustification.Right, 2067, 1));
			// Copy v at 1501 + 21 × 27 = 2068.
			fle.Include (new cFixLenElement ("145v", "FK31203", 22, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2068, 3));
			fle.Include (new cFixLenElement ("146v", "FK31204", 22, eFileElementJustification.Right, 2071, 1));
			fle.Include (new cFixLenElement ("147v", "FK31205", 22, eFileElementJustification.Right, 2072, 1));
			fle.Include (new cFixLenElement ("148v", "FK31206", 22, eFileElementJustification.Right, 2073, 1));
			fle.Include (new cFixLenElement ("149v", "FK31207", 22, eFileElementJustification.Right, 2074, 1));
			fle.Include (new cFixLenElement ("150v", "FK31208", 22, eFileElementJustification.Right, 2075, 1));
			fle.Include (new cFixLenElement ("151v", "FK31209", 22, eFileElementJustification.Right, 2076, 1));
			fle.Include (new cFixLenElement ("152v", "FK31210", 22, eFileElementJustification.Right, 2077, 1));
			fle.Include (new cFixLenElement ("153v", "FK31211", 22, eFileElementJustification.Right, 2078, 1));
			fle.Include (new cFixLenElement ("154v", "FK31212", 22, eFileElementJustification.Right, 2079, 1));
			fle.Include (new cFixLenElement ("155v", "FK31213", 22, eFileElementJustification.Right, 2080, 1));
			fle.Include (new cFixLenElement ("156v", "FK31214", 22, eFileElementJustification.Right, 2081, 1));
			fle.Include (new cFixLenElement ("157v", "FK31215", 22, eFileElementJustification.Right, 2082, 1));
			fle.Include (new cFixLenElement ("158v", "FK31216", 22, eFileElementJustification.Right, 2083, 1));
			fle.Include (new cFixLenElement ("159v", "FK31217", 22, eFileElementJustification.Right, 2084, 1));
			fle.Include (new cFixLenElement ("160v", "FK31218", 22, eFileElementJustification.Right, 2085, 1));
			fle.Include (new cFixLenElement ("161v", "FK31219", 22, eFileElementJustification.Right, 2086, 1));
			fle.Include (new cFixLenElement ("162v", "FK31220", 22, eFileElementJustification.Right, 2087, 1));
			fle.Include (new cFixLenElement ("163v", "FK31223", 22, eFileElementJustification.Right, 2088, 1));
			fle.Include (new cFixLenElement ("164v", "FK31224", 22, eFileElementJustification.Right, 2089, 1));
			fle.Include (new cFixLenElement ("165v", "FK31225", 22, eFileElementJustification.Right, 2090, 1));
			fle.Include (new cFixLenElement ("166v", "FK31226", 22, eFileElementJustification.Right, 2091, 1));
			fle.Include (new cFixLenElement ("167v", "FK31227", 22, eFileElementJustification.Right, 2092, 1));
			fle.Include (new cFixLenElement ("168v", "FK31228", 22, eFileElementJustification.Right, 2093, 1));
			fle.Include (new cFixLenElement ("169v", "FK31229", 22, eFileElementJustification.Right, 2094, 1));
			// Copy w at 1501 + 22 × 27 = 2095.
			fle.Include (new cFixLenElement ("145w", "FK31203", 23, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2095, 3));
			fle.Include (new cFixLenElement ("146w", "FK31204", 23, eFileElementJustification.Right, 2098, 1));
			fle.Include (new cFixLenElement ("147w", "FK31205", 23, eFileElementJustification.Right, 2099, 1));
			fle.Include (new cFixLenElement ("148w", "FK31206", 23, eFileElementJustification.Right, 2100, 1));
			fle.Include (new cFixLenElement ("149w", "FK31207", 23, eFileElementJustification.Right, 2101, 1));
			fle.Include (new cFixLenElement ("150w", "FK31208", 23, eFileElementJustification.Right, 2102, 1));
			fle.Include (new cFixLenElement ("151w", "FK31209", 23, eFileElementJustification.Right, 2103, 1));
			fle.Include (new cFixLenElement ("152w", "FK31210", 23, eFileElementJustification.Right, 2104, 1));
			fle.Include (new cFixLenElement ("153w", "FK31211", 23, eFileElementJustification.Right, 2105, 1));
			fle.Include (new cFixLenElement ("154w", "FK31212", 23, eFileElementJustification.Right, 2106, 1));
			fle.Include (new cFixLenElement ("155w", "FK31213", 23, eFileElementJustification.Right, 2107, 1));
			fle.Include (new cFixLenElement ("156w", "FK31214", 23, eFileElementJustification.Right, 2108, 1));
			fle.Include (new cFixLenElement ("157w", "FK31215", 23, eFileElementJustification.Right, 2109, 1));
			fle.Include (new cFixLenElement ("158w", "FK31216", 23, eFileElementJustification.Right, 2110, 1));
			fle.Include (new cFixLenElement ("159w", "FK31217", 23, eFileElementJustification.Right, 2111, 1));
			fle.Include (new cFixLenElement ("160w", "FK31218", 23, eFileElementJustification.Right, 2112, 1));
			fle.Include (new cFixLenElement ("161w", "FK31219", 23, eFileElementJustification.Right, 2113, 1));
			fle.Include (new cFixLenElement ("162w", "FK31220", 23, eFileElementJustification.Right, 2114, 1));
			fle.Include (new cFixLenElement ("163w", "FK31223", 23, eFileElementJustification.Right, 2115, 1));
			fle.Include (new cFixLenElement ("164w", "FK31224", 23, eFileElementJustification.Right, 2116, 1));
			fle.Include (new cFixLenElement ("165w", "FK31225", 23, eFileElementJustification.Right, 2117, 1));
			fle.Include (new cFixLenElement ("166w", "FK31226", 23, eFileElementJustification.Right, 2118, 1));
			fle.Include (new cFixLenElement ("167w", "FK31227", 23, eFileElementJustification.Right, 2119, 1));
			fle.Include (new cFixLenElement ("168w", "FK31228", 23, eFileElementJustification.Right, 2120, 1));
			fle.Include (new cFixLenElement ("169w", "FK31229", 23, eFileElementJustification.Right, 2121, 1));
			// Copy x at 1501 + 23 × 27 = 2122.
			fle.Include (new cFixLenElement ("145x", "FK31203", 24, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2122, 3));
			fle.Include (new cFixLenElement ("146x", "FK31204", 24, eFileElementJustification.Right, 2125, 1));
			fle.Include (new cFixLenElement ("147x", "FK31205", 24, eFileElementJustification.Right, 2126, 1));
			fle.Include (new cFixLenElement ("148x", "FK31206", 24, eFileElementJustification.Right, 2127, 1));
			fle.Include (new cFixLenElement ("149x", "FK31207", 24, eFileElementJustification.Right, 2128, 1));
			fle.Include (new cFixLenElement ("150x", "FK31208", 24, eFileElementJustification.Right, 2129, 1));
			fle.Include (new cFixLenElement ("151x", "FK31209", 24, eFileElementJustification.Right, 2130, 1));
			fle.Include (new cFixLenElement ("152x", "FK31210", 24, eFileElementJustification.Right, 2131, 1));
			fle.Include (new cFixLenElement ("153x", "FK31211", 24, eFileElementJustification.Right, 2132, 1));
			fle.Include (new cFixLenElement ("154x", "FK31212", 24, eFileElementJustification.Right, 2133, 1));
			fle.Include (new cFixLenElement ("155x", "FK31213", 24, eFileElementJustification.Right, 2134, 1));
			fle.Include (new cFixLenElement ("156x", "FK31214", 24, eFileElementJustification.Right, 2135, 1));
			fle.Include (new cFixLenElement ("157x", "FK31215", 24, eFileElementJustification.Right, 2136, 1));
			fle.Include (new cFixLenElement ("158x", "FK31216", 24, eFileElementJustification.Right, 2137, 1));
			fle.Include (new cFixLenElement ("159x", "FK31217", 24, eFileElementJustification.Right, 2138, 1));
			fle.Include (new cFixLenElement ("160x", "FK31218", 24, eFileElementJustification.Right, 2139, 1));
			fle.Include (new cFixLenElement ("161x", "FK31219", 24, eFileElementJustification.Right, 2140, 1));
			fle.Include (new cFixLenElement ("162x", "FK31220", 24, eFileElementJustification.Right, 2141, 1));
			fle.Include (new cFixLenElement ("163x", "FK31223", 24, eFileElementJustification.Right, 2142, 1));
			fle.Include (new cFixLenElement ("164x", "FK31224", 24, eFileElementJustification.Right, 2143, 1));
			fle.Include (new cFixLenElement ("165x", "FK31225", 24, eFileElementJustification.Right, 2144, 1));
			fle.Include (new cFixLenElement ("166x", "FK31226", 24, eFileElementJustification.Right, 2145, 1));
			fle.Include (new cFixLenElement ("167x", "FK31227", 24, eFileElementJustification.Right, 2146, 1));
			fle.Include (new cFixLenElement ("168x", "FK31228", 24, eFileElementJustification.Right, 2147, 1));
			fle.Include (new cFixLenElement ("169x", "FK31229", 24, eFileElementJustification.Right, 2148, 1));
			// Copy y, occurrence 25 and the last copy, at 1501 + 24 × 27 = 2149.
			fle.Include (new cFixLenElement ("145y", "FK31203", 25, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 2149, 3));
			fle.Include (new cFixLenElement ("146y", "FK31204", 25, eFileElementJustification.Right, 2152, 1));
			fle.Include (new cFixLenElement ("147y", "FK31205", 25, eFileElementJustification.Right, 2153, 1));
			fle.Include (new cFixLenElement ("148y", "FK31206", 25, eFileElementJustification.Right, 2154, 1));
			fle.Include (new cFixLenElement ("149y", "FK31207", 25, eFileElementJustification.Right, 2155, 1));
			fle.Include (new cFixLenElement ("150y", "FK31208", 25, eFileElementJustification.Right, 2156, 1));
			fle.Include (new cFixLenElement ("151y", "FK31209", 25, eFileElementJustification.Right, 2157, 1));
			fle.Include (new cFixLenElement ("152y", "FK31210", 25, eFileElementJustification.Right, 2158, 1));
			fle.Include (new cFixLenElement ("153y", "FK31211", 25, eFileElementJustification.Right, 2159, 1));
			fle.Include (new cFixLenElement ("154y", "FK31212", 25, eFileElementJustification.Right, 2160, 1));
			fle.Include (new cFixLenElement ("155y", "FK31213", 25, eFileElementJustification.Right, 2161, 1));
			fle.Include (new cFixLenElement ("156y", "FK31214", 25, eFileElementJustification.Right, 2162, 1));
			fle.Include (new cFixLenElement ("157y", "FK31215", 25, eFileElementJustification.Right, 2163, 1));
			fle.Include (new cFixLenElement ("158y", "FK31216", 25, eFileElementJustification.Right, 2164, 1));
			fle.Include (new cFixLenElement ("159y", "FK31217", 25, eFileElementJustification.Right, 2165, 1));
			fle.Include (new cFixLenElement ("160y", "FK31218", 25, eFileElementJustification.Right, 2166, 1));
			fle.Include (new cFixLenElement ("161y", "FK31219", 25, eFileElementJustification.Right, 2167, 1));
			fle.Include (new cFixLenElement ("162y", "FK31220", 25, eFileElementJustification.Right, 2168, 1));
			fle.Include (new cFixLenElement ("163y", "FK31223", 25, eFileElementJustification.Right, 2169, 1));
			fle.Include (new cFixLenElement ("164y", "FK31224", 25, eFileElementJustification.Right, 2170, 1));
			fle.Include (new cFixLenElement ("165y", "FK31225", 25, eFileElementJustification.Right, 2171, 1));
			fle.Include (new cFixLenElement ("166y", "FK31226", 25, eFileElementJustification.Right, 2172, 1));
			fle.Include (new cFixLenElement ("167y", "FK31227", 25, eFileElementJustification.Right, 2173, 1));
			fle.Include (new cFixLenElement ("168y", "FK31228", 25, eFileElementJustification.Right, 2174, 1));
			// Final entry: copy y's FK31229 column at 2149 + 26 = 2175, which matches the 2175
			// passed when the collection was created.
			fle.Include (new cFixLenElement ("169y", "FK31229", 25, eFileElementJustification.Right, 2175, 1));
			// The filled collection is returned as IFileElements once every Include has run; each
			// call builds a new collection rather than reusing one.
			return fle;
		}
		#endregion
	}
}
