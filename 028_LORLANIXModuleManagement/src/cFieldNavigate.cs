/*
 * Moves the selection through a module's fields in list order. Previous and Next step one
 * navigable field back or forward, the Group variants jump across group boundaries, Move selects a
 * given field or the next selectable one, and FirstField and FirstBlankField pick a starting
 * field. Each walk starts its cursor at the first navigable field, so when nothing qualifies in
 * the wanted direction the selection falls back to the top of the list. CanFieldSelect decides
 * eligibility from visibility, access, data type and group, and CanFieldNavigate adds the enabled
 * state of the occurrence. The chosen field is reported through OnUpdateSelected.
 */
using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    static public class cFieldNavigate
    {
        static public void Previous(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoPrevious(true, fields, field, multipleIndex, occurrence);
        }

        static public void PreviousAccessible(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoPrevious(false, fields, field, multipleIndex, occurrence);
        }

        static public void PreviousGroup(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoPreviousGroup(fields, field, multipleIndex, occurrence);
        }

        static public void Next(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoNext(false, fields, field, multipleIndex, occurrence);
        }

        static public void NextAccessible(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoNext(false, fields, field, multipleIndex, occurrence);
        }

        static public void NextGroup(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoNextGroup(fields, field, multipleIndex, occurrence);
        }

        static public void Move(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            DoMove(fields, field, multipleIndex, occurrence);
        }

        static public void FirstField(IFields fields, long multipleIndex, int occurrence)
        {
            DoFirstField(fields, multipleIndex, occurrence);
        }

        static public void FirstBlankField(IFields fields, long multipleIndex, int occurrence)
        {
            DoFirstBlankField(fields, multipleIndex, occurrence);
        }

        /// <summary>
        /// Returns the first field in enumeration order that passes CanFieldNavigate. It returns
        /// null when no field passes, and also when the list is empty.
        /// </summary>
        static private IField GetTopField(IFields fields, long multipleIndex, int occurrence)
        {
            foreach (IField field in fields)
            {
                if (CanFieldNavigate(field, multipleIndex, occurrence))
                {
                    return field;
                }
            }

            return null;
        }

        /// <summary>
        /// Works like GetTopField but also requires the occurrence's value to be open. It returns
        /// null when no navigable field is blank.
        /// </summary>
        static private IField GetTopOpenField(IFields fields, long multipleIndex, int occurrence)
        {
            foreach (IField field in fields)
            {
                if (CanFieldNavigate(field, multipleIndex, occurrence)
                    &&
                    CheckFieldValueOpen(field, occurrence))
                {
                    return field;
                }
            }

            return null;
        }

        /// <summary>
        /// A value is open when its display text is empty, or when it displays "0" while its system
        /// value is blank. For example, Display "0" with System "  " is open, and Display "0" with
        /// System "5" is not. A missing element for the occurrence is never open.
        /// </summary>
        static private bool CheckFieldValueOpen(IField field, int occurrence)
        {
            IFieldElement fieldElement = field.FieldElements[occurrence];
            if (fieldElement == null)
            {
                return false;
            }

            if (fieldElement[eFieldValueKey.Display].Length == 0
                ||
                (fieldElement[eFieldValueKey.Display] == "0"
                &&
                fieldElement[eFieldValueKey.System].Trim().Length == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the list up to the current field's key and keeps the last navigable field seen
        /// before it. With navigable A, B and C and current C, the result is B. With current A the
        /// loop stops at once and the cursor stays on the top field. If the key is never found, the
        /// last navigable field in the list wins.
        /// </summary>
        static private void DoPrevious(bool select, IFields fields, IField field, long multipleIndex, int occurrence)
        {
            IField cursor = GetTopField(fields, multipleIndex, occurrence);

            if (field != null)
            {
                foreach (IField forList in fields)
                {
                    // The break comes before the navigation check, so the current field itself is
                    // never a candidate.
                    if (forList.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                    {
                        break;
                    }

                    if (CanFieldNavigate(forList, multipleIndex, occurrence))
                    {
                        cursor = forList;
                    }
                }
            }

            if (cursor != null)
            {
                OnUpdateSelected(cursor, cursor.FieldElements[occurrence], false, false);
            }
        }

        /// <summary>
        /// Walks up to the first field that shares the current field's GroupID. Each field whose
        /// GroupType is not NONE arms hitMe. The first navigable field at or after an armed field
        /// becomes the cursor and disarms the flag. The cursor therefore ends on the first
        /// navigable field after the last group-typed field that had one before the current group.
        /// If no field qualifies, the top field stays selected.
        /// </summary>
        static private void DoPreviousGroup(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            bool hitMe = false;
            IField cursor = GetTopField(fields, multipleIndex, occurrence);

            if (field != null)
            {
                foreach (IField forList in fields)
                {
                    if (forList.FieldDetail.GroupID == field.FieldDetail.GroupID)
                    {
                        break;
                    }

                    if (forList.FieldDetail.GroupType != eGroupType.NONE
                        &&
                        forList.FieldDetail.GroupType != eGroupType.NONE)
                    {
                        hitMe = true;
                    }

                    if (hitMe
                        &&
                        CanFieldNavigate(forList, multipleIndex, occurrence))
                    {
                        hitMe = false;
                        cursor = forList;
                    }
                }
            }

            if (cursor != null)
            {
                OnUpdateSelected(cursor, cursor.FieldElements[occurrence], false, false);
            }
        }

        /// <summary>
        /// Finds the current field by key and picks the first later field that passes the check.
        /// The check is CanFieldSelect alone when select is true, so occurrence state is ignored,
        /// and CanFieldNavigate otherwise. hitMe is tested before the key comparison, so the
        /// current field is skipped. When no later field qualifies, or field is null, the selection
        /// wraps to the top. For example, with navigable A, B and C and current C, the result is A.
        /// </summary>
        static private void DoNext(bool select, IFields fields, IField field, long multipleIndex, int occurrence)
        {
            bool hitMe = false;
            IField cursor = GetTopField(fields, multipleIndex, occurrence);

            if (field != null)
            {
                foreach (IField forList in fields)
                {
                    if (hitMe)
                    {
                        if (select)
                        {
                            if (!CanFieldSelect(forList, multipleIndex)) {
                                continue;
                            }

                            cursor = forList;
                            break;
                            
                        }
                        else if (CanFieldNavigate(forList, multipleIndex, occurrence))
                        {
                            cursor = forList;
                            break;
                        }
                    }

                    if (forList.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                    {
                        hitMe = true;
                    }
                }
            }

            if (cursor != null)
            {
                OnUpdateSelected(cursor, cursor.FieldElements[occurrence], true, false);
            }
        }

        /// <summary>
        /// Picks the first navigable field after the current key whose GroupID differs from the
        /// current field's. Later fields that still share the current group are passed over. If no
        /// such field follows, the top field is selected.
        /// </summary>
        static private void DoNextGroup(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            bool hitMe = false;
            IField cursor = GetTopField(fields, multipleIndex, occurrence);

            if (field != null)
            {
                foreach (IField forList in fields)
                {
                    if (hitMe
                        &&
                        forList.FieldDetail.GroupID != field.FieldDetail.GroupID
                        &&
                        CanFieldNavigate(forList, multipleIndex, occurrence))
                    {
                        cursor = forList;
                        break;
                    }

                    if (forList.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                    {
                        hitMe = true;
                    }
                }
            }

            if (cursor != null)
            {
                OnUpdateSelected(cursor, cursor.FieldElements[occurrence], true, false);
            }
        }

        /// <summary>
        /// PostalCode fields are reselected in place with cancel set to true and no walk through
        /// the list. Otherwise, each entry with a matching key is selected if CanFieldSelect allows
        /// it; if not, DoNext(true) moves on to the next selectable field. This runs once per
        /// matching entry, so a key missing from the list selects nothing. field must not be null.
        /// </summary>
        static private void DoMove(IFields fields, IField field, long multipleIndex, int occurrence)
        {
            if (field.FieldDetail.FieldDataType == eFieldDataType.PostalCode)
            {
                OnUpdateSelected(field, field.FieldElements[occurrence], false, true);
                return;
            }

            foreach (IField forList in fields)
            {
                if (forList.FieldDetail.FieldKey == field.FieldDetail.FieldKey)
                {
                    if (CanFieldSelect(forList, multipleIndex))
                    {
                        OnUpdateSelected(forList, forList.FieldElements[occurrence], true, false);
                    }
                    else
                    {
                        DoNext(true, fields, field, multipleIndex, occurrence);
                    }
                }
            }
        }

        static private void DoFirstField(IFields fields, long multipleIndex, int occurrence)
        {
            IField cursor = GetTopField(fields, multipleIndex, occurrence);

            if (cursor != null)
            {
                OnUpdateSelected(cursor, cursor.FieldElements[occurrence], true, false);
            }
        }

        /// <summary>
        /// Prefers the first blank navigable field. If every navigable field holds a value, ??=
        /// falls back to the first navigable field. If none is navigable, nothing is selected.
        /// </summary>
        static private void DoFirstBlankField(IFields fields, long multipleIndex, int occurrence)
        {
            IField cursor = GetTopOpenField(fields, multipleIndex, occurrence);

            cursor ??= GetTopField(fields, multipleIndex, occurrence);

            if (cursor != null)
            {
                OnUpdateSelected(cursor, cursor.FieldElements[occurrence], true, false);
            }
        }

        /// <summary>
        /// Adds the occurrence's enabled state on top of CanFieldSelect. When the occurrence has no
        /// element yet, OriginalFieldEnabled decides; otherwise the element's own FieldEnabled
        /// decides.
        /// </summary>
        static private bool CanFieldNavigate(IField field, long multipleIndex, int occurrence)
        {
            if (CanFieldSelect(field, multipleIndex))
            {
                IFieldElement fieldElement = field.FieldElements[occurrence];

                if (fieldElement is null)
                {
                    if (field.FieldDetail.OriginalFieldEnabled == eFieldEnabled.Enable)
                    {
                        return true;
                    }
                }
                else if (fieldElement.FieldEnabled == eFieldEnabled.Enable)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The checks run in order and the first match decides. Invisible fields fail. A non-group
        /// field with element 1 enabled passes before access level or data type are checked. A
        /// PostalCode field with no access passes if element 1 is enabled. Otherwise, fields with
        /// no access, VarChar fields and PostalCode fields fail. Every remaining pass requires
        /// GroupType NONE, so a group-typed field can only be selected through the PostalCode rule.
        /// Element 1 is read whatever occurrence the caller uses.
        /// </summary>
        static private bool CanFieldSelect(IField field, long multipleIndex)
        {
            if (field.FieldDetail.FieldVisible != eFieldVisible.VISIBLE)
            {
                return false;
            }

            if (field.FieldDetail.GroupType == eGroupType.NONE
                &&
                field.FieldElements[1].FieldEnabled == eFieldEnabled.Enable)
            {
                return true;
            }

            if (field.FieldDetail.AccessLevel == eAccessLevel.None
                &&
                field.FieldDetail.FieldDataType == eFieldDataType.PostalCode
                &&
                field.FieldElements[1].FieldEnabled == eFieldEnabled.Enable)
            {
                return true;
            }

            if (field.FieldDetail.AccessLevel == eAccessLevel.None)
            {
                return false;
            }

            if (field.FieldDetail.FieldDataType == eFieldDataType.VarChar
                ||
                field.FieldDetail.FieldDataType == eFieldDataType.PostalCode)
            {
                return false;
            }

            // Non-group fields reach this point only when element 1 is not enabled, because
            // enabled ones already returned true.
            if (multipleIndex == 0
                &&
                field.FieldDetail.GroupType == eGroupType.NONE)
            {
                return true;
            }

            if (field.FieldDetail.GroupType == eGroupType.NONE
                &&
                field.FieldDetail.MultipleIndex == multipleIndex
                &&
                field.FieldDetail.AccessLevel != eAccessLevel.Grouper
                &&
                field.FieldDetail.AccessLevel != eAccessLevel.Grouper
                &&
                field.FieldDetail.AccessLevel != eAccessLevel.None)
            {
                return true;
            }

            return false;
        }

        #region event_dispatchers

        /// <summary>
        /// The cast needs a cField and throws for any other IField implementation. Backward moves
        /// pass next as false, forward and first-field moves pass true, and only DoMove's
        /// PostalCode branch sets cancel.
        /// </summary>
        static private void OnUpdateSelected(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {
            ((cField)field).UpdateSelected(fieldElement, next, cancel);
        }

        #endregion
    }
}
