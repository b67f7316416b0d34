namespace LORLANIX.EditsRules;

using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

/// <summary>
/// Edit rules for the 2018 edition. Each rule method ends in exactly one call: it either creates
/// its edit message or registers the same key as not applicable. Rules whose body is empty record
/// neither, so their keys never show up for a record.
/// </summary>
public class MADE_EditMethods2018 : MADE_EditMethods2017
{
    internal MADE_EditMethods2018()
        : base()
    { }

    #region Check Institution Methods

    /// <summary>
    /// Returns true when the code is 60999 and the paired code is anything other than 9999. An
    /// empty paired code also counts as a mismatch, so it returns true.
    /// </summary>
    protected override bool CheckInstitutions_60999(IFieldEdit cihiInst, IFieldEdit mbInst)
    {
        if (cihiInst.ValidateValue == "60999" &&
            mbInst.ValidateValue != "9999") { return true; }

        return false;
    }

    protected override bool CheckInstitutions_61999(IFieldEdit cihiInst, IFieldEdit mbInst)
    {
        // The callers pass (institution, transfer code), so mbInst here is the transfer code.
        // 69399 is tested twice, which has no effect on the result.
        if (cihiInst.ValidateValue == "60999" || cihiInst.ValidateValue == "61999" ||
            cihiInst.ValidateValue == "62996" || cihiInst.ValidateValue == "69399" ||
            cihiInst.ValidateValue == "69399" || cihiInst.ValidateValue == "69496" ||
            cihiInst.ValidateValue == "69497" || cihiInst.ValidateValue == "69498" ||
            cihiInst.ValidateValue == "69599" || cihiInst.ValidateValue == "69699" ||
            cihiInst.ValidateValue == "69798" || cihiInst.ValidateValue == "69799" ||
            cihiInst.ValidateValue == "69898" || cihiInst.ValidateValue == "69899" ||
            cihiInst.ValidateValue == "69999")
        {
            if (mbInst.ValidateValue != "9999") { return true; }
        }

        return false;
    }

    protected override bool CheckInstitutions_62046(IFieldEdit cihiInst, IFieldEdit mbInst)
    {
        if (cihiInst.ValidateValue == "62046" &&
            mbInst.ValidateValue != "0046") { return true; }

        return false;
    }

    /// <summary>
    /// For 62999, any of 9999, 0507 or 9998 is accepted as the paired code.
    /// </summary>
    protected override bool CheckInstitutions_62999(IFieldEdit cihiInst, IFieldEdit mbInst)
    {
        if (cihiInst.ValidateValue == "62999" &&
            mbInst.ValidateValue != "9999" &&
            mbInst.ValidateValue != "0507" &&
            mbInst.ValidateValue != "9998") { return true; }

        return false;
    }

    /// <summary>
    /// For 69499, either 0310 or 9999 is accepted as the paired code.
    /// </summary>
    protected override bool CheckInstitutions_69499(IFieldEdit cihiInst, IFieldEdit mbInst)
    {
        if (cihiInst.ValidateValue == "69499" &&
            mbInst.ValidateValue != "0310" &&
            mbInst.ValidateValue != "9999") { return true; }

        return false;
    }

    protected override bool CheckInstitutions_Facility_Matches(IFieldEdit cihiInst)
    {
        // The 68 test excludes 61999, not a 68 code, so every code with prefix 68 matches. A code
        // beginning 60 or 61 matches unless it is exactly 60999 or 61999.
        if ((cihiInst.Left(2) == "60" && cihiInst.ValidateValue != "60999") ||
            (cihiInst.Left(2) == "61" && cihiInst.ValidateValue != "61999") ||
            (cihiInst.Left(2) == "68" && cihiInst.ValidateValue != "61999") ||
            cihiInst.ValidateValue == "66016" || cihiInst.ValidateValue == "67016" ||
            cihiInst.ValidateValue == "69016") { return true; }

        return false;
    }

