/*
 * Holds a fixed set of string keys, one per named field, so that other code can refer to a field
 * by a compile-time constant instead of a literal. Every value has the form "FK208" followed by a
 * two-digit group number and a two-digit position. For example, "FK2080304" is group 03, position
 * 04. Named fields use groups 00 to 11. Groups 87, 88 and 89 hold five sets of numbered generic
 * fields. No two constants share a value. Because these are const fields, C# copies each value
 * into any assembly that uses it when that assembly is compiled. Changing a value here therefore
 * has no effect on other assemblies until they are rebuilt.
 */
namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// primary and foriegn key constants for each of the field class
    /// </summary>
    public static class FieldKeysROI
    {
        /// <summary>
        /// Group 00 is the only group whose positions start at 01. It holds just these two keys.
        /// </summary>
        public const string RecordID = "FK2080001";
        public const string IsUserSave = "FK2080002";

        /// <summary>
        /// Group 01 starts at position 02, as do most of the groups that follow. Its positions run
        /// from 02 to 07 with no gaps.
        /// </summary>
        public const string RegionalLink = "FK2080102";
        public const string HospitalLink = "FK2080103";
        public const string SiteNumber = "FK2080104";
        public const string TaxRate1 = "FK2080105";
        public const string TaxRate2 = "FK2080106";
        public const string RequestNumber = "FK2080107";
        /// <summary>
        /// Group 02 runs from position 02 to 09 without gaps. Its digits sit right after "FK208",
        /// so ChartNumber reads as group 02, position 02.
        /// </summary>
        public const string ChartNumber = "FK2080202";
        public const string LastName = "FK2080203";
        public const string FirstName = "FK2080204";
        public const string BirthDate = "FK2080205";
        public const string AgeCode = "FK2080206";
        public const string AgeNumber = "FK2080207";
        public const string Confidential = "FK2080208";
        public const string ROILegalComments = "FK2080209";
        /// <summary>
        /// Group 03 is the largest of the named groups, running from position 02 to 17. The
        /// address, postal code, city, province and country keys appear twice, first as a plain set
        /// at 04 to 08 and then as a billing set at 09 to 13.
        /// </summary>
        public const string RequesterID = "FK2080302";
        public const string RequesterName = "FK2080303";
        public const string RequesterAddress = "FK2080304";
        public const string RequesterPostalCode = "FK2080305";
        public const string RequesterCity = "FK2080306";
        public const string RequesterProvince = "FK2080307";
        public const string RequesterCountry = "FK2080308";
        public const string RequesterBillingAddress = "FK2080309";
        public const string RequesterBillingPostalCode = "FK2080310";
        public const string RequesterBillingCity = "FK2080311";
        public const string RequesterBillingProvince = "FK2080312";
        public const string RequesterBillingCountry = "FK2080313";
        public const string RequesterPhone = "FK2080314";
        public const string RequesterPhoneExt = "FK2080315";
        public const string RequesterFax = "FK2080316";
        public const string RequesterType = "FK2080317";
        /// <summary>
        /// Group 04 starts at position 04, not 02, and then runs without gaps to 13. Any code that
        /// builds these keys from a group and a position must not assume that each group starts at
        /// 02.
        /// </summary>
        public const string RequestReceived = "FK2080404";
        public const string RequestReceivedTime = "FK2080405";
        public const string RequestCoder = "FK2080406";
        public const string RequestMethod = "FK2080407";
        public const string RequestType = "FK2080408";
        public const string RequestChargeable = "FK2080409";
        public const string RequestDuration = "FK2080410";
        public const string RequestUrgency = "FK2080411";
        public const string RequestCostLevel = "FK2080412";
        public const string RequestComments = "FK2080413";
        /// <summary>
        /// Group 05 runs from position 02 to 11 without gaps. Its last four positions hold the
        /// authorization keys.
        /// </summary>
        public const string ContactID = "FK2080502";
        public const string ContactName = "FK2080503";
        public const string ContactEMail = "FK2080504";
        public const string ContactPhone = "FK2080505";
        public const string ContactExtention = "FK2080506";
        public const string ContactFax = "FK2080507";
        public const string AuthorizationRequired = "FK2080508";
        public const string AuthorizationReceived = "FK2080509";
        public const string AuthorizationType = "FK2080510";
        public const string AuthorizationSignedID = "FK2080511";
        /// <summary>
        /// Group 06 opens with a Count key at position 02 and an Occurrence key at 03. Groups 07,
        /// 09 and 11 follow the same pattern. Position 05 has no key here, so ActionType at 04 is
        /// followed directly by ActionDate at 06. Positions cannot be treated as a contiguous
        /// range.
        /// </summary>
        public const string ActionCount = "FK2080602";
        public const string ActionOccurrence = "FK2080603";
        public const string ActionType = "FK2080604";
        public const string ActionDate = "FK2080606";
        public const string ActionTime = "FK2080607";
        public const string ActionCoder = "FK2080608";
        public const string ActionFollowUpDays = "FK2080609";
        public const string ActionNext = "FK2080610";
        public const string ActionComments = "FK2080611";
        /// <summary>
        /// Group 07 again opens with a Count and Occurrence pair. Position 07 is unused, so
        /// DocumentCode at 06 is followed by DocumentComments at 08.
        /// </summary>
        public const string DocumentCount = "FK2080702";
        public const string DocumentOccurrence = "FK2080703";
        public const string DocumentStartDate = "FK2080704";
        public const string DocumentEndDate = "FK2080705";
        public const string DocumentCode = "FK2080706";
        public const string DocumentComments = "FK2080708";
        /// <summary>
        /// Group 08 runs from position 02 to 11 with no gaps and has no Count or Occurrence pair.
        /// </summary>
        public const string SentROIStatus = "FK2080802";
        public const string SentDate = "FK2080803";
        public const string SentTime = "FK2080804";
        public const string SentCoder = "FK2080805";
        public const string SentBy = "FK2080806";
        public const string SentTrackingNumber = "FK2080807";
        public const string SpecialHandling = "FK2080808";
        public const string SentExtensionNoticeRequired = "FK2080809";
        public const string SentExtensionDays = "FK2080810";
        public const string SentComments = "FK2080811";
        /// <summary>
        /// Group 09 opens with a Count and Occurrence pair. Like group 07, it leaves position 07
        /// unused, so ItemCode at 06 is followed by ItemPrice at 08.
        /// </summary>
        public const string ItemCount = "FK2080902";
        public const string ItemOccurrence = "FK2080903";
        public const string ItemSentDate = "FK2080904";
        public const string ItemQuantity = "FK2080905";
        public const string ItemCode = "FK2080906";
        public const string ItemPrice = "FK2080908";
        public const string ItemTaxCode = "FK2080909";
        public const string ItemAmount = "FK2080910";
        public const string ItemComments = "FK2080911";
        /// <summary>
        /// Group 10 is the first group with a two-digit number above 09. The 10 takes both group
        /// digits, which is why the value begins "FK20810" rather than "FK20801". Its positions run
        /// from 02 to 10.
        /// </summary>
        public const string InvoiceNumber = "FK2081002";
        public const string InvoiceDate = "FK2081003";
        public const string InvoiceTime = "FK2081004";
        public const string InvoiceTotal = "FK2081005";
        public const string AccountNumber = "FK2081006";
        public const string GSTNumber = "FK2081007";
        public const string AmountPaid = "FK2081008";
        public const string AmountOwed = "FK2081009";
        public const string DueDate = "FK2081010";
        /// <summary>
        /// Group 11 opens with a Count and Occurrence pair and leaves position 07 unused, so
        /// PaymentMethod at 06 is followed by PaymentAmount at 08. This is the last of the named
        /// groups.
        /// </summary>
        public const string PaymentCount = "FK2081102";
        public const string PaymentOccurrence = "FK2081103";
        public const string PaymentDate = "FK2081104";
        public const string PaymentTime = "FK2081105";
        public const string PaymentMethod = "FK2081106";
        public const string PaymentAmount = "FK2081108";
        public const string PaymentCheque = "FK2081109";
        public const string PaymentComments = "FK2081110";

        /// <summary>
        /// The generic keys come in five sets of thirty, covering field numbers 1 to 5, 6 to 10,
        /// and so on up to 21 to 25. Each set uses the same layout from its starting offset. Dates
        /// take offsets 02 to 06, times 07 to 11, lookups 12 to 16, numbers 17 to 21, texts 22 to
        /// 26 and notes 27 to 31. This first set starts at 8700.
        /// </summary>
        public const string Date1 = "FK2088702";
        public const string Date2 = "FK2088703";
        public const string Date3 = "FK2088704";
        public const string Date4 = "FK2088705";
        public const string Date5 = "FK2088706";
        public const string Time1 = "FK2088707";
        public const string Time2 = "FK2088708";
        public const string Time3 = "FK2088709";
        public const string Time4 = "FK2088710";
        public const string Time5 = "FK2088711";
        public const string LookUp1 = "FK2088712";
        public const string LookUp2 = "FK2088713";
        public const string LookUp3 = "FK2088714";
        public const string LookUp4 = "FK2088715";
        public const string LookUp5 = "FK2088716";
        public const string Number1 = "FK2088717";
        public const string Number2 = "FK2088718";
        public const string Number3 = "FK2088719";
        public const string Number4 = "FK2088720";
        public const string Number5 = "FK2088721";
        public const string Text1 = "FK2088722";
        public const string Text2 = "FK2088723";
        public const string Text3 = "FK2088724";
        public const string Text4 = "FK2088725";
        public const string Text5 = "FK2088726";
        public const string Note1 = "FK2088727";
        public const string Note2 = "FK2088728";
        public const string Note3 = "FK2088729";
        public const string Note4 = "FK2088730";
        public const string Note5 = "FK2088731";

        /// <summary>
        /// The second set shares group 87 with the first but starts 50 positions higher, at 8750.
        /// Date6, for example, is 8750 plus the date offset 02, giving "FK2088752". Positions 32 to
        /// 51 of group 87 have no key.
        /// </summary>
        public const string Date6 = "FK2088752";
        public const string Date7 = "FK2088753";
        public const string Date8 = "FK2088754";
        public const string Date9 = "FK2088755";
        public const string Date10 = "FK2088756";
        public const string Time6 = "FK2088757";
        public const string Time7 = "FK2088758";
        public const string Time8 = "FK2088759";
        public const string Time9 = "FK2088760";
        public const string Time10 = "FK2088761";
        public const string LookUp6 = "FK2088762";
        public const string LookUp7 = "FK2088763";
        public const string LookUp8 = "FK2088764";
        public const string LookUp9 = "FK2088765";
        public const string LookUp10 = "FK2088766";
        public const string Number6 = "FK2088767";
        public const string Number7 = "FK2088768";
        public const string Number8 = "FK2088769";
        public const string Number9 = "FK2088770";
        public const string Number10 = "FK2088771";
        public const string Text6 = "FK2088772";
        public const string Text7 = "FK2088773";
        public const string Text8 = "FK2088774";
        public const string Text9 = "FK2088775";
        public const string Text10 = "FK2088776";
        public const string Note6 = "FK2088777";
        public const string Note7 = "FK2088778";
        public const string Note8 = "FK2088779";
        public const string Note9 = "FK2088780";
        public const string Note10 = "FK2088781";

        /// <summary>
        /// The third set starts at 8800, so its key is 8800 plus the type offset plus the field's
        /// place within the set. For example, Text13 is the third text field in the set (11 to 15).
        /// That gives 8800 + 22 + 2 = 8824, which matches "FK2088824".
        /// </summary>
        public const string Date11 = "FK2088802";
        public const string Date12 = "FK2088803";
        public const string Date13 = "FK2088804";
        public const string Date14 = "FK2088805";
        public const string Date15 = "FK2088806";
        public const string Time11 = "FK2088807";
        public const string Time12 = "FK2088808";
        public const string Time13 = "FK2088809";
        public const string Time14 = "FK2088810";
        public const string Time15 = "FK2088811";
        public const string LookUp11 = "FK2088812";
        public const string LookUp12 = "FK2088813";
        public const string LookUp13 = "FK2088814";
        public const string LookUp14 = "FK2088815";
        public const string LookUp15 = "FK2088816";
        public const string Number11 = "FK2088817";
        public const string Number12 = "FK2088818";
        public const string Number13 = "FK2088819";
        public const string Number14 = "FK2088820";
        public const string Number15 = "FK2088821";
        public const string Text11 = "FK2088822";
        public const string Text12 = "FK2088823";
        public const string Text13 = "FK2088824";
        public const string Text14 = "FK2088825";
        public const string Text15 = "FK2088826";
        public const string Note11 = "FK2088827";
        public const string Note12 = "FK2088828";
        public const string Note13 = "FK2088829";
        public const string Note14 = "FK2088830";
        public const string Note15 = "FK2088831";

        /// <summary>
        /// The fourth set starts at 8850, 50 above the third, and so shares group 88 with it.
        /// Note20 is the fifth note field in the set, giving 8850 + 27 + 4 = 8881.
        /// </summary>
        public const string Date16 = "FK2088852";
        public const string Date17 = "FK2088853";
        public const string Date18 = "FK2088854";
        public const string Date19 = "FK2088855";
        public const string Date20 = "FK2088856";
        public const string Time16 = "FK2088857";
        public const string Time17 = "FK2088858";
        public const string Time18 = "FK2088859";
        public const string Time19 = "FK2088860";
        public const string Time20 = "FK2088861";
        public const string LookUp16 = "FK2088862";
        public const string LookUp17 = "FK2088863";
        public const string LookUp18 = "FK2088864";
        public const string LookUp19 = "FK2088865";
        public const string LookUp20 = "FK2088866";
        public const string Number16 = "FK2088867";
        public const string Number17 = "FK2088868";
        public const string Number18 = "FK2088869";
        public const string Number19 = "FK2088870";
        public const string Number20 = "FK2088871";
        public const string Text16 = "FK2088872";
        public const string Text17 = "FK2088873";
        public const string Text18 = "FK2088874";
        public const string Text19 = "FK2088875";
        public const string Text20 = "FK2088876";
        public const string Note16 = "FK2088877";
        public const string Note17 = "FK2088878";
        public const string Note18 = "FK2088879";
        public const string Note19 = "FK2088880";
        public const string Note20 = "FK2088881";

        /// <summary>
        /// The fifth and last set starts at 8900, in group 89. Its highest key, Note25, sits at
        /// position 31, making "FK2088931" the largest value in the class.
        /// </summary>
        public const string Date21 = "FK2088902";
        public const string Date22 = "FK2088903";
        public const string Date23 = "FK2088904";
        public const string Date24 = "FK2088905";
        public const string Date25 = "FK2088906";
        public const string Time21 = "FK2088907";
        public const string Time22 = "FK2088908";
        public const string Time23 = "FK2088909";
        public const string Time24 = "FK2088910";
        public const string Time25 = "FK2088911";
        public const string LookUp21 = "FK2088912";
        public const string LookUp22 = "FK2088913";
        public const string LookUp23 = "FK2088914";
        public const string LookUp24 = "FK2088915";
        public const string LookUp25 = "FK2088916";
        public const string Number21 = "FK2088917";
        public const string Number22 = "FK2088918";
        public const string Number23 = "FK2088919";
        public const string Number24 = "FK2088920";
        public const string Number25 = "FK2088921";
        public const string Text21 = "FK2088922";
        public const string Text22 = "FK2088923";
        public const string Text23 = "FK2088924";
        public const string Text24 = "FK2088925";
        public const string Text25 = "FK2088926";
        public const string Note21 = "FK2088927";
        public const string Note22 = "FK2088928";
        public const string Note23 = "FK2088929";
        public const string Note24 = "FK2088930";
        public const string Note25 = "FK2088931";
    }
}
