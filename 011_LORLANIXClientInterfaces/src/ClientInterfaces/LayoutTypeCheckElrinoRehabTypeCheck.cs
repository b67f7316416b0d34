/*
 * Selects a layout for rehab assessment transmissions by requiring a fixed assessment-type value
 * and then deferring to a wrapped institution check, so both must pass. The constructor is
 * private, so instances come only from the two static factories, one per assessment type.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    class LayoutTypeCheckElrinoRehabTypeCheck : ILayoutTypeCheck
    {
        private const string ADMISSION = "1";
        private const string DISCHARGE = "2";
        private readonly ILayoutTypeCheck _institutionNumberCheck;
        private readonly string _checkValue;

        public static ILayoutTypeCheck AdmissionAssessmentTypeCheck(ILayoutTypeCheck institutionNumberCheck) =>
            new LayoutTypeCheckElrinoRehabTypeCheck(institutionNumberCheck, ADMISSION);
        public static ILayoutTypeCheck DischargeAssessmentTypeCheck(ILayoutTypeCheck institutionNumberCheck) => 
            new LayoutTypeCheckElrinoRehabTypeCheck(institutionNumberCheck, DISCHARGE);

        private LayoutTypeCheckElrinoRehabTypeCheck(ILayoutTypeCheck institutionNumberCheck, string checkValue)
        {
            _institutionNumberCheck = institutionNumberCheck;
            _checkValue = checkValue;
        }
        
        /// <summary>
        /// The assessment-type test runs first, so the wrapped check runs only when the value
        /// equals "1" for admission or "2" for discharge; the comparison is exact, with no trimming
        /// or case folding.
        /// </summary>
        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            var assessmentTypeElement = layout.VisitLayout.LayoutElements["VH_Record.AssessmentType"];
            if(assessmentTypeElement.GetValue(transmission) != _checkValue)
            {
                return false;
            }
            return _institutionNumberCheck.IsMatch(layout, transmission);
        }
    }
}
