/*
 * Snapshots the System values of one occurrence of a field group and writes them into another
 * occurrence. The constructor records one buffer per base field, meaning GroupType NONE and not of
 * File type. Enumeration exposes those buffers so swap-change rules can rewrite values in between.
 * SetOccurrenceValues then writes each buffer into the target occurrence with formula checks
 * suspended.
 */
using System.Collections.Generic;
using System.Collections;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapBuffers
    /// </summary>
    internal class cOccurrenceSwapBuffers : IEnumerable<cOccurrenceSwapBuffer>
    {
        #region List<cOccurrenceSwapBuffer> list;
        List<cOccurrenceSwapBuffer> list;
        #endregion

        #region Constructor
        /// <summary>
        /// cOccurrenceSwapBuffers
        /// </summary>
        /// <param name="module"></param>
        /// <param name="fieldGroup"></param>
        /// <param name="occurrenceNumber"></param>
        internal cOccurrenceSwapBuffers(IModule module, IFieldGroup fieldGroup, int occurrenceNumber)
        {
            this.Module = module;
            this.FieldGroup = fieldGroup;
            this.list = new List<cOccurrenceSwapBuffer>();

            foreach (IField field in fieldGroup)
            {
                //Save field occurrence
                string fieldKey = field.FieldDetail.FieldKey;
                // A base field whose element at this occurrence is null is still buffered, with an
                // empty value. That empty value is written into any target occurrence that has an
                // element.
                string value = "";
                // Grouped fields and File fields get no buffer at all, so they keep their own
                // values in any occurrence written to later.
                if (field.FieldDetail.GroupType == eGroupType.NONE && field.FieldDetail.FieldDataType != eFieldDataType.File && field.FieldElements[occurrenceNumber] != null)
                {
                    value = field.FieldElements[occurrenceNumber][eFieldValueKey.System];
                }

                //Save only base field values
                if (field.FieldDetail.GroupType == eGroupType.NONE && field.FieldDetail.FieldDataType != eFieldDataType.File)
                {
                    this.list.Add(new cOccurrenceSwapBuffer(fieldKey, value));
                }
            }
        }
        #endregion

        #region Properties
        IModule Module { get; set; }
        IFieldGroup FieldGroup { get; set; }
        #endregion

        #region SetOccurrenceValues
        //Apply updated buffer to an occurrence number
        public void SetOccurrenceValues(int occurrenceNumber)
        {
            // Returns without writing if Module or FieldGroup is null. After the loop, checks are
            // set to Off rather than to the level found on entry.
            if (this.Module == null || this.FieldGroup == null) return;

            //Suspend formula checks
            this.Module.Fields.SuspendChecks(eSuspendLevel.Formulas);

            //Set buffer values for an occurrence number
            foreach (cOccurrenceSwapBuffer occurrenceSwapBuffer in list)
            {
                // Keys missing from the group, or a target occurrence with no element, are skipped
                // rather than created.
                if (FieldGroup[occurrenceSwapBuffer.FieldKey] != null && FieldGroup[occurrenceSwapBuffer.FieldKey].FieldElements[occurrenceNumber] != null)
                {
                    FieldGroup[occurrenceSwapBuffer.FieldKey].FieldElements[occurrenceNumber][eFieldValueKey.System] = occurrenceSwapBuffer.FieldValue;
                }
            }

            //Resume checks
            this.Module.Fields.SuspendChecks(eSuspendLevel.Off);
        }
        #endregion SetOccurrenceValues

        #region IEnumerable<cOccurrenceSwapBuffer>
        public IEnumerator<cOccurrenceSwapBuffer> GetEnumerator()
        {
            return list.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
