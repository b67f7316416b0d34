using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit 03_06_05_D.
    /// </summary>
    public class SDS_ResponsibiliyForPayment_03_06_05_D : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="SDS_ResponsibiliyForPayment_03_06_05_D"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public SDS_ResponsibiliyForPayment_03_06_05_D(IModule module, bool externalOccurrence) : base(module, "03 06 05d", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The same FK20108 and FK20305 pair as edit 03 06 16 is passed to the shared DAD 05d
            // method. Only the first occurrence of each field is examined, and occurrenceNumber is
            // ignored. If the fiscal year has no rule set, the null-conditional call leaves the
            // record unchecked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_D(messages, Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
        #endregion Methods.....
    }
}
