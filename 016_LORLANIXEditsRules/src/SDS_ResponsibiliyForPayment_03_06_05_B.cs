using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_B.
    /// </summary>
    public class SDS_ResponsibiliyForPayment_03_06_05_B : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="SDS_ResponsibiliyForPayment_03_06_05_B"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public SDS_ResponsibiliyForPayment_03_06_05_B(IModule module, bool externalOccurrence) : base(module, "03 06 05b", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The SDS fields FK20108 and FK20107 take the places of FK10108 and FK10107 in the
            // shared DAD method, after the SourceSystem setting. Both are read at occurrence 1,
            // and occurrenceNumber is unused. The DAD factory chooses by fiscal year, and a null
            // result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SourceSystem], Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
