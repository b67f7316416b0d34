/*
 * Adds the 2016 institution-correction edit. A helper flags a record whose CIHI institution is
 * 69499 while the paired MB number is filled with anything other than 0310. Both transfer
 * overrides run that helper and either create their 2016 message or mark the rule not applicable.
 */
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.EditsRules
{
    // Inheriting MADE_ 2015 methods from MADE_EditMethods2015
    public class MADE_EditMethods2016 : MADE_EditMethods2015
    {
        /// <summary>
        /// Only chains to the 2015 base constructor; being internal, instances are created only
        /// within this assembly.
        /// </summary>
        internal MADE_EditMethods2016()
            : base()
        {
        }
        #region Functions

        //8. Institution Corrections - CIHIInstitutionNumber - 69499 to ‘0310’
        protected virtual bool CheckInstitutions_69499(IFieldEdit cihiInst, IFieldEdit mbInst)
        {
            // Check if MB Institution Number is blank
            if (mbInst.ValidateValue.Length == 0)
            {
                // A blank MB number never triggers the correction, whatever the CIHI value.
                return false;
            }

            // Both Institutions are in appropriate corrections.
            if (cihiInst.ValidateValue == "69499" && mbInst.ValidateValue != "0310")
            {
                // Example: CIHI 69499 with MB 0415 is flagged here; MB 0310 or any other CIHI
                // value falls through to false.
                return true;
            }

            return false;
        }

        #endregion //Functions

        #region TransferFrom_M04_60_H

        public override void TransferFrom_M04_60_H(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            // Argument order matters: the institution-from field is tested as the CIHI number and
            // the transfer-from field as the MB number.
            if (CheckInstitutions_69499(institutionFrom, transferFrom))
            {
                messages.Create("M-04-60H_2016", transferFrom, institutionFrom);
            }
            else
            {
                // Each call records exactly one outcome for this key, either a created message or
                // the not-applicable mark.
                messages.AddNotApplicableMessageKey("M-04-60H_2016");
            }
        }

        #endregion //TransferFrom_M04_60_H

        #region TransferTo_M05_60_I

        public override void TransferTo_M05_60_I(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_69499(institutionTo, transferTo))
            {
                messages.Create("M-05-60I_2016", transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60I_2016");
            }
        }

        #endregion //TransferTo_M05_60_I
    }
}
