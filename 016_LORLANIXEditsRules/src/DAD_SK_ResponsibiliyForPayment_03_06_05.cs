using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_SK.
    /// </summary>
    public class DAD_SK_ResponsibiliyForPayment_03_06_05 : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="DAD_SK_ResponsibiliyForPayment_03_06_05"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public DAD_SK_ResponsibiliyForPayment_03_06_05(IModule module, bool externalOccurrence) : base(module, "03 06 05 SK", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This is the only DAD edit that also passes FK10014, ahead of FK10108 and FK10107.
            // All three are read at occurrence 1. Keep this order, because the rule-set method
            // takes them positionally. When no rule set exists for the fiscal year, the
            // null-conditional call leaves the record unchecked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ResponsibiliyForPayment_03_06_05(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10108"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
