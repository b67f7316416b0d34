/*
 * Moves the selection within a group of repeating fields, whose elements are indexed by occurrence
 * starting at 1. Public entry points pick a target field and element, then hand it to
 * OnUpdateSelected, which passes the element to cField.UpdateSelected and ignores a null element.
 * The private finders walk the group in its enumeration order and match the current field by
 * FieldDetail.FieldKey. Each candidate is tested with CanFieldNavigate, which needs a selectable
 * field whose element at that occurrence exists and is enabled. Forward moves pass next = true and
 * backward moves pass false.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cFieldElementNavigate
    {
        /// <summary>
        /// Searches occurrences 1, 2, … for the first one with any navigable field, and selects
        /// that field's element at that occurrence.
        /// </summary>
        public static void FirstFieldElement(IFieldGroup fieldGroup)
        {
            // Stays 0 when GetFirstField finds nothing, so the guard below skips the selection.
            int occurrence = 0;
            IField field = GetFirstField(fieldGroup, ref occurrence);
            if (field != null && occurrence > 0)
            {
                OnUpdateSelected(field, field.FieldElements[occurrence], true);
            }
        }

        /// <summary>
        /// Searches only the given occurrence; a zero or negative occurrence selects nothing.
        /// </summary>
        public static void FirstFieldElement(IFieldGroup fieldGroup, int occurrence)
        {
            IField field = GetFirstField(fieldGroup, occurrence);
            if (field != null && occurrence > 0)
            {
                OnUpdateSelected(field, field.FieldElements[occurrence], true);
            }
        }

        public static void LastFieldElement(IFieldGroup fieldGroup, int occurrence)
        {
            IField field = GetLastField(fieldGroup, occurrence);
            if (field != null && occurrence > 0)
            {
                OnUpdateSelected(field, field.FieldElements[occurrence], true);
            }
        }

        /// <summary>
        /// Takes the first navigable field whose value at this occurrence counts as blank, and
        /// falls back to the first navigable field when none is blank.
        /// </summary>
        public static void FirstBlankFieldElement(IFieldGroup fieldGroup, int occurrence)
        {
            IField field = GetTopOpenField(fieldGroup, occurrence);
            if ((field == null) || (occurrence <= 0))
            {
                field = GetFirstField(fieldGroup, occurrence);
            }
            if (field != null && occurrence > 0)
            {
                OnUpdateSelected(field, field.FieldElements[occurrence], true);
            }
        }

        /// <summary>
        /// A field that can't be selected passes the move on to the next navigable field after it,
        /// at the same occurrence.
        /// </summary>
        public static void Move(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            if (CanFieldSelect(field))
            {
                OnUpdateSelected(field, fieldElement, true);
            }
            else
            {
                NextAccessible(fieldGroup, field, fieldElement);
            }
        }

        /// <summary>
        /// Steps back from the current occurrence, taking the nearest lower one where this field is
        /// navigable, e.g. from 3 it tries 2, then 1. When none qualifies, it wraps and searches
        /// down from the group's last occurrence.
        /// </summary>
        public static void PreviousOccurrence(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            IFieldElement fieldElementPrevious = GetPreviousFieldElement(fieldGroup, field, fieldElement.OccurrenceNumber - 1);
            if (fieldElementPrevious == null)
            {
                fieldElementPrevious = GetPreviousFieldElement(fieldGroup, field, fieldGroup.GetOccurrenceCount());
            }
            OnUpdateSelected(field, fieldElementPrevious, false);
        }

        /// <summary>
        /// Selects the same occurrence in the nearest navigable field before this one; at the first
        /// field GetPreviousField returns the group's first navigable field.
        /// </summary>
        public static void PreviousField(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            IField fieldPrevious = GetPreviousField(true, fieldGroup, field, fieldElement.OccurrenceNumber);
            if (fieldPrevious != null)
            {
                fieldElement = fieldPrevious.FieldElements[fieldElement.OccurrenceNumber];
                OnUpdateSelected(fieldPrevious, fieldElement, false);
            }
        }

        /// <summary>
        /// Uses the same search as PreviousField, because CanFieldMove gives the same answer for
        /// either value of select.
        /// </summary>
        public static void PreviousAccessible(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            IField fieldPrevious = GetPreviousField(false, fieldGroup, field, fieldElement.OccurrenceNumber);
            if (fieldPrevious != null)
            {
                fieldElement = fieldPrevious.FieldElements[fieldElement.OccurrenceNumber];
                OnUpdateSelected(fieldPrevious, fieldElement, false);
            }
        }

        /// <summary>
        /// Searches forward from the next occurrence and, when the end is reached without a match,
        /// wraps to occurrence 1.
        /// </summary>
        public static void NextOccurrence(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            IFieldElement fieldElementNext = GetNextFieldElement(fieldGroup, field, fieldElement.OccurrenceNumber + 1);
            if (fieldElementNext == null)
            {
                fieldElementNext = GetNextFieldElement(fieldGroup, field, 1);
            }
            OnUpdateSelected(field, fieldElementNext, true);
        }

        /// <summary>
        /// With select = true, GetNextField wraps to the group's first navigable field when no
        /// navigable field follows this one.
        /// </summary>
        public static void NextField(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            IField fieldNext = GetNextField(true, fieldGroup, field, fieldElement.OccurrenceNumber);
            if (fieldNext != null)
            {
                fieldElement = fieldNext.FieldElements[fieldElement.OccurrenceNumber];
                OnUpdateSelected(fieldNext, fieldElement, true);
            }
        }

        /// <summary>
        /// Without wrapping, this returns false once no navigable field follows, so Move leaves the
        /// selection unchanged in that case.
        /// </summary>
        public static bool NextAccessible(IFieldGroup fieldGroup, IField field, IFieldElement fieldElement)
        {
            IField fieldNext = GetNextField(false, fieldGroup, field, fieldElement.OccurrenceNumber);
            if (fieldNext == null)
            {
                return false;
            }

            fieldElement = fieldNext.FieldElements[fieldElement.OccurrenceNumber];
            OnUpdateSelected(fieldNext, fieldElement, true);

            return true;
        }

        /// <summary>
        /// Writes the matching occurrence back through ref only on success, so the caller's value
        /// is kept when nothing is found.
        /// </summary>
        private static IField GetFirstField(IFieldGroup fieldGroup, ref int occurrence)
        {
            IField f;
            for (int o = 1; o <= fieldGroup.GetOccurrenceCount(); o++)
            {
                f = GetFirstField(fieldGroup, o);
                if (f != null)
                {
                    occurrence = o;
                    return f;
                }
            }
            return null;
        }

        private static IField GetFirstField(IFieldGroup fieldGroup, int occurrence)
        {
            foreach (IField f in fieldGroup)
            {
                if (CanFieldNavigate(f, occurrence))
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps overwriting, so the result is the navigable field that comes last in enumeration
        /// order, or null.
        /// </summary>
        private static IField GetLastField(IFieldGroup fieldGroup, int occurrence)
        {
            IField fieldLast = null;
            foreach (IField f in fieldGroup)
            {
                if (CanFieldNavigate(f, occurrence))
                {
                    fieldLast = f;
                }
            }
            return fieldLast;
        }

        /// <summary>
        /// Same occurrence scan as the ref GetFirstField, but it also requires a blank value.
        /// </summary>
        private static IField GetTopOpenField(IFieldGroup fieldGroup, ref int occurrence)
        {
            IField f;
            for (int o = 1; o <= fieldGroup.GetOccurrenceCount(); o++)
            {
                f = GetTopOpenField(fieldGroup, o);
                if (f != null)
                {
                    occurrence = o;
                    return f;
                }
            }
            return null;
        }

        private static IField GetTopOpenField(IFieldGroup fieldGroup, int occurrence)
        {
            foreach (IField f in fieldGroup)
            {
                if (CanFieldNavigate(f, occurrence) && CheckFieldValueBlank(f, occurrence))
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts from the group's first navigable field. It then walks the fields up to the
        /// current one by FieldKey and keeps the last navigable field seen before it. If the
        /// current field is the first navigable field, the result is that field itself.
        /// </summary>
        private static IField GetPreviousField(bool select, IFieldGroup fieldGroup, IField field, int occurrence)
        {
            IField fieldPrevious = GetFirstField(fieldGroup, occurrence);
            if (field != null)
            {
                foreach (IField f in fieldGroup)
                {
                    if (f.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                    {
                        break;
                    }

                    if (CanFieldMove(select, f, occurrence))
                    {
                        fieldPrevious = f;
                    }
                }
            }
            return fieldPrevious;
        }

        /// <summary>
        /// Returns the element at occurrenceStart if navigable, otherwise the nearest navigable
        /// lower occurrence, tried by recursion; null if none.
        /// </summary>
        private static IFieldElement GetPreviousFieldElement(IFieldGroup fieldGroup, IField field, int occurrenceStart)
        {
            if (CanFieldMove(true, field, occurrenceStart))
            {
                return field.FieldElements[occurrenceStart];
            }
            else
            {
                for (int o = occurrenceStart - 1; o > 0; o--)
                {
                    IFieldElement fieldElement = GetPreviousFieldElement(fieldGroup, field, o);
                    if (fieldElement != null)
                    {
                        return fieldElement;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The flag is raised only after the current field is checked, so the current field is
        /// never picked again. The next navigable field after it wins. With select = false there is
        /// no fallback, so the result is null past the end.
        /// </summary>
        private static IField GetNextField(bool select, IFieldGroup fieldGroup, IField field, int occurrence)
        {
            bool fround = false;
            IField fieldNext = null;
            if (select)
            {
                fieldNext = GetFirstField(fieldGroup, occurrence);
            }
            if (field != null)
            {
                foreach (IField fNext in fieldGroup)
                {
                    if (fround)
                    {
                        if (CanFieldMove(select, fNext, occurrence))
                        {
                            fieldNext = fNext;
                            break;
                        }
                    }
                    if (fNext.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                    {
                        fround = true;
                    }
                }
            }
            return fieldNext;
        }

        /// <summary>
        /// This is the mirror of GetPreviousFieldElement and searches upward through the group's
        /// occurrence count.
        /// </summary>
        private static IFieldElement GetNextFieldElement(IFieldGroup fieldGroup, IField field, int occurrenceStart)
        {
            if (CanFieldMove(true, field, occurrenceStart))
            {
                return field.FieldElements[occurrenceStart];
            }
            else
            {
                for (int o = occurrenceStart + 1; o <= fieldGroup.GetOccurrenceCount(); o++)
                {
                    IFieldElement fieldElement = GetNextFieldElement(fieldGroup, field, o);
                    if (fieldElement != null)
                    {
                        return fieldElement;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Blankness depends on the main data type of the System value. Number is blank when the
        /// value isn't numeric, None when it isn't numeric or is "0", and String when it's empty.
        /// Date and Time use the negation of their cCommonMethods checks. Any other type, or a
        /// missing element, counts as not blank.
        /// </summary>
        private static bool CheckFieldValueBlank(IField field, int occurrence)
        {
            IFieldElement fieldElement = field.FieldElements[occurrence];
            if (fieldElement == null)
            {
                return false;
            }

            switch (field.FieldDetail.MainDataType)
            {
                case eMainDataType.Number:
                    if (!cCommonMethods.IsNumber(fieldElement[eFieldValueKey.System]))
                    {
                        return true;
                    }
                    break;
                case eMainDataType.None:
                    if ((!cCommonMethods.IsNumber(fieldElement[eFieldValueKey.System])) || (fieldElement[eFieldValueKey.System] == "0"))
                    {
                        return true;
                    }
                    break;
                case eMainDataType.String:
                    if (fieldElement[eFieldValueKey.System].Length == 0)
                    {
                        return true;
                    }
                    break;
                case eMainDataType.Date:
                    if (!cCommonMethods.IsDateValidOrUnknown(fieldElement[eFieldValueKey.System]))
                    {
                        return true;
                    }
                    break;
                case eMainDataType.Time:
                    if (!cCommonMethods.IsTimeUnknown(fieldElement[eFieldValueKey.System]))
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Returns CanFieldNavigate's result whatever select is.
        /// </summary>
        private static bool CanFieldMove(bool select, IField field, int occurrence)
        {
            return CanFieldNavigate(field, occurrence);
        }

        /// <summary>
        /// VarChar and Note fields are never selectable. Otherwise the field must have group type
        /// NONE, be marked VISIBLE, and pass the access-level tests below.
        /// </summary>
        private static bool CanFieldSelect(IField field)
        {
            if ((field.FieldDetail.FieldDataType == eFieldDataType.VarChar)
                || (field.FieldDetail.FieldDataType == eFieldDataType.Note)
                )
            {
                return false;
            }

            if ((field.FieldDetail.GroupType == eGroupType.NONE)
                && (field.FieldDetail.AccessLevel != eAccessLevel.Visible)
                && (field.FieldDetail.AccessLevel != eAccessLevel.Visible)
                && (field.FieldDetail.AccessLevel != eAccessLevel.Visible)
                && (field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE)
                && (field.FieldDetail.FieldDataType != eFieldDataType.Note)
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs a selectable field and an element at this occurrence with FieldEnabled set to
        /// Enable.
        /// </summary>
        private static bool CanFieldNavigate(IField field, int occurrence)
        {
            if (!CanFieldSelect(field))
            {
                return false;
            }

            IFieldElement fieldElement = field.FieldElements[occurrence];
            if (fieldElement == null)
            {
                return false;
            }
            if (fieldElement.FieldEnabled == eFieldEnabled.Enable)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The cast needs the field's runtime type to be cField, otherwise it throws
        /// InvalidCastException.
        /// </summary>
        private static void OnUpdateSelected(IField field, IFieldElement fieldElement, bool next)
        {
            if (fieldElement != null)
            {
                ((cField)field).UpdateSelected(fieldElement, next, false);
            }
        }
    }
}
