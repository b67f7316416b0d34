using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The files one file-management work area creates together (e.g. the SDS file and, for some
    /// provinces, the MADE file), with the work area's settings and module type. Check, Load, Close
    /// and CreateCloseFile run on every file in the order they were included. Written from its
    /// callers (the File*CIHI_* work areas, cLaunchBatchMessagesToolWindow, cCheckCloseFile,
    /// cDockWindowManager).
    /// </summary>
    public class cFileCreates : IEnumerable<cFileCreate>
    {
        private readonly List<cFileCreate> list = new List<cFileCreate>();

        public cFileCreates(ICoreController coreController, IMaintenanceSettings maintenanceSettings, eModuleType moduleType)
            : this(coreController, maintenanceSettings, moduleType, false)
        {
        }

        public cFileCreates(ICoreController coreController, IMaintenanceSettings maintenanceSettings, eModuleType moduleType, bool isFileCreate)
        {
            this.CoreController = coreController;
            this.MaintenanceSettings = maintenanceSettings;
            this.ModuleType = moduleType;
            this.IsFileCreate = isFileCreate;
        }

        public ICoreController CoreController { get; private set; }
        public IMaintenanceSettings MaintenanceSettings { get; private set; }
        public eModuleType ModuleType { get; private set; }
        public bool IsFileCreate { get; private set; }
        public int Count { get { return list.Count; } }

        /// <summary>The file included at this position (cCheckSequenceNumberOne reads the first file's sequence number).</summary>
        public cFileCreate this[int index] { get { return list[index]; } }

        public void Include(cFileCreate fileCreate)
        {
            list.Add(fileCreate);
        }

        /// <summary>True only when every file passes its checks; stops at the first that fails.</summary>
        public bool Check()
        {
            foreach (cFileCreate fileCreate in list)
            {
                if (!fileCreate.Check())
                    return false;
            }
            return true;
        }

        /// <summary>Loads every file; the result is the first file's result that is not Yes (Yes when all loaded).</summary>
        public eFileLoad Load()
        {
            eFileLoad result = eFileLoad.Yes;
            foreach (cFileCreate fileCreate in list)
            {
                eFileLoad fileLoad = fileCreate.Load();
                if (result == eFileLoad.Yes)
                    result = fileLoad;
            }
            return result;
        }

        public void Close()
        {
            foreach (cFileCreate fileCreate in list)
                fileCreate.Close();
        }

        /// <summary>Creates every file's closure file; true when all were created.</summary>
        public bool CreateCloseFile()
        {
            bool created = true;
            foreach (cFileCreate fileCreate in list)
                created &= fileCreate.CreateCloseFile();
            return created;
        }

        public IEnumerator<cFileCreate> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// IMaintenanceSettings of a file-management work area: its type and the batch settings read
    /// from the work area's IFileSettings (same-named eFileSetting keys). Written from its callers
    /// (new cMaintenanceSettings(eMaintenanceWorkAreaType, IFileSettings) in the File*CIHI_* work areas).
    /// </summary>
    public class cMaintenanceSettings : IMaintenanceSettings
    {
        public cMaintenanceSettings(eMaintenanceWorkAreaType maintenanceWorkAreaType, IFileSettings fileSettings)
        {
            this.MaintenanceWorkAreaType = maintenanceWorkAreaType;
            this.FileSettings = fileSettings;
        }

        public eMaintenanceWorkAreaType MaintenanceWorkAreaType { get; private set; }
        public IFileSettings FileSettings { get; private set; }

        public string this[eMaintenanceSetting key]
        {
            get
            {
                if (FileSettings == null)
                    return "";
                switch (key)
                {
                    case eMaintenanceSetting.EditLibrary: return FileSettings[eFileSetting.EditLibrary];
                    case eMaintenanceSetting.CompleteReVerify: return FileSettings[eFileSetting.CompleteReVerify];
                    case eMaintenanceSetting.InstitutionSystem: return FileSettings[eFileSetting.InstitutionSystem];
                    case eMaintenanceSetting.InstitutionDisplay: return FileSettings[eFileSetting.InstitutionDisplay];
                    case eMaintenanceSetting.BatchYear: return FileSettings[eFileSetting.BatchYear];
                    case eMaintenanceSetting.BatchPeriod: return FileSettings[eFileSetting.BatchPeriod];
                    case eMaintenanceSetting.DateFrom: return FileSettings[eFileSetting.DateFrom];
                    case eMaintenanceSetting.DateTo: return FileSettings[eFileSetting.DateTo];
                    default: return "";
                }
            }
        }
    }

    /// <summary>
    /// The messages of one batch verify (cBatchVerify includes each record's messages) with the
    /// batch's settings: 009's cMessagesBatch for the settings' institution, year and period.
    /// Written from its callers (the fFileCreate*/fBatchVerify* forms, BatchVerifyToolWindow).
    /// </summary>
    public class cBatchFileMessages : LORLANIX.Utility.cMessagesBatch
    {
        public cBatchFileMessages(cBatchFileSettings batchFileSettings)
            : base(batchFileSettings.InstitutionDisplay, batchFileSettings.BatchYear, batchFileSettings.BatchPeriod)
        {
            this.BatchFileSettings = batchFileSettings;
        }

        public cBatchFileSettings BatchFileSettings { get; private set; }
    }
}
