/*
 * Copies Diagnosis codes from a c3MCodes collection into field FK301494 of the group holding
 * FK301493, one occurrence per code, numbered from 1. Only the diagnosis pass is run.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    internal class cImportCodeFinderMHRS : IImportCodeFinder
    {
        internal cImportCodeFinderMHRS(IModule module) { Module = module; }

        private IModule Module { get; set; }

        private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
        {
            // With no diagnosis codes the method returns before the clear, leaving existing values
            // in place.
            if (importOccurrences.Count == 0) { return; }

            cClearFieldValues.Execute(Module, "FK301493");
            IFieldGroup fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK301493"].FieldDetail.GroupID);
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Buffers are numbered consecutively from 1, so adding at most one occurrence per
                // buffer keeps the group in step with the numbering.
                if (importBuffers.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) { fieldGroup.CreateOccurrence(); }
                cImportFieldValues.Execute(false, true, fieldGroup, "FK301494", importBuffers, importBuffers);
            }
        }
        private void ExecuteIntervention(cImportBufferOccurrences importOccurrences)
        {
        }

        /// <summary>
        /// Only Diagnosis codes are kept; codesCount rises just for them, so with Others,
        /// Diagnosis, Diagnosis the kept codes become 1 and 2.
        /// </summary>
        private cImportBufferOccurrences ParseDiagnosis(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();
            Int32 codesCount = 1;

            foreach (c3MCode code in codes)
            {
                if (code.CodeType == e3MCodeType.Diagnosis)
                {
                    cImportBuffers importBuffers = new(codesCount);
                    importBuffers.Include(new cImportBuffer("FK301494", code[eTag3M.COD_T]));
                    importOccurrences.Include(importBuffers);
                    codesCount++;
                }
            }

            return importOccurrences;
        }

        /// <summary>
        /// Runs only the diagnosis pass and returns true whenever it completes.
        /// </summary>
        public Boolean Execute(c3MCodes codes)
        {
            ExecuteDiagnosis(ParseDiagnosis(codes));
            return true;
        }
    }
}
