/*
 * Builds, trims and clears the two repeating occurrence groups of a module record: one row per
 * joint and one row per part. Expand saves the current joint rows, clears the group and rewrites a
 * fixed number of rows from the saved values. It then rebuilds the part rows, numbering each by
 * file, joint, component and part. Contract runs the reverse: it saves and clears both groups and
 * writes back only the rows whose key value parses above zero. The Built flag is shared by all
 * three public methods, so Expand and Contract alternate and Clear only acts after an Expand; the
 * static getters map each module type to its field key strings.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Each instance works on a single module, set once by the constructor, and keeps its own Built
    /// state across calls.
    /// </summary>
    public class cCJRR_Controller
    {
        /// <summary>
        /// Internal, so instances can only be created from within this assembly; the module is
        /// stored as given and is not checked for null.
        /// </summary>
        internal cCJRR_Controller(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Every field lookup below goes through this module's ModuleElement.ModuleType, so one
        /// controller always uses one set of keys.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// True between a successful guard in Expand and the next Contract or Clear; it stops a
        /// second Expand from re-numbering rows that were already built.
        /// </summary>
        private bool Built { get; set; }

        /// <summary>
        /// Builds the joint rows first and the part rows second, with both steps placed between the
        /// SuspendChecks Disable and Off calls.
        /// </summary>
        public void Expand()
        {
            // The flag is compared as the exact string "1", so any other value, including "true"
            // or " 1", makes Expand do nothing.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlag] == "1" && !Built)
            {
                // Built is set before the rebuild starts, so a later Expand call returns at the
                // guard even when this one has just begun.
                Built = true;

                // Checks are set to Disable before any field is cleared or rewritten, and set back
                // to Off only after both build steps have finished.
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                this.BuildCJRR();
                BuildPartsList();

                // Placed after BuildPartsList so that neither group is checked while it is half
                // rebuilt.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }

        /// <summary>
        /// Mirrors Expand: it runs only when the flag is "1" and a build is in place, and it
        /// reconciles the joint rows before the part rows.
        /// </summary>
        public void Contract()
        {
            // Needing Built to be true means Contract has no effect on a record that was never
            // expanded, even when the flag is set.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.CJRRFlag] == "1" && Built)
            {
                Built = false;

                Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                // Both reconcile steps save the group's current values, clear it, and rewrite only
                // the rows that pass their test.
                ReconcileCJRR();
                ReconcilePartsList();

                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }

        /// <summary>
        /// Unlike Expand and Contract, Clear does not read the CJRR flag; it only needs Built to be
        /// true.
        /// </summary>
        public void Clear()
        {
            if (Built)
            {
                Built = false;

                Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                // The joint group is cleared before the part group; neither group is refilled from
                // saved values here.
                cClearFieldValues.Execute(Module, GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType));
                cClearFieldValues.Execute(Module, GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType));

                // After the part group is cleared, the first part occurrence gets file, joint,
                // component and part all set to "1". These are the same four values that
                // ReconcilePartsList writes at its end, so occurrence 1 carries identical labels
                // after either method.
                Module.Fields[GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
                Module.Fields[GetPartOccurrenceJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
                Module.Fields[GetPartOccurrenceComponentFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
                Module.Fields[GetPartOccurrencePartFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";

                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }

        /// <summary>
        /// Saves the joint rows, clears the group, and writes back one row for each joint slot of
        /// the module type: 4 for DAD and SDS, 2 for NACRS.
        /// </summary>
        private void BuildCJRR()
        {
            // The values are saved before the clear on the next line; reversing these two steps
            // would leave nothing to restore.
            var cjrr_buffers = cCloneFieldValues.Execute(Module, GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType), "");
            cClearFieldValues.Execute(Module, GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType));

            // The group is located through the GroupID of the occurrence field's FieldDetail, and
            // the per-row field keys are read from it.
            var occurrenceGroup = Module.Fields.GetFieldGroup(Module.Fields[GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType)].FieldDetail.GroupID);

            // GetCJRROccurrenceFieldKey has already been called above and throws for any type
            // other than DAD, SDS or NACRS. The zero that GetModuleCountJoint returns for other
            // types is therefore never reached from here.
            Int32 lngCount = GetModuleCountJoint(Module.ModuleElement.ModuleType);

            for (Int32 index = 1; index <= lngCount; index++)
            {
                // The target occurrence starts as 1 and changes only when a new occurrence is
                // created. Example: with a group count of 1, index 1 writes to occurrence 1, and
                // index 2 creates an occurrence and writes to the number it returns.
                Int32 lngOccurrence = 1;
                // A new occurrence is created only when the group holds fewer occurrences than the
                // current index, so existing occurrences are reused.
                if (occurrenceGroup.GetOccurrenceCount() < index)
                {
                    lngOccurrence = occurrenceGroup.CreateOccurrence(true);
                }
                // The saved values are looked up by the target occurrence number, not by index, so
                // they match the row they are written into.
                var bufferFieldValue = cjrr_buffers[lngOccurrence];

                // When no saved values exist for the occurrence, the row is created but left with
                // the values the clear gave it.
                if (bufferFieldValue != null)
                {
                    occurrenceGroup[GetIntervFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIntervFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetLocationFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetLocationFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetStatusFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetStatusFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetJointTypeFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetJointTypeFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetIntervDateFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIntervDateFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    // NACRS rows hold IsFile and IsCorrect in place of a joint field.
                    // GetJointFieldKey throws for NACRS, so this branch has to choose between them
                    // before any joint key is requested.
                    if (Module.ModuleElement.ModuleType == eModuleType.NACRS)
                    {
                        occurrenceGroup[GetIsFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIsFileFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                        occurrenceGroup[GetIsCorrectFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIsCorrectFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    }
                    else
                    {
                        occurrenceGroup[GetJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetJointFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    }
                    // The fields from here on are common to all three module types and are copied
                    // whichever branch ran above.
                    occurrenceGroup[GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementOtherFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementOtherFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    // Each row holds three component fields, and GetComponentFieldKey turns the
                    // numbers 1, 2 and 3 into their separate keys.
                    occurrenceGroup[GetComponentFieldKey(Module.ModuleElement.ModuleType, 1)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetComponentFieldKey(Module.ModuleElement.ModuleType, 1)].FieldValue;
                    occurrenceGroup[GetComponentFieldKey(Module.ModuleElement.ModuleType, 2)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetComponentFieldKey(Module.ModuleElement.ModuleType, 2)].FieldValue;
                    occurrenceGroup[GetComponentFieldKey(Module.ModuleElement.ModuleType, 3)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetComponentFieldKey(Module.ModuleElement.ModuleType, 3)].FieldValue;
                }
            }

            // Called once, after every joint row has been written, so it sees the finished group.
            cSetCJRR_OccurrenceHeaderCount.Execute(Module);
        }

        /// <summary>
        /// Rebuilds the part group as a fixed grid of 7 parts per component, 3 components per
        /// joint, and so 21 rows per joint. That gives 84 rows for DAD and SDS (4 joints) and 42
        /// rows for NACRS (2 joints).
        /// </summary>
        private void BuildPartsList()
        {
            // occ and file_group both rise by one on every pass and so always equal index. joint,
            // comp and part are the labels taken from the grid.
            var occ = 0;
            var file_group = 0;
            var joint = 0;
            var comp = 0;
            var part = 0;

            // Unlike the joint group, the saved part values are keyed with the part file field,
            // and the loop below fetches them by file occurrence.
            var partbufferOccurrence = cCloneFieldValues.Execute(Module, GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType), GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType));
            cClearFieldValues.Execute(Module, GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType));

            var occurrenceGroup = Module.Fields.GetFieldGroup(Module.Fields[GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType)].FieldDetail.GroupID);

            // The count matches the grid only while it is a multiple of 21; at 84 the last row
            // lands on joint 4, component 3, part 7.
            var moduleCount = GetModuleCountPart(Module.ModuleElement.ModuleType);
            for (Int32 index = 1; index <= moduleCount; index++)
            {
                // part rises on every pass and is reset to 1 at each seventh row (occ 1, 8, 15,
                // …). Example: at index 10 the last reset was at occ 8 (comp 2, part 1), so part
                // becomes 2 at 9 and 3 at 10, giving joint 1, comp 2, part 3.
                occ++;
                file_group++;
                part++;
                // occ 1 sets all three labels, because on the first pass part has only just been
                // raised from 0.
                if (occ == 1)
                {
                    // Joint changes every 21 rows, at occ 1, 22, 43 and 64, and each change resets
                    // comp and part to 1.
                    joint = 1;
                    comp = 1;
                    part = 1;
                }
                else if (occ == 8)
                {
                    // Between joint changes, comp moves to 2 at the eighth row of the joint and to
                    // 3 at the fifteenth row.
                    comp = 2;
                    part = 1;
                }
                else if (occ == 15)
                {
                    comp = 3;
                    part = 1;
                }
                else if (occ == 22)
                {
                    // Example: index 23 gets joint 2, comp 1, part 2, because the reset at occ 22
                    // gave part 1 and the next pass raised it by one.
                    joint = 2;
                    comp = 1;
                    part = 1;
                }
                else if (occ == 29)
                {
                    comp = 2;
                    part = 1;
                }
                else if (occ == 36)
                {
                    comp = 3;
                    part = 1;
                }
                else if (occ == 43)
                {
                    joint = 3;
                    comp = 1;
                    part = 1;
                }
                else if (occ == 50)
                {
                    comp = 2;
                    part = 1;
                }
                else if (occ == 57)
                {
                    comp = 3;
                    part = 1;
                }
                else if (occ == 64)
                {
                    joint = 4;
                    comp = 1;
                    part = 1;
                }
                else if (occ == 71)
                {
                    comp = 2;
                    part = 1;
                }
                else if (occ == 78)
                {
                    comp = 3;
                    part = 1;
                }

                // Occurrences are added one at a time as needed. The writes below use occ
                // directly, so they depend on occurrence numbers running 1, 2, 3… in step with
                // index.
                if (occurrenceGroup.GetOccurrenceCount() < index)
                {
                    occurrenceGroup.CreateOccurrence(true);
                }

                // All four labels are regenerated from the counters on every Expand, so label
                // values in the saved data are never restored.
                occurrenceGroup[GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = file_group.ToString();
                occurrenceGroup[GetPartOccurrenceJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = joint.ToString();
                occurrenceGroup[GetPartOccurrenceComponentFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = comp.ToString();
                occurrenceGroup[GetPartOccurrencePartFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = part.ToString();

                // Only the four manufacturer fields come from the saved values; the row's labels
                // have already been set from the grid above.
                var partbufferFieldValue = partbufferOccurrence.GetImportBuffersByFileOccurrence(index);
                // When no saved values exist for this file occurrence, the row keeps its fresh
                // labels and its manufacturer fields stay as the clear left them.
                if (partbufferFieldValue != null)
                {
                    occurrenceGroup[GetManufacturerFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = partbufferFieldValue[GetManufacturerFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = partbufferFieldValue[GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = partbufferFieldValue[GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occ][eFieldValueKey.System] = partbufferFieldValue[GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                }
            }
        }

        /// <summary>
        /// Saves and clears the joint rows as BuildCJRR does, then writes back only the rows that
        /// have a positive key value, dropping empty joints.
        /// </summary>
        private void ReconcileCJRR()
        {
            // As in BuildCJRR, the values are saved first, because the clear on the next line
            // would otherwise discard them.
            var cjrr_buffers = cCloneFieldValues.Execute(Module, GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType), "");
            cClearFieldValues.Execute(Module, GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType));

            var occurrenceGroup = Module.Fields.GetFieldGroup(Module.Fields[GetCJRROccurrenceFieldKey(Module.ModuleElement.ModuleType)].FieldDetail.GroupID);

            var lngCount = GetModuleCountJoint(Module.ModuleElement.ModuleType);
            for (Int32 index = 1; index <= lngCount; index++)
            {
                // The saved values are looked up by index here, whereas BuildCJRR looks them up by
                // the occurrence number it writes to.
                var bufferFieldValue = cjrr_buffers[index];
                if (bufferFieldValue == null)
                    continue;

                // The keep test uses a different field for each module type: side for NACRS (which
                // has no joint field) and joint for DAD and SDS.
                bool fShow = false;
                // Example: a row whose side text parses to 2 is kept; one that parses to 0 or less
                // is skipped and no occurrence is created for it.
                if (Module.ModuleElement.ModuleType == eModuleType.NACRS)
                {
                    fShow = cCommonMethods.ParseLong(bufferFieldValue[GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldValue) > 0;
                }
                else
                {
                    fShow = cCommonMethods.ParseLong(bufferFieldValue[GetJointFieldKey(Module.ModuleElement.ModuleType)].FieldValue) > 0;
                }

                // Skipped rows create no occurrence, so only kept rows add to the group.
                if (fShow)
                {
                    // Same target rule as BuildCJRR: occurrence 1 unless the group holds fewer
                    // occurrences than index, in which case a new one is created and used.
                    Int32 lngOccurrence = 1;
                    if (occurrenceGroup.GetOccurrenceCount() < index)
                    {
                        lngOccurrence = occurrenceGroup.CreateOccurrence(true);
                    }
                    occurrenceGroup[GetIntervFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIntervFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetLocationFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetLocationFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetStatusFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetStatusFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetJointTypeFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetJointTypeFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetIntervDateFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIntervDateFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    if (Module.ModuleElement.ModuleType == eModuleType.NACRS)
                    {
                        occurrenceGroup[GetIsFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIsFileFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                        // A blank or whitespace-only IsFile value is replaced with "0", so every
                        // row kept for NACRS leaves this field non-blank.
                        if (occurrenceGroup[GetIsFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System].Trim().Length == 0)
                        {
                            occurrenceGroup[GetIsFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = "0";
                        }
                        occurrenceGroup[GetIsCorrectFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetIsCorrectFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                        // issue 2851: DSS final interval stayed at 2012 - The CJRR which was not filled out, caused an age calculating issue due to GetIsCorrectFieldKey not being enssintially NULL.
                        if (occurrenceGroup[GetIsCorrectFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System].Trim().Length == 0)
                        {
                            occurrenceGroup[GetIsCorrectFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = "0";
                        }
                    }
                    else
                    {
                        occurrenceGroup[GetJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetJointFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    }
                    // The side value written here is the same one that decided, for NACRS, whether
                    // the row was kept.
                    occurrenceGroup[GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementOtherFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementOtherFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetComponentFieldKey(Module.ModuleElement.ModuleType, 1)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetComponentFieldKey(Module.ModuleElement.ModuleType, 1)].FieldValue;
                    occurrenceGroup[GetComponentFieldKey(Module.ModuleElement.ModuleType, 2)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetComponentFieldKey(Module.ModuleElement.ModuleType, 2)].FieldValue;
                    occurrenceGroup[GetComponentFieldKey(Module.ModuleElement.ModuleType, 3)].FieldElements[lngOccurrence][eFieldValueKey.System] = bufferFieldValue[GetComponentFieldKey(Module.ModuleElement.ModuleType, 3)].FieldValue;
                }
            }
        }

        /// <summary>
        /// Saves and clears the part rows, then writes back only the rows whose manufacturer value
        /// parses above zero. All eight fields of a kept row are copied, including its labels.
        /// </summary>
        private void ReconcilePartsList()
        {
            // Keyed with the part file field, the same way as in BuildPartsList.
            var partBufferDetails = cCloneFieldValues.Execute(Module, GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType), GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType));
            cClearFieldValues.Execute(Module, GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType));

            var occurrenceGroup = Module.Fields.GetFieldGroup(Module.Fields[GetPartOccurrenceFieldKey(Module.ModuleElement.ModuleType)].FieldDetail.GroupID);

            var moduleCount = GetModuleCountPart(Module.ModuleElement.ModuleType);
            for (var index = 1; index <= moduleCount; index++)
            {
                // The indexer is used here with index, whereas BuildPartsList uses
                // GetImportBuffersByFileOccurrence.
                var bufferFieldValue = partBufferDetails[index];
                // A row with no saved values, or with a manufacturer that parses to 0 or less, is
                // dropped; rows that carry only other details are dropped with it.
                if (bufferFieldValue != null && cCommonMethods.ParseLong(bufferFieldValue[GetManufacturerFieldKey(Module.ModuleElement.ModuleType)].FieldValue) > 0)
                {
                    // Same target rule as the joint loops: occurrence 1 until the group holds
                    // fewer occurrences than index, then the newly created one.
                    var occurrence = 1;
                    if (occurrenceGroup.GetOccurrenceCount() < index)
                    {
                        occurrence = occurrenceGroup.CreateOccurrence(true);
                    }
                    // The labels are copied from the saved row instead of being regenerated, so a
                    // kept row keeps the joint, component and part it had after Expand.
                    occurrenceGroup[GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetPartOccurrenceJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetPartOccurrenceJointFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetPartOccurrenceComponentFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetPartOccurrenceComponentFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetPartOccurrencePartFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetPartOccurrencePartFieldKey(Module.ModuleElement.ModuleType)].FieldValue;

                    // The manufacturer value copied here is the one that passed the keep test
                    // above.
                    occurrenceGroup[GetManufacturerFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetManufacturerFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                    occurrenceGroup[GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = bufferFieldValue[GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldValue;
                }
            }

            // These writes come after the loop, so they replace any labels the loop copied into
            // occurrence 1. They also give occurrence 1 the labels 1/1/1/1 when no row was kept.
            occurrenceGroup[GetPartOccurrenceFileFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
            occurrenceGroup[GetPartOccurrenceJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
            occurrenceGroup[GetPartOccurrenceComponentFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
            occurrenceGroup[GetPartOccurrencePartFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System] = "1";
        }

        /// <summary>
        /// Key for the joint occurrence group. Like the other getters below, it throws for any type
        /// other than DAD, SDS or NACRS, and each key differs between types only in the digit after
        /// FK.
        /// </summary>
        static public string GetCJRROccurrenceFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12903";
                case eModuleType.SDS:
                    return "FK22903";
                case eModuleType.NACRS:
                    return "FK32903";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// The joint row getters that follow keep the same suffix for each of the three types, so a
        /// new field is added by giving it all three cases.
        /// </summary>
        static public string GetIntervFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12913";
                case eModuleType.SDS:
                    return "FK22913";
                case eModuleType.NACRS:
                    return "FK32913";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetLocationFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12915";
                case eModuleType.SDS:
                    return "FK22915";
                case eModuleType.NACRS:
                    return "FK32915";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetStatusFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12914";
                case eModuleType.SDS:
                    return "FK22914";
                case eModuleType.NACRS:
                    return "FK32914";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetJointTypeFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12918";
                case eModuleType.SDS:
                    return "FK22918";
                case eModuleType.NACRS:
                    return "FK32918";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetIntervDateFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12919";
                case eModuleType.SDS:
                    return "FK22919";
                case eModuleType.NACRS:
                    return "FK32919";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// Defined only for NACRS and throws for any other type. Callers reach it only inside NACRS
        /// branches.
        /// </summary>
        static public string GetIsFileFieldKey(eModuleType moduleType)
        {
            if (moduleType == eModuleType.NACRS)
                return "FK32916";
            else
                throw new Exception("Invalid Module Type for CJRR");
        }

        static public string GetIsCorrectFieldKey(eModuleType moduleType)
        {
            if (moduleType == eModuleType.NACRS)
                return "FK32917";
            else
                throw new Exception("Invalid Module Type for CJRR");
        }

        /// <summary>
        /// Defined only for DAD and SDS, so NACRS code paths must use IsFile, IsCorrect or the side
        /// field in its place.
        /// </summary>
        static public string GetJointFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12904";
                case eModuleType.SDS:
                    return "FK22904";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// Besides supplying a row field, this key is the keep test for NACRS rows in
        /// ReconcileCJRR.
        /// </summary>
        static public string GetSideFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12905";
                case eModuleType.SDS:
                    return "FK22905";
                case eModuleType.NACRS:
                    return "FK32905";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetCementFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12906";
                case eModuleType.SDS:
                    return "FK22906";
                case eModuleType.NACRS:
                    return "FK32906";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetCementOtherFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12907";
                case eModuleType.SDS:
                    return "FK22907";
                case eModuleType.NACRS:
                    return "FK32907";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetCementProductNumberFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12908";
                case eModuleType.SDS:
                    return "FK22908";
                case eModuleType.NACRS:
                    return "FK32908";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetCementLotNumberFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12909";
                case eModuleType.SDS:
                    return "FK22909";
                case eModuleType.NACRS:
                    return "FK32909";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        // accept a component number, so we can grab one of the 3 component keys.
        static public string GetComponentFieldKey(eModuleType moduleType, int componentNumber)
        {
            // Passes the component number on without checking it; each helper below treats any
            // number other than 2 or 3 as component 1.
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return GetComponentFieldKeyDAD(componentNumber);
                case eModuleType.SDS:
                    return GetComponentFieldKeySDS(componentNumber);
                case eModuleType.NACRS:
                    return GetComponentFieldKeyNACRS(componentNumber);
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// Example: 2 and 3 map to their own keys, while 1, 0, 4 or a negative number all fall
        /// through to the key for component 1.
        /// </summary>
        static private string GetComponentFieldKeyDAD(int componentNumber)
        {
            switch (componentNumber)
            {
                case 2:
                    return "FK12911";
                case 3:
                    return "FK12912";
            }

            // This fall-through return is the only path for component 1, so it is also the result
            // for any number outside 1 to 3.
            return "FK12910";

        }

        static private string GetComponentFieldKeySDS(int componentNumber)
        {
            switch (componentNumber)
            {
                case 2:
                    return "FK22911";
                case 3:
                    return "FK22912";
            }
            return "FK22910";
        }

        static private string GetComponentFieldKeyNACRS(int componentNumber)
        {
            switch (componentNumber)
            {
                case 2:
                    return "FK32911";
                case 3:
                    return "FK32912";
            }
            return "FK32910";
        }

        /// <summary>
        /// Key for the part occurrence group; the getters that follow cover the four label fields
        /// and the four manufacturer fields of each part row.
        /// </summary>
        static public string GetPartOccurrenceFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12953";
                case eModuleType.SDS:
                    return "FK22953";
                case eModuleType.NACRS:
                    return "FK32953";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetPartOccurrenceFileFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12954";
                case eModuleType.SDS:
                    return "FK22954";
                case eModuleType.NACRS:
                    return "FK32954";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetPartOccurrenceJointFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12955";
                case eModuleType.SDS:
                    return "FK22955";
                case eModuleType.NACRS:
                    return "FK32955";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetPartOccurrenceComponentFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12956";
                case eModuleType.SDS:
                    return "FK22956";
                case eModuleType.NACRS:
                    return "FK32956";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetPartOccurrencePartFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12957";
                case eModuleType.SDS:
                    return "FK22957";
                case eModuleType.NACRS:
                    return "FK32957";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// Besides supplying a row field, this key is the keep test for part rows in
        /// ReconcilePartsList.
        /// </summary>
        static public string GetManufacturerFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12958";
                case eModuleType.SDS:
                    return "FK22958";
                case eModuleType.NACRS:
                    return "FK32958";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetManufacturerOtherFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12959";
                case eModuleType.SDS:
                    return "FK22959";
                case eModuleType.NACRS:
                    return "FK32959";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetManuProductNumberFieldKey(eModuleType moduleType)
        {
           switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12960";
                case eModuleType.SDS:
                    return "FK22960";
                case eModuleType.NACRS:
                    return "FK32960";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        static public string GetManuLotNumberFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12961";
                case eModuleType.SDS:
                    return "FK22961";
                case eModuleType.NACRS:
                    return "FK32961";
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// Number of joint rows that BuildCJRR and ReconcileCJRR loop over.
        /// </summary>
        static public Int32 GetModuleCountJoint(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                case eModuleType.SDS:
                    return 4;
                case eModuleType.NACRS:
                    return 2;
                default:
                    // Returns 0 for other types instead of throwing, but every caller asks for a
                    // field key first, and that call throws before this value is used.
                    return 0;
            }
        }

        /// <summary>
        /// Number of part rows; it has to stay equal to 21 times the joint count, or the label grid
        /// in BuildPartsList stops matching the joint rows.
        /// </summary>
        static public Int32 GetModuleCountPart(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                case eModuleType.SDS:
                    // 84 is 4 joints × 3 components × 7 parts, and the 42 below is the same grid
                    // for 2 joints.
                    return 84;
                case eModuleType.NACRS:
                    return 42;
                default:
                    return 0;
            }
        }
    }
}
