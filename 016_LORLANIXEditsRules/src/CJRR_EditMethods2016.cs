/*
 * Overrides four rule actions of CJRR_EditMethods2013. On every call, each rule either creates a
 * message under its key with the fields involved or records that key as not applicable. Two rules
 * flag a record ID or chart number equal to the health card number. The two reason-for-revision
 * rules check the reason code against a fixed set, but only for one record type with replacement
 * type 2.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRR_EditMethods2016 : CJRR_EditMethods2013
{
    #region Constructors

    internal CJRR_EditMethods2016()
    {
    }

    #endregion Constructors

    #region Rules-Actions

    public override void RecordID_1_7(IMessages messages, IFieldEdit recordID, IFieldEdit healthCardNumber)
    {
        // Equal values raise 1-7 with both fields attached. Any difference marks 1-7 not
        // applicable.
        if (recordID.ValidateValue == healthCardNumber.ValidateValue)
        {
            messages.Create("1-7", recordID, healthCardNumber);
        }
        else
        {
            messages.AddNotApplicableMessageKey("1-7");
        }
    }

    public override void ChartNumber_16_4(IMessages messages, IFieldEdit chartNumber, IFieldEdit healthCardNumber)
    {   
        if (chartNumber.ValidateValue == healthCardNumber.ValidateValue)
        {
            // Uses the key 16-4_2016 instead of 16-4, so results are reported under a separate
            // message key.
            messages.Create("16-4_2016", chartNumber, healthCardNumber);
        }
        else
        {
            messages.AddNotApplicableMessageKey("16-4_2016");
        }
    }

    public override void ReasonForRevision_22_1(IMessages messages, IFieldEdit reasonForRevision, IFieldEdit recordType, IFieldEdit typeOfReplacement)
    {   
        // The set is rebuilt on each call. Codes 9, 10 and 13 are accepted here but not by 22-2.
        // Codes 14 to 17 are accepted only by 22-2.
        var validReasonCodes = new HashSet<string> 
        { 
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "18",
            "OTH"
        };
        // Only record type K with replacement type 2 is checked. K, 2 and reason 14 raises 22-1.
        // K, 2 and OTH, or any other record type, marks 22-1 not applicable.
        if (recordType.ValidateValue == "K" && typeOfReplacement.ValidateValue == "2" && !validReasonCodes.Contains(reasonForRevision.ValidateValue))
        {
            messages.Create("22-1", reasonForRevision, recordType, typeOfReplacement);
        } 
        else
        {
            messages.AddNotApplicableMessageKey("22-1");
        }
    }

    public override void ReasonForRevision_22_2(IMessages messages, IFieldEdit reasonForRevision, IFieldEdit recordType, IFieldEdit typeOfReplacement)
    {
        var validReasonCodes = new HashSet<string> 
        { 
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "11",
            "12",
            "14",
            "15",
            "16",
            "17",
            "18",
            "OTH"
        };
        // Same shape as 22-1 but for record type H. H, 2 and reason 9 raises 22-2, while H, 2 and
        // 18 does not.
        if (recordType.ValidateValue == "H" && typeOfReplacement.ValidateValue == "2" && !validReasonCodes.Contains(reasonForRevision.ValidateValue))
        {
            messages.Create("22-2", reasonForRevision, recordType, typeOfReplacement);
        }        
        else
        {
            messages.AddNotApplicableMessageKey("22-2");
        }    
    }
    #endregion Rules-Actions
}
