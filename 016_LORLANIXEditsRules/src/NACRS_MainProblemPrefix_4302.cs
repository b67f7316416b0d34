using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4302 on the problem field FK30703. It checks only the first occurrence, so
    /// occurrenceNumber is not passed on.
    /// </summary>
    public class NACRS_MainProblemPrefix_4302 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Macros:
        ///     - FY_<2021      : PROBLEM (NACRS_43a03) must be present when 'ICD' is entered into PROBLEM LIST TYPE (NACRS_43a02)
        ///     - FY_>=2021     : PROBLEM A (NACRS_43a03) is missing when 'ICD' is entered into PROBLEM LIST TYPE A (NACRS_43a02)
        /// </summary>
        public NACRS_MainProblemPrefix_4302(IModule module, bool externalOccurrence) : base(module,  "4302", externalOccurrence) {}
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike most edits here, messages comes before the client ID in this call. Keep that
            // order if the signature changes. A null factory result means no check runs for the
            // year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblemPrefix_4302(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30703"].FieldEdit(1));
        }
        #endregion
    }
}
