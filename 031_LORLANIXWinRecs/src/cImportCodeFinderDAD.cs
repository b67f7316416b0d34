/*
 * Copies coded results from a c3MCodes collection into this module's fields in three passes:
 * diagnosis, intervention, then Others. Each pass first parses one code type into numbered
 * buffers, then writes those buffers into field groups through cImportFieldValues. Diagnosis and
 * intervention codes each become one group occurrence, numbered from 1 in the order they appear,
 * after cClearFieldValues runs on a field of the target group. For interventions and some Others
 * fields, current field values are captured first and passed as a second source beside the
 * imported buffers. A pass whose code type is absent leaves its fields untouched.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IImportCodeFinder for one module; Execute is the only public entry, and every
    /// other member serves it.
    /// </summary>
    internal class cImportCodeFinderDAD : IImportCodeFinder
    {
        internal cImportCodeFinderDAD(IModule module) { Module = module; }

        /// <summary>
        /// Field store, profile and core controller are all reached through this module; only the
        /// constructor sets it.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Writes parsed diagnosis buffers into the group that holds FK11102, one group occurrence
        /// per buffer.
        /// </summary>
        private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
        {
            // With no diagnosis codes the method returns before the clear, so existing diagnosis
            // values stay as they are.
            if (importOccurrences.Count == 0) { return; }

            // The clear runs before the occurrence count is read below, so the count is taken
            // after clearing.
            cClearFieldValues.Execute(Module, "FK11102");
            IFieldGroup fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK11102"].FieldDetail.GroupID);
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Buffers arrive numbered 1, 2, 3 in order, so adding at most one occurrence per
                // buffer keeps the count in step with the buffer number; if the group holds 1
                // occurrence, buffer 1 reuses it and buffers 2 and 3 each add one.
                if (importBuffers.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) { fieldGroup.CreateOccurrence(); }
                // Fields are written in this call order, not the order ParseDiagnosis included
                // them: FK11105 is parsed second but written last. Diagnosis has no captured
                // values, so the imported buffers are passed as both sources.
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11104", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11103", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11106", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11105", importBuffers, importBuffers);
            }
        }
        /// <summary>
        /// Writes parsed intervention buffers into the group holding FK11302, pairing each with
        /// values captured from the same occurrence number before the clear.
        /// </summary>
        private void ExecuteIntervention(cImportBufferOccurrences importOccurrences)
        {
            if (importOccurrences.Count == 0) { return; }

            // The capture comes before the clear on the same field, so cloneOccurrences holds the
            // values present before that call.
            cImportBufferOccurrences cloneOccurrences = cCloneFieldValues.Execute(Module, "FK11302", "");
            cClearFieldValues.Execute(Module, "FK11302");
            IFieldGroup fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK11302"].FieldDetail.GroupID);
            // The profile flag is read once per call and decides which source the fields passed
            // missingIBuffers receive.
            Boolean multiOccurrenceTimesheets = cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.INTERVENTIONSMULTIOCCURRENCETIMESHEETS));
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Captured buffers are looked up by the imported buffer's occurrence number, so
                // imported occurrence 2 pairs with what occurrence 2 held before.
                cImportBuffers cloneBuffers = cloneOccurrences[importBuffers.OccurrenceNumber];
                // When the flag is true these fields get the imported buffers as both sources;
                // when false they get the captured values as second source, like the fields passed
                // cloneBuffers.
                cImportBuffers missingIBuffers = multiOccurrenceTimesheets ? importBuffers : cloneBuffers;
                if (importBuffers.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) { fieldGroup.CreateOccurrence(); }
                // Each field has one fixed second source: missingIBuffers, which switches with the
                // profile flag; cloneBuffers, which is always the captured values; or
                // importBuffers, which means imported values only.
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11304", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11309", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11324", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11325", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11320", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11321", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11316", importBuffers, missingIBuffers);
                // FK11317 is the only field in this pass called with the first flag true.
                cImportFieldValues.Execute(true, true, fieldGroup, "FK11317", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11315", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11305", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11306", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11307", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11314", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11318", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11319", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11322", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11326", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11323", importBuffers, missingIBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11310", importBuffers, cloneBuffers);
                // FK11311 to FK11313, like FK11309, take the imported buffers as both sources, so
                // captured values never feed them.
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11311", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11312", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11313", importBuffers, importBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11331", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11332", importBuffers, cloneBuffers);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11333", importBuffers, cloneBuffers);
            }
            // Runs after the loop, so it sees every imported intervention occurrence; the early
            // return skips it when there are no intervention codes.
            cCommonMethods.SetDADInterventionEpisodeNumber(Module);
        }
        /// <summary>
        /// Writes the Others buffers field by field, each into the group that field itself belongs
        /// to, since these fields share no single group lookup.
        /// </summary>
        private void ExecuteOthers(cImportBufferOccurrences importOccurrences)
        {
            if (importOccurrences.Count == 0) { return; }

            Boolean multiOccurrenceTimesheets = cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.INTERVENTIONSMULTIOCCURRENCETIMESHEETS));
            // FK10120, FK11907 and FK10405 are captured once, before any Others buffer is written,
            // so every Others code in the loop pairs with the same pre-import values.
            cImportBuffers cloneBuffers = CloneOthers(Module);
            foreach (cImportBuffers importBuffers in importOccurrences)
            {
                // Only the three captured fields receive cloneBuffers; FK13002 to FK13004 use the
                // imported buffers as both sources.
                cImportBuffers missingIBuffers = cloneBuffers;
                IFieldGroup fieldGroup;
                // There is no clear and no CreateOccurrence in this pass, so writes go to whatever
                // occurrences the groups already have.
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK10120"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK10120", importBuffers, missingIBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK11907"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK11907", importBuffers, missingIBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK13003"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK13003", importBuffers, importBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK13002"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK13002", importBuffers, importBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK13004"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK13004", importBuffers, importBuffers);
                fieldGroup = Module.Fields.GetFieldGroup(Module.Fields["FK10405"].FieldDetail.GroupID);
                cImportFieldValues.Execute(false, true, fieldGroup, "FK10405", importBuffers, missingIBuffers);
            }
        }

        /// <summary>
        /// Builds one buffer set numbered 1 from the System value in occurrence 1 of FK10120,
        /// FK11907 and FK10405, the fields ExecuteOthers pairs with cloneBuffers.
        /// </summary>
        private cImportBuffers CloneOthers(IModule module)
        {
            cImportBuffers cloneBuffers = new(1, 1);
            cloneBuffers.Include(new cImportBuffer("FK10120",
                module.Fields["FK10120"].FieldElements[1][eFieldValueKey.System]));
            cloneBuffers.Include(new cImportBuffer("FK11907",
                module.Fields["FK11907"].FieldElements[1][eFieldValueKey.System]));
            cloneBuffers.Include(new cImportBuffer("FK10405",
                module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System]));
            return cloneBuffers;

        }
        /// <summary>
        /// Keeps only Diagnosis codes and numbers each by its position among Diagnosis codes, from
        /// 1; with codes Diagnosis, Intervention, Diagnosis, the two Diagnosis codes become 1 and
        /// 2.
        /// </summary>
        private cImportBufferOccurrences ParseDiagnosis(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();
            Int32 codesCount = 1;

            foreach (c3MCode code in codes) { if (code.CodeType == e3MCodeType.Diagnosis)
            {
                // codesCount rises only for kept codes, so numbers stay consecutive whatever other
                // code types lie between them.
                cImportBuffers importBuffers = new(codesCount);
                importBuffers.Include(new cImportBuffer("FK11104", code[eTag3M.COD_T]));
                importBuffers.Include(new cImportBuffer("FK11105", code[eTag3M.TY]));
                importBuffers.Include(new cImportBuffer("FK11103", code[eTag3M.PRFX]));
                importBuffers.Include(new cImportBuffer("FK11106", code[eTag3M.DXC]));
                importOccurrences.Include(importBuffers);
                codesCount++;
            } }

            return importOccurrences;
        }
        /// <summary>
        /// Same numbering as ParseDiagnosis, over Intervention codes only, with fifteen tag values
        /// per code keyed by target field. Every field ExecuteIntervention passes cloneBuffers is
        /// absent here, and every field included here gets importBuffers or missingIBuffers.
        /// </summary>
        private cImportBufferOccurrences ParseIntervention(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();
            Int32 codesCount = 1;

            foreach (c3MCode code in codes) { if (code.CodeType == e3MCodeType.Intervention)
            {
                cImportBuffers importBuffers = new(codesCount);
                importBuffers.Include(new cImportBuffer("FK11309", code[eTag3M.COD_CCI]));
                importBuffers.Include(new cImportBuffer("FK11311", code[eTag3M.ST]));
                importBuffers.Include(new cImportBuffer("FK11312", code[eTag3M.LO]));
                importBuffers.Include(new cImportBuffer("FK11313", code[eTag3M.EX]));
                importBuffers.Include(new cImportBuffer("FK11319", code[eTag3M.ATECH]));
                importBuffers.Include(new cImportBuffer("FK11323", code[eTag3M.PAFLG]));
                importBuffers.Include(new cImportBuffer("FK11320", code[eTag3M.OOH]));
                importBuffers.Include(new cImportBuffer("FK11304", code[eTag3M.DATE]));
                importBuffers.Include(new cImportBuffer("FK11305", code[eTag3M.PXSTRTTM]));
                importBuffers.Include(new cImportBuffer("FK11306", code[eTag3M.PXSTOPDT]));
                importBuffers.Include(new cImportBuffer("FK11307", code[eTag3M.PXSTOPTM]));
                importBuffers.Include(new cImportBuffer("FK11316", code[eTag3M.PHYS]));
                importBuffers.Include(new cImportBuffer("FK11318", code[eTag3M.ANESPROV]));
                importBuffers.Include(new cImportBuffer("FK11315", code[eTag3M.TISSTYP]));
                importBuffers.Include(new cImportBuffer("FK11314", code[eTag3M.EPISLOC]));
                importOccurrences.Include(importBuffers);
                codesCount++;
            }}

            return importOccurrences;
        }
        /// <summary>
        /// Every Others code yields a buffer set numbered 1, so several Others codes each target
        /// occurrence 1 in turn, in code order.
        /// </summary>
        private cImportBufferOccurrences ParseOthers(c3MCodes codes)
        {
            cImportBufferOccurrences importOccurrences = new();

            foreach (c3MCode code in codes)
            {
                if (code.CodeType == e3MCodeType.Others)
                {
                    cImportBuffers importBuffersMany = new(1);
                    importBuffersMany.Include(new cImportBuffer("FK10120", code[eTag3M.WEIGHT]));
                    importBuffersMany.Include(new cImportBuffer("FK11907", code[eTag3M.GESTAGE]));
                    importBuffersMany.Include(new cImportBuffer("FK13003", code[eTag3M.HHRM]));
                    importBuffersMany.Include(new cImportBuffer("FK13002", code[eTag3M.HHRMGRPVSN]));
                    importBuffersMany.Include(new cImportBuffer("FK13004", code[eTag3M.HHRMTXT]));
                    importBuffersMany.Include(new cImportBuffer("FK10405", code[eTag3M.DSP]));
                    importOccurrences.Include(importBuffersMany);
                }
            }

            return importOccurrences;
        }

        /// <summary>
        /// Runs the three passes in fixed order, each parsing the same codes collection, and
        /// returns true on every path that completes.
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
