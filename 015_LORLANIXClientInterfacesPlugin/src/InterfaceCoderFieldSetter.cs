/*
 * Stamps a record with the user id and the current local date and time in three module-specific
 * fields. Create gets the field keys for a module type from GetInterfaceCoderFieldKeys. Types
 * without keys get the shared Empty instance, whose SetInterfaceAuditFields does nothing.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Plugin
{
    public class InterfaceCoderFieldSetter
    {
        /// <summary>
        /// Tuple == compares element by element, so Create matches the all-empty triple returned
        /// for unlisted module types.
        /// </summary>
        private static readonly (string, string, string) EmptyFieldKeys =
            (string.Empty, string.Empty, string.Empty);

        private readonly string _coderFieldKey;
        private readonly string _dateFieldKey;
        private readonly string _timeFieldKey;

        /// <summary>
        /// IsEmpty compares by reference to this instance. The constructors are private and Create
        /// hands back this instance for unlisted types, so that check covers them.
        /// </summary>
        public static readonly InterfaceCoderFieldSetter Empty =
            new InterfaceCoderFieldSetter();

        public static InterfaceCoderFieldSetter Create
            (eModuleType moduleType)
        {
            var fieldKeys = moduleType.GetInterfaceCoderFieldKeys();

            if (fieldKeys == EmptyFieldKeys)
                return Empty;

            // Tuple order is coder, date, time, matching the constructor's parameters.
            var (key1, key2, key3) = fieldKeys;

            return new InterfaceCoderFieldSetter(key1, key2, key3);
        }

        private InterfaceCoderFieldSetter
            (string coderFieldKey, string dateFieldKey, string timeFieldKey)
        {
            _coderFieldKey = coderFieldKey;
            _dateFieldKey = dateFieldKey;
            _timeFieldKey = timeFieldKey;
        }

        private InterfaceCoderFieldSetter() : this(string.Empty, string.Empty, string.Empty) { }

        public bool IsEmpty => (this == Empty);

        public void SetInterfaceAuditFields(IWinRecsRecord record)
        {
            if (IsEmpty)
                return;

            // DateTime.Now is read once, so the date and time strings come from the same instant.
            var date = DateTime.Now;

            var coderId = $"{record.UserId}";
            // The dashes become slashes, giving the same yyyy/MM/dd shape as the search date in
            // FieldDefaulter; HH:mm is 24-hour.
            var dateString = date.ToString("yyyy-MM-dd").Replace('-', '/');
            var timeString = date.ToString("HH:mm");

            // All three values are written to occurrence 1.
            record.SetSystemValue(_coderFieldKey, 1, coderId);
            record.SetSystemValue(_dateFieldKey, 1, dateString);
            record.SetSystemValue(_timeFieldKey, 1, timeString);
        }
    }

    public static class InterfaceCoderFieldKeys
    {
        /// <summary>
        /// Each tuple is (coder, date, time). In every listed case the coder key is numbered two
        /// above the date key, e.g. DAD: 10038, 10036, 10037. Any unlisted type returns
        /// EmptyFieldKeys.
        /// </summary>
        public static (string, string, string) GetInterfaceCoderFieldKeys(this eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return ("FK10038", "FK10036", "FK10037");
                case eModuleType.SDS:
                    return ("FK20038", "FK20036", "FK20037");
                case eModuleType.NACRS:
                    return ("FK30041", "FK30039", "FK30040");
                case eModuleType.CJRRH:
                    return ("FK40038", "FK40036", "FK40037");
                case eModuleType.CJRRK:
                    return ("FK50038", "FK50036", "FK50037");
                case eModuleType.VALREFEN:
                    return ("FK100131", "FK100129", "FK100130");
                case eModuleType.CCRS:
                    return ("FK200168", "FK200166", "FK200167");
                case eModuleType.MHRS:
                    return ("FK300138", "FK300136", "FK300137");
                case eModuleType.ZENVAFEN:
                    return ("FK400038", "FK400036", "FK400037");
                case eModuleType.OCAN:
                    return ("FK600125", "FK600123", "FK600124");
                case eModuleType.IRRS:
                    return ("FK700419", "FK700417", "FK700418");
                case eModuleType.VHIST:
                    return ("FK2050115", "FK2050113", "FK2050114");
                default:
                    return EmptyFieldKeys;
            }
        }

        /// <summary>
        /// Equal by value to InterfaceCoderFieldSetter's private copy, which Create compares
        /// against.
        /// </summary>
        public static readonly (string, string, string) EmptyFieldKeys =
            (string.Empty, string.Empty, string.Empty);
    }
}
