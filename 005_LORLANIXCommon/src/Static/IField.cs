/*
 * Gives modules and field collections a lookup by field key, and gives each field a named getter
 * and setter for every value slot of one occurrence. All slot accessors funnel into GetValue and
 * SetValue at the end. Those pick the occurrence from FieldElements by number and then read or
 * write the slot by its eFieldValueKey. A getter that finds no element returns null, and a setter
 * writes nothing. Getters default to occurrence 1, and each single-argument setter forwards to
 * occurrence 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Common.Static
{
    public static class IModuleExtensions
    {
        /// <summary>
        /// Reads module.Fields by key directly; what an unknown key produces is decided by that
        /// indexer.
        /// </summary>
        public static IField GetField(this IModule module, string fieldKey)
        {
            return module.Fields[fieldKey];
        }
    }

    public static class IFieldsExtensions
    {
        /// <summary>
        /// Same lookup as the module variant, for callers already holding the field collection.
        /// </summary>
        public static IField GetField(this IFields fields, string fieldKey)
        {
            return fields[fieldKey];
        }
    }

    public static class IFieldExtensions
    {
        /// <summary>
        /// Original slot of the chosen occurrence; GetOriginal() and GetOriginal(1) make the same
        /// call.
        /// </summary>
        public static string GetOriginal(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Original);
        }

        public static void SetOriginal(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Original, value);
        }

        /// <summary>
        /// Shorthand for SetOriginal(1, value); every other single-argument setter below follows
        /// this pattern.
        /// </summary>
        public static void SetOriginal(this IField field, string value)
        {
            field.SetOriginal(1, value);
        }

        /// <summary>
        /// Example: GetBuffer(2) returns FieldElements[2][Buffer], or null when that indexer yields
        /// no element.
        /// </summary>
        public static string GetBuffer(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Buffer);
        }

        public static void SetBuffer(this IField field, int occurrenceNumber, string value)
        {
            // Writes go straight into the element's slot; if the occurrence has no element, the
            // call does nothing and reports nothing.
            field.SetValue(occurrenceNumber, eFieldValueKey.Buffer, value);
        }

        public static void SetBuffer(this IField field, string value)
        {
            field.SetBuffer(1, value);
        }

        public static string GetSystem(this IField field, int occurrenceNumber = 1)
        {
            // System slot; cSetCJRR_OccurrenceHeaderCount writes its counts into this slot on
            // occurrence 1 through the element indexer rather than through SetSystem.
            return field.GetValue(occurrenceNumber, eFieldValueKey.System);
        }

        public static void SetSystem(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.System, value);
        }

        public static void SetSystem(this IField field, string value)
        {
            field.SetSystem(1, value);
        }

        public static string GetNoRule(this IField field, int occurrenceNumber = 1)
        {
            // NoRule slot, read with the same occurrence and null rules as the other getters.
            return field.GetValue(occurrenceNumber, eFieldValueKey.NoRule);
        }

        public static void SetNoRule(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.NoRule, value);
        }

        public static void SetNoRule(this IField field, string value)
        {
            field.SetNoRule(1, value);
        }

        public static string GetInterfaceIn(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.InterfaceIn);
        }

        public static void SetInterfaceIn(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.InterfaceIn, value);
        }

        public static void SetInterfaceIn(this IField field, string value)
        {
            field.SetInterfaceIn(1, value);
        }

        public static string GetInterfaceOut(this IField field, int occurrenceNumber = 1)
        {
            // Only this getter accepts a null field, returning null before any element lookup; the
            // other accessors dereference field straight away.
            if (field == null) return null;
            return field.GetValue(occurrenceNumber, eFieldValueKey.InterfaceOut);
        }

        public static void SetInterfaceOut(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.InterfaceOut, value);
        }

        public static void SetInterfaceOut(this IField field, string value)
        {
            field.SetInterfaceOut(1, value);
        }

        public static string GetInput(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Input);
        }

        public static void SetInput(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Input, value);
        }

        public static void SetInput(this IField field, string value)
        {
            field.SetInput(1, value);
        }

        public static string GetInputSearch(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.InputSearch);
        }

        public static void SetInputSearch(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.InputSearch, value);
        }

        public static void SetInputSearch(this IField field, string value)
        {
            field.SetInputSearch(1, value);
        }

        public static string GetEntry(this IField field, int occurrenceNumber = 1)
        {
            // Entry slot; GetEntry(3) reads FieldElements[3][Entry].
            return field.GetValue(occurrenceNumber, eFieldValueKey.Entry);
        }

        public static void SetEntry(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Entry, value);
        }

        public static void SetEntry(this IField field, string value)
        {
            field.SetEntry(1, value);
        }

        public static string GetDisplay(this IField field, int occurrenceNumber = 1)
        {
            // Display slot; GetUserCode below reads this same slot.
            return field.GetValue(occurrenceNumber, eFieldValueKey.Display);
        }

        public static void SetDisplay(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Display, value);
        }

        public static void SetDisplay(this IField field, string value)
        {
            field.SetDisplay(1, value);
        }

        public static string GetDescription(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Description);
        }

        public static void SetDescription(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Description, value);
        }

        public static void SetDescription(this IField field, string value)
        {
            field.SetDescription(1, value);
        }

        public static string GetValidate(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Validate);
        }

        // Here for convenience 
        public static string GetUserCode(this IField field, int occurrenceNumber = 1)
        {
            // Reads the Display slot rather than a slot of its own, so GetUserCode(n) and
            // GetDisplay(n) return the same value; there is no matching setter.
            return field.GetValue(occurrenceNumber, eFieldValueKey.Display);
        }

        public static void SetValidate(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Validate, value);
        }

        public static void SetValidate(this IField field, string value)
        {
            field.SetValidate(1, value);
        }

        public static string GetValidDesc(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.ValidDesc);
        }

        public static void SetValidDesc(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.ValidDesc, value);
        }

        public static void SetValidDesc(this IField field, string value)
        {
            field.SetValidDesc(1, value);
        }

        public static string GetExtra(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Extra);
        }

        public static void SetExtra(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Extra, value);
        }

        public static void SetExtra(this IField field, string value)
        {
            field.SetExtra(1, value);
        }

        public static string GetDefault(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Default);
        }

        public static void SetDefault(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Default, value);
        }

        public static void SetDefault(this IField field, string value)
        {
            // SetDefault("N") writes only occurrence 1; no other occurrence is touched by this
            // call.
            field.SetDefault(1, value);
        }

        public static string GetFilter(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.Filter);
        }

        public static void SetFilter(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Filter, value);
        }

        public static void SetFilter(this IField field, string value)
        {
            field.SetFilter(1, value);
        }

        public static string GetList(this IField field, int occurrenceNumber = 1)
        {
            return field.GetValue(occurrenceNumber, eFieldValueKey.List);
        }

        public static void SetList(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.List, value);
        }

        public static void SetList(this IField field, string value)
        {
            field.SetList(1, value);
        }

        public static string GetTag(this IField field, int occurrenceNumber = 1)
        {
            // Tag slot, read like the others: GetTag(4) returns null when occurrence 4 yields no
            // element.
            return field.GetValue(occurrenceNumber, eFieldValueKey.Tag);
        }

        public static void SetTag(this IField field, int occurrenceNumber, string value)
        {
            field.SetValue(occurrenceNumber, eFieldValueKey.Tag, value);
        }

        public static void SetTag(this IField field, string value)
        {
            field.SetTag(1, value);
        }

        public static string GetValue(this IField field, int occurrenceNumber, eFieldValueKey valueKey)
        {
            // The occurrence number goes to the FieldElements indexer unchanged; the defaulted
            // parameters above address occurrence 1.
            IFieldElement element = field.FieldElements[occurrenceNumber];
            // When the indexer returns null, every GetXxx wrapper passes that null on to its
            // caller.
            if (element == null) return null;
            return element[valueKey];
        }

        public static void SetValue(this IField field, int occurrenceNumber, eFieldValueKey valueKey, string value)
        {
            IFieldElement element = field.FieldElements[occurrenceNumber];
            // With no element at that occurrence the value is dropped, so a setter never creates
            // an occurrence.
            if (element == null) return;
            element[valueKey] = value;
        }


    }
}
