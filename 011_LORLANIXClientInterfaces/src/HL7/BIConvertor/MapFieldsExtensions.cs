/*
 * Gives named accessors over a field set, one per field type, and every accessor routes through
 * the same private lookup. The lookup finds the field for that type and reads it against the
 * supplied processing state. The result is the raw string the mapping source yields: dates, times
 * and codes come back unparsed and untrimmed. Each call builds a fresh transmission from the
 * state, so reading several fields rebuilds it once per field.
 */
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor;

public static class MapFieldsExtensions
{
    /// <summary>
    /// Every accessor below differs only in the field type it passes; to add one, add a matching
    /// member here with its type.
    /// </summary>
    public static string RegionID(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.RegionID, hl7);
    }

    public static string HospitalID(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.HospitalID, hl7);
    }

    public static string Institution(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.Institution, hl7);
    }

    public static string ChartNumber(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.ChartNumber, hl7);
    }

    public static string EncounterNumber(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.EncounterNumber, hl7);
    }

    /// <summary>
    /// Date and time are separate mapped fields. A caller wanting one moment must combine the two
    /// strings itself, and either may be null if its field is not mapped.
    /// </summary>
    public static string AdmissionDate(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.AdmissionDate, hl7);
    }

    public static string AdmissionTime(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.AdmissionTime, hl7);
    }

    public static string DischargeDate(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.DischargeDate, hl7);
    }

    public static string DischargeTime(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.DischargeTime, hl7);
    }

    /// <summary>
    /// The "Source" accessors are distinct field types of their own; they read whatever their
    /// mapping points at, not the source of the chart or encounter number fields.
    /// </summary>
    public static string ChartNumberSource(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.ChartNumberSource, hl7);
    }

    public static string RegionPatientID(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.RegionPatientID, hl7);
    }

    public static string ServiceNurseArea(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.ServiceNurseArea, hl7);
    }

    public static string PatientService(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.PatientService, hl7);
    }

    public static string TransferInDate(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.TransferInDate, hl7);
    }

    public static string TransferInTime(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.TransferInTime, hl7);
    }

    public static string TransferOutDate(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.TransferOutDate, hl7);
    }

    public static string TransferOutTime(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.TransferOutTime, hl7);
    }

    public static string EncounterNumberSource(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.EncounterNumberSource, hl7);
    }

    public static string ServiceNurseUnits(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.ServiceNurseUnits, hl7);
    }

    /// <summary>
    /// The SCU number, admit and discharge values follow the same date and time pairing as the
    /// visit fields above.
    /// </summary>
    public static string SCUNumber(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.SCUNumber, hl7);
    }

    public static string SCUAdmitDate(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.SCUAdmitDate, hl7);
    }

    public static string SCUAdmitTime(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.SCUAdmitTime, hl7);
    }

    public static string SCUDischargeDate(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.SCUDischargeDate, hl7);
    }

    public static string SCUDischargeTime(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.SCUDischargeTime, hl7);
    }

    public static string ProviderNumber(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.ProviderNumber, hl7);
    }

    public static string DeficiencyCode(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.DeficiencyCode, hl7);
    }

    public static string JobNumber(this MapFields source, IHL7ProcessingState hl7)
    {
        return GetValue(source, MapFieldType.JobNumber, hl7);
    }

    /// <summary>
    /// Resolves the field through the set's indexer and reads it with the state. A type with no
    /// configured field gives null, not an exception or an empty string, so callers must handle
    /// null for optional fields.
    /// </summary>
    private static string GetValue(MapFields source, MapFieldType field, IHL7ProcessingState hl7)
    {
        var mapField = source[field];
        return mapField?.GetValue(hl7);
    }
}
