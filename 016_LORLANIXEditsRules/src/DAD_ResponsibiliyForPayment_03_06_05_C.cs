using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_C.
    /// </summary>
    public class DAD_ResponsibiliyForPayment_03_06_05_C : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="DAD_ResponsibiliyForPayment_03_06_05_C"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public DAD_ResponsibiliyForPayment_03_06_05_C(IModule module, bool externalOccurrence) : base(module, "03 06 05c", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument list is the same as edit 03 06 05b: SourceSystem, then FK10108 and
            // FK10107 at occurrence 1. Only the rule-set method called differs. The argument order
            // must match that method's parameters. If the factory has no rule set for the fiscal
            // year, nothing is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibiliyForPayment_03_06_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SourceSystem], Module.Fields["FK10108"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
