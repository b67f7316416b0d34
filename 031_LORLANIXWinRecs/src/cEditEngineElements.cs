/*
 * Routes every maintenance call for the edit engine to one child elements object, chosen by work
 * area type: expression, logical or edit, for any of seven modules. GetWorkAreaType replaces the
 * child, moves the state-change subscription to it and returns the child's work area. The indexer,
 * RecordState, Clear, New, Fill, Save, CheckAccess and GetQuerySearch then forward to that child.
 * Before a child exists, these return empty, Idle, false or null, or do nothing. The child's state
 * changes are re-raised through this object's own UpdateRecordState event.
 */
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

public class cEditEngineElements : IMaintenanceElements
{
    internal cEditEngineElements(ICoreController coreController)
    {
        CoreController = coreController;

        UseMultipleWorkArea = false;
        MaintenanceWorkType = null;
        MaintenanceMenuNodes = new cEditEngineMenuNodes(coreController);
        RegionalLinks = null;
        HospitalLinks = null;
        MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
        MaintenanceValidate = null;

        Caption = " WinRecs Tools - Edit Engine ";
        Label = " Edit Engine ";

        MaintenanceElements = null;

        // MaintenanceElements is still null here, so the state setter does nothing, and with no
        // subscribers yet no event is raised.
        OnUpdateRecordState(eMaintRecordState.Idle);
    }

    private eModuleType ModuleType { get; set; }

    /// <summary>
    /// This is the current child: each recognised GetWorkAreaType call replaces it, and every
    /// forwarded member targets it.
    /// </summary>
    private IMaintenanceElements? MaintenanceElements { get; set; } = null;

    public event UpdateMaintenanceStateEventHandler? UpdateRecordState;
    public event MaintenanceTerminateEventHandler? MaintenanceTerminate;

    public ICoreController CoreController { get; private set; }
    public bool UseMultipleWorkArea
    {
        get; private set;
    }

    public IMaintenanceWorkType? MaintenanceWorkType { get; set; }

    public IMaintenanceMenuNodes? MaintenanceMenuNodes { get; private set; }

    public cMaintenanceProfileLinks? RegionalLinks { get; private set; }
    public cMaintenanceProfileLinks? HospitalLinks { get; private set; }

    public cMaintenanceWorkAreaTypeAttributes? MaintenanceWorkAreaTypeAttributes
    {
        get; set;
    }

    public cMaintenanceMultipleList? MaintenanceMultipleList
    {
        get; set;
    }

    public IMaintenanceValidate? MaintenanceValidate { get; private set; }

    public string Caption { get; private set; }
    public string Label { get; set; }

    public long RecordID { get; private set; }
    /// <summary>
    /// This object holds no state of its own: reads come from the child, and without a child reads
    /// give Idle and writes are dropped.
    /// </summary>
    public eMaintRecordState RecordState
    {
        get
        {
            if (MaintenanceElements != null)
            {
                return MaintenanceElements.RecordState;
            }
            return eMaintRecordState.Idle;
        }
        set
        {
            if (MaintenanceElements != null)
            {
                MaintenanceElements.RecordState = value;
            }
        }
    }

    /// <summary>
    /// Column values live in the child; without a child, every key reads as "" and writes are
    /// discarded.
    /// </summary>
    public string this[string key]
    {
        get
        {
            if (MaintenanceElements != null)
            {
                return MaintenanceElements[key];
            }
            return "";
        }
        set
        {
            if (MaintenanceElements != null)
            {
                MaintenanceElements[key] = value;
            }
        }
    }

