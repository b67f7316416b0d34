/*
 * Applies two edit rules to a module, and each rule ends in one of two ways: it records a message
 * through messages.Create with the fields it checked, or it registers its key through
 * AddNotApplicableMessageKey. Both rules run only when ModuleID is CurrentMHRSD or None. For any
 * other module they return without adding either outcome. The two rules look at FK302109 and
 * FK302114 from opposite sides: X141_003140 flags a value other than "15" with an empty FK302114,
 * and X141_003150 flags "15" with a non-empty FK302114.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_EditMethods2020 : MHRS_EditMethods2019
    {
        /// <summary>
        /// The constructor is internal, so code outside the assembly only gets these rules through
        /// a derived class such as MHRS_EditMethods2022, whose public constructor chains here.
        /// </summary>
        internal MHRS_EditMethods2020() : base()
        {
        }
        public override void DischargeHomeCareServices_X141_003140(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD && module.ModuleElement.ModuleID != eModuleID.None)
            {
                return;
            }
            IFieldElement fieldPlaceOfDischarge = module.GetFieldElement("FK302109");
            IFieldElement fieldSIDDateOfDischarge = module.GetFieldElement("FK300601");
            IFieldElement fieldMentalHealthServices = module.GetFieldElement("FK302114");
            // All four conditions must hold for a message. IsDate is checked before
            // DateDiffCompare, so the comparison against 2020/04/01 only ever receives a parseable
            // FK300601 value. The rule fires only when that comparison returns zero or more. A
            // missing or unparseable date therefore gives "not applicable" rather than a message.
            if (fieldPlaceOfDischarge.ValidateValue != "15" && fieldMentalHealthServices.ValidateValue.Length == 0 && cCommonMethods.IsDate(fieldSIDDateOfDischarge.ValidateValue) && cCommonMethods.DateDiffCompare("2020/04/01", fieldSIDDateOfDischarge.ValidateValue) >= 0)
            {
                messages.Create("X141_003140", fieldPlaceOfDischarge, fieldSIDDateOfDischarge, fieldMentalHealthServices);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X141_003140");
            }
        }

        public override void DischargeHomeCareServices_X141_003150(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.CurrentMHRSD && module.ModuleElement.ModuleID != eModuleID.None)
            {
                return;
            }
            IFieldElement fieldPlaceOfDischarge = module.GetFieldElement("FK302109");
            IFieldElement fieldMentalHealthServices = module.GetFieldElement("FK302114");
            // No date check applies here. Any module with FK302109 equal to "15" and something in
            // FK302114 is flagged, whatever its FK300601 value.
            if (fieldPlaceOfDischarge.ValidateValue == "15" && fieldMentalHealthServices.ValidateValue.Length > 0)
            {
                messages.Create("X141_003150", fieldPlaceOfDischarge, fieldMentalHealthServices);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X141_003150");
            }
        }
    }
}
