/*
 * Represents one CJRR hip or knee record. The identifying fields (institution, chart, episode
 * start) are mapped but marked SkipImport. The clinical fields carry paired DAD and NACRS keys. Up
 * to three nullable component types sit beside the parsed Components list, and Type derives the
 * joint kind from the one-letter RecordType.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR;

using System;
using System.Collections.Generic;

public class CjrrRecord : ICjrrDataType, IMultiOccurrenced
{
    public int LineNumber
    {
        get;
        set;
    }

    public FieldMappingAttribute.CareType CareType
    {
        get;
        set;
    }

    [FieldMapping]
    public String RecordType
    {
        get;
        set;
    }

    [FieldMapping(IsLayoutField = false, DAD = "FK12903", NACRS = "FK32903")]
    public int Occurrence
    {
        get;
        set;
    }

    /// <summary>
    /// SkipImport is set on the three identifying fields, which are the same ones
    /// CjrrGroupKey.Create reads to group records.
    /// </summary>
    [FieldMapping(SkipImport = true, Alias = "INST", DAD = "FK10014", NACRS = "FK30015")]
    public String InstitutionNumber
    {
        get;
        set;
    }

    [FieldMapping(SkipImport = true, DAD = "FK10005", NACRS = "FK30005")]
    public String ChartNumber
    {
        get;
        set;
    }

    [FieldMapping(SkipImport = true, DAD = "FK11304", NACRS = "FK30804")]
    public String EpisodeStartDate
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12905", NACRS = "FK32905")]
    public String Side
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK11332", NACRS = "FK30828")]
    public String IntervRevisionReason
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12906", NACRS = "FK32906")]
    public String Cement
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12907", NACRS = "FK32907")]
    public String CementOther
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12908", NACRS = "FK32908")]
    public String CementProductNumber
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12909", NACRS = "FK32909")]
    public String CementLotNumber
    {
        get;
        set;
    }
        
    /// <summary>
    /// Only a DAD key is given, so HasFieldKey returns false for NACRS and this field has no NACRS
    /// mapping.
    /// </summary>
    [FieldMapping(IsLayoutField = false, DAD = "FK12904")]
    public int JointIdentifer
    {
        get;
        set;
    }

    /// <summary>
    /// These three slots carry EnumFieldMapping, the FieldMappingAttribute subclass, rather than
    /// the base attribute used by the other fields.
    /// </summary>
    [EnumFieldMapping(IsLayoutField = false, DAD = "FK12910", NACRS = "FK32910")]
    public CjrrComponentType? Component1
    {
        get;
        set;
    }

    [EnumFieldMapping(IsLayoutField = false, DAD = "FK12911", NACRS = "FK32911")]
    public CjrrComponentType? Component2
    {
        get;
        set;
    }

    [EnumFieldMapping(IsLayoutField = false, DAD = "FK12912", NACRS = "FK32912")]
    public CjrrComponentType? Component3
    {
        get;
        set;
    }
        
    public CjrrRecordType Type
    {
        get
        {
            // The match ignores case: "h" or "H" gives Hip and "k" or "K" gives Knee. Null, empty
            // or any other value gives Error.
            if (String.Compare(this.RecordType, "H", true) == 0)
            {
                return CjrrRecordType.Hip;
            }
            else if (String.Compare(this.RecordType, "K", true) == 0)
            {
                return CjrrRecordType.Knee;
            }
            else
            {
                return CjrrRecordType.Error;
            }
        }
    }

    public IReadOnlyList<CjrrComponent> Components
    {
        get;
        set;
    }

    public Int64 RecordID
    {
        get;
        set;
    }

    public override String ToString()
    {
        return $"{this.Type}; {this.InstitutionNumber}; {this.ChartNumber}; {this.EpisodeStartDate}; {this.Side}";
    }
}
