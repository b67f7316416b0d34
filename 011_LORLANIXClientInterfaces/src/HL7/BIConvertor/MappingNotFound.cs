/*
 * Null-object mapping returned when no mapping matches a transmission. Its ids are zero, its
 * institution key is empty, its check is the default, and its layout is the not-found layout set.
 */
using LORLANIX.ClientInterfaces;
using static LORLANIX.ClientInterfaces.Transmission;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.BIConvertor;

public class MappingNotFound : IMapping
{
    public MappingNotFound()
    {
        RecordID = 0;
        ModuleID = 0;
        InstitutionFieldKey = "";
        MappingCheckID = BIConvertor.MappingCheckID.Default;
        PostFillID = 0;
        LayoutID = 0;
        Layout = LayoutSet.NotFound;
    }

    public int RecordID { get; }

    public ILayoutSet Layout { get; }

    public eModuleID ModuleID { get; }

    public string InstitutionFieldKey { get; }

    public MappingCheckID MappingCheckID { get; }

    public int PostFillID { get; }

    public int LayoutID { get; }

    public MappingType MappingType { get; }

    /// <summary>
    /// Always false, so this placeholder never claims a transmission.
    /// </summary>
    public bool Check(HL7Transmission hl7)
    {
        return false;
    }

    public bool Is(MappingType mappingType)
    {
        return MappingType == mappingType;
    }

    public override string ToString()
    {
        return "MappingNotFound";
    }
}
