/*
 * Holds one component of a CJRR record: a component type fixed at construction, plus its source
 * line number, care type and the list of parts that belong to it.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR;

using System;
using System.Collections.Generic;

public class CjrrComponent : ICjrrDataType
{
    public CjrrComponent(CjrrComponentType type)
    {
        this.Type = type;
    }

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

    public CjrrComponentType Type
    {
        get;
    }

    public IReadOnlyList<CjrrPart> Parts
    {
        get;
        set;
    }

    public override String ToString()
    {
        return $"{this.Type}";
    }
}
