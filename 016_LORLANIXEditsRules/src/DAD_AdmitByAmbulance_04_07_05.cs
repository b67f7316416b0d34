/*
 * Edit "04 07 05" hands FK10307 to AdmitByAmbulance_04_07_05 in the rule set selected by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitByAmbulance_04_07_05 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false and is forwarded to cEdit along with the module and
        /// the edit code.
        /// </summary>
        public DAD_AdmitByAmbulance_04_07_05(IModule module, bool externalOccurrence = false) : base(module, "04 07 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.AdmitByAmbulance_04_07_05(messages,
             Module.Fields["FK10307"].FieldEdit(1)
             );
        }

    }
}
