using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used in Edit X163_003230.
    /// </summary>
    public class MHRS_TreatmentResistant_X163_003230 : cEdit
    {
        #region Construct.....
        /// <summary>
        /// Constructs a new <see cref="MHRS_TreatmentResistant_X163_003230"/>.
        /// </summary>
        /// <param name="module">Module containing the field that is the object of this edit.</param>
        /// <param name="externalOccurrence">
        /// Skips internal occurrence expansion for this edit if true. 
        /// Frequently used when edit checks should be done at form level, like heading edits.
        /// </param>
        public MHRS_TreatmentResistant_X163_003230(IModule module, bool externalOccurrence) : base(module, "X163_003230", externalOccurrence)
        { }
        #endregion Construct.....
        #region Methods.....
        /// <summary>
        /// Validate the content of the field.
        /// </summary>
        /// <param name="messages">Messages manager</param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The rule set is picked by the record's fiscal year. When the factory returns null
            // for that year, the null-conditional call skips the check and no message is raised.
            // This edit passes the whole module, not a single field, and it ignores
            // occurrenceNumber.
            MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TreatmentWithClozapine_X163_003230(messages, Module);
        }
        #endregion Methods.....

    }
}
