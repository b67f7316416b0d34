/*
 * Copies the diagnosis and intervention codes of a Folio list into the module field groups that
 * own FK30702 and FK30802. For each kind, a Parse method filters the list by code type and builds
 * buffers numbered 1, 2, 3 in list order. The matching Execute method copies the group's current
 * values, calls cClearFieldValues.Execute, and then walks the buffers. For each buffer it adds an
 * occurrence when the number exceeds the group's count, then passes a fixed list of tags to
 * cImportFieldValues.Execute with the buffer and the copied occurrence of the same number.
 * Diagnoses are always handled before interventions, and the module given to the constructor is
 * the only shared state.
 */
using System.Linq;

using LORLANIX.ClassInterfaces;

using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class collect the codes from a Folio file and stores it into the suitable subset table
    /// </summary>
    internal class cImportFolioNACRS : IImportFolio
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        internal cImportFolioNACRS(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The module
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Import the buffered diagnosis
        /// </summary>
        /// <param name="importOccurrences"></param>
        private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
        {
            // Reused for each tag below; it carries no value from one buffer to the next that
            // matters, since it is reassigned before every call.
            string
                fieldTag = "";

            // An empty buffer list means the Folio had no diagnosis codes; returning here skips
            // the clear, so existing diagnosis values stay in place.
            if (importOccurrences.Count == 0)
            {
                return;
            }

            // The snapshot must come before the clear: the per-occurrence lookup below reads it to
            // reach values the record held before this import.
            cImportBufferOccurrences existing = cCloneFieldValues.Execute(Module, "FK30702", "");
            cClearFieldValues.Execute(Module, "FK30702");

            // The target is the group that field FK30702 belongs to, reached through its group ID;
            // every diagnosis tag below is written through it.
            IFieldGroup custom = Module.Fields.GetFieldGroup(Module.Fields["FK30702"].FieldDetail.GroupID);

            foreach (cImportBuffers buffer in importOccurrences)
            {
                // Buffer number n is paired with occurrence n of the snapshot, e.g. the third
                // diagnosis in the Folio with the record's third diagnosis occurrence.
                cImportBuffers existingOccurrence =
                    existing[buffer.OccurrenceNumber];

                // Create the empty occurrence
                if (buffer.OccurrenceNumber > custom.GetOccurrenceCount())
                {
                    // One occurrence is added at most per buffer; this keeps up because buffers
                    // are numbered consecutively from 1, so each buffer is at most one past the
                    // current count when the previous buffer's occurrence exists.
                    custom.CreateOccurrence();
                }

                // Setup the occurrence models

                // Diagnosis
                fieldTag = "FK30704";
                // Only FK30704 is filled by ParseDiagnosis; FK30703, FK30706 and FK30705 are
                // passed without a buffered value.
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30703";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30706";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30705";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);
            }
        }

        /// <summary>
        /// Import the buffered intervention
        /// </summary>
        /// <param name="importOccurrences"></param>
        private void ExecuteIntervention(cImportBufferOccurrences importOccurrences)
        {
            string
                fieldTag = "";

            if (importOccurrences.Count == 0)
            {
                return;
            }

            // Same clone-then-clear order as for diagnoses, applied to the group that holds
            // FK30802.
            cImportBufferOccurrences existing = cCloneFieldValues.Execute(Module, "FK30802", "");
            cClearFieldValues.Execute(Module, "FK30802");

            IFieldGroup custom = Module.Fields.GetFieldGroup(Module.Fields["FK30802"].FieldDetail.GroupID);

            foreach (cImportBuffers buffer in importOccurrences)
            {
                cImportBuffers existingOccurrence =
                    existing[buffer.OccurrenceNumber];

                // Create the empty occurrence
                if (buffer.OccurrenceNumber > custom.GetOccurrenceCount())
                {
                    // As in the diagnosis pass, consecutive numbering from ParseIntervention lets
                    // one CreateOccurrence per buffer cover the new occurrences.
                    custom.CreateOccurrence();
                }

                // Setup the occurrence models

                // Intervention
                fieldTag = "FK30804";
                // Twenty-one tags are written per buffer; ParseIntervention fills only FK30806,
                // FK30808, FK30809 and FK30810, and the others have no buffered entry.
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30806";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30823";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30824";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30814";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30815";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30816";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30817";
                // FK30817 is the only call here with true as the first argument; all other calls
                // in this file pass false.
                cImportFieldValues.Execute(true, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30818";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30805";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30820";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30821";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30811";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30812";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30813";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30819";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30825";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30807";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30808";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30809";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK30810";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);
            }
        }

        /// <summary>
        /// Parse the codes
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        private cImportBufferOccurrences ParseDiagnosis(cFolioCodes codes)
        {
            // Starts at 1 so buffer numbers line up with the one-based lookups and occurrence
            // count in ExecuteDiagnosis.
            int
                count = 1;

            cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();
            
            foreach (cFolioCode code in codes)
            {
                // Codes of other types are skipped without consuming a number, so two diagnoses
                // separated by an intervention still get 1 and 2.
                if (code.CodeType == eFolioCodeType.Diagnosis)
                {
                    cImportBuffers occurrence = new cImportBuffers(count);

                    // Each diagnosis buffer carries a single entry: the ICD_CODE value under
                    // FK30704.
                    occurrence.Include(new cImportBuffer("FK30704", code[eTagFolio.ICD_CODE]));

                    importOccurrences.Include(occurrence);

                    count++;
                }
            }

            return importOccurrences;
        }

        /// <summary>
        /// Parse the codes
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        private cImportBufferOccurrences ParseIntervention(cFolioCodes codes)
        {
            int
                count = 1;

            cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();

            foreach (cFolioCode code in codes)
            {
                if (code.CodeType == eFolioCodeType.Intervention)
                {
                    cImportBuffers occurrence = new cImportBuffers(count);

                    // CCI_CODE, SI, LO and EX map in order to FK30806, FK30808, FK30809 and
                    // FK30810.
                    occurrence.Include(new cImportBuffer("FK30806", code[eTagFolio.CCI_CODE]));
                    occurrence.Include(new cImportBuffer("FK30808", code[eTagFolio.SI]));
                    occurrence.Include(new cImportBuffer("FK30809", code[eTagFolio.LO]));
                    occurrence.Include(new cImportBuffer("FK30810", code[eTagFolio.EX]));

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
            // Each pass parses the same list on its own; a Folio with only interventions leaves
            // the diagnosis group untouched and still rewrites the intervention group.
            ExecuteDiagnosis(ParseDiagnosis(codes));
            ExecuteIntervention(ParseIntervention(codes));

            // true is returned on every path that returns, whatever the passes did.
            return true;
        }
    }
}
