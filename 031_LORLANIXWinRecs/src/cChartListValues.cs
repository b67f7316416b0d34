/*
 * Reads a patient chart's identifying values out of a module and holds them as read-only
 * properties. The constructor stores the module and calls SetValues at once. SetValues gets
 * hospital ID, record key and chart number from shared common methods, then calls five private
 * getters for health care number, first and last name, gender and birth date. Each getter picks a
 * field key from the module ID and reads one stored value. The properties change only when
 * SetValues runs again; Dispose just drops the module reference.
 */
using System;

namespace LORLANIX.WinRecs
{
    public class cChartListValues : IDisposable
    {
        private bool disposed = false;   // Used to detect redundant Dispose calls.

        /// <summary>
        /// Values are captured when the object is built, so the module must already hold the record
        /// of interest; later changes to the module are not seen until SetValues is called again.
        /// </summary>
        public cChartListValues(ClassInterfaces.IModule module)
        {
            Module = module;
            SetValues();
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization; with
        /// disposing false the module reference is left alone and only the flag is set.
        /// </summary>
        ~cChartListValues()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Set once by the constructor and set to null by Dispose(true); every getter and SetValues
        /// read through it.
        /// </summary>
        public ClassInterfaces.IModule Module { get; private set; }

        /// <summary>
        /// Zero when the module's record is Idle, otherwise whatever the common hospital lookup
        /// returns for the module.
        /// </summary>
        public long HospitalID { get; private set; }
        public long RecordKey { get; private set; }
        /// <summary>
        /// Empty string in the Idle case; otherwise taken from the common chart-number method
        /// rather than from a field key here.
        /// </summary>
        public string ChartNumber { get; private set; }
        public string HealthCareNumber { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string Gender { get; private set; }
        public string BirthDate { get; private set; }

        /// <summary>
        /// Public so a caller can refresh the snapshot; it overwrites all eight properties each
        /// time.
        /// </summary>
        public void SetValues()
        {
            // A module window opened with no record yet (Idle) has no field occurrence to read: no chart, blank details.
            if (Module != null && Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.Idle) { HospitalID = RecordKey = 0; ChartNumber = HealthCareNumber = FirstName = LastName = Gender = BirthDate = ""; return; }
            // These three calls also run for a null module, since the Idle check above requires a
            // non-null module; the five getters below then return "".
            HospitalID = Common.cCommonMethods.GetModuleHospitalID(Module);
            RecordKey = Common.cCommonMethods.GetModulePatientID(Module);
            ChartNumber = Common.cCommonMethods.GetModuleChartNumberValidate(Module);
            // Each getter repeats its own null and New-state check, so a New record still gets
            // hospital ID, key and chart number from the common methods but blank patient details.
            HealthCareNumber = GetHealthCareNumber();
            FirstName = GetFirstName();
            LastName = GetLastName();
            Gender = GetGender();
            BirthDate = GetBirthDate();
        }

        /// <summary>
        /// Returns "" for a null module or a record in New state without touching Fields; otherwise
        /// the module ID selects the field key.
        /// </summary>
        private string GetHealthCareNumber()
        {
            if ((Module == null) || (Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.New))
                return "";
            string fieldElementName = "";

            // The four NACRS module IDs fall through to one label, so CurrentNACRS3, 1, 2 and 0
            // all read "FK30102".
            switch (Module.ModuleElement.ModuleID)
            {
                case ClassInterfaces.eModuleID.CentralPatientIndex: fieldElementName = "FK1202"; break;
                case ClassInterfaces.eModuleID.CurrentDAD: fieldElementName = "FK10102"; break;
                case ClassInterfaces.eModuleID.CurrentNACRS3:
                case ClassInterfaces.eModuleID.CurrentNACRS1:
                case ClassInterfaces.eModuleID.CurrentNACRS2:
                case ClassInterfaces.eModuleID.CurrentNACRS0: fieldElementName = "FK30102"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRK: fieldElementName = "FK50115"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRH: fieldElementName = "FK40115"; break;
                case ClassInterfaces.eModuleID.CurrentZENVAFEN_Register: fieldElementName = "FK400118"; break;
                // Any module ID not listed yields "", the same result as a null module.
                default: return "";
            }
            if (fieldElementName.Length == 0)
                return "";
            // Only the entry at index 1 of the field's elements is read, and only its System
            // value, so other entries or value kinds of the field are not used.
            return Module.Fields[fieldElementName].FieldElements[1][ClassInterfaces.eFieldValueKey.System];
        }

        /// <summary>
        /// Same steps as GetHealthCareNumber with the first-name keys; for example a CurrentDAD
        /// module reads "FK10117".
        /// </summary>
        private string GetFirstName()
        {
            if ((Module == null) || (Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.New))
                return "";
            string fieldElementName = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case ClassInterfaces.eModuleID.CentralPatientIndex: fieldElementName = "FK1105"; break;
                case ClassInterfaces.eModuleID.CurrentDAD: fieldElementName = "FK10117"; break;
                case ClassInterfaces.eModuleID.CurrentNACRS3:
                case ClassInterfaces.eModuleID.CurrentNACRS1:
                case ClassInterfaces.eModuleID.CurrentNACRS2:
                case ClassInterfaces.eModuleID.CurrentNACRS0: fieldElementName = "FK30119"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRK: fieldElementName = "FK50110"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRH: fieldElementName = "FK40110"; break;
                case ClassInterfaces.eModuleID.CurrentZENVAFEN_Register: fieldElementName = "FK400104"; break;
                default: return "";
            }
            if (fieldElementName.Length == 0)
                return "";
            // Index 1 and the System value, as in the other getters.
            return Module.Fields[fieldElementName].FieldElements[1][ClassInterfaces.eFieldValueKey.System];
        }

        /// <summary>
        /// Same steps with the last-name keys; a CentralPatientIndex module reads "FK1103".
        /// </summary>
        private string GetLastName()
        {
            if ((Module == null) || (Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.New))
                return "";
            string fieldElementName = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case ClassInterfaces.eModuleID.CentralPatientIndex: fieldElementName = "FK1103"; break;
                case ClassInterfaces.eModuleID.CurrentDAD: fieldElementName = "FK10115"; break;
                case ClassInterfaces.eModuleID.CurrentNACRS3:
                case ClassInterfaces.eModuleID.CurrentNACRS1:
                case ClassInterfaces.eModuleID.CurrentNACRS2:
                case ClassInterfaces.eModuleID.CurrentNACRS0: fieldElementName = "FK30117"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRK: fieldElementName = "FK50112"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRH: fieldElementName = "FK40112"; break;
                case ClassInterfaces.eModuleID.CurrentZENVAFEN_Register: fieldElementName = "FK400102"; break;
                default: return "";
            }
            if (fieldElementName.Length == 0)
                return "";
            // Index 1 and the System value, as in the other getters.
            return Module.Fields[fieldElementName].FieldElements[1][ClassInterfaces.eFieldValueKey.System];
        }

