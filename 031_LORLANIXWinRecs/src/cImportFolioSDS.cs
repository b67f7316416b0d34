/*
 * Writes codes read from a code basket back into the module's SDS field groups. Execute turns the
 * diagnosis codes into numbered buffers for FK21104 and replaces the diagnosis group, then does
 * the same for intervention codes. Intervention buffers carry FK21309 together with FK21311 to
 * FK21313. For each group the current values are copied first and the group is cleared. Each
 * imported occurrence is then rebuilt from its buffer together with the saved copy of the
 * occurrence with the same number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    internal class cImportFolioSDS : IImportFolio
    {

        internal cImportFolioSDS(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The module whose groups are cleared and refilled, set once by the constructor.
        /// </summary>
        private IModule Module { get; set; }

        private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
        {
            // With no diagnosis codes the method returns before anything is copied or cleared, so
            // a code basket without diagnoses leaves the current diagnosis group untouched.
            if (importOccurrences.Count == 0) { return; }

            // The copy has to be taken before the clear below, because it is the only source of
            // the earlier values handed to cImportFieldValues.
            var _currentOccurrencies = cCloneFieldValues.Execute(Module, "FK21102", "");

            cClearFieldValues.Execute(Module, "FK21102");

            var _group = Module.Fields.GetFieldGroup(Module.Fields["FK21102"].FieldDetail.GroupID);
            foreach (var _importBuffers in importOccurrences)
            {
                // Buffer numbers start at 1 and rise by one, as ParseDiagnosis assigns them, so
                // this fetches the saved occurrence in the same position.
                var _careOccurrence = _currentOccurrencies[_importBuffers.OccurrenceNumber];

                // Creates at most one occurrence per buffer, which is enough because the numbers
                // are consecutive. With two occurrences in the group, buffer 3 adds the third.
                if (_importBuffers.OccurrenceNumber > _group.GetOccurrenceCount()) { _group.CreateOccurrence(); }

                // Every field of the occurrence receives both the buffer and the saved copy,
                // though the diagnosis buffer itself holds only FK21104.
                cImportFieldValues.Execute(false, true, _group, "FK21104", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21103", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21106", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21105", _importBuffers, _careOccurrence);
            }

        }

        private void ExecuteIntervention(cImportBufferOccurrences importOccurrences)
        {
            if (importOccurrences.Count == 0) { return; }

            // Follows the same copy, clear and refill order as ExecuteDiagnosis, and also returns
            // early when there are no interventions.
            var _currentOccurrencies = cCloneFieldValues.Execute(Module, "FK21302", "");

            cClearFieldValues.Execute(Module, "FK21302");

            var _group = Module.Fields.GetFieldGroup(Module.Fields["FK21302"].FieldDetail.GroupID);
            foreach (var _importBuffers in importOccurrences)
            {
                var _careOccurrence = _currentOccurrencies[_importBuffers.OccurrenceNumber];

                if (_importBuffers.OccurrenceNumber > _group.GetOccurrenceCount()) { _group.CreateOccurrence(); }

                // Only FK21309, FK21311, FK21312 and FK21313 appear in the intervention buffer.
                // FK21317 is the only field imported with a first argument of true.
                cImportFieldValues.Execute(false, true, _group, "FK21304", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21309", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21324", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21325", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21320", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21321", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21316", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(true, true, _group, "FK21317", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21315", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21305", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21306", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21307", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21314", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21318", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21319", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21322", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21326", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21323", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21310", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21311", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21312", _importBuffers, _careOccurrence);
                cImportFieldValues.Execute(false, true, _group, "FK21313", _importBuffers, _careOccurrence);
            }
        }

        private cImportBufferOccurrences ParseDiagnosis(cFolioCodes codes)
        {
            var _importBuffersOccurrences = new cImportBufferOccurrences();

            // The numbering counts diagnosis codes only, so for codes D, I, D the two diagnoses
            // get occurrences 1 and 2.
            var _occurrence = 1;
            foreach (var _code in codes)
            {
                if (_code.CodeType == eFolioCodeType.Diagnosis)
                {
                    var _importBuffers = new cImportBuffers(_occurrence);

                    _importBuffers.Include(new cImportBuffer("FK21104", _code[eTagFolio.ICD_CODE]));

                    _importBuffersOccurrences.Include(_importBuffers);

                    _occurrence++;
                }
            }

            return _importBuffersOccurrences;
        }

        private cImportBufferOccurrences ParseIntervention(cFolioCodes codes)
        {
            var _importBuffersOccurrences = new cImportBufferOccurrences();

            // Interventions are numbered separately from 1, in the order cParseFolio kept them,
            // including blank ones after the first.
            var _occurrence = 1;
            foreach (var _code in codes)
            {
                if (_code.CodeType == eFolioCodeType.Intervention)
                {
                    var _importBuffers = new cImportBuffers(_occurrence);

                    _importBuffers.Include(new cImportBuffer("FK21309", _code[eTagFolio.CCI_CODE]));
                    // Blank attributes arrive as empty strings, because cParseFolio turns EMPTY
                    // into a blank value.
                    _importBuffers.Include(new cImportBuffer("FK21311", _code[eTagFolio.SI]));
                    _importBuffers.Include(new cImportBuffer("FK21312", _code[eTagFolio.LO]));
                    _importBuffers.Include(new cImportBuffer("FK21313", _code[eTagFolio.EX]));

                    _importBuffersOccurrences.Include(_importBuffers);

                    _occurrence++;
                }
            }

            return _importBuffersOccurrences;
        }

        public bool Execute(cFolioCodes codes)
        {
            // Diagnoses are imported before interventions. The result is always true, since
            // neither step reports failure.
            ExecuteDiagnosis(ParseDiagnosis(codes));

            ExecuteIntervention(ParseIntervention(codes));

            return true;
        }

    }
}