    protected override bool CheckInstitutions_Match(IFieldEdit cihiInst, IFieldEdit mbInst)
    {
        // The two fields count as matching when the second code starts with '0' and shares its
        // last three characters with the first. For example, 62046 and 0046 match because both end
        // in "046". An empty value or a bare "0" never matches.
        if (mbInst.ValidateValue.Length > 0 && mbInst.ValidateValue != "0" &&
            mbInst.Left(1) == "0" && cihiInst.Right(3) == mbInst.Right(3)) { return true; }

        return false;
    }

    #endregion Check Institution Methods

    #region Alternate Level of Care

    public override void ALC_CheckCount3_M08_00(IMessages messages, List<IFieldEdit> alcReasonCodes, IFieldEdit alcReasonCode)
    {
        // Due to ICD updates 2018 ALC items are no longer reported on Line 08-00
    }

    public override void ALC_M08_63_64_65_MaxOcc(IMessages messages, List<IFieldEdit> dateDesignatedALC, List<IFieldEdit> dateReassignedAcute, List<IFieldEdit> aLCReasonCode)
    {
        // The message is raised when any one of the lists holds more than six entries. The first
        // element of each list is then attached. This assumes no list is empty when another one
        // overflows, because indexing [0] on an empty list throws.
        if (dateDesignatedALC.Count > 6 || dateReassignedAcute.Count > 6 || aLCReasonCode.Count > 6)
        {
            messages.Create("M-08-63-64-65Max", new IFieldEdit[] { dateDesignatedALC[0], dateReassignedAcute[0], aLCReasonCode[0] });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-08-63-64-65Max");
        }
    }

    #endregion Alternate Level of Care

    #region M Methods

