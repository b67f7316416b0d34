namespace LORLANIX.HL7
{
    /// <summary>
    /// HL7 trigger events. HMessage.Event parses the event code of MSH-9 (for example "A01") by
    /// member name, so the event members are named by their codes; anything else gives None.
    /// CPIOnly and General are process events read from HL7_EventList.
    /// </summary>
    public enum HL7EventType
    {
        None,

        A01,
        A02,
        A03,
        A04,
        A05,
        A06,
        A07,
        A08,
        A10,
        A11,
        A12,
        A13,
        A18,
        A20,
        A23,
        A28,
        A31,
        A32,
        A34,
        A35,
        A36,
        A39,
        A40,
        A41,
        A44,
        A45,

        R01,
        R02,

        S12,
        S13,

        T01,
        T03,

        OMJ,
        OMN,

        CPIOnly,
        General
    }
}
