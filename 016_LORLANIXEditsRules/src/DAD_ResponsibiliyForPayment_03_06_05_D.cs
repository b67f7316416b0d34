using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_D.
    /// </summary>
    public class DAD_ResponsibiliyForPayment_03_06_05_D : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="DAD_ResponsibiliyForPayment_03_06_05_D"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public DAD_ResponsibiliyForPayment_03_06_05_D(IModule module, bool externalOccurrence) : base(module, "03 06 05d", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This passes the same two fields as edit 03 06 16, FK10108 and FK10305 at occurrence
            // 1. Only the rule-set method differs. Keep the argument order aligned with that
            // method's parameters. The fiscal year picks the rule set, and a null result skips the
            // check with no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibiliyForPayment_03_06_05_D(messages, Module.Fields["FK10108"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
