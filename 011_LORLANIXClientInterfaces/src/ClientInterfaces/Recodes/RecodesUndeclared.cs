using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Rules RecodeFactory names (ids 349, 361, 436-445, 502) whose bodies exist nowhere in this code base.
    /// They fail when run, naming the rule, so a layout using one reports it instead of writing a guessed value.
    /// </summary>
    public static class RecodesUndeclared
    {
        private static IRecode Undeclared(IRecode recode, string rule) =>
            recode.AddValueRecode(rule, value => throw new NotSupportedException("Recode rule " + rule + " is not available in this build."));

        public static IRecode RecodeIsER_PrivoLix(this IRecode recode) => Undeclared(recode, nameof(RecodeIsER_PrivoLix));
        public static IRecode RecodeProject065Question1(this IRecode recode) => Undeclared(recode, nameof(RecodeProject065Question1));
        public static IRecode RecodeCheckIsOncology(this IRecode recode) => Undeclared(recode, nameof(RecodeCheckIsOncology));
        public static IRecode RecodeNotAvailable_AskedUnknown(this IRecode recode, string notAvailableKey, string askedUnknownKey) =>
            Undeclared(recode, nameof(RecodeNotAvailable_AskedUnknown) + "(" + notAvailableKey + ", " + askedUnknownKey + ")");
        public static IRecode RecodeDiagnosisCode_VALREFEN(this IRecode recode, string occurrence) => Undeclared(recode, nameof(RecodeDiagnosisCode_VALREFEN) + "(" + occurrence + ")");
        public static IRecode RecodeDiagnosisType_VALREFEN(this IRecode recode, string occurrence) => Undeclared(recode, nameof(RecodeDiagnosisType_VALREFEN) + "(" + occurrence + ")");
    }
}

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Recode classes RecodeMethodsOther builds (DateTimeRecode, HL7StreetAddress) whose bodies exist nowhere: they fail when run, naming the rule.
    /// </summary>
    public class RecodeDateTime : ValueRecode
    {
        protected override string Transform(string value) => throw new NotSupportedException("Recode rule " + Name + " is not available in this build.");
    }

    public class RecodeHL7StreetAddress : ValueRecode
    {
        protected override string Transform(string value) => throw new NotSupportedException("Recode rule " + Name + " is not available in this build.");
    }

    /// <summary>
    /// The element's own value as read from the transmission at its source (RecodeMethodsOther.ElementValue); outgoing (no transmission) keeps the value.
    /// </summary>
    public class RecodeElementValue : ElementRecode
    {
        protected override string Transform(ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
            transmission == null ? value : transmission.GetValue(element.Source);
    }
}
