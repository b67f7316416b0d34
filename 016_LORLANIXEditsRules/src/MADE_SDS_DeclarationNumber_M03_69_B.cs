/*
 * Runs edit M03 69B with the module's own type, the record's ModuleType setting, the record key
 * from data access, and fields FK20603 and FK20402 read with FieldEdit(1).
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeclarationNumber_M03_69_B : cEdit
    {
        /// <summary>
        /// Passes the code "M03 69B" and externalOccurrence unchanged to the base edit.
        /// </summary>
        public MADE_SDS_DeclarationNumber_M03_69_B(IModule module, bool externalOccurrence) : base(module, "M03 69B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Two module-type values go in as separate arguments, one from the module element and
            // one from the record settings; keep their order. Nothing is read when the fiscal year
            // has no method set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DeclarationNumber_M03_69_B(messages, Module.ModuleElement.ModuleType,
                                                   Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleType],
                                                   Module.ModuleDataAccess.RecordKey,
                                                   Module.Fields["FK20603"].FieldEdit(1),
                                                   Module.Fields["FK20402"].FieldEdit(1));
        }
    }
}
