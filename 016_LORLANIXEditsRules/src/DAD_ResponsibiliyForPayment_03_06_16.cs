using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_16.
    /// </summary>
    public class DAD_ResponsibiliyForPayment_03_06_16 : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="DAD_ResponsibiliyForPayment_03_06_16"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public DAD_ResponsibiliyForPayment_03_06_16(IModule module, bool externalOccurrence) : base(module, "03 06 16", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK10108 is compared with FK10305 here, not FK10107 as in the 05b and 05c edits. Both
            // are read at occurrence 1, and occurrenceNumber is ignored. The rule set is chosen by
            // fiscal year. A null result from the factory silently skips the edit, so years
            // without rules raise no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibiliyForPayment_03_06_16(messages, Module.Fields["FK10108"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
