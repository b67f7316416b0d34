/*
 * Copies a source field's System value into each field whose LookUpFilter holds the source's
 * FieldID, so dependent lookups filter by it. The overloads cover a single source element, one
 * field pulling from its parent, and a whole field set or group pushing every element's value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cFieldFilterValueFiller
    {
        public static void Execute(IFields fields, IFieldElement fieldElement)
        {
            if ((fields is null) || (fieldElement is null))
            {
                return;
            }
            foreach (IField field in fields)
            {
                // When the source doesn't repeat, holds occurrence 1, and the target repeats, its
                // value goes into every occurrence of the target. Otherwise only the same
                // occurrence number is written, and only if that element exists.
                if (field.FieldDetail.LookUpFilter == fieldElement.FieldDetail.FieldID)
                {
                    if (fieldElement.FieldDetail.MultipleIndex == 0 && fieldElement.OccurrenceNumber == 1 && field.FieldDetail.MultipleIndex > 0)
                    {
                        foreach (IFieldElement fieldElementItem in field.FieldElements)
                        {
                            fieldElementItem[eFieldValueKey.System] = fieldElement[eFieldValueKey.System];
                        }
                    }
                    else
                    {
                        IFieldElement fieldElementItem = field.FieldElements[fieldElement.OccurrenceNumber];
                        if (fieldElementItem is not null)
                        {
                            fieldElementItem[eFieldValueKey.System] = fieldElement[eFieldValueKey.System];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Within a group there is no spreading to all occurrences; only the matching occurrence
        /// number is written.
        /// </summary>
        public static void Execute(IFieldGroup fields, IFieldElement fieldElement)
        {
            if ((fields is null) || (fieldElement is null))
            {
                return;
            }

            foreach (IField field in fields)
            {
                if (field.FieldDetail.LookUpFilter == fieldElement.FieldDetail.FieldID)
                {
                    IFieldElement fieldElementItem = field.FieldElements[fieldElement.OccurrenceNumber];
                    if (fieldElementItem is not null)
                    {
                        fieldElementItem[eFieldValueKey.System] = fieldElement[eFieldValueKey.System];
                    }
                }
            }
        }

        /// <summary>
        /// Pulls the value from the parent found under the key "FK" plus LookUpFilter, e.g. 12
        /// gives "FK12". The copy happens only when the two fields' MultipleIndex differ, and then
        /// always from the parent's occurrence 1.
        /// </summary>
        public static void Execute(IField field, int occurrenceNumber, IFields fields)
        {
            if ((fields is null) || (field is null) || (field.FieldDetail.LookUpFilter <= 0))
            {
                return;
            }

            IField fieldParent = fields["FK" + field.FieldDetail.LookUpFilter.ToString()];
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
        /// Pushes from every element of every field, so each dependent ends up with its source's
        /// values.
        /// </summary>
        public static void Execute(IFields fields)
        {
            if(fields is null)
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
