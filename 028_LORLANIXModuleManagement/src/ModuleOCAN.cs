using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// OCAN form modules (Core, Core + Self, Full), built by the factory without trigger or grouper.
    /// Only the file-create and file-correct codes of the OCAN forms are known from the code
    /// (cRecordDelete: FK607906, 321341/321342/321343 filed, 321351/321353/321355 corrected); no
    /// verify-status or completion field is known, so VerifyType reports not verified and
    /// SetComplete changes nothing.
    /// </summary>
    internal abstract class ModuleOCAN : cModule
    {
        internal ModuleOCAN(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new OCAN_RuleSetFactory())
        {
        }

        public override IVerifyType VerifyType => new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

        public override IOperationElement PreNew()
        {
            // A form is started for the chart New asks for.
            cOperationElement operationElement = new cOperationElement { [eOperationElement.NeedDefaultChart] = !ModuleElement.IsProfile };
            operationElement.Import(base.PreNew());
            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // The record is the OCAN form of this module (VH_Record.AppType, AppID), for the picked chart and its details.
            Fields[FieldKeysOCAN.ModuleType].FieldElements[1][eFieldValueKey.System] = ((int)eModuleType.OCAN).ToString();
            Fields[FieldKeysOCAN.ModuleID].FieldElements[1][eFieldValueKey.System] = ((int)ModuleElement.ModuleID).ToString();
            cDefaultChartOCAN.Execute(this, parentID);
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override void SaveChartDefaultValue()
        {
            cSaveChartOCAN.Execute(this);
        }

        public override void SetComplete()
        {
        }

        public override void SetFileCorrection()
        {
            // A filed form moves to its corrected code; any other code is left as it is.
            switch (Fields["FK607906"].FieldElements[1][eFieldValueKey.System])
            {
                case "321341": Fields["FK607906"].FieldElements[1][eFieldValueKey.System] = "321351"; break;
                case "321342": Fields["FK607906"].FieldElements[1][eFieldValueKey.System] = "321353"; break;
                case "321343": Fields["FK607906"].FieldElements[1][eFieldValueKey.System] = "321355"; break;
            }
        }
    }

    internal class ModuleOCANC : ModuleOCAN
    {
        internal ModuleOCANC(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper) { }
    }

    internal class ModuleOCANS : ModuleOCAN
    {
        internal ModuleOCANS(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper) { }
    }

    internal class ModuleOCANF : ModuleOCAN
    {
        internal ModuleOCANF(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper) { }
    }
}
