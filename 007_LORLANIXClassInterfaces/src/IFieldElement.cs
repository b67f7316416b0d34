/*
 * Describes one occurrence of a field: a store of named string values, read by eFieldValueKey or
 * through read-only properties, plus settable enable and status flags. Initialize is the only call
 * that takes an input value. ReInitialize, ResetValue and ClearValue take nothing and act on
 * values already held. IsUpdated and IsChanged report on that state but cannot be set.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldElement
    {
        IFieldDetail FieldDetail { get; }
        int OccurrenceNumber { get; set; }
        /// <summary>
        /// The key-based indexer can both read and write a value chosen at run time, whereas every
        /// named value property below is read-only.
        /// </summary>
        string this[eFieldValueKey key] { get; set; }
        eInputProcessStatus InputProcessStatus { get; }
        eFieldEnabled FieldEnabled { get; set; }
        eFieldStatus FieldStatus { get; set; }
        bool IsUpdated { get; }
        bool IsChanged { get; }

        void Initialize(string originalSystemValue);
        void ReInitialize();
        void ResetValue();
        void ClearValue();

        string BufferValue { get; }
        string OriginalValue { get; }
        string OriginalDisplay { get; }
        string SystemValue { get; }
        string NoRuleValue { get; }
        string InterfaceInValue { get; }
        string InterfaceOutValue { get; }
        string InputValue { get; }
        string InputSearchValue { get; }
        string InputSystemValue { get; }
        string EntryValue { get; }
        string DisplayValue { get; }
        string DescriptionValue { get; }
        string ValidateValue { get; }
        string ValidDescValue { get; }
        string ExtraValue { get; }
        string DefaultValue { get; }
        string FilterValue { get; }
        string ListValue { get; }
        string TagValue { get; }
    }
}
