using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The group answers and the status answers exclude each other. Picking any group clears all
    /// three status fields.
    /// </summary>
    public class IRRS_LTC_Racialized_Group_Answer : cFunction
    {
        #region Entry Points

        public IRRS_LTC_Racialized_Group_Answer(IModule module) : base(module, "IRRS_LTC_Racialized_Group_Answer") { }

        public override void Execute(int occurrenceNumber)
        {
            //FK700862 - Black - 413464008 - SCT
            //FK700863 - Chinese - 26621000087107 - SCT
            //FK700864 - Arab - 26631000087109 - SCT
            //FK700865 - Filipino - 26641000087103 - SCT
            //FK700866 - Japanese - 26651000087100 - SCT
            //FK700867 - Korean - 28291000087106
            //FK700868 - Southeast Asian - 26661000087102
            //FK700869 - White - 413773004
            //FK700870 - Other - OTH
            //FK700871 - Declined to answer - asked-declined
            //FK700872 - Asked but unknown - ASKU - Client asked to answer question but doesn’t know the answer
            //FK700873 - Unknown - UNK - (Client doesn't know, cannot be asked, information not collected, etc.)         

            if (Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_01)
                return;

            // occurrenceNumber must be positive; a call with 0 makes no change.
            if (occurrenceNumber > 0)
            {
                //* If Racialized_Group has at least one answer other than “No answer selected”- Clear Racialized_Group_Status.
                if (Module.Fields["FK700862"].FieldElements[1][eFieldValueKey.System] == "413464008" || 
                    Module.Fields["FK700863"].FieldElements[1][eFieldValueKey.System] == "26621000087107" || 
                    Module.Fields["FK700864"].FieldElements[1][eFieldValueKey.System] == "26631000087109" || 
                    Module.Fields["FK700865"].FieldElements[1][eFieldValueKey.System] == "26641000087103" || 
                    Module.Fields["FK700866"].FieldElements[1][eFieldValueKey.System] == "26651000087100" || 
                    Module.Fields["FK700867"].FieldElements[1][eFieldValueKey.System] == "28291000087106" || 
                    Module.Fields["FK700868"].FieldElements[1][eFieldValueKey.System] == "26661000087102" || 
                    Module.Fields["FK700869"].FieldElements[1][eFieldValueKey.System] == "413773004" || 
                    Module.Fields["FK700870"].FieldElements[1][eFieldValueKey.System] == "OTH")
                {
                    // Writing "0" resets each status field. If this rule and the NoAnswer rule
                    // both fire, the one that runs last decides which side stays set.
                    Module.Fields["FK700871"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700872"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK700873"].FieldElements[1][eFieldValueKey.System] = "0";
                }
            }
        }
        #endregion Entry Points

    }
}
