/*
 * Copies a source field's System value into each field whose LookUpListFilter holds the source's
 * FieldID. This follows the same pattern as the LookUpFilter copier, but uses the list-filter
 * link.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cFieldListFilterValueFiller
    {
        public static void Execute(IFields fields, IFieldElement fieldElement)
        {
            if ((fields is null) || (fieldElement is null))
            {
                return;
            }
            foreach (IField field in fields)
            {
                // Always writes the target element with the source's occurrence number and never
                // spreads the value across all occurrences.
                if (field.FieldDetail.LookUpListFilter == fieldElement.FieldDetail.FieldID)
                {
                    field.FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] =
                        fieldElement[eFieldValueKey.System];
                }
            }
        }

        public static void Execute(IFieldGroup fields, IFieldElement fieldElement)
        {
            if ((fields is null) || (fieldElement is null))
            {
                return;
            }
            foreach (IField field in fields)
            {
                if (field.FieldDetail.LookUpListFilter == fieldElement.FieldDetail.FieldID)
                {
                    field.FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] =
                        fieldElement[eFieldValueKey.System];
                }
            }
        }

        /// <summary>
        /// The parent key is "FK" plus LookUpListFilter, e.g. 7 gives "FK7". The parent's
        /// occurrence 1 value is copied only when the two fields' MultipleIndex differ.
        /// </summary>
        public static void Execute(IField field, int occurrenceNumber, IFields fields)
        {
            if ((fields is null) || (field is null) || (field.FieldDetail.LookUpListFilter <= 0))
            {
                return;
            }

            IField fieldParent = fields["FK" + field.FieldDetail.LookUpListFilter.ToString()];
            if (fieldParent is null)
            {
                return;
            }

            if (field.FieldDetail.MultipleIndex != fieldParent.FieldDetail.MultipleIndex)
            {
                field.FieldElements[occurrenceNumber][eFieldValueKey.System] =
                    fieldParent.FieldElements[1][eFieldValueKey.System];
            }
        }

        /// <summary>
        /// Runs the single-element push for every element of every field in the set.
        /// </summary>
        public static void Execute(IFields fields)
        {
            if (fields is null)
            {
                return;
            }
            foreach (IField field in fields)
            {
                foreach (IFieldElement fieldElement in field.FieldElements)
                {
                    Execute(fields, fieldElement);
                }
            }
        }

        /// <summary>
        /// This is the group-scoped form of the full pass and writes only to fields within the
        /// group.
        /// </summary>
        public static void Execute(IFieldGroup fields)
        {
            if (fields is null)
            {
                return;
            }
            foreach (IField field in fields)
            {
                foreach (IFieldElement fieldElement in field.FieldElements)
                {
                    Execute(fields, fieldElement);
                }
            }
        }
    }
}
