/*
 * Copies coded results from a c3MCodes collection into this module's fields in three passes:
 * diagnosis, intervention, then Others. Each pass first parses one code type into numbered
 * buffers, then writes them into field groups through cImportFieldValues. Diagnosis and
 * intervention codes each become one occurrence numbered from 1, after cClearFieldValues runs on a
 * field of the target group. Intervention and some Others fields also get values captured before
 * the write as a second source, and a pass whose code type is absent leaves its fields untouched.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IImportCodeFinder for one module; Execute is the only public entry.
    /// </summary>
    internal class cImportCodeFinderNACRS : IImportCodeFinder
    {
        internal cImportCodeFinderNACRS(IModule module) { Module = module; }

        /// <summary>
        /// All field, profile and controller access goes through this module, which only the
        /// constructor sets.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Writes parsed diagnosis buffers into the group holding FK30702, one occurrence per
        /// buffer.
        /// </summary>
        private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
        {
            // Returning before the clear means a record with no diagnosis codes keeps its existing
            // diagnosis values.
            if (importOccurrences.Count == 0) { return; }

            cClearFieldValues.Execute(Module, "FK30702");
            IFieldGroup fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK30702"].FieldDetail.GroupID);
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Buffers are numbered 1, 2, 3 in order, so adding at most one occurrence each
                // keeps pace; with 1 existing occurrence, buffer 1 reuses it and buffers 2 and 3
                // each add one.
                if (importBuffers.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) { fieldGroup.CreateOccurrence(); }
                // Write order follows these calls, not the parse order: FK30705 is parsed second
                // but written last. Both sources are the imported buffers.
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30704", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30703", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30706", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30705", importBuffers, importBuffers);
            }
        }
        /// <summary>
        /// Writes intervention buffers into the group holding FK30802, pairing each with values
        /// captured from the same occurrence number before the clear.
        /// </summary>
        private void ExecuteIntervention(cImportBufferOccurrences importOccurrences)
        {
            if (importOccurrences.Count == 0) { return; }

            // Captured before the clear on the same field, so the clone holds the values present
            // before that call.
            cImportBufferOccurrences cloneOccurrences = cCloneFieldValues.Execute(Module, "FK30802", "");
            cClearFieldValues.Execute(Module, "FK30802");
            IFieldGroup fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK30802"].FieldDetail.GroupID);
            // The profile flag, read once, decides which source the fields passed missingIBuffers
            // receive.
            Boolean multiOccurrenceTimesheets = cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.INTERVENTIONSMULTIOCCURRENCETIMESHEETS));
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Captured values are looked up by occurrence number, so imported occurrence 3
                // pairs with what occurrence 3 held before.
                cImportBuffers cloneBuffers = cloneOccurrences[importBuffers.OccurrenceNumber];
                // True gives these fields the imported buffers as both sources; false gives them
                // the captured values as second source.
                cImportBuffers missingIBuffers = multiOccurrenceTimesheets ? importBuffers : cloneBuffers;
                if (importBuffers.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) { fieldGroup.CreateOccurrence(); }
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30804", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30806", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30823", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30824", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30814", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30815", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30816", importBuffers, missingIBuffers);
                // FK30817 is the only field in this pass called with the first flag true.
                cImportFieldValues.Execute(true, true, fieldGroup, "FK30817", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30818", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30805", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30820", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30821", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30811", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30812", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30813", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30819", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30825", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30807", importBuffers, cloneBuffers);
                // FK30808 to FK30810, like FK30806, use the imported buffers as both sources, so
                // captured values never feed them.
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30808", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30809", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30810", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30828", importBuffers, cloneBuffers);
            }
        }
        /// <summary>
        /// Writes Others buffers field by field, each into its own group, with no clear and no new
        /// occurrences.
        /// </summary>
        private void ExecuteOthers(cImportBufferOccurrences importOccurrences)
        {
            if (importOccurrences.Count == 0) { return; }

            Boolean multiOccurrenceTimesheets = cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.INTERVENTIONSMULTIOCCURRENCETIMESHEETS));
            // FK31007 and FK30409 are captured once before the loop, so every Others code pairs
            // with the same pre-import values.
            cImportBuffers cloneBuffers = CloneOthers(Module);
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Only the two captured fields get cloneBuffers; FK33002 to FK33004 use the
                // imported buffers as both sources.
                cImportBuffers missingIBuffers = cloneBuffers;
                IFieldGroup fieldGroup;
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK31007"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK31007", importBuffers, missingIBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK33003"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK33003", importBuffers, importBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK33002"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK33002", importBuffers, importBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK33004"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK33004", importBuffers, importBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK30409"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK30409", importBuffers, missingIBuffers);
            }
        }

        /// <summary>
        /// Builds one buffer set numbered 1 from the System value in occurrence 1 of FK31007 and
        /// FK30409, the fields ExecuteOthers pairs with cloneBuffers.
        /// </summary>
        private cImportBuffers CloneOthers(IModule module)
        {
            cImportBuffers cloneBuffers = new(1, 1);
            cloneBuffers.Include(new cImportBuffer("FK31007",
                module.Fields["FK31007"].FieldElements[1][eFieldValueKey.System]));
            cloneBuffers.Include(new cImportBuffer("FK30409",
                module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System]));
            return cloneBuffers;

        }
        /// <summary>
        /// Keeps only Diagnosis codes, numbered by their position among Diagnosis codes from 1,
        /// skipping other types without gaps.
        /// </summary>
        private cImportBufferOccurrences ParseDiagnosis(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();
            Int32 codesCount = 1;

            foreach (c3MCode code in codes) { if (code.CodeType == e3MCodeType.Diagnosis)
            {
                cImportBuffers importBuffers = new(codesCount);
                importBuffers.Include(new cImportBuffer("FK30704", code[eTag3M.COD_T]));
                importBuffers.Include(new cImportBuffer("FK30705", code[eTag3M.TY]));
                importBuffers.Include(new cImportBuffer("FK30703", code[eTag3M.PRFX]));
                importBuffers.Include(new cImportBuffer("FK30706", code[eTag3M.DXC]));
                importOccurrences.Include(importBuffers);
                codesCount++;
            } }

            return importOccurrences;
        }
        /// <summary>
        /// Same numbering over Intervention codes, with fourteen tag values per code. Every field
        /// ExecuteIntervention passes cloneBuffers is absent here, and every field included here
        /// gets importBuffers or missingIBuffers.
        /// </summary>
        private cImportBufferOccurrences ParseIntervention(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();
            Int32 codesCount = 1;

            foreach (c3MCode code in codes)
            {
                if (code.CodeType == e3MCodeType.Intervention)
                {
                    cImportBuffers importBuffersMany = new(codesCount);
                    importBuffersMany.Include(new cImportBuffer("FK30806", code[eTag3M.COD_CCI]));
                    importBuffersMany.Include(new cImportBuffer("FK30808", code[eTag3M.ST]));
                    importBuffersMany.Include(new cImportBuffer("FK30809", code[eTag3M.LO]));
                    importBuffersMany.Include(new cImportBuffer("FK30810", code[eTag3M.EX]));
                    importBuffersMany.Include(new cImportBuffer("FK30813", code[eTag3M.ATECH]));
                    importBuffersMany.Include(new cImportBuffer("FK30814", code[eTag3M.OOH]));
                    importBuffersMany.Include(new cImportBuffer("FK30804", code[eTag3M.DATE]));
                    importBuffersMany.Include(new cImportBuffer("FK30805", code[eTag3M.PXSTRTTM]));
                    importBuffersMany.Include(new cImportBuffer("FK30820", code[eTag3M.PXSTOPDT]));
                    importBuffersMany.Include(new cImportBuffer("FK30821", code[eTag3M.PXSTOPTM]));
                    importBuffersMany.Include(new cImportBuffer("FK30816", code[eTag3M.PHYS]));
                    importBuffersMany.Include(new cImportBuffer("FK30812", code[eTag3M.ANESPROV]));
                    importBuffersMany.Include(new cImportBuffer("FK30818", code[eTag3M.TISSTYP]));
                    importBuffersMany.Include(new cImportBuffer("FK30811", code[eTag3M.EPISLOC]));
                    importOccurrences.Include(importBuffersMany);
                    codesCount++;
                }
            }

            return importOccurrences;
        }
        /// <summary>
        /// Each Others code yields a buffer set numbered 1, so several Others codes each target
        /// occurrence 1 in code order.
        /// </summary>
        private cImportBufferOccurrences ParseOthers(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();

            foreach (c3MCode code in codes)
            {
                if (code.CodeType == e3MCodeType.Others)
                {
                    cImportBuffers importBuffersMany = new(1);
                    importBuffersMany.Include(new cImportBuffer("FK31007", code[eTag3M.GESTAGE]));
                    importBuffersMany.Include(new cImportBuffer("FK33003", code[eTag3M.HHRM]));
                    importBuffersMany.Include(new cImportBuffer("FK33002", code[eTag3M.HHRMGRPVSN]));
                    importBuffersMany.Include(new cImportBuffer("FK33004", code[eTag3M.HHRMTXT]));
                    importBuffersMany.Include(new cImportBuffer("FK30409", code[eTag3M.DSP]));
                    importOccurrences.Include(importBuffersMany);
                }
            }

            return importOccurrences;
        }

        /// <summary>
        /// Runs the three passes in fixed order over the same codes and returns true whenever it
        /// completes.
        /// </summary>
        public Boolean Execute(c3MCodes codes)
        {
            ExecuteDiagnosis(ParseDiagnosis(codes));
            ExecuteIntervention(ParseIntervention(codes));
            ExecuteOthers(ParseOthers(codes));
            return true;
        }
    }
}
