using System.Linq;

using LORLANIX.ClassInterfaces;

using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class collect the codes from a Folio file and stores it into the suitable subset table
    /// </summary>
    internal class cImportFolioMHRS : IImportFolio
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        internal cImportFolioMHRS(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The module
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Import the buffered codes
        /// </summary>
        /// <param name="importOccurrences"></param>
        private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
        {
            // With no diagnoses, the existing mental health diagnoses are left as they are.
            if (importOccurrences.Count == 0)
            {
                return;
            }

            // The existing values are cloned first because the next call clears group FK301493.
            cImportBufferOccurrences existing = cCloneFieldValues.Execute(Module, "FK301493", "");
            cClearFieldValues.Execute(Module, "FK301493");

            IFieldGroup custom = Module.Fields.GetFieldGroup(Module.Fields["FK301493"].FieldDetail.GroupID);

            foreach (cImportBuffers buffer in importOccurrences)
            {
                cImportBuffers existingOccurrence =
                    existing[buffer.OccurrenceNumber];

                // Create the empty occurrence
                if (buffer.OccurrenceNumber > custom.GetOccurrenceCount())
                {
                    // One occurrence is created per buffer; this relies on buffer numbers
                    // increasing from 1 without gaps.
                    custom.CreateOccurrence();
                }

                // Setup the occurrence models

                // Diagnosis
                cImportFieldValues.Execute(false, true, custom, "FK301494", buffer, existingOccurrence);
            }
        }

        /// <summary>
        /// Parse the codes
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        private cImportBufferOccurrences ParseDiagnosis(cFolioCodes codes)
        {
            // Only diagnosis codes are counted, so occurrence numbers stay consecutive.
            int
                count = 1;

            cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();

            foreach (cFolioCode code in codes)
            {
                if (code.CodeType == eFolioCodeType.Diagnosis)
                {
                    cImportBuffers occurrence = new cImportBuffers(count);

                    occurrence.Include(new cImportBuffer("FK301494", code[eTagFolio.ICD_CODE]));

                    importOccurrences.Include(occurrence);

                    count++;
                }
            }

            return importOccurrences;
        }

        /// <summary>
        /// "Main"
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        public bool Execute(cFolioCodes codes)
        {
            // Clone, clear and install
			//
            ExecuteDiagnosis(ParseDiagnosis(codes));

            // Only diagnoses are imported here; interventions in the folio are ignored, and the
            // method always returns true.
            return true;
        }
    }
}
