using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_C.
    /// </summary>
    public class SDS_ResponsibiliyForPayment_03_06_05_C : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="SDS_ResponsibiliyForPayment_03_06_05_C"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public SDS_ResponsibiliyForPayment_03_06_05_C(IModule module, bool externalOccurrence) : base(module, "03 06 05c", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This mirrors the SDS 05b edit: SourceSystem, FK20108 and FK20107, passed to the DAD
            // 05c method. Argument positions must match the parameters of the shared method. Only
            // occurrence 1 of each field is checked. A missing rule set for the fiscal year means
            // the edit does nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SourceSystem], Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
