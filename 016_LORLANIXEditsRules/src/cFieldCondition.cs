/*
 * Evaluates one comparison rule between a primary field and an optional second field of a module.
 * Validate first gathers the display values of the chosen occurrences of each field into
 * MainFieldValues and FieldConditionValues through FillFieldValues. It then hands itself to the
 * operator built by cFieldOperatorFactory, which reads those two sets and the between bounds and
 * returns the verdict. The value sets are state shared with the operator, so they must be filled
 * before Execute runs. EngineFieldEdits and ContainsField report which fields the rule touches,
 * and Dispose drops the held references.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using System.Collections.Generic;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    internal class cFieldCondition : IFieldCondition
    {
        private bool disposed;
        public cFieldCondition(IModule module, long key, string editName, eFieldConditionOperator ruleOperator, string fieldKey1, eOccurrenceType occerrenceType1, int occurrence1, string fieldKey2, eOccurrenceType occurrenceType2, int occurrence2, string betweenStartValue, string betweenEndValue)
        {
            Module = module;
            Key = key;
            // KeyCode is the key that cFieldConditions stores this condition under; for example,
            // key 42 gives "K42".
            KeyCode = "K" + key.ToString();
            EditName = editName;
            // The operator object is fixed at construction, and Validate only refreshes the values
            // it reads.
            FieldConditionOperator = cFieldOperatorFactory.Create(ruleOperator);
            FieldKey1 = fieldKey1;
            OccurrenceTypeOld1 = occerrenceType1;
            // Stored zero-based, so a configured occurrence of 1 becomes 0. Occurrence2 below is
            // shifted the same way.
            Occurrence1 = occurrence1 - 1;
            FieldKey2 = fieldKey2;
            Occurrence2 = occurrence2 - 1;
            OccurrenceTypeOld2 = occurrenceType2;
            BetweenStartValue = betweenStartValue;
            BetweenEndValue = betweenEndValue;
            // Starts empty, so an operator run before any second field is filled sees no
            // comparison values.
            FieldConditionValues = new cFieldConditionValues();
        }

        /// <summary>
        /// The finalizer path only marks the object disposed and touches no managed members.
        /// </summary>
        ~cFieldCondition()
        {
            Dispose(false);
        }

        private IModule Module
        {
            get;
            set;
        }

        private eOccurrenceType OccurrenceTypeOld1
        {
            get;
            set;
        }

        private int Occurrence1
        {
            get;
            set;
        }

        private eOccurrenceType OccurrenceTypeOld2
        {
            get;
            set;
        }

        private int Occurrence2
        {
            get;
            set;
        }
        
        /// <summary>
        /// Builds a fresh value set from the edits of one field. The occurrence argument is the
        /// stored zero-based occurrence, and multipleOcc is the occurrence passed to Validate. A
        /// positive multipleOcc bypasses the occurrence type and selects a single edit by one-based
        /// position; otherwise the occurrence type decides.
        /// </summary>
        private IFieldConditionValues FillFieldValues(eOccurrenceType occurrenceType, string fieldKey, int occurrence, int multipleOcc)
        {
            IFieldConditionValues values = new cFieldConditionValues();
            List<IFieldEdit> fields = Module.Fields[fieldKey].FieldEdits();
            // With a positive multipleOcc, a stored occurrence of 0 or less is replaced by it, so
            // multipleOcc 3 reads fields[2].
            if (multipleOcc > 0 && occurrence <= 0) {
                occurrence = multipleOcc;
            }
            // A stored occurrence above 0 is kept and read one-based here, so stored 2 with
            // multipleOcc 1 reads fields[1]. An index past the list or a null entry leaves the set
            // empty.
            if (occurrence > 0 && multipleOcc > 0) {
                if (occurrence <= fields.Count && fields[occurrence - 1] != null)
                    values.Include(new cFieldConditionValue(fields[occurrence - 1].DisplayValue));
            } else {
                switch (occurrenceType) {
                case eOccurrenceType.All:
                    foreach (IFieldEdit field in fields)
                    {
                        values.Include(new cFieldConditionValue(field.DisplayValue));
                    }
                    break;
                // Others keeps only edits whose OccurrenceNumber is above 1, which leaves out the
                // first occurrence.
                case eOccurrenceType.Others:
                    foreach (IFieldEdit field in fields)
                    {
                        if (field.OccurrenceNumber > 1)
                        {
                            values.Include(new cFieldConditionValue(field.DisplayValue));
                        }
                    }
                    break;
                case eOccurrenceType.Specific:
                    // Specific reads the stored value as a zero-based index, so a configured
                    // occurrence of 1 reads fields[0]; an index out of range gives an empty set.
                    if (occurrence >= 0 && occurrence < fields.Count && fields[occurrence] != null)
                    {
                        values.Include(new cFieldConditionValue(fields[occurrence].DisplayValue));
                    }
                    break;
                // Any other type takes only the first edit, so the list must not be empty or the
                // indexer throws ArgumentOutOfRangeException.
                default:
                    values.Include(new cFieldConditionValue(fields[0].DisplayValue));
                    break;
                }
            }
            return values;
        }
        
        #region IFieldCondition Members
        public long Key
        {
            get; private set;
        }

        public string KeyCode
        {
            get; private set;
        }

        public string EditName
        {
            get; private set;
        }

        public string FieldKey1
        {
            get; private set;
        }

        /// <summary>
        /// Both occurrence-type properties report Value whatever type was given to the constructor;
        /// the stored types are used only inside FillFieldValues.
        /// </summary>
        public eEMTOccurrenceType OccurrenceType1
        {
            get { 
                                return eEMTOccurrenceType.Value;

            }
        }

        public string FieldKey2
        {
            get; set;
        }

        public eEMTOccurrenceType OccurrenceType2
        {
            get { 
                                return eEMTOccurrenceType.Value;

            }
        }

        public IFieldConditionOperator FieldConditionOperator
        {
            get; private set;
        }

        public IFieldConditionValues MainFieldValues
        {
            get; private set;
        }

        public IFieldConditionValues FieldConditionValues
        {
            get; set;
        }

        public INotes ConditionRecordNotes
        {
            get; private set;
        }

        public string BetweenStartValue
        {
            get; private set;
        }

        public string BetweenEndValue
        {
            get; private set;
        }

        public string NoteValue
        {
            get; private set;
        }

        /// <summary>
        /// Refills the value sets on every call, so each result reflects the field edits at that
        /// moment.
        /// </summary>
        public bool Validate(bool isMultiple, int occurrence)
        {
            MainFieldValues = FillFieldValues(OccurrenceTypeOld1, FieldKey1, Occurrence1, occurrence);
            // With no second field, FieldConditionValues keeps its previous contents, initially
            // empty; single-field operators such as Between read only MainFieldValues.
            if (FieldKey2.Length > 0)
            {
                FieldConditionValues = FillFieldValues(OccurrenceTypeOld2, FieldKey2, Occurrence2, occurrence);
            }
            if (FieldConditionOperator.Execute(this))
                return true;
            else
                return false;
        }

        public bool ContainsField(string fieldKey)
        {
            // Uses ordinal string equality against both keys.
            if (fieldKey == FieldKey1 || fieldKey == FieldKey2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gathers the first occurrence of each named field through FieldEdit(1), skipping a field
        /// whose first edit is null.
        /// </summary>
        public IEngineFieldEdits EngineFieldEdits()
        {
            IEngineFieldEdits edits = new cEngineFieldEdits();
            if (FieldKey1.Length > 0)
            {
                IFieldEdit edit = Module.Fields[FieldKey1.ToString()].FieldEdit(1);
                if (edit != null)
                {
                    edits.Include(edit);
                }

            }

            if (FieldKey2.Length > 0)
            {
                IFieldEdit edit = Module.Fields[FieldKey2.ToString()].FieldEdit(1);
                if (edit != null)
                {
                    edits.Include(edit);
                }
            }
            return edits;
        }
        #endregion 
                /// <summary>
        ///  Dispose all objects
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposed flag makes repeated calls no-ops. Only the disposing path clears
        /// references, and the held operator and value sets are dropped rather than disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;
            if (disposing)
            {
                Module = null;
                FieldConditionOperator = null;
                MainFieldValues = null;
                FieldConditionValues = null;
                BetweenStartValue = null;
                BetweenEndValue = null;
            }
            disposed = true;
        }
    }
    
}
