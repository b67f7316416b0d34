using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_16.
    /// </summary>
    public class SDS_ResponsibiliyForPayment_03_06_16 : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="SDS_ResponsibiliyForPayment_03_06_16"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public SDS_ResponsibiliyForPayment_03_06_16(IModule module, bool externalOccurrence) : base(module, "03 06 16", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20108 is paired with FK20305, matching the DAD 03 06 16 edit's use of FK10108 and
            // FK10305. The DAD factory and method serve both record types. Both fields are read at
            // occurrence 1. A null rule set for the record's fiscal year skips the check without a
            // message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_16(messages, Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
