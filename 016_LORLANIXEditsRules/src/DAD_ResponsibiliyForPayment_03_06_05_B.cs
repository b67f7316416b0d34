using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_B.
    /// </summary>
    public class DAD_ResponsibiliyForPayment_03_06_05_B : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="DAD_ResponsibiliyForPayment_03_06_05_B"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public DAD_ResponsibiliyForPayment_03_06_05_B(IModule module, bool externalOccurrence) : base(module, "03 06 05b", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The record's SourceSystem setting is passed with the fields, so the year's rule set
            // can vary the check by source. FK10108 and FK10107 are both read at occurrence 1
            // only, and occurrenceNumber is ignored. A null rule set for the fiscal year skips the
            // check without a message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibiliyForPayment_03_06_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SourceSystem], Module.Fields["FK10108"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
