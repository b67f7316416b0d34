/*
 * Rule "M18 80B" checks FK22024 against four other fields from this module, using the rule set
 * that MADE_EditMethodFactory picks by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholQuitDate_M18_80_B : cEdit
    {


        public MADE_SDS_AlcoholQuitDate_M18_80_B(IModule module, bool externalOccurrence) : base(module, "M18 80B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // FK20903 alone goes through FieldEdits(), and the other four use FieldEdit(1).
            // Argument order must match the parameters of AlcoholQuitDate_M18_80_B, and a null
            // from Create skips every read.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    AlcoholQuitDate_M18_80_B(
                        messages,
		                Module.Fields["FK22024"].FieldEdit(1),
                        Module.Fields["FK20903"].FieldEdits(),
                        Module.Fields["FK20106"].FieldEdit(1),
                        Module.Fields["FK20602"].FieldEdit(1),
                        Module.Fields["FK22012"].FieldEdit(1)
                    );


        }

    }
}       
