using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Writes the RecordType record setting from the module; the VALREFEN rules branch on
    /// that setting. Unlisted modules get an empty string, so those rules then do nothing.
    /// </summary>
    public class VALREFEN_SetRecordType : cFunction
    {
        public VALREFEN_SetRecordType(IModule module) : base(module, "VALREFEN_RecordType_Set")
        { }

        public override void Execute(int occurrenceNumber)
        {
            string recordType = "";

            eModuleID moduleId = Module.ModuleElement.ModuleID;

            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                    recordType = "AA";
                    break;
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    recordType = "DA";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    recordType = "FA";
                    break;
            }            

            // Always overwrites the setting, even with an empty string for an unlisted module.
            Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] = recordType;

        }

    }
}
