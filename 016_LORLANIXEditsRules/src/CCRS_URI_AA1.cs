using LORLANIX.ClassInterfaces; 
using System;

namespace LORLANIX.EditsRules
{    
    /// <summary>
    /// State class that validates the URI
    /// </summary>
    [Serializable]
    public class CCRS_URI_AA1 : cState
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public CCRS_URI_AA1(IModule module, bool externalOccurrence)
            : base(module, "FK200110", externalOccurrence)
        {
        }

        
           
        /// <summary>
        /// Validate the state
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="stateResults"></param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Besides the module ID, the check takes the first occurrence of field FK203504. That
            // field must exist in the module or the indexer lookup fails, and it is read even when
            // the factory returns null.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_URI_AA1(Module.ModuleElement.ModuleID, Module.Fields["FK203504"].FieldEdit(1));
          
               stateResults.Include(stateResult);
        }

    }
}
