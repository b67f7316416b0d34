/*
 * Takes the Folio code list, splits it into diagnosis and intervention occurrences, and writes
 * each kind into the module field group that owns FK11102 or FK11302. Execute runs ParseDiagnosis
 * then ExecuteDiagnosis, then the same pair for interventions. Each Parse pass walks the whole
 * list, keeps only codes of its type and numbers the buffers 1, 2, 3 in list order. Each Execute
 * pass copies the group's current values and calls cClearFieldValues.Execute. For every buffer it
 * then adds an occurrence when needed and passes each tag, the buffer and the copied occurrence of
 * the same number to cImportFieldValues.Execute.
 */
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

using LORLANIX.DynamicLoad;

using LORLANIX.ModuleManagement;

using LORLANIX.Utility;

using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class collect the codes from a Folio file and stores it into the suitable subset table
    /// </summary>
    internal class cImportFolioDAD : IImportFolio
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        internal cImportFolioDAD(IModule module)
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
            // fieldTag is a scratch variable reassigned before each call; the same four tags are
            // written, in the same order, for every buffer.
            string
                fieldTag = "";

            // With no diagnosis codes the method returns before the clone and clear calls, so the
            // group keeps the values it already had instead of being emptied.
            if (importOccurrences.Count == 0)
            {
                return;
            }

            // The copy is taken before cClearFieldValues.Execute runs; swapping the two calls
            // would make existing hold whatever the clear leaves, so the lookups below would no
            // longer see the record's values from before the import.
            cImportBufferOccurrences existing = cCloneFieldValues.Execute(Module, "FK11102", "");
            cClearFieldValues.Execute(Module, "FK11102");

            // The group is not named directly: it is whichever group field FK11102 belongs to, and
            // all four tags below are written through that one IFieldGroup.
            IFieldGroup custom = Module.Fields.GetFieldGroup(Module.Fields["FK11102"].FieldDetail.GroupID);

            foreach (cImportBuffers buffer in importOccurrences)
            {
                // existing is indexed by the buffer's occurrence number, so buffer 2 is paired
                // with the copied values of the record's second occurrence.
                cImportBuffers existingOccurrence =
                    existing[buffer.OccurrenceNumber];

                // Create the empty occurrence
                if (buffer.OccurrenceNumber > custom.GetOccurrenceCount())
                {
                    // At most one occurrence is added per buffer, which keeps pace only because
                    // buffers are numbered 1, 2, 3 without gaps: with 2 occurrences present,
                    // buffer 3 finds 3 > 2 and adds one, and buffer 4 then finds 4 > 3 if the
                    // count rose by one.
                    custom.CreateOccurrence();
                }

                // Setup the occurrence models

                // Diagnosis
                fieldTag = "FK11104";
                // ParseDiagnosis puts only FK11104 into each buffer; FK11103, FK11106 and FK11105
                // have no buffered value, so what they receive rests on how
                // cImportFieldValues.Execute uses existingOccurrence.
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11103";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11106";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11105";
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

            // Same clone-then-clear order as the diagnosis pass, here for the group holding
            // FK11302.
            cImportBufferOccurrences existing = cCloneFieldValues.Execute(Module, "FK11302", "");
            cClearFieldValues.Execute(Module, "FK11302");

            IFieldGroup custom = Module.Fields.GetFieldGroup(Module.Fields["FK11302"].FieldDetail.GroupID);

            foreach (cImportBuffers buffer in importOccurrences)
            {
                cImportBuffers existingOccurrence =
                    existing[buffer.OccurrenceNumber];

                // Create the empty occurrence
                if (buffer.OccurrenceNumber > custom.GetOccurrenceCount())
                {
                    custom.CreateOccurrence();
                }

                // Setup the occurrence models

                // Intervention
                fieldTag = "FK11304";
                // Of the twenty-two tags written per buffer, ParseIntervention supplies only
                // FK11309, FK11311, FK11312 and FK11313; the others are passed with no buffered
                // entry.
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11309";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11324";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11325";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11320";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11321";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11316";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11317";
                // FK11317 is the only call in this file that passes true as the first argument;
                // every other call passes false.
                cImportFieldValues.Execute(true, true, custom, fieldTag, buffer, existingOccurrence);
                
                fieldTag = "FK11315";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11305";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11306";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11307";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11314";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11318";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11319";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11322";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11326";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11323";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11310";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11311";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11312";
                cImportFieldValues.Execute(false, true, custom, fieldTag, buffer, existingOccurrence);

                fieldTag = "FK11313";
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
            // Numbering starts at 1, matching the numbers used to index existing and compared with
            // GetOccurrenceCount in ExecuteDiagnosis.
            int
                count = 1;

            cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();
            
            foreach (cFolioCode code in codes)
            {
                if (code.CodeType == eFolioCodeType.Diagnosis)
                {
                    cImportBuffers occurrence = new cImportBuffers(count);

                    occurrence.Include(new cImportBuffer("FK11104", code[eTagFolio.ICD_CODE]));

                    importOccurrences.Include(occurrence);

                    // count rises only for diagnosis codes, so the numbering has no gaps: for
                    // codes [Diagnosis, Intervention, Diagnosis] the two buffers get 1 and 2.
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

                    // The Folio tags CCI_CODE, SI, LO and EX map in order to FK11309, FK11311,
                    // FK11312 and FK11313.
                    occurrence.Include(new cImportBuffer("FK11309", code[eTagFolio.CCI_CODE]));
                    occurrence.Include(new cImportBuffer("FK11311", code[eTagFolio.SI]));
                    occurrence.Include(new cImportBuffer("FK11312", code[eTagFolio.LO]));
                    occurrence.Include(new cImportBuffer("FK11313", code[eTagFolio.EX]));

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
            // Both passes read the same list independently; the diagnosis group is written first,
            // and each pass is skipped on its own when its code type is absent.
            ExecuteDiagnosis(ParseDiagnosis(codes));
            ExecuteIntervention(ParseIntervention(codes));

            // The result is true on every path that returns; a failed import is not reported
            // through it.
            return true;
        }
    }
}