    public override void ArrivalTimeER_M04_62_B(IMessages messages, IFieldEdit arrivalTimeER, IFieldEdit entryCode, string institutionType)
    {
        // B. Arrival time in Emergency Room is required for acute care admissions only
        if (institutionType == "1" || institutionType == "5")
        {
            // The edit fires only when the time is blank and the entry code is exactly "E". A time
            // that is present is not validated here.
            if (arrivalTimeER.ValidateValue.Length == 0 && entryCode.ValidateValue == "E")
            {
                messages.Create("M-04-62B", new IFieldEdit[] { arrivalTimeER, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-62B");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-62B");
        }
    }

    public override void ArrivalDateER_M04_61_B(IMessages messages, IFieldEdit arrivalDateER, IFieldEdit entryCode, string institutionType)
    {
        // B. Arrival date in Emergency Room is required for acute care admissions only
        if (institutionType == "1" || institutionType == "5")
        {
            if (arrivalDateER.ValidateValue.Length == 0 && entryCode.ValidateValue == "E")
            {
                messages.Create("M-04-61B", new IFieldEdit[] { arrivalDateER, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-61B");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-61B");
        }
    }

    public override void Autopsy_M05_61_B(IMessages messages, IFieldEdit autopsy, IFieldEdit dischargeDisposition)
    {
        // B. Autopsy required if discharge disposition on Line 05-00 (M05-09) is "Expired" (72, 73 or 74) OR "Died in Transit" (09)
        List<string> expiredDes = new List<string>() { "72", "73", "74" };
        if (autopsy.ValidateValue.Length == 0)
        {
            // The edit fires for disposition 72, 73, 74 or 09 when autopsy is blank. Any value in
            // the autopsy field is accepted, whatever its content.
            if (expiredDes.Contains(dischargeDisposition.ValidateValue) || dischargeDisposition.ValidateValue == "09")
            {
                messages.Create("M-05-61B_2018",
                                new IFieldEdit[] { autopsy, dischargeDisposition });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-61B_2018");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-61B_2018");
        }
    }

    public override void ChartNumber_01_09(IMessages messages, IFieldEdit chartNumber, IFieldEdit entryCode)
    {
        // A. If Line01 (M01-09) Medical Record number is reported as an 'Emergency/Registered ' (Entry Code M01-13 = 'S'), then the Medical Record numbering cannot start with a numeric character.
        // This edit checks the first position of the Medical Record number to ensure it is Alpha.
        if (chartNumber.ValidateValue.Length > 0 && entryCode.ValidateValue.Length > 0 && entryCode.ValidateValue == "S" && cCommonMethods.IsNumber(chartNumber.Left(1)))
        {
            messages.Create("M-01-09", new IFieldEdit[] { chartNumber, entryCode });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-01-09");
        }
    }

    #endregion M Methods

    #region TransferTo

    public override void TransferTo_M05_60_A(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // A. Transfer to code not valid when 'transfer to institution' is '60999' or '61999'. 
        // This edit is in abeyance till CIHI sends us Transfer code in future.
    }

    public override void TransferTo_M05_60_C(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // C. Transfer code required when 'transfer to institution' is '60999' or '66999'. - 2018 In Abeyance
    }

    public override void TransferTo_M05_60_D(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // D. Transfer code required when 'transfer to institution' is in ('60999', '61999', '62996', '69399', '69399', '69496', '69497', '69498', '69599', '69699', '69798', '69799', '69898', '69899' or '69999').
        if (CheckInstitutions_61999(institutionTo, transferTo))
        {
            messages.Create("M-05-60D_2018", new IFieldEdit[] { transferTo, institutionTo }); //60D_2018
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60D_2018");
        }
    }

    public override void TransferTo_M05_60_E(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // E. Transfer code required when 'transfer to institution' is '62999'.
        if (CheckInstitutions_62999(institutionTo, transferTo))
        {
            messages.Create("M-05-60E_2018", new IFieldEdit[] { transferTo, institutionTo }); //60E_2018
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60E_2018");
        }
    }


    public override void TransferTo_M05_60_F(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // F. Hospital number is equal to Transfer code when 'transfer to institution' is in ('60999 or '69499').
        // Recode of Acute Hospital F Check. Removed for 2018
    }

    public override void TransferTo_M05_60_G(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // G. Transfer code not valid when 'transfer to institution' is not ('60999', '61999', '62996', '69399', '69399', '69496', '69497', '69498', '69599', '69699', '69798', '69799', '69898', '69899' or '69999').
        // Abeyance for 2014. Check against HORD transfer info table instead
    }

    public override void TransferTo_M05_60_I(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // I. Transfer code required when 'transfer to institution' is '69499'.
        if (CheckInstitutions_69499(institutionTo, transferTo))
        {
            messages.Create("M-05-60I_2018", new IFieldEdit[] { transferTo, institutionTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60I_2018");
        }
    }

    public override void TransferTo_M05_60_K(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // K. Transfer code required when 'transfer to institution' is '62997'.
        if (CheckInstitutions_62997(institutionTo, transferTo))
        {
            messages.Create("M-05-60K", new IFieldEdit[] { transferTo, institutionTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60K");
        }
    }

    /// <summary>
    /// Here the parameter order is (institutionTo, transferTo), the reverse of the sibling rules.
    /// Callers must bind the arguments in this order.
    /// </summary>
    public override void TransferTo_M05_60_L(IMessages messages, IFieldEdit institutionTo, IFieldEdit transferTo)
    {
        // L. Entry is required when 'transfer to insitution' is reported.
        if (institutionTo.ValidateValue.Length > 0 && transferTo.ValidateValue.Length == 0)
        {
            messages.Create("M-05-60L", new IFieldEdit[] { institutionTo, transferTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60L");
        }
    }

    public override void TransferTo_M05_60_M(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // M. Transfer code required when 'transfer to institution' is '66999'.
        if (CheckInstitutions_66999(institutionTo, transferTo))
        {
            messages.Create("M-05-60M_2018", new IFieldEdit[] { transferTo, institutionTo }); //60M_2018
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60M_2018");
        }
    }

    public override void TransferTo_M05_60_N(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // N. Transfer code required when 'transfer to institution' is in ('60008' through '67990), ('60009' through '67999')(cihi implies 60 thru 68), 66016, 67016 or 69016).
        if (institutionTo.ValidateValue.Length > 0 && CheckInstitutions_Facility_Matches(institutionTo))
        {
            if (!CheckInstitutions_Match(institutionTo, transferTo))
            {
                messages.Create("M-05-60N", new IFieldEdit[] { transferTo, institutionTo });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60N");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60N");
        }
    }

    public override void TransferTo_M05_60_O(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // O. Transfer code required when 'transfer to institution' is '62046'.
        if (CheckInstitutions_62046(institutionTo, transferTo))
        {
            messages.Create("M-05-60O", new IFieldEdit[] { transferTo, institutionTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60O");
        }
    }

    public override void TransferTo_M05_60_P(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // P. Transfer code required when 'transfer to institution' is in ('62003', '62006', '62007', '62011', '62016', '62019', '62046', '63006', '63019', '63045', '63064', '65016', '65020', '65046, '65125, '65196', "69003', '69013', '69017', '69022', '69026', '69030','69031','69054','69062','69063','69095','69155','69190','69191','69192','69193','69202','69390','69391' or '69398').
        List<string> institutionNos = new List<string>() { "62003", "62006", "62007", "62011", "62016", "62019", "62046", "63006", "63019", "63045", "63064", "65016", "65020", "65046", "65125", "65196", "69003", "69013", "69017", "69022", "69026", "69030", "69031", "69054", "69062", "69063", "69095", "69155", "69190", "69191", "69192", "69193", "69202", "69390", "69391", "69398" };
        // An institution in the list passes only when the transfer code starts with '0' and shares
        // the last three digits. For example, 63045 needs a code like 0045.
        if (institutionNos.Contains(institutionTo.ValidateValue) && !CheckInstitutions_Match(institutionTo, transferTo))
        {
            messages.Create("M-05-60P", new IFieldEdit[] { transferTo, institutionTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60P");
        }
    }

    public override void TransferTo_M05_60_Q(IMessages messages, IFieldEdit institutionTo, IFieldEdit dispositionCode)
    {
        // Q. Disposition code is not valid when 'transfer to institution' is not in ('60999', '63999', '65999', '69013', '69017', '69022', '69030', '69031', '69054', '69062', '69063', '69095','69155', '69190', '69191', '69192', '69193', '69202', '69390', '69391' or '69398', '69496', '69497', '69498', '69499'.

        string editCode = "M-05-60_Q";
        bool displayMsg = false;

        // 61999 and 69499 are listed here, so they are checked against disposition 04 before the
        // 20 and 30 prefix rules can claim them.
        List<string> nosDispo10 = new List<string>() { "61999", "69013", "69017", "69022", "69030", "69031", "69054", "69062", "69063", "69095", "69155", "69190", "69191", "69192", "69193", "69202", "69390", "69391", "69398", "69496", "69497", "69498", "69499", "69499" };
        List<string> nosDispo20 = new List<string>() { "60999", "65999", "66016", "60999", "62003", "62006", "62007", "62011", "62016", "62019", "62046", "63006", "63019", "63045", "63064", "65016", "65020", "65046", "65196", "65125" };
        List<string> nosDispo30 = new List<string>() { "67016", "69016", "69298", "69897", "69898" };
        List<string> nosDispo40 = new List<string>() { "64900", "66999", "69003", "69026", "69399", "69799", "69899", "69999" };
        List<string> nosDispo50 = new List<string>() { "62996", "62997", "62999", "69699" };
        List<string> nosDispo90 = new List<string>() { "69599", "69798" };


        // The branches form a first-match chain, so the order decides which sub-edit fires. 63999
        // is tested before every list, and the list tests run 10, 20, 30, 40, 50 and then 90. A
        // code that appears in two lists is judged only by the earlier one. For example, 69898
        // falls to the 30 list and never reaches a later one.
        if (institutionTo.ValidateValue == "63999" && dispositionCode.ValidateValue != "04" && dispositionCode.ValidateValue != "40")
        {
            editCode = editCode + "_1"; //new edit M-05-60_Q_1
            displayMsg = true;
        }
        else if (nosDispo10.Contains(institutionTo.ValidateValue) && dispositionCode.ValidateValue != "04")
        {
            editCode = editCode + "_2"; //new edit M-05-60_Q_2
            displayMsg = true;
        }
        else if (nosDispo20.Contains(institutionTo.ValidateValue) || institutionTo.Left(2) == "60")
        {
            if (dispositionCode.ValidateValue != "10")
            {
                editCode = editCode + "_3"; //new edit M-05-60_Q_3
                displayMsg = true;
            }
        }
        else if (nosDispo30.Contains(institutionTo.ValidateValue) || institutionTo.Left(2) == "61" && institutionTo.ValidateValue != "61999" || institutionTo.Left(2) == "68")
        {
            if (dispositionCode.ValidateValue != "20")
            {
                editCode = editCode + "_4"; //new edit M-05-60_Q_4
                displayMsg = true;
            }
        }
        else if (nosDispo40.Contains(institutionTo.ValidateValue) && dispositionCode.ValidateValue != "30")
        {
            editCode = editCode + "_5"; //new edit M-05-60_Q_5
            displayMsg = true;
        }
        else if (nosDispo50.Contains(institutionTo.ValidateValue) && dispositionCode.ValidateValue != "40")
        {
            editCode = editCode + "_6"; //new edit M-05-60_Q_6
            displayMsg = true;
        }
        else if (nosDispo90.Contains(institutionTo.ValidateValue) && dispositionCode.ValidateValue != "90")
        {
            editCode = editCode + "_7"; //new edit M-05-60_Q_7
            displayMsg = true;
        }

        if (displayMsg)
        {
            // The suffixed code names the specific sub-edit, for example M-05-60_Q_3. The second
            // argument passes the base key alongside it.
            messages.Create(editCode, "M-05-60_Q", "", 0, new IFieldEdit[] { institutionTo, dispositionCode });
        }
        else
        {
            // When no branch fires, editCode is still the base "M-05-60_Q", so the key marked not
            // applicable is the base key and never a suffixed one.
            messages.AddNotApplicableMessageKey(editCode);
        }
    }

    public override void TransferTo_M05_60_R(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
    {
        // R. If transfer to code is present, then transfer to institution is required.
        if (institutionTo.ValidateValue.Length == 0 && transferTo.ValidateValue.Length > 0)
        {
            messages.Create("M-05-60R", new IFieldEdit[] { transferTo, institutionTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-60R");
        }
    }

    #endregion TransferTo

    #region TransferFrom

    public override void TransferFrom_M04_60_A(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // A. Transfer from code not valid when 'transfer from institution' is '60999' or '61999'. 
        // This edit is in abeyance till CIHI sends us Transfer code in future.
    }

    public override void TransferFrom_M04_60_C(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // C. Transfer code required when 'transfer from institution' is '60999'.
        if (CheckInstitutions_60999(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60C_2018", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60C_2018");
        }
    }

    public override void TransferFrom_M04_60_D(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // D. Transfer code required when 'transfer from institution' is '61999', '62996', '69399', '69399', '69496', '69497', '69498', '69599', '69699', '69798', '69799', '69898', '69899' or '69999'.
        if (CheckInstitutions_61999(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60D_2018", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60D_2018");
        }
    }

    public override void TransferFrom_M04_60_E(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // E. Transfer code required when  'transfer from institution' is '62999'.
        if (CheckInstitutions_62999(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60E_2018", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60E_2018");
        }
    }

    public override void TransferFrom_M04_60_F(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // F. Hospital number is equal to Transfer code when 'transfer from institution' is in ('60999 or '69499').
        // Recode of Acute Hospital F Check. Removed for 2018
    }

    public override void TransferFrom_M04_60_G(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // G. Transfer code when 'transfer from institution' is not ('60999', '61999', '62996', '69399', '69399', '69496', '69497', '69498', '69599', '69699', '69798', '69799', '69898', '69899' or '69999').
    }

    public override void TransferFrom_M04_60_H(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // H. Transfer code required when 'transfer from institution' is '69499'. Repvised for 2018
        if (CheckInstitutions_69499(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60H_2018", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60H_2018");
        }
    }

    public override void TransferFrom_M04_60_J(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // J. Transfer code required when 'transfer to institutino' is '62997'.
        if (CheckInstitutions_62997(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60J", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60J");
        }
    }

    public override void TransferFrom_M04_60_L(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // L. Entry is required when 'transfer from institution' is reported.
        if (institutionFrom.ValidateValue.Length > 0 && transferFrom.ValidateValue.Length == 0)
        {
            messages.Create("M-04-60L", new IFieldEdit[] { institutionFrom, transferFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60L");
        }
    }

    public override void TransferFrom_M04_60_M(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // M. Transfer code required when 'transfer from institutino' is '66999'.
        if (CheckInstitutions_66999(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60M_2018", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60M_2018");
        }
    }

    public override void TransferFrom_M04_60_N(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // N. Transfer code required when 'transfer from institutino' is in ('60008' through '67990), ('60009' through '67999')(cihi implies 60 thru 68), 66016, 67016 or 69016).
        if (institutionFrom.ValidateValue.Length > 0 && CheckInstitutions_Facility_Matches(institutionFrom))
        {
            if (!CheckInstitutions_Match(institutionFrom, transferFrom))
            {
                messages.Create("M-04-60N", new IFieldEdit[] { transferFrom, institutionFrom });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60N");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60N");
        }
    }

    public override void TransferFrom_M04_60_O(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // O. Transfer code required when 'transfer from insitution' is '62046'.
        if (CheckInstitutions_62046(institutionFrom, transferFrom))
        {
            // The field order in this message is (institution, transfer code), the reverse of the
            // other From rules.
            messages.Create("M-04-60O", new IFieldEdit[] { institutionFrom, transferFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60O");
        }
    }

    public override void TransferFrom_M04_60_P(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // P. Transfer code required when 'transfer from institutino' is in ('62003', '62006', '62007', '62011', '62016', '62019', '62046', '63006', '63019', '63045', '63064', '65016', '65020', '65046, '65125, '65196', "69003', '69013', '69017', '69022', '69026', '69030','69031','69054','69062','69063','69095','69155','69190','69191','69192','69193','69202','69390','69391' or '69398').
        List<string> institutionNos = new List<string>() { "62003", "62006", "62007", "62011", "62016", "62019", "62046", "63006", "63019", "63045", "63064", "65016", "65020", "65046", "65125", "65196", "69003", "69013", "69017", "69022", "69026", "69030", "69031", "69054", "69062", "69063", "69095", "69155", "69190", "69191", "69192", "69193", "69202", "69390", "69391", "69398" };
        if (institutionNos.Contains(institutionFrom.ValidateValue) && !CheckInstitutions_Match(institutionFrom, transferFrom))
        {
            messages.Create("M-04-60P", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60P");
        }
    }

    public override void TransferFrom_M04_60_R(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
    {
        // R. If transfer from code is present, then transfer from institution is required.
        if (institutionFrom.ValidateValue.Length == 0 && transferFrom.ValidateValue.Length > 0)
        {
            messages.Create("M-04-60R", new IFieldEdit[] { transferFrom, institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-60R");
        }
    }
    #endregion TransferFrom

    #region InstitutionFrom and InstitutionTo

    /// <summary>
    /// InstitutionFrom_04_04_A (M04-04_A)
    /// A. Line 04-00 must not include a Community Bed Type for Acute.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="institutionFrom"></param>
    public override void InstitutionFrom_04_04_A(IMessages messages, IFieldEdit institutionFrom)
    {
        // The rule looks only at the first four characters, so every code starting 6027, 6028,
        // 6029, 6827, 6828 or 6829 is flagged, whatever follows. For example, 60281 is flagged.
        HashSet<string> coloredStripes = new HashSet<string>();
        coloredStripes.Add("6027");
        coloredStripes.Add("6028");
        coloredStripes.Add("6029");
        coloredStripes.Add("6827");
        coloredStripes.Add("6828");
        coloredStripes.Add("6829");

        // For a short value, Left(4) can only return fewer than four characters, so it can never
        // equal one of these four-character keys.
        string left4Chars = institutionFrom.Left(4);
        if (coloredStripes.Contains(left4Chars))
        {
            messages.Create("M-04-04A",
                            new IFieldEdit[] { institutionFrom });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-04-04A");
        }
    }

    /// <summary>
    /// InstitutionTo_05_04_A (M05-04_A)
    /// A. Line 05-00 must not include a Community Bed Type for Acute.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="institutionTo"></param>
    public override void InstitutionTo_05_04_A(IMessages messages, IFieldEdit institutionTo)
    {
        HashSet<string> coloredStripes = new HashSet<string>();
        coloredStripes.Add("6027");
        coloredStripes.Add("6028");
        coloredStripes.Add("6029");
        coloredStripes.Add("6827");
        coloredStripes.Add("6828");
        coloredStripes.Add("6829");

        string left4Chars = institutionTo.Left(4);
        if (coloredStripes.Contains(left4Chars))
        {
            messages.Create("M-05-04A",
                            new IFieldEdit[] { institutionTo });
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-05-04A");
        }
    }

    #endregion InstitutionFrom and InstitutionTo

    #region Maternal Newborn

    public override void DateFirstPrenatalVisit_M18_61_D(IMessages messages, IFieldEdit dateFirstPrenatalVisit, IFieldEdit admitDate)
    {
        // D. Admit Date must be no more than 270 days after Date of First Prenatal visit.
        if (cCommonMethods.IsDate(dateFirstPrenatalVisit.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue))
        {
            TimeSpan tsDateDiff = cCommonMethods.ParseDateTime(admitDate.ValidateValue).Subtract(
                cCommonMethods.ParseDateTime(dateFirstPrenatalVisit.ValidateValue));
            // The test uses fractional days, so exactly 270 days passes and 271 fails. A negative
            // gap, where the admit date comes before the visit, never fires.
            if (tsDateDiff.TotalDays > 270)
            {
                messages.Create("M-18-61D_2018",
                                new IFieldEdit[] { dateFirstPrenatalVisit, admitDate });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-18-61D_2018");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-18-61D_2018");
        }
    }

    public override void NewbornWeight_M18_65_A(IMessages messages, IFieldEdit newbornWeight)
    {
        // A. Newborn weight must be between 1 and 9000 grams.
        int weight = cCommonMethods.ParseInteger(newbornWeight.ValidateValue);
        if (newbornWeight.ValidateValue.Length > 0)
        {
            // The range is 1 to 9000 inclusive. For example, 0 and 9001 fail, while 1 and 9000
            // pass.
            if (weight < 1 || weight > 9000)
            {
                messages.Create("M-18-65A",
                                new IFieldEdit[] { newbornWeight });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-18-65A");
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("M-18-65A");
        }
    }

    public override void NewbornWeight_M18_65_B(IMessages messages, IFieldEdit newbornWeight,
                                            List<IFieldEdit> patientServices)
    {
        // B. Newborn weight, if reported for newborn, must be between 1 and 9000 grams.
        int weight = 0;
        // A non-numeric or blank weight stays 0. So when an obstetric delivery service is present,
        // a missing weight raises the edit instead of being skipped.
        if (cCommonMethods.IsNumber(newbornWeight.ValidateValue))
        { weight = cCommonMethods.ParseInteger(newbornWeight.ValidateValue); }

        // The weight is judged only when the patient services include an obstetric delivery, as
        // decided by the base check.
        if (CheckPatientServiceObsDelivery(patientServices))
        {
            if (weight < 1 || weight > 9000)
            {
                messages.Create("M-18-65B_2018",
                                new IFieldEdit[] { newbornWeight });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-18-65B_2018");
            }
        }
        else
        {    // Not Applicable
            messages.AddNotApplicableMessageKey("M-18-65B_2018");
        }
    }

    /// <summary>
    /// Gestation_M30_72_A (M30-72A_2021)
    /// A. Gestation does not need to be recorded for birth weight.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="gestation"></param>
    public override void Gestation_M30_72_A(IMessages messages, IFieldEdit gestation)
    {
    }

    /// <summary>
    /// Gestation_M30_72_B (M30-72B_2021)
    /// B. Gestation does not need to be recorded when newborn birth weight OR abstract status is "National Registered Person."
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="gestation"></param>
    /// <param name="patientServices"></param>
    /// <param name="abstractType"></param>
    /// <param name="entryCode"></param>
    public override void Gestation_M30_72_B(IMessages messages, IFieldEdit gestation,
                                            List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {
    }

    /// <summary>
    /// Gestation_M30_72_C (M30-72C_2021)
    /// C. Gestation does not need to be recorded because the newborn had died.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="gestation"></param>
    /// <param name="entryCode"></param>
    /// <param name="weight"></param>
    public override void Gestation_M30_72_C(IMessages messages, IFieldEdit gestation,
                                            IFieldEdit entryCode, IFieldEdit weight)
    {
    }

    #endregion Maternal Newborn
}