    public IMaintenanceWorkAreaType? GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
    {
        // The outgoing child is unhooked first, so a replaced child can no longer raise state
        // changes through this object.
        if (MaintenanceElements != null)
        {
            MaintenanceElements.UpdateRecordState -= new UpdateMaintenanceStateEventHandler(MaintenanceElements_UpdateRecordState);
        }

        // Each family creates a fresh child, subscribes to it and lets it choose the module; for
        // example, EngineEditSDS builds a cEditEngineEditElements whose GetWorkAreaType sets its
        // ModuleID to CurrentSDS. Unrecognised types return null.
        switch (maintenanceWorkAreaType)
        {
            case eMaintenanceWorkAreaType.EngineExpressionCPI:
            case eMaintenanceWorkAreaType.EngineExpressionDAD:
            case eMaintenanceWorkAreaType.EngineExpressionSDS:
            case eMaintenanceWorkAreaType.EngineExpressionNACRS1:
            case eMaintenanceWorkAreaType.EngineExpressionNACRS3:
            case eMaintenanceWorkAreaType.EngineExpressionCJRRH:
            case eMaintenanceWorkAreaType.EngineExpressionCJRRK:
                MaintenanceElements = new cEditEngineExpressionElements(CoreController);
                MaintenanceElements.UpdateRecordState += new UpdateMaintenanceStateEventHandler(MaintenanceElements_UpdateRecordState);
                return MaintenanceElements.GetWorkAreaType(maintenanceWorkAreaType);
            case eMaintenanceWorkAreaType.EngineLogicalCPI:
            case eMaintenanceWorkAreaType.EngineLogicalDAD:
            case eMaintenanceWorkAreaType.EngineLogicalSDS:
            case eMaintenanceWorkAreaType.EngineLogicalNACRS1:
            case eMaintenanceWorkAreaType.EngineLogicalNACRS3:
            case eMaintenanceWorkAreaType.EngineLogicalCJRRH:
            case eMaintenanceWorkAreaType.EngineLogicalCJRRK:
                MaintenanceElements = new cEditEngineLogicalElements(CoreController);
                MaintenanceElements.UpdateRecordState += new UpdateMaintenanceStateEventHandler(MaintenanceElements_UpdateRecordState);
                return MaintenanceElements.GetWorkAreaType(maintenanceWorkAreaType);
                  case eMaintenanceWorkAreaType.EngineEditCPI:
            case eMaintenanceWorkAreaType.EngineEditDAD:
            case eMaintenanceWorkAreaType.EngineEditSDS:
            case eMaintenanceWorkAreaType.EngineEditNACRS1:
            case eMaintenanceWorkAreaType.EngineEditNACRS3:
            case eMaintenanceWorkAreaType.EngineEditCJRRH:
            case eMaintenanceWorkAreaType.EngineEditCJRRK:
                MaintenanceElements = new cEditEngineEditElements(CoreController);
                MaintenanceElements.UpdateRecordState += new UpdateMaintenanceStateEventHandler(MaintenanceElements_UpdateRecordState);
                return MaintenanceElements.GetWorkAreaType(maintenanceWorkAreaType);
        }
        return null;
    }

    public IMaintenanceWorkAreaType? GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
    {
        return null;
    }

    public void Clear()
    {
        if (MaintenanceElements != null)
        {
            MaintenanceElements.Clear();
        }
    }

    public void New(long selectID)
    {
        if (MaintenanceElements != null)
        {
            MaintenanceElements.New(0);
        }
    }

    public void Fill(long recordID)
    {
        if (MaintenanceElements != null)
        {
            MaintenanceElements.Fill(recordID);
        }
    }

    public void Save()
    {
        if (MaintenanceElements != null)
        {
            MaintenanceElements.Save();
        }
    }

    /// <summary>
    /// Without a child, access is denied.
    /// </summary>
    public bool CheckAccess(eAccessCheck accessCheck)
    {
        if (MaintenanceElements != null)
        {
            return MaintenanceElements.CheckAccess(accessCheck);
        }
        return false;
    }

    public IQuerySearch? GetQuerySearch()
    {
        if (MaintenanceElements != null)
        {
            return MaintenanceElements.GetQuerySearch();
        }
        return null;
    }

    public IQuerySearch? GetQueryNew()
    {
        return null;
    }

    public void DefaultElements(IMaintenanceElements elements)
    {
    }

    public bool NeedsInterchangeIn()
    {
        return false;
    }

    public void Terminate()
    {
    }

    /// <summary>
    /// Setting RecordState forwards the value to the child before outer subscribers are told of the
    /// change.
    /// </summary>
    protected void OnUpdateRecordState(eMaintRecordState recordState)
    {
        RecordState = recordState;
        UpdateRecordState?.Invoke(recordState);
    }

    /// <summary>
    /// This receives the child's state changes. Re-raising writes the same state back to the child;
    /// for the edit child that only reassigns the value and raises no second event.
    /// </summary>
    private void MaintenanceElements_UpdateRecordState(eMaintRecordState recordState)
    {
        OnUpdateRecordState(recordState);
    }

    private void OnMaintenanceTerminate()
    {
        MaintenanceTerminate?.Invoke();
    }
}
