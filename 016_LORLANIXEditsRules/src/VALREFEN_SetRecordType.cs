using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Writes the VALREFEN record setting from the module, and the vocational-status rules branch on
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
                case eModuleID.m_100000:
                    recordType = "AA";
                    break;
                case eModuleID.m_100001:
                case eModuleID.m_100003:
                    recordType = "DA";
                    break;
                case eModuleID.m_100002:
                case eModuleID.m_100004:
                    recordType = "FA";
                    break;
            }            

            // Always overwrites the setting, even with an empty string for an unlisted module.
            Module.ModuleElement.RecordElement[eRecordSettingKey.VALREFEN] = recordType;

        }

    }
}
