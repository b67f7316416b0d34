using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {
        /// <summary>
        /// Applies only to institutions in the SK_LIMIT_7 range whose issuing province is exactly
        /// "SK" after upper-casing.
        /// </summary>
        public override void SK_HealthCareNumber_03_01_09(IMessages messages, IFieldEdit institutionNumber,
        string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
            //DAD3601
            if ((institutionNumber.Left(1) == "7") && //DAD3303
                (provinceIssuingHCN.ValidateValue.ToUpper() == "SK")) //DAD3401
            {
                // Fails when the trimmed number is not exactly 9 characters or its first 9
                // characters are not all digits. "12345678" fails on length and "12345678A" fails
                // on digits.
                if (healthCareNumber.ValidateValue.Trim().Length != 9 || //DAD3501
                    (!cCommonMethods.IsNumber(healthCareNumber.Left(9)))) //DAD3601
                {
                    // The two constant health card numbers below are exempt even when they fail
                    // the format test.
                    if ((healthCareNumber.ValidateValue != cDAD_Constants.SKd_HCN_8) && //DAD3402
                       (healthCareNumber.ValidateValue != cDAD_Constants.SKd_HCN_9)) //DAD3403
                    {
                        messages.Create("SK03 01 09", institutionNumber, healthCareNumber, provinceIssuingHCN);
                        // Returning here avoids also adding the not-applicable key.
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("SK03 01 09");
        }

        public override void SK_Ancillary_03_11_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary)
        {
            //DAD5201
            if (institutionNumber.Left(1) == "7") //DAD4903
            {
                // An empty ancillary value is not applicable, and only a filled value is checked
                // against the list.
                if (ancillary.ValidateValue.Length > 0) //DAD4901
                {
                    var vValidEntry = new HashSet<string> {
                    cDAD_Constants.SKd_ANCILLARY_DIAG_1,   //DAD5001
                    cDAD_Constants.SKd_ANCILLARY_DIAG_2,   //DAD5002
                    cDAD_Constants.SKd_ANCILLARY_DIAG_3,   //DAD5003
                    cDAD_Constants.SKd_ANCILLARY_DIAG_4,   //DAD5004
                    cDAD_Constants.SKd_ANCILLARY_DIAG_5    //DAD5005
                };

                    // The match is exact, so a value must equal one of the five DIAG constants
                    // character for character.
                    if (!vValidEntry.Contains(ancillary.ValidateValue)) //DAD5201
                        messages.Create("SK03 11 05", institutionNumber, ancillary);
                    else
                        messages.AddNotApplicableMessageKey("SK03 11 05");
                }
                else
                    messages.AddNotApplicableMessageKey("SK03 11 05");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 11 05");
        }

        public override void SK_Ancillary_03_11_56(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            //DAD5601
            if (institutionNumber.Left(1) == "7") //DAD5404
            {
                // This is the same diagnosis type set as SK_Ancillary_03_11_16, which this edit
                // mirrors.
                var vDiagValidList = new HashSet<string> { "M",
                    "1",
                    "2",
                    "6",
                    "W",
                    "X",
                    "Y" };

                // The error fires when ancillary is filled, it is neither DIAG_2 nor DIAG_3, the
                // type is in the set and the code does not start with F. DIAG_2 and DIAG_3 are
                // therefore allowed with non-F codes.
                if ((ancillary.ValidateValue.Length != 0) && //DAD5601
                    (ancillary.ValidateValue != cDAD_Constants.SKd_ANCILLARY_DIAG_2) && //DAD5602
                    (ancillary.ValidateValue != cDAD_Constants.SKd_ANCILLARY_DIAG_3) && //DAD5503
                    (vDiagValidList.Contains(diagnosisType.ValidateValue)) && //DAD5703
                    (diagnosisCode.Left(1) != "F")) //DAD5901
                    messages.Create("SK03 11 56", institutionNumber, ancillary, diagnosisType, diagnosisCode);
                else
                    messages.AddNotApplicableMessageKey("SK03 11 56");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 11 56");
        }

        public override void SK_Ancillary_03_12_05(IMessages messages, IFieldEdit institutionNumber,
            IFieldEdit ancillary12, IFieldEdit ancillary13)
        {
            //DAD6301 & DAD6302
            if (institutionNumber.Left(1) == "7") //DAD5803
            {
                // Ancillaries 12 and 13 share this eight-value list. Each is checked only when
                // non-empty.
                var vValidEntry = new HashSet<string> { cDAD_Constants.SKd_ANCILLARY_DIAG_1,    //DAD6001
                cDAD_Constants.SKd_ANCILLARY_DIAG_2,   //DAD6002
                cDAD_Constants.SKd_ANCILLARY_DIAG_3,   //DAD6003
                cDAD_Constants.SKd_ANCILLARY_DIAG_4,   //DAD6004
                cDAD_Constants.SKd_ANCILLARY_DIAG_5,   //DAD6005
                cDAD_Constants.SKd_ANCILLARY_DIAG_6,   //DAD6006
                cDAD_Constants.SKd_ANCILLARY_DIAG_7,   //DAD6007
                cDAD_Constants.SKd_ANCILLARY_DIAG_8    //DAD6008
                };

                // Either field alone being filled with a value outside the list is enough for the
                // error. Both fields empty pass.
                if (((ancillary12.ValidateValue.Length != 0) && //DAD6301
                    (!(vValidEntry.Contains(ancillary12.ValidateValue)))) ||  //DAD6301
                    ((ancillary13.ValidateValue.Length != 0) && //DAD6302
                     (!(vValidEntry.Contains(ancillary13.ValidateValue))))) //DAD6302
                    messages.Create("SK03 12 05", institutionNumber, ancillary12, ancillary13);
                else
                    messages.AddNotApplicableMessageKey("SK03 12 05");
            }
            else
                messages.AddNotApplicableMessageKey("SK03 12 05");
        }
    }
}
