using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_SK.
    /// </summary>
    public class SDS_SK_ResponsibiliyForPayment_03_06_05 : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="SDS_SK_ResponsibiliyForPayment_03_06_05"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public SDS_SK_ResponsibiliyForPayment_03_06_05(IModule module, bool externalOccurrence) : base(module, "03 06 05 SK", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20014 leads the argument list, followed by FK20108 and FK20107, matching the SK
            // method's positional parameters used by the DAD edit. All three are read at
            // occurrence 1. The DAD factory selects by fiscal year, and a null result skips the
            // edit silently.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ResponsibilityForPayment_03_06_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
