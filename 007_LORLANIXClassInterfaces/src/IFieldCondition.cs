/*
 * Describes a field condition: two field keys, each with an occurrence type, an operator, main and
 * compared value sets, notes, between bounds and a note value. Validate takes a multiple flag and
 * an occurrence number.
 */
using System;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IFieldCondition : IDisposable
    {

        Int64 Key { get; }
        String KeyCode { get; }
        String EditName { get; }
        String FieldKey1 { get; }
        
        eEMTOccurrenceType OccurrenceType1 { get; }
        String FieldKey2 { get; }
        eEMTOccurrenceType OccurrenceType2 { get; }
        IFieldConditionOperator FieldConditionOperator { get; }
        IFieldConditionValues MainFieldValues { get; }
        /// <summary>
        /// This is the only settable member of the interface.
        /// </summary>
        IFieldConditionValues FieldConditionValues { get; set; }
        

       INotes ConditionRecordNotes { get; }
       

        String BetweenStartValue { get; }
        String BetweenEndValue { get; }
  
        String NoteValue { get; }

        Boolean Validate(Boolean isMultiple, Int32 occurrence);

        Boolean ContainsField(String fieldKey);

        IEngineFieldEdits EngineFieldEdits();

    }
}
