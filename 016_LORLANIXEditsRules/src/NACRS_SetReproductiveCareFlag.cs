/*
 * Sets the IsElectiveRepTerm record setting to "0", "1" or "2". It stays "0" unless some FK30704
 * entry starts with "O04" and some FK30806 entry starts with "5CA88" or "5CA89". With both
 * present, it becomes "1" when the admit category is not ED1, ED2 or CLT and Inst_Prov is one of
 * eight listed codes, and "2" otherwise.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_SetReproductiveCareFlag : cFunction
    {
        public NACRS_SetReproductiveCareFlag(IModule module) : base(module, "NACRS_ReprodFlag")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            //Default setting
            Module.ModuleElement.RecordElement[eRecordSettingKey.IsElectiveRepTerm] = "0";

            bool Diag = false;
            foreach (IFieldEdit def in Module.Fields["FK30704"].FieldEdits())
            {
                // Only the first three characters count, and the loop stops at the first match.
                if (def.Left(3) == "O04")
                {
                    Diag = true;
                    break;
                }
            }

            bool Interv = false;
            foreach (IFieldEdit intervention in Module.Fields["FK30806"].FieldEdits())
            {
                // Checks the first five characters against two codes, stopping at the first match.
                if (intervention.Left(5) == "5CA88" || intervention.Left(5) == "5CA89")
                {
                    Interv = true;
                    break;
                }
            }

            if (Diag && Interv)
            {
                string admitCategory = Module.ModuleElement.RecordElement[eRecordSettingKey.AdmitCategory];
                string inst_Prov = Module.ModuleElement.RecordElement[eRecordSettingKey.Inst_Prov];

                if (admitCategory != "ED1" && admitCategory != "ED2" && admitCategory != "CLT")
                {
                    if (inst_Prov == "NL" || inst_Prov == "NS" || inst_Prov == "NB" || inst_Prov == "ON" || inst_Prov == "MB" || inst_Prov == "SK" || inst_Prov == "YT" || inst_Prov == "NU")
                    {
                        Module.ModuleElement.RecordElement[eRecordSettingKey.IsElectiveRepTerm] = "1";
                        return;
                    }
                }

                // Reached when both kinds of code exist but the category or province test fails,
                // since the "1" branch returns early.
                Module.ModuleElement.RecordElement[eRecordSettingKey.IsElectiveRepTerm] = "2";
            }
            return;
        }
    }
}