        /// <summary>
        /// Same steps with the gender keys; the value is returned as the stored string, with no
        /// mapping.
        /// </summary>
        private string GetGender()
        {
            if ((Module == null) || (Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.New))
                return "";
            string fieldElementName = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case ClassInterfaces.eModuleID.CentralPatientIndex: fieldElementName = "FK1113"; break;
                case ClassInterfaces.eModuleID.CurrentDAD: fieldElementName = "FK10106"; break;
                case ClassInterfaces.eModuleID.CurrentNACRS3:
                case ClassInterfaces.eModuleID.CurrentNACRS1:
                case ClassInterfaces.eModuleID.CurrentNACRS2:
                case ClassInterfaces.eModuleID.CurrentNACRS0: fieldElementName = "FK30108"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRK: fieldElementName = "FK50118"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRH: fieldElementName = "FK40118"; break;
                case ClassInterfaces.eModuleID.CurrentZENVAFEN_Register: fieldElementName = "FK400106"; break;
                default: return "";
            }
            if (fieldElementName.Length == 0)
                return "";
            // Index 1 and the System value, as in the other getters.
            return Module.Fields[fieldElementName].FieldElements[1][ClassInterfaces.eFieldValueKey.System];
        }

        /// <summary>
        /// Same steps with the birth-date keys; the date stays the field's System string and is not
        /// parsed.
        /// </summary>
        private string GetBirthDate()
        {
            if ((Module == null) || (Module.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.New))
                return "";
            string fieldElementName = "";

            switch (Module.ModuleElement.ModuleID)
            {
                case ClassInterfaces.eModuleID.CentralPatientIndex: fieldElementName = "FK1109"; break;
                case ClassInterfaces.eModuleID.CurrentDAD: fieldElementName = "FK10109"; break;
                case ClassInterfaces.eModuleID.CurrentNACRS3:
                case ClassInterfaces.eModuleID.CurrentNACRS1:
                case ClassInterfaces.eModuleID.CurrentNACRS2:
                case ClassInterfaces.eModuleID.CurrentNACRS0:
                    // Shared by all four NACRS cases above it through fall-through.
                    fieldElementName = "FK30109"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRK: fieldElementName = "FK50117"; break;
                case ClassInterfaces.eModuleID.CurrentCJRRH: fieldElementName = "FK40117"; break;
                case ClassInterfaces.eModuleID.CurrentZENVAFEN_Register: fieldElementName = "FK400109"; break;
                default: return "";
            }
            if (fieldElementName.Length == 0)
                return "";
            // Index 1 and the System value, as in the other getters.
            return Module.Fields[fieldElementName].FieldElements[1][ClassInterfaces.eFieldValueKey.System];
        }

        #region IDisposable Members
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) below.
            Dispose(true);
            // Called after Dispose(true) so the finalizer does not run later for an object already
            // cleaned up.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual so a subclass can add its own cleanup. A second call does nothing because of the
        /// flag. Only a true argument clears Module, after which the five getters return "" if
        /// SetValues is called again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    Module = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }
    #endregion
    }
}
