using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_A.
    /// </summary>
    public class SDS_ResponsibiliyForPayment_03_06_05_A : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="SDS_ResponsibiliyForPayment_03_06_05_A"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public SDS_ResponsibiliyForPayment_03_06_05_A(IModule module, bool externalOccurrence) : base(module, "03 06 05a", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The SDS edit reuses the DAD factory and the DAD rule method. It supplies FK20108
            // where the DAD edit supplies FK10108, so both record types follow the same year's
            // rules. Only occurrence 1 is checked. A fiscal year with no rule set passes silently.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_A(messages, Module.Fields["FK20108"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
