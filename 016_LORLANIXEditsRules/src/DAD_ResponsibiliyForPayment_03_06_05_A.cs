using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_A.
    /// </summary>
    public class DAD_ResponsibiliyForPayment_03_06_05_A : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="DAD_ResponsibiliyForPayment_03_06_05_A"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public DAD_ResponsibiliyForPayment_03_06_05_A(IModule module, bool externalOccurrence) : base(module, "03 06 05a", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The rule set comes from the record's fiscal year. If none exists for that year, the
            // null-conditional call does nothing and the record passes. Only occurrence 1 of
            // FK10108 is checked, whatever occurrenceNumber is, so later occurrences of the field
            // are never validated here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibiliyForPayment_03_06_05_A(messages, Module.Fields["FK10108"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
