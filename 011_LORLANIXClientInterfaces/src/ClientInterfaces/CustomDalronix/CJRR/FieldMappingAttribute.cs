/*
 * Attribute that names a property's field key for each care type, DAD or NACRS, with flags for
 * layout membership (default true) and for skipping import. Key lookups return the DAD key for DAD
 * and the NACRS key for any other care type.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR;

using System;

public class FieldMappingAttribute : Attribute
{
    public enum CareType
    {
        DAD = 0,
        NACRS = 1
    };

    public Boolean IsLayoutField
    {
    get;
    set;
    } = true;

    public FieldMappingAttribute()
    {
    }
        
    public Boolean SkipImport
    {
        get;
        set;
    }

    public Boolean HasFieldKey(CareType careType)
    {
        return (careType == CareType.DAD)
                ? this.HasDadFieldKey
                : this.HasNacrsFieldKey;
    }


    public Boolean HasDadFieldKey
    {
        get
        {
            // A key counts as present only when it is non-null, so an empty string still counts as
            // a key.
            return this.DAD != null;
        }
    }

    public Boolean HasNacrsFieldKey
    {
        get
        {
            return this.NACRS != null;
        }
    }
        
    public String Alias
    {
        get;
        set;
    }

    public String DAD
    {
        get;
        set;
    }

    public String NACRS
    {
        get;
        set;
    }
        
    public String GetFieldKey(CareType type)
    {
        return type == CareType.DAD ? this.DAD : this.NACRS;
    }
}
