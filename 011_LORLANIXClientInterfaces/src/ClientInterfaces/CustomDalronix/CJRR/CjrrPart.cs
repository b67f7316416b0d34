/*
 * Describes one part of a CJRR component: manufacturer, product and lot fields, each mapped to
 * separate DAD and NACRS field keys, plus three nested occurrence counters that combine into one
 * flat file occurrence.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR;

using System;

public class CjrrPart : ICjrrDataType, IMultiOccurrenced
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

    /// <summary>
    /// IsLayoutField = false marks the occurrence counters as key-only fields, unlike the four
    /// string fields below, which keep the default of true.
    /// </summary>
    [FieldMapping(IsLayoutField = false, DAD = "FK12953", NACRS = "FK32953")]
    public int Occurrence
    {
        get;
        set;
    }

    [FieldMapping(IsLayoutField = false, DAD = "FK12954", NACRS = "FK32954")]
    public int FileOccurrence
    {
        get
        {
            // Flattens the 1-based record, component and part occurrences with strides of 21 per
            // record and 7 per component. For record 2, component 3, part 4 this gives 21 + 14 + 4
            // = 39.
            return ((this.CjrrOccurrence - 1) * 21)
                        + ((this.ComponentOccurrence - 1) * 7)
                        + this.PartOccurrence;
        }
    }

    [FieldMapping(IsLayoutField = false, DAD = "FK12955", NACRS = "FK32955")]
    public int CjrrOccurrence
    {
        get;
        set;
    }

    [FieldMapping(IsLayoutField = false, DAD = "FK12956", NACRS = "FK32956")]
    public int ComponentOccurrence
    {
        get;
        set;
    }

    [FieldMapping(IsLayoutField = false, DAD = "FK12957", NACRS = "FK32957")]
    public int PartOccurrence
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12958", NACRS = "FK32958")]
    public String Manufacturer
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12959", NACRS = "FK32959")]
    public String ManufacturerOther
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12960", NACRS = "FK32960")]
    public String ProductNumber
    {
        get;
        set;
    }

    [FieldMapping(DAD = "FK12961", NACRS = "FK32961")]
    public String LotNumber
    {
        get;
        set;
    }

    public override String ToString()
    {
        return this.Manufacturer + "; " + this.ProductNumber;
    }
}
