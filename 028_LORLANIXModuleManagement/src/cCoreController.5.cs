using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    public partial class cCoreController
    {
        public bool CheckOpenRecord(IModule module, long recordKey)
        {
            switch(module.ModuleElement.ModuleType)
            {
                case eModuleType.Visit:

                    return CheckModuleOpenRecord(eModuleType.Visit, eModuleID.ProfileVisit, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.Visit, eModuleID.ProfileLibraryVisit, module.ModuleKey, recordKey);

                case eModuleType.VisitNote:

                    return CheckModuleOpenRecord(eModuleType.VisitNote, eModuleID.ProfileVisitNote, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VisitNote, eModuleID.ProfileeVisitNoteAttachment, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VisitNote, eModuleID.ProfileLibraryVisitNote, module.ModuleKey, recordKey) ||
                           CheckModuleOpenRecord(eModuleType.VisitNote, eModuleID.ProfileeLibraryVisitNoteAttachment, module.ModuleKey, recordKey);
                default:

                    return CheckModuleOpenRecord(module.ModuleElement.ModuleType, module.ModuleElement.ModuleID, module.ModuleKey, recordKey);
            }
        }

        public void CloseModule(IModule module)
        {
            try
            {
                if (module == null)
                {
                    logger.Warning("CloseModule() - The parameter module is null.");
                    return;
                }

                if (module.ModuleElement == null)
                {
                    logger.Warning("CloseModule() - The ModuleElement of module is null.");
                    return;
                }

                var key = module.ModuleElement.ModuleID;

                var modules = this[key];
                if (modules == null)
                {
                    return;
                }

                if (modules.Count > 3)
                {
                    modules.Remove(module);
                }
                else
                {
                    module.Release();
                }
            }
            catch (Exception exception)
            {
                throw logger.Exception(exception);
            }
        }
    }
}
