/*
 * Builds the layout of one 1548-byte fixed-length record for the 2013 format. Execute2013 creates
 * an empty cFixLenElements sized 1548, then calls Include once per field and returns the filled
 * collection. Each field is given an id, a key, an occurrence number, a fill format, a data type,
 * a justification, a 1-based start and a width. Checked field by field, the fields tile bytes 1 to
 * 1548 with no gap or overlap, ending with a 48-byte filler. Repeating groups reuse the same keys
 * and differ only in occurrence number and start, and each call builds a new layout with no state
 * kept between calls.
 */
using System;

namespace LORLANIX.FileCreate
{
    internal static partial class cFileElementsCIHI_NACRS3
    {
        #region Execute2013
        /// <summary>
        /// Takes no arguments and builds a new collection on every call, with nothing cached. Every
        /// caller gets an identical layout, so a change to any width or start here changes the
        /// layout they all receive. Starts are written out as literals rather than computed from
        /// the previous field. Editing one width therefore means re-deriving every later start by
        /// hand, or later fields will overlap or leave gaps.
        /// </summary>
        private static IFileElements Execute2013()
        {
            // 1548 is the total record width, and it must match where the last field ends. The
            // filler starts at 1501 and is 48 wide, so 1501 + 48 − 1 = 1548. If a field is added
            // or widened, this number, the later starts and the filler width must be kept
            // consistent with one another.
            IFileElements lstRec = new cFixLenElements(1548);
            // Every element below takes its arguments in the same order: id, key, occurrence, fill
            // format, data type, justification, start, width. This first field is one byte at
            // position 1. Each later start is the previous start plus the previous width, for
            // example 1 + 1 = 2 for the next field.
            lstRec.Include(new cFixLenElement("", "FK30009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1, 1)); //Version Code
            // Two bytes at 2–3, so the next field begins at 4. The Province Code at 46–47 has a
            // different key, so the two are separate fields despite the shared label.
            lstRec.Include(new cFixLenElement("00A", "FK30014", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, 2)); //Province Code
            // Five bytes at 4–8. The Space fill and None justification here is the most common
            // pairing for code fields in this layout.
            lstRec.Include(new cFixLenElement("00B", "FK30015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, 5)); //Facility Short Name
            // Fiscal Year (9–12) uses Zero fill while Fiscal Period right after it (13–14) uses
            // Space fill, although both are Numeric. The fill format is chosen per field, so a
            // change to one does not carry to the other.
            lstRec.Include(new cFixLenElement("00C", "FK30016", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.None, 9, 4)); //Fiscal Year
            lstRec.Include(new cFixLenElement("00D", "FK30017", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 13, 2)); //Fiscal Period
            // Seven bytes at 15–21, Zero-filled and Right-justified. This pairing recurs below for
            // the admit category, OTD fields, percent fields and the movement and return-to-work
            // OTD fields.
            lstRec.Include(new cFixLenElement("00E", "FK30020", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 15, 7)); //Patient Record Identifier           
            // Two bytes at 22–23. This is the last field before the ten-byte field at 24, after
            // which the patient-level fields start at 34.
            lstRec.Include(new cFixLenElement("00F", "FK30021", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 22, 2)); //Claim Type
            // Ten bytes at 24–33. This AlphaNumeric field sets Right justification with Space fill
            // explicitly instead of None, unlike most code fields near it.
            lstRec.Include(new cFixLenElement("01", "FK30022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 24, 10)); //Rc-No ***
            // Twelve bytes at 34–45, Left-justified with Space fill. This is one of the few
            // Left-justified AlphaNumeric fields outside the repeating groups.
            lstRec.Include(new cFixLenElement("02", "FK30102", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 34, 12)); //PHN
            lstRec.Include(new cFixLenElement("03", "FK30104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 46, 2)); //Province Code
            // Two-byte Numeric at 48–49 with Space fill, so a Numeric type here is not tied to
            // Zero fill.
            lstRec.Include(new cFixLenElement("04", "FK30105", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 48, 2)); //Health Services Case Type
            // This entry and the next use the shorter constructor, which takes only id, key,
            // occurrence, justification, start and width. Fill format and data type are whatever
            // that overload assigns. Bytes 50–55 here and 56–62 for the next one, both
            // Right-justified.
            lstRec.Include(new cFixLenElement("05", "FK30106", 1, eFileElementJustification.Right, 50, 6)); //Physician Number ***
            lstRec.Include(new cFixLenElement("06", "FK30107", 1, eFileElementJustification.Right, 56, 7)); //Referring Physician Number ***
            // One-byte Alpha field at 63. The Alpha, Date and Retired neighbours that follow are
            // each placed one after another, with no shared key.
            lstRec.Include(new cFixLenElement("07", "FK30108", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 63, 1)); //Application Sent Indicator
            // Every Date field in this layout is 8 bytes wide and every Time field is 4, including
            // the retired ones at 172 and 180. This date takes 64–71.
            lstRec.Include(new cFixLenElement("08", "FK30109", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 64, 8)); //Referral Received Date
            // Single Alpha byte at 72, followed immediately by the retired byte at 73.
            lstRec.Include(new cFixLenElement("09", "FK30110", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 72, 1)); //Referral Received Indicator
            // Retired is a data-type value passed like any other. The entry still has its key and
            // its byte at 73, and its width counts toward the 1548 total like every other Retired
            // entry below.
            lstRec.Include(new cFixLenElement("10", "FK30402", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 73, 1)); //Admit/Arrival source code ***
            // Twelve bytes at 74–85 through the short constructor overload, Right-justified.
            lstRec.Include(new cFixLenElement("11", "FK30403", 1, eFileElementJustification.Right, 74, 12)); //Access Number ***
            // Three bytes at 86–88, Zero-filled and Right-justified Numeric.
            lstRec.Include(new cFixLenElement("12", "FK30404", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 86, 3)); //Admit Cat
            // Nine bytes at 89–97. This Numeric field is Left-justified with Space fill, so
            // alignment is set per field and does not follow from the data type.
            lstRec.Include(new cFixLenElement("13", "FK30405", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 89, 9)); //Requested Location ***
            // Single Alpha byte at 98, just before the eleven-byte field at 99.
            lstRec.Include(new cFixLenElement("14", "FK30202", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 98, 1)); //Priority
            // Eleven bytes at 99–109, AlphaNumeric but Zero-filled and Right-justified, the same
            // settings as the 15-byte DBN fields further down.
            lstRec.Include(new cFixLenElement("15", "FK30203", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 99, 11)); //DAD Code
            // Six one-byte fields sit back to back from 110 to 115, each starting one past the
            // previous. Widening any of them would push the date at 116 off its position unless
            // every later start is moved too.
            lstRec.Include(new cFixLenElement("16", "FK30111", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 110, 1)); //Leave of Absence
            lstRec.Include(new cFixLenElement("17", "FK30112", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 111, 1)); //Program Leave Care Code ***
            // A Retired one-byte field at 112 sits in the middle of this single-byte run. It keeps
            // the run contiguous, so the Numeric fields at 113–115 stay where they are.
            lstRec.Include(new cFixLenElement("18", "FK30406", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 112, 1)); //Admit to non-hosp sub-acute flag ***
            lstRec.Include(new cFixLenElement("19", "FK30407", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 113, 1)); //CCRS Care Request Type***
            lstRec.Include(new cFixLenElement("20", "FK30408", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 114, 1)); //CCRS Care Level***
            lstRec.Include(new cFixLenElement("21", "FK30113", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 115, 1)); //Prev Cct***
            // A date at 116–123 followed by its time at 124–127. The same date-then-time pattern
            // repeats for triage at 128/136, separation at 141/149 and physician received at
            // 153/161.
            lstRec.Include(new cFixLenElement("22", "FK30204", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 116, 8)); //ED DAD Start Date ***
            lstRec.Include(new cFixLenElement("23", "FK30205", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 124, 4)); //ED DAD Start Time ***
            lstRec.Include(new cFixLenElement("24", "FK30206", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 128, 8)); //Triage Date
            lstRec.Include(new cFixLenElement("25", "FK30207", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 136, 4)); //Triage Time
            // One-byte Numeric status at 140, placed between the triage time ending at 139 and the
            // separation date at 141.
            lstRec.Include(new cFixLenElement("26", "FK30209", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 140, 1)); //SEP Status
            lstRec.Include(new cFixLenElement("27", "FK30210", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 141, 8)); //SEP Date
            lstRec.Include(new cFixLenElement("28", "FK30211", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 149, 4)); //SEP Time
            lstRec.Include(new cFixLenElement("29", "FK30502", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 153, 8)); //Physician Received Date
            lstRec.Include(new cFixLenElement("30", "FK30503", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 161, 4)); //Physician Received Time
            // A two-byte Numeric field at 165–166 and a five-byte AlphaNumeric code at 167–171.
            // The two fields share neither key nor occurrence and are linked only by position.
            lstRec.Include(new cFixLenElement("31", "FK30212", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 165, 2)); //Person Imaged Interval
            lstRec.Include(new cFixLenElement("32", "FK30213", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 167, 5)); //Person Imaged Code
            // The retired date and time take 172–183, twelve bytes that still count toward the
            // total. The field at 184–185 after them is not retired.
            lstRec.Include(new cFixLenElement("33", "FK30505", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 172, 8)); //Level of Care Date ***
            lstRec.Include(new cFixLenElement("34", "FK30506", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 180, 4)); //Level of Care Time***
            // Two-byte Numeric at 184–185, ending just before the two keyless retired entries.
            lstRec.Include(new cFixLenElement("35", "FK30409", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 184, 2)); //Level of Care***
            // This entry and the next have an empty key and the Retired type. They keep bytes
            // 186–197 described. Because starts are explicit, removing them would leave those
            // twelve bytes uncovered rather than shift the later fields.
            lstRec.Include(new cFixLenElement("36", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 186, 8)); //Admit Arrival Date 
            lstRec.Include(new cFixLenElement("37", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 194, 4)); //Admit Arrival Time
            // Two bytes at 198–199. The five-byte AlphaNumeric after it ends at 204, which closes
            // the single-occurrence fields before the first repeating group.
            lstRec.Include(new cFixLenElement("38", "FK30302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 198, 2)); //Attending
            lstRec.Include(new cFixLenElement("39", "FK30303", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 200, 5)); //Service
            // First of eight repeating groups of three fields: a 1-byte reason code, a 5-byte
            // Zero-filled Right-justified OTD and a 15-byte Zero-filled DBN, 21 bytes per group.
            // Group n starts at 205 + 21 × (n − 1), so for n = 8 that is 205 + 147 = 352, which
            // matches the 40h entry. Every group reuses keys FK30603, FK30605 and FK30604, and
            // only the occurrence number and starts change.
            lstRec.Include(new cFixLenElement("40a", "FK30603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 205, 1)); //Over Ride Reason Code
            // Within a group, the OTD always starts one byte after the group start and the DBN six
            // bytes after it. Here that is 206 and 211.
            lstRec.Include(new cFixLenElement("41a", "FK30605", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 206, 5)); //OTD
            // Fifteen bytes at 211–225, AlphaNumeric with Zero fill and Right justification. This
            // is the widest field in the group and the reason the group is 21 bytes.
            lstRec.Include(new cFixLenElement("42a", "FK30604", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 211, 15)); //DBN
            // Occurrence 2 of the same three keys begins at 226, which is 205 + 21.
            lstRec.Include(new cFixLenElement("40b", "FK30603", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 226, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41b", "FK30605", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 227, 5)); //OTD
            lstRec.Include(new cFixLenElement("42b", "FK30604", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 232, 15)); //DBN
            // Occurrence 3 begins at 205 + 21 × 2 = 247.
            lstRec.Include(new cFixLenElement("40c", "FK30603", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 247, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41c", "FK30605", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 248, 5)); //OTD
            lstRec.Include(new cFixLenElement("42c", "FK30604", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 253, 15)); //DBN
            // Occurrence 4 begins at 205 + 21 × 3 = 268.
            lstRec.Include(new cFixLenElement("40d", "FK30603", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 268, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41d", "FK30605", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 269, 5)); //OTD
            lstRec.Include(new cFixLenElement("42d", "FK30604", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 274, 15)); //DBN
            // Occurrence 5 begins at 205 + 21 × 4 = 289.
            lstRec.Include(new cFixLenElement("40e", "FK30603", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 289, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41e", "FK30605", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 290, 5)); //OTD
            lstRec.Include(new cFixLenElement("42e", "FK30604", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 295, 15)); //DBN
            // Occurrence 6 begins at 205 + 21 × 5 = 310.
            lstRec.Include(new cFixLenElement("40f", "FK30603", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 310, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41f", "FK30605", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 311, 5)); //OTD
            lstRec.Include(new cFixLenElement("42f", "FK30604", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 316, 15)); //DBN
            // Occurrence 7 begins at 205 + 21 × 6 = 331.
            lstRec.Include(new cFixLenElement("40g", "FK30603", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 331, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41g", "FK30605", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 332, 5)); //OTD
            lstRec.Include(new cFixLenElement("42g", "FK30604", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 337, 15)); //DBN
            // Occurrence 8 is the last group, ending at 352 + 21 − 1 = 372, so the separation
            // pairs begin at 373.
            lstRec.Include(new cFixLenElement("40h", "FK30603", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 352, 1)); //Over Ride Reason Code
            lstRec.Include(new cFixLenElement("41h", "FK30605", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 353, 5)); //OTD
            lstRec.Include(new cFixLenElement("42h", "FK30604", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 358, 15)); //DBN
            // Ten repeating pairs of a 1-byte Alpha code and a 7-byte Left-justified AlphaNumeric
            // field, 8 bytes per pair, running 373–452. The first pair uses ids 43 and 44, and the
            // later pairs use 43a–43i with 45a–45i. The occurrence number runs 1 to 10 across all
            // of them, so the id letter is one behind the occurrence: 43a is occurrence 2.
            lstRec.Include(new cFixLenElement("43", "FK30703", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 373, 1)); //Manner of Separation
            // Seven bytes at 374–380, Left-justified. Every pair below keeps this same width and
            // justification.
            lstRec.Include(new cFixLenElement("44", "FK30704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 374, 7)); //Condition of Discharge                   
            // Occurrence 2 starts at 373 + 8 = 381.
            lstRec.Include(new cFixLenElement("43a", "FK30703", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 381, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45a", "FK30704", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 382, 7)); //Condition of Discharge
            lstRec.Include(new cFixLenElement("43b", "FK30703", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 389, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45b", "FK30704", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 390, 7)); //Condition of Discharge
            // Occurrence 4 starts at 373 + 8 × 3 = 397.
            lstRec.Include(new cFixLenElement("43c", "FK30703", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 397, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45c", "FK30704", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 398, 7)); //Condition of Discharge
            lstRec.Include(new cFixLenElement("43d", "FK30703", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 405, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45d", "FK30704", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 406, 7)); //Condition of Discharge
            // Occurrence 6 starts at 373 + 8 × 5 = 413.
            lstRec.Include(new cFixLenElement("43e", "FK30703", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 413, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45e", "FK30704", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 414, 7)); //Condition of Discharge
            lstRec.Include(new cFixLenElement("43f", "FK30703", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 421, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45f", "FK30704", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 422, 7)); //Condition of Discharge
            // Occurrence 8 starts at 373 + 8 × 7 = 429.
            lstRec.Include(new cFixLenElement("43g", "FK30703", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 429, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45g", "FK30704", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 430, 7)); //Condition of Discharge
            lstRec.Include(new cFixLenElement("43h", "FK30703", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 437, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45h", "FK30704", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 438, 7)); //Condition of Discharge
            // Occurrence 10 ends at 445 + 8 − 1 = 452, right before the first service group at
            // 453.
            lstRec.Include(new cFixLenElement("43i", "FK30703", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 445, 1)); //Manner of Separation
            lstRec.Include(new cFixLenElement("45i", "FK30704", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 446, 7)); //Condition of Discharge         
            // First of ten repeating service groups of eight fields, 28 bytes each. A group holds
            // a 10-byte code through the short constructor, three 2-byte codes, a 4-byte
            // Zero-filled OTD, a 2-byte Numeric code, a 1-byte Alpha code and a 5-byte code. Group
            // n starts at 453 + 28 × (n − 1), so for n = 10 that is 453 + 252 = 705, which matches
            // 47i. The first group uses ids 46, 48–52, 55 and 56, later groups use 47a–56i, and
            // occurrences run 1 to 10.
            lstRec.Include(new cFixLenElement("46", "FK30806", 1, eFileElementJustification.Left, 453, 10)); //rancaliative code  ***                                    
            // The three 2-byte codes at offsets 10, 12 and 14 inside each group are Left-justified
            // AlphaNumeric with Space fill. Here they take 463–468.
            lstRec.Include(new cFixLenElement("48", "FK30808", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 463, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49", "FK30809", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 465, 2)); //intervention code 06  
            lstRec.Include(new cFixLenElement("50", "FK30810", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 467, 2)); //intervention code 09 
            // The OTD sits 16 bytes after the group start (10 + 2 + 2 + 2). That gives 453 + 16 =
            // 469 here and 481 + 16 = 497 in occurrence 2. It is four bytes, Zero-filled and
            // Right-justified.
            lstRec.Include(new cFixLenElement("51", "FK30822", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 469, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52", "FK30811", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 473, 2)); //service_cluster_code
            // A one-byte Alpha field at offset 22 in the group, followed by the five-byte code
            // that closes the group.
            lstRec.Include(new cFixLenElement("55", "FK30814", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 475, 1)); //day_eve_night_code
            // Last field of the group, at 476–480. 476 + 5 = 481 is where occurrence 2 begins.
            lstRec.Include(new cFixLenElement("56", "FK30815", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 476, 5)); //Scheid **** 
            // Occurrence 2 of the service group starts at 453 + 28 = 481. Like every group's first
            // field, it uses the short constructor overload with Left justification.
            lstRec.Include(new cFixLenElement("47a", "FK30806", 2, eFileElementJustification.Left, 481, 10)); //rancaliative code   ***                                   
            lstRec.Include(new cFixLenElement("48a", "FK30808", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 491, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49a", "FK30809", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 493, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50a", "FK30810", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 495, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51a", "FK30822", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 497, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52a", "FK30811", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 501, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55a", "FK30814", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 503, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56a", "FK30815", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 504, 5)); //Scheid**** 
            // Occurrence 3 starts at 453 + 28 × 2 = 509.
            lstRec.Include(new cFixLenElement("47b", "FK30806", 3, eFileElementJustification.Left, 509, 10)); //rancaliative code    **
            lstRec.Include(new cFixLenElement("48b", "FK30808", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 519, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49b", "FK30809", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 521, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50b", "FK30810", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 523, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51b", "FK30822", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 525, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52b", "FK30811", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 529, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55b", "FK30814", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 531, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56b", "FK30815", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 532, 5)); //Scheid**** 
            // Occurrence 4 starts at 453 + 28 × 3 = 537.
            lstRec.Include(new cFixLenElement("47c", "FK30806", 4, eFileElementJustification.Left, 537, 10)); //rancaliative code  **
            lstRec.Include(new cFixLenElement("48c", "FK30808", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 547, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49c", "FK30809", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 549, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50c", "FK30810", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 551, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51c", "FK30822", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 553, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52c", "FK30811", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 557, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55c", "FK30814", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 559, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56c", "FK30815", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 560, 5)); //Scheid**** 
            // Occurrence 5 starts at 453 + 28 × 4 = 565.
            lstRec.Include(new cFixLenElement("47d", "FK30806", 5, eFileElementJustification.Left, 565, 10)); //rancaliative code  **
            lstRec.Include(new cFixLenElement("48d", "FK30808", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 575, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49d", "FK30809", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 577, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50d", "FK30810", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 579, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51d", "FK30822", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 581, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52d", "FK30811", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 585, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55d", "FK30814", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 587, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56d", "FK30815", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 588, 5)); //Scheid**** 
            // Occurrence 6 starts at 453 + 28 × 5 = 593.
            lstRec.Include(new cFixLenElement("47e", "FK30806", 6, eFileElementJustification.Left, 593, 10)); //rancaliative code      **
            lstRec.Include(new cFixLenElement("48e", "FK30808", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 603, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49e", "FK30809", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 605, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50e", "FK30810", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 607, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51e", "FK30822", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 609, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52e", "FK30811", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 613, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55e", "FK30814", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 615, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56e", "FK30815", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 616, 5)); //Scheid**** 
            // Occurrence 7 starts at 453 + 28 × 6 = 621.
            lstRec.Include(new cFixLenElement("47f", "FK30806", 7, eFileElementJustification.Left, 621, 10)); //rancaliative code   **
            lstRec.Include(new cFixLenElement("48f", "FK30808", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 631, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49f", "FK30809", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 633, 2)); //intervention code 06
            lstRec.Include(new cFixLenElement("50f", "FK30810", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 635, 2)); //intervention code 09
            lstRec.Include(new cFixLenElement("51f", "FK30822", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 637, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52f", "FK30811", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 641, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55f", "FK30814", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 643, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56f", "FK30815", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 644, 5)); //Scheid**** 
            // Occurrence 8 starts at 453 + 28 × 7 = 649.
            lstRec.Include(new cFixLenElement("47g", "FK30806", 8, eFileElementJustification.Left, 649, 10)); //rancaliative code  **
            lstRec.Include(new cFixLenElement("48g", "FK30808", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 659, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49g", "FK30809", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 661, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50g", "FK30810", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 663, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51g", "FK30822", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 665, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52g", "FK30811", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 669, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55g", "FK30814", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 671, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56g", "FK30815", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 672, 5)); //Scheid**** 
            // Occurrence 9 starts at 453 + 28 × 8 = 677.
            lstRec.Include(new cFixLenElement("47h", "FK30806", 9, eFileElementJustification.Left, 677, 10)); //rancaliative code   **
            lstRec.Include(new cFixLenElement("48h", "FK30808", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 687, 2)); //intervention code 03 
            lstRec.Include(new cFixLenElement("49h", "FK30809", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 689, 2)); //intervention code 06 
            lstRec.Include(new cFixLenElement("50h", "FK30810", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 691, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51h", "FK30822", 9, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 693, 4)); //service_date_otd
            lstRec.Include(new cFixLenElement("52h", "FK30811", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 697, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55h", "FK30814", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 699, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56h", "FK30815", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 700, 5)); //Scheid**** 
            // Occurrence 10 starts at 705 and ends at 705 + 28 − 1 = 732, so the next field starts
            // at 733.
            lstRec.Include(new cFixLenElement("47i", "FK30806", 10, eFileElementJustification.Left, 705, 10)); //rancaliative code    **
            lstRec.Include(new cFixLenElement("48i", "FK30808", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 715, 2)); //intervention code 03
            lstRec.Include(new cFixLenElement("49i", "FK30809", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 717, 2)); //intervention code 06
            lstRec.Include(new cFixLenElement("50i", "FK30810", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 719, 2)); //intervention code 09 
            lstRec.Include(new cFixLenElement("51i", "FK30822", 10, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 721, 4)); //service_date_otd 
            lstRec.Include(new cFixLenElement("52i", "FK30811", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 725, 2)); //service_cluster_code
            lstRec.Include(new cFixLenElement("55i", "FK30814", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 727, 1)); //day_eve_night_code
            lstRec.Include(new cFixLenElement("56i", "FK30815", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 728, 5)); //Scheid**** 
            // Five one-byte entries for a single key, occurrences 1–5, at 733–737. This key
            // repeats only five times, unlike the ten-occurrence blocks on either side.
            lstRec.Include(new cFixLenElement("53a", "FK30813", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 733, 1)); //Nacrsprior Trust In
            lstRec.Include(new cFixLenElement("53b", "FK30813", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 734, 1)); //Nacrsprior Trust_In
            lstRec.Include(new cFixLenElement("53c", "FK30813", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 735, 1)); //Nacrsprior Trust_In
            lstRec.Include(new cFixLenElement("53d", "FK30813", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 736, 1)); //Nacrsprior Trust_In
            lstRec.Include(new cFixLenElement("53e", "FK30813", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 737, 1)); //Nacrsprior Trust_In
            // A Retired single byte at 738 keeps the run of one-byte fields contiguous from 733
            // through 745.
            lstRec.Include(new cFixLenElement("54", "FK32104", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 738, 1)); //Physician Obs Flag   
            // Seven one-byte Alpha fields at 739–745, each with its own key and occurrence 1.
            lstRec.Include(new cFixLenElement("57", "FK30902", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 739, 1)); //Uninsured Service Code
            lstRec.Include(new cFixLenElement("58", "FK30903", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 740, 1)); //Accident Type Code
            lstRec.Include(new cFixLenElement("59", "FK30907", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 741, 1)); //Hazardous Encounter Code
            lstRec.Include(new cFixLenElement("60", "FK30911", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 742, 1)); //Probable Payer Code
            lstRec.Include(new cFixLenElement("61", "FK30915", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 743, 1)); //Probable Payer Known Indicator
            lstRec.Include(new cFixLenElement("62", "FK30919", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 744, 1)); //Probable Payment Source
            lstRec.Include(new cFixLenElement("63", "FK30923", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 745, 1)); //Probable Payer Source Indicator
            // Ten two-byte Numeric fields, all Zero-filled and Right-justified, from 746 to 765.
            // Each starts two bytes after the previous one, so the tenth is at 746 + 2 × 9 = 764.
            lstRec.Include(new cFixLenElement("64", "FK30905", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 746, 2)); //Probable Payment Percent
            lstRec.Include(new cFixLenElement("65", "FK30909", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 748, 2)); //Injury Percent
            lstRec.Include(new cFixLenElement("66", "FK30913", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 750, 2)); //Hazard Percent
            lstRec.Include(new cFixLenElement("67", "FK30917", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 752, 2)); //Probable Payment Percent Indicator
            lstRec.Include(new cFixLenElement("68", "FK30921", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 754, 2)); //Probable Payer Accept Indicator
            // The last six of the two-byte run, at 756–765, use keys in the FK310xx range while
            // the ones before use FK309xx. Position, not key, decides where they sit.
            lstRec.Include(new cFixLenElement("69", "FK31002", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 756, 2)); //Consultation Category
            lstRec.Include(new cFixLenElement("70", "FK31003", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 758, 2)); //SURG DAD SER LOCATION-1
            lstRec.Include(new cFixLenElement("71", "FK31004", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 760, 2)); //SURG DAD SER LOCATION-2
            lstRec.Include(new cFixLenElement("72", "FK31005", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 762, 2)); //SURG DAD SER LOCATION-3
            lstRec.Include(new cFixLenElement("73", "FK31007", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 764, 2)); //timing indicator***
            // An 8-byte date at 766–773, the last single-occurrence field before the cost block.
            lstRec.Include(new cFixLenElement("74", "FK31010", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 766, 8)); //Date of Clinical Study***					 
            // Ten cost fields share one key with occurrences 1–10. The first nine are 19 bytes
            // each and start at 774 + 19 × (n − 1), so the ninth is at 926. All ten are Numeric
            // with Space fill and Left justification, unlike the Zero-filled, Right-justified
            // numeric fields elsewhere.
            lstRec.Include(new cFixLenElement("75a", "FK31103", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 774, 19)); //COST
            lstRec.Include(new cFixLenElement("75b", "FK31103", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 793, 19)); //COST                                      
            lstRec.Include(new cFixLenElement("75c", "FK31103", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 812, 19)); //COST                                      
            lstRec.Include(new cFixLenElement("75d", "FK31103", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 831, 19)); //COST                                       
            // Occurrence 5 starts at 774 + 19 × 4 = 850.
            lstRec.Include(new cFixLenElement("75e", "FK31103", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 850, 19)); //COST                                      
            lstRec.Include(new cFixLenElement("75f", "FK31103", 6, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 869, 19)); //COST                                      
            lstRec.Include(new cFixLenElement("75g", "FK31103", 7, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 888, 19)); //COST                                      
            lstRec.Include(new cFixLenElement("75h", "FK31103", 8, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 907, 19)); //COST                                       
            lstRec.Include(new cFixLenElement("75i", "FK31103", 9, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 926, 19)); //COST                                       
            // This tenth cost field is 24 bytes instead of 19. The diagnosis block therefore
            // starts at 945 + 24 = 969, not 964.
            lstRec.Include(new cFixLenElement("75j", "FK31103", 10, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 945, 24)); //COST      
            // First of five diagnosis groups. Each is a 3-byte Numeric field followed by 24
            // one-byte entries through the short constructor, 27 bytes per group. Group n starts
            // at 969 + 27 × (n − 1), so for n = 5 that is 969 + 108 = 1077, which matches 145e.
            // The one-byte keys jump from FK31220 to FK31223, so they cannot be produced from a
            // simple counter.
            lstRec.Include(new cFixLenElement("145a", "FK31203", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 969, 3)); //Diagnosis Type***                       
            // The 24 one-byte entries take 972–995, each with its own key and all sharing this
            // group's occurrence number.
            lstRec.Include(new cFixLenElement("146a", "FK31204", 1, eFileElementJustification.Right, 972, 1)); //Diagnosis Code ***
            lstRec.Include(new cFixLenElement("147a", "FK31205", 1, eFileElementJustification.Right, 973, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("148a", "FK31206", 1, eFileElementJustification.Right, 974, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("149a", "FK31207", 1, eFileElementJustification.Right, 975, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("150a", "FK31208", 1, eFileElementJustification.Right, 976, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("151a", "FK31209", 1, eFileElementJustification.Right, 977, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("152a", "FK31210", 1, eFileElementJustification.Right, 978, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("153a", "FK31211", 1, eFileElementJustification.Right, 979, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("154a", "FK31212", 1, eFileElementJustification.Right, 980, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("155a", "FK31213", 1, eFileElementJustification.Right, 981, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("156a", "FK31214", 1, eFileElementJustification.Right, 982, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("157a", "FK31215", 1, eFileElementJustification.Right, 983, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("158a", "FK31216", 1, eFileElementJustification.Right, 984, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("159a", "FK31217", 1, eFileElementJustification.Right, 985, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("160a", "FK31218", 1, eFileElementJustification.Right, 986, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("161a", "FK31219", 1, eFileElementJustification.Right, 987, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("162a", "FK31220", 1, eFileElementJustification.Right, 988, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("163a", "FK31223", 1, eFileElementJustification.Right, 989, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("164a", "FK31224", 1, eFileElementJustification.Right, 990, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("165a", "FK31225", 1, eFileElementJustification.Right, 991, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("166a", "FK31226", 1, eFileElementJustification.Right, 992, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("167a", "FK31227", 1, eFileElementJustification.Right, 993, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("168a", "FK31228", 1, eFileElementJustification.Right, 994, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("169a", "FK31229", 1, eFileElementJustification.Right, 995, 1)); //Diagnosis Code***
            // Occurrence 2 starts at 969 + 27 = 996, and its one-byte entries run 999–1022.
            lstRec.Include(new cFixLenElement("145b", "FK31203", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 996, 3)); //Diagnosis Type***         
            lstRec.Include(new cFixLenElement("146b", "FK31204", 2, eFileElementJustification.Right, 999, 1)); //Diagnosis Code***
            lstRec.Include(new cFixLenElement("147b", "FK31205", 2, eFileElementJustification.Right, 1000, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("148b", "FK31206", 2, eFileElementJustification.Right, 1001, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("149b", "FK31207", 2, eFileElementJustification.Right, 1002, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("150b", "FK31208", 2, eFileElementJustification.Right, 1003, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("151b", "FK31209", 2, eFileElementJustification.Right, 1004, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("152b", "FK31210", 2, eFileElementJustification.Right, 1005, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("153b", "FK31211", 2, eFileElementJustification.Right, 1006, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("154b", "FK31212", 2, eFileElementJustification.Right, 1007, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("155b", "FK31213", 2, eFileElementJustification.Right, 1008, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("156b", "FK31214", 2, eFileElementJustification.Right, 1009, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("157b", "FK31215", 2, eFileElementJustification.Right, 1010, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("158b", "FK31216", 2, eFileElementJustification.Right, 1011, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("159b", "FK31217", 2, eFileElementJustification.Right, 1012, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("160b", "FK31218", 2, eFileElementJustification.Right, 1013, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("161b", "FK31219", 2, eFileElementJustification.Right, 1014, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("162b", "FK31220", 2, eFileElementJustification.Right, 1015, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("163b", "FK31223", 2, eFileElementJustification.Right, 1016, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("164b", "FK31224", 2, eFileElementJustification.Right, 1017, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("165b", "FK31225", 2, eFileElementJustification.Right, 1018, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("166b", "FK31226", 2, eFileElementJustification.Right, 1019, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("167b", "FK31227", 2, eFileElementJustification.Right, 1020, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("168b", "FK31228", 2, eFileElementJustification.Right, 1021, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("169b", "FK31229", 2, eFileElementJustification.Right, 1022, 1)); //Diagnosis Code
            // Occurrence 3 starts at 969 + 54 = 1023, with entries at 1026–1049.
            lstRec.Include(new cFixLenElement("145c", "FK31203", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1023, 3)); //Diagnosis Type ***          
            lstRec.Include(new cFixLenElement("146c", "FK31204", 3, eFileElementJustification.Right, 1026, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("147c", "FK31205", 3, eFileElementJustification.Right, 1027, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("148c", "FK31206", 3, eFileElementJustification.Right, 1028, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("149c", "FK31207", 3, eFileElementJustification.Right, 1029, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("150c", "FK31208", 3, eFileElementJustification.Right, 1030, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("151c", "FK31209", 3, eFileElementJustification.Right, 1031, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("152c", "FK31210", 3, eFileElementJustification.Right, 1032, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("153c", "FK31211", 3, eFileElementJustification.Right, 1033, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("154c", "FK31212", 3, eFileElementJustification.Right, 1034, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("155c", "FK31213", 3, eFileElementJustification.Right, 1035, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("156c", "FK31214", 3, eFileElementJustification.Right, 1036, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("157c", "FK31215", 3, eFileElementJustification.Right, 1037, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("158c", "FK31216", 3, eFileElementJustification.Right, 1038, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("159c", "FK31217", 3, eFileElementJustification.Right, 1039, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("160c", "FK31218", 3, eFileElementJustification.Right, 1040, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("161c", "FK31219", 3, eFileElementJustification.Right, 1041, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("162c", "FK31220", 3, eFileElementJustification.Right, 1042, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("163c", "FK31223", 3, eFileElementJustification.Right, 1043, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("164c", "FK31224", 3, eFileElementJustification.Right, 1044, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("165c", "FK31225", 3, eFileElementJustification.Right, 1045, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("166c", "FK31226", 3, eFileElementJustification.Right, 1046, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("167c", "FK31227", 3, eFileElementJustification.Right, 1047, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("168c", "FK31228", 3, eFileElementJustification.Right, 1048, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("169c", "FK31229", 3, eFileElementJustification.Right, 1049, 1)); //Diagnosis Code
            // Occurrence 4 starts at 969 + 81 = 1050, with entries at 1053–1076.
            lstRec.Include(new cFixLenElement("145d", "FK31203", 4, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1050, 3)); //Diagnosis Type ***                
            lstRec.Include(new cFixLenElement("146d", "FK31204", 4, eFileElementJustification.Right, 1053, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("147d", "FK31205", 4, eFileElementJustification.Right, 1054, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("148d", "FK31206", 4, eFileElementJustification.Right, 1055, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("149d", "FK31207", 4, eFileElementJustification.Right, 1056, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("150d", "FK31208", 4, eFileElementJustification.Right, 1057, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("151d", "FK31209", 4, eFileElementJustification.Right, 1058, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("152d", "FK31210", 4, eFileElementJustification.Right, 1059, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("153d", "FK31211", 4, eFileElementJustification.Right, 1060, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("154d", "FK31212", 4, eFileElementJustification.Right, 1061, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("155d", "FK31213", 4, eFileElementJustification.Right, 1062, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("156d", "FK31214", 4, eFileElementJustification.Right, 1063, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("157d", "FK31215", 4, eFileElementJustification.Right, 1064, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("158d", "FK31216", 4, eFileElementJustification.Right, 1065, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("159d", "FK31217", 4, eFileElementJustification.Right, 1066, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("160d", "FK31218", 4, eFileElementJustification.Right, 1067, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("161d", "FK31219", 4, eFileElementJustification.Right, 1068, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("162d", "FK31220", 4, eFileElementJustification.Right, 1069, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("163d", "FK31223", 4, eFileElementJustification.Right, 1070, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("164d", "FK31224", 4, eFileElementJustification.Right, 1071, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("165d", "FK31225", 4, eFileElementJustification.Right, 1072, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("166d", "FK31226", 4, eFileElementJustification.Right, 1073, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("167d", "FK31227", 4, eFileElementJustification.Right, 1074, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("168d", "FK31228", 4, eFileElementJustification.Right, 1075, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("169d", "FK31229", 4, eFileElementJustification.Right, 1076, 1)); //Diagnosis Code
            // Occurrence 5 starts at 1077, with entries at 1080–1103, where the diagnosis block
            // ends.
            lstRec.Include(new cFixLenElement("145e", "FK31203", 5, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Right, 1077, 3)); //Diagnosis Type ***
            lstRec.Include(new cFixLenElement("146e", "FK31204", 5, eFileElementJustification.Right, 1080, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("147e", "FK31205", 5, eFileElementJustification.Right, 1081, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("148e", "FK31206", 5, eFileElementJustification.Right, 1082, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("149e", "FK31207", 5, eFileElementJustification.Right, 1083, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("150e", "FK31208", 5, eFileElementJustification.Right, 1084, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("151e", "FK31209", 5, eFileElementJustification.Right, 1085, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("152e", "FK31210", 5, eFileElementJustification.Right, 1086, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("153e", "FK31211", 5, eFileElementJustification.Right, 1087, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("154e", "FK31212", 5, eFileElementJustification.Right, 1088, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("155e", "FK31213", 5, eFileElementJustification.Right, 1089, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("156e", "FK31214", 5, eFileElementJustification.Right, 1090, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("157e", "FK31215", 5, eFileElementJustification.Right, 1091, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("158e", "FK31216", 5, eFileElementJustification.Right, 1092, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("159e", "FK31217", 5, eFileElementJustification.Right, 1093, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("160e", "FK31218", 5, eFileElementJustification.Right, 1094, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("161e", "FK31219", 5, eFileElementJustification.Right, 1095, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("162e", "FK31220", 5, eFileElementJustification.Right, 1096, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("163e", "FK31223", 5, eFileElementJustification.Right, 1097, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("164e", "FK31224", 5, eFileElementJustification.Right, 1098, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("165e", "FK31225", 5, eFileElementJustification.Right, 1099, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("166e", "FK31226", 5, eFileElementJustification.Right, 1100, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("167e", "FK31227", 5, eFileElementJustification.Right, 1101, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("168e", "FK31228", 5, eFileElementJustification.Right, 1102, 1)); //Diagnosis Code
            lstRec.Include(new cFixLenElement("169e", "FK31229", 5, eFileElementJustification.Right, 1103, 1)); //Diagnosis Code
            // A run of single-occurrence fields of mixed widths fills 1104–1153. Each start is the
            // previous start plus its width: 1104 + 1 = 1105, 1105 + 2 = 1107, 1107 + 1 = 1108.
            lstRec.Include(new cFixLenElement("97", "FK30410", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1104, 1)); //Incoming CIHI Start Date Type                                  
            // Two-byte Alpha at 1105–1106, between two Retired single bytes.
            lstRec.Include(new cFixLenElement("98", "FK30411", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1105, 2)); //Incoming CIHI Start Location
            lstRec.Include(new cFixLenElement("99", "FK30412", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1107, 1)); //Incoming CIHI Start Day Major
            lstRec.Include(new cFixLenElement("100", "FK30413", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1108, 2)); //Incoming CIHI Start Minor Service
            // Two 2-byte Left-justified fields through the short overload take 1110–1113.
            lstRec.Include(new cFixLenElement("101", "FK30414", 1, eFileElementJustification.Left, 1110, 2)); //Outgoing CIHI Start Location***
            lstRec.Include(new cFixLenElement("102", "FK30415", 1, eFileElementJustification.Left, 1112, 2)); //Outgoing CIHI Start Major***
            // Retired with an empty key, still holding three bytes at 1114–1116.
            lstRec.Include(new cFixLenElement("103", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1114, 3)); //Reporting Physician
            // An 8-byte date at 1117–1124 that is not part of any date/time pair.
            lstRec.Include(new cFixLenElement("104", "FK30304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1117, 8)); //Date of Death
            // Two AlphaNumeric codes, two bytes at 1125–1126 and four bytes at 1127–1130, both
            // keyed in the FK380xx range.
            lstRec.Include(new cFixLenElement("105", "FK38007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1125, 2)); //Source location type
            lstRec.Include(new cFixLenElement("106", "FK38005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1127, 4)); //Source facility type
            // This is the only entry in the layout with the NoZero fill format: a 9-byte
            // Right-justified AlphaNumeric field at 1131–1139.
            lstRec.Include(new cFixLenElement("107", "FK38008", 1, eFileElementFormat.NoZero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1131, 9)); //Source Location Reporting ID
            // Two bytes at 1140–1141, Left-justified.
            lstRec.Include(new cFixLenElement("108", "FK30416", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1140, 2)); //Discharging Pstc Code
            // Occurrence 1 of the request date and time keys, at 1142–1153. The nine pairs below
            // reuse the same two keys as occurrences 2–10, 12 bytes apart. The k-th pair starts at
            // 1154 + 12 × (k − 1), so 111i, the ninth, is at 1154 + 96 = 1250.
            lstRec.Include(new cFixLenElement("109", "FK30804", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1142, 8)); //Request date
            lstRec.Include(new cFixLenElement("110", "FK30805", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1150, 4)); //Request time
            // Occurrence 2 of FK30804 and FK30805 starts at 1154. The id letter a goes with
            // occurrence 2, so letter and occurrence are one apart throughout this block.
            lstRec.Include(new cFixLenElement("111a", "FK30804", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1154, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112a", "FK30805", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1162, 4)); //Consult Request Time
            lstRec.Include(new cFixLenElement("111b", "FK30804", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1166, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112b", "FK30805", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1174, 4)); //Consult Request Time
            // Occurrence 4 starts at 1154 + 12 × 2 = 1178.
            lstRec.Include(new cFixLenElement("111c", "FK30804", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1178, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112c", "FK30805", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1186, 4)); //Consult Request Time
            lstRec.Include(new cFixLenElement("111d", "FK30804", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1190, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112d", "FK30805", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1198, 4)); //Consult Request Time
            // Occurrence 6 starts at 1154 + 12 × 4 = 1202.
            lstRec.Include(new cFixLenElement("111e", "FK30804", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1202, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112e", "FK30805", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1210, 4)); //Consult Request Time
            lstRec.Include(new cFixLenElement("111f", "FK30804", 7, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1214, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112f", "FK30805", 7, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1222, 4)); //Consult Request Time
            // Occurrence 8 starts at 1154 + 12 × 6 = 1226.
            lstRec.Include(new cFixLenElement("111g", "FK30804", 8, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1226, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112g", "FK30805", 8, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1234, 4)); //Consult Request Time
            lstRec.Include(new cFixLenElement("111h", "FK30804", 9, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1238, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112h", "FK30805", 9, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1246, 4)); //Consult Request Time
            // Occurrence 10 ends at 1250 + 12 − 1 = 1261.
            lstRec.Include(new cFixLenElement("111i", "FK30804", 10, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1250, 8)); //Consult request date
            lstRec.Include(new cFixLenElement("112i", "FK30805", 10, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1258, 4)); //Consult Request Time   
            // Two Retired entries with empty keys, 7 bytes each, cover 1262–1275. Neither can be
            // removed without leaving those bytes undescribed.
            lstRec.Include(new cFixLenElement("OOG", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1262, 7));
            lstRec.Include(new cFixLenElement("113", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 1269, 7)); //Surgical Start Time
            // Four date/time pairs of 12 bytes each run from 1276 to 1323: 1276, 1288, 1300 and
            // 1312.
            lstRec.Include(new cFixLenElement("114", "FK30305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1276, 8)); //Birth date
            lstRec.Include(new cFixLenElement("115", "FK30306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1284, 4)); //Explicit Birth Time
            lstRec.Include(new cFixLenElement("116", "FK30307", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1288, 8)); //Discharge Date
            lstRec.Include(new cFixLenElement("117", "FK30308", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1296, 4)); //Discharge Time
            lstRec.Include(new cFixLenElement("118", "FK30214", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1300, 8)); //Ama Date
            lstRec.Include(new cFixLenElement("119", "FK30215", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1308, 4)); //Ama Time
            // This pair follows the same 8 + 4 shape at 1312–1323, with Date then Time types as
            // declared.
            lstRec.Include(new cFixLenElement("120", "FK30216", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1312, 8)); //Out of Area Offered
            lstRec.Include(new cFixLenElement("121", "FK30217", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1320, 4)); //Out of Area Refused
            // One-byte Numeric status at 1324, followed by two date/time pairs at 1325–1336 and
            // 1337–1348.
            lstRec.Include(new cFixLenElement("122", "FK31302", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1324, 1)); //Pre Cl Sidx Status
            lstRec.Include(new cFixLenElement("123", "FK31303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1325, 8)); //Pre triage date 
            lstRec.Include(new cFixLenElement("124", "FK31304", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1333, 4)); //Pre triage time
            lstRec.Include(new cFixLenElement("125", "FK31305", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1337, 8)); //Pre physician date
            lstRec.Include(new cFixLenElement("126", "FK31306", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1345, 4)); //Pre physician time
            // Ten one-byte Alpha entries for one key, occurrences 1–10, at 1349–1358. The ids run
            // 127, 127a … 127i, so the letter is again one behind the occurrence.
            lstRec.Include(new cFixLenElement("127", "FK30706", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1349, 1)); //Outcome                
            lstRec.Include(new cFixLenElement("127a", "FK30706", 2, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1350, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127b", "FK30706", 3, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1351, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127c", "FK30706", 4, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1352, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127d", "FK30706", 5, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1353, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127e", "FK30706", 6, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1354, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127f", "FK30706", 7, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1355, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127g", "FK30706", 8, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1356, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127h", "FK30706", 9, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1357, 1)); //Outcome                    
            lstRec.Include(new cFixLenElement("127i", "FK30706", 10, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1358, 1)); //Outcome
            // Two one-byte Numeric fields at 1359 and 1360.
            lstRec.Include(new cFixLenElement("128", "FK30508", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1359, 1)); //Mode of Payment
            lstRec.Include(new cFixLenElement("129", "FK30509", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1360, 1)); //Mode of Discharge
            // Occurrence 1 of the movement group: a date, a time and a 5-byte Zero-filled OTD, 17
            // bytes at 1361–1377. Occurrences 2 and 3 of the same three keys sit further on at
            // 1425 and 1442, after other fields, so the repeats of this group are not adjacent.
            lstRec.Include(new cFixLenElement("130a", "FK31503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1361, 8)); //Patient Movement date                    
            lstRec.Include(new cFixLenElement("131a", "FK31504", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1369, 4)); //Patient Movement Time
            // Five bytes at 1373–1377, Zero-filled and Right-justified like the other OTD fields.
            lstRec.Include(new cFixLenElement("132a", "FK31506", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1373, 5)); //Patient movement OTD
            // Date, time and 5-byte OTD at 1378–1394. This has the same 8 + 4 + 5 shape as a
            // movement group but uses its own keys.
            lstRec.Include(new cFixLenElement("133", "FK30510", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1378, 8)); //Return to Work date
            lstRec.Include(new cFixLenElement("134", "FK30511", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1386, 4)); //Return to Work Time
            lstRec.Include(new cFixLenElement("135", "FK30513", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1390, 5)); //Return to Work OTD
            // Three 3-byte Numeric fields, Left-justified with Space fill: occurrences 1–3 of one
            // key at 1395, 1398 and 1401.
            lstRec.Include(new cFixLenElement("136a", "FK31603", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1395, 3)); //Fiscal period # (for overall deps in ambulatory records)
            lstRec.Include(new cFixLenElement("136b", "FK31603", 2, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1398, 3)); //Fiscal period #
            lstRec.Include(new cFixLenElement("136c", "FK31603", 3, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.Left, 1401, 3)); //Fiscal period #
            // Three 7-byte AlphaNumeric codes, occurrences 1–3 of one key, at 1404, 1411 and 1418,
            // ending at 1424.
            lstRec.Include(new cFixLenElement("137a", "FK31703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1404, 7)); //Access Code                     
            lstRec.Include(new cFixLenElement("137b", "FK31703", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1411, 7)); //Access Code    
            lstRec.Include(new cFixLenElement("137c", "FK31703", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1418, 7)); //Access Code                 
            // Movement occurrences 2 and 3 start at 1425 and 1425 + 17 = 1442, ending at 1458.
            lstRec.Include(new cFixLenElement("130b", "FK31503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1425, 8)); //Patient Movement Date                    
            lstRec.Include(new cFixLenElement("131b", "FK31504", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1433, 4)); //Patient Movement Time
            lstRec.Include(new cFixLenElement("132b", "FK31506", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1437, 5)); //Patient movement OTD
            lstRec.Include(new cFixLenElement("130c", "FK31503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1442, 8)); //Patient Movement Date                    
            lstRec.Include(new cFixLenElement("131c", "FK31504", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1450, 4)); //Patient Movement Time
            lstRec.Include(new cFixLenElement("132c", "FK31506", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1454, 5)); //Patient movement OTD
            // Three date/time pairs of one key pair, 12 bytes each, start at 1459, 1471 and 1483
            // and end at 1494.
            lstRec.Include(new cFixLenElement("143a", "FK31507", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1459, 8)); //Provider requested start date
            lstRec.Include(new cFixLenElement("144a", "FK31508", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1467, 4)); //Provider requested start time
            lstRec.Include(new cFixLenElement("143b", "FK31507", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1471, 8)); //Provider requested start date
            lstRec.Include(new cFixLenElement("144b", "FK31508", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1479, 4)); //Provider requested start time
            lstRec.Include(new cFixLenElement("143c", "FK31507", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1483, 8)); //Provider requested start date
            lstRec.Include(new cFixLenElement("144c", "FK31508", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1491, 4)); //Provider requested start time
            // Four one-byte fields at 1495–1498 and a two-byte Numeric field at 1499–1500. This is
            // the last data before the filler.
            lstRec.Include(new cFixLenElement("138", "FK30218", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1495, 1)); //Out of Area Status
            lstRec.Include(new cFixLenElement("139", "FK30417", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1496, 1)); //Incomplete Triage Indicator
            // One-byte Alpha at 1497, between two one-byte Numeric fields.
            lstRec.Include(new cFixLenElement("140", "FK38011", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 1497, 1)); //contact registry
            lstRec.Include(new cFixLenElement("141", "FK38012", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1498, 1)); //disposition type***
            lstRec.Include(new cFixLenElement("142", "FK38013", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 1499, 2)); //disposition specific
            // The 48-byte filler at 1501–1548 brings the record up to the declared total and
            // carries a key like any other field. If a field before it is widened and the total
            // stays at 1548, the filler's start and width must change so it still ends at 1548.
            lstRec.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1501, 48)); //Filler
            // Returns the filled collection. Every Include above was called in ascending start
            // order, from byte 1 up to the filler at 1501.
            return lstRec;
        }
        #endregion
    }
}
