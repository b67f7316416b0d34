/*
 * Declares a controller that Initialize sets up from a debug flag, login type, force flag, data
 * source, server, database and user ID, reporting a status and message through
 * ICoreInitializeResult. The controller also exposes per-session detail and refreshes its caches.
 * It creates, fetches, filters, checks and closes modules, and selects, shows or resets hospital
 * links. ICoreControlDetail gathers the session ID, the settable login type, and the user,
 * profile, string-resource and visit-history objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Net.NetworkInformation;

namespace LORLANIX.ClassInterfaces
{
    public interface ICoreControlDetail
    {

        Guid SessionID { get; }
        eLogInType LogInType { get; set; }

        IUser User { get; }
        IProfile Profile { get; }
        IStringResource StringResource { get; }
        IUserModuleOperations UserModuleOperations { get; }
        IUserLogInTrack UserLogInTrack { get; }
        IVisitHistoryFields VisitHistoryFields { get; }
        IVisitHistoryFields VisitHistoryFieldsFull { get; }
    }

    public interface ICoreController
    {
        ICoreControlDetail CoreControlDetail { get; }

        ICoreInitializeResult Initialize(Boolean debug, eLogInType logType, Boolean force, eDataSource dataSource,  String server, String database, String userID);

        void RefreshAllCache();
        void RefreshProfileCache();

        void RefreshLookUpCache();

        IModule CreateProfileModule(eModuleOwner moduleOwner, eModuleID moduleID);

        IModule CreateModule(eModuleOwner moduleOwner, Int64 userID, eModuleID moduleID);

        /// <summary>
        /// GetModule is looked up either by owner and module ID alone, or also by an Int64 record
        /// key, as in the overload below.
        /// </summary>
        IModule GetModule(eModuleOwner moduleOwner, eModuleID moduleID);

        IModule GetModule(eModuleOwner moduleOwner, eModuleID moduleID, Int64 recordKey);

        IEnumerable<IModule> FindModules(Predicate<IModule> filter);

        void SelectHospitalLink(Int64 linkID);

        void ShowAllHospitalLinks();

        void ResetHospitalLinks();
        Boolean CheckOpenRecord(IModule module, Int64 recordKey);

        void CloseModule(IModule module);
    }

    public interface ICoreInitializeResult
    {
        eCoreInitializeStatus CoreInitializeStatus { get; set; }
        String CoreInitializeMessage { get; set; }
    }
}
