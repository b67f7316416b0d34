/*
 * Holds one loaded mapping row: its ids, module, institution key, layout and post-fill settings.
 * Matching is handed to a type check that a factory builds from this instance and its layout.
 * Mappings first keeps only the mappings whose MappingType fits the event, then takes the first
 * one whose Check accepts the transmission.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using static LORLANIX.ClientInterfaces.Transmission;

#nullable enable

namespace LORLANIX.HL7.BIConvertor;

public class MappingVisit : IMapping
{
    public MappingVisit(
        int recordID,
        MappingType mappingType,
        eModuleID moduleID,
        string institutionFieldKey,
        int mappingCheckID,
        int postFillID,
        int layoutID,
        MapTypeCheckFactory mapTypeCheckFactory,
        ILayoutSet layout)
    {
        RecordID = recordID;
        MappingType = mappingType;
        LayoutID = layoutID;
        Layout = layout;
        ModuleID = moduleID;
        InstitutionFieldKey = institutionFieldKey;
        // Stored as an integer and cast without a range check.
        MappingCheckID = (MappingCheckID)mappingCheckID;
        PostFillID = postFillID;
        // Runs last because the factory receives this instance and may read the properties
        // assigned above.
        MapTypeCheck = mapTypeCheckFactory.Create(this, layout);
    }

    /// <summary>
    /// Assigned once in the constructor and used by Check for every match decision.
    /// </summary>
    private IMapTypeCheck MapTypeCheck { get; set; }

    public int RecordID { get; }

    public ILayoutSet? Layout { get; }

    public eModuleID ModuleID { get; }

    public string? InstitutionFieldKey { get; }

    public MappingCheckID MappingCheckID { get; }

    public int PostFillID { get; }

    public int LayoutID { get; }

    public MappingType MappingType { get; }

    public bool Check(HL7Transmission hl7)
    {
        return MapTypeCheck.Check(hl7);
    }

    public override string ToString()
    {
        var modelID = $"{RecordID}";
        // Layout may be null here; for example, RecordID 12 with no layout gives "12:No Layout".
        var layoutText = Layout != null ? $"{Layout}" : "No Layout";
        var layout = $"{modelID}:{layoutText}";
        return layout;
    }

    /// <summary>
    /// Mappings calls this to keep only Visit, DEF or Chart mappings before it runs Check.
    /// </summary>
    public bool Is(MappingType mappingType)
    {
        return MappingType == mappingType;
    }
}
