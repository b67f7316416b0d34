/*
 * Describes one HL7 mapping: its record ID, layout set, module, institution field key, check and
 * post-fill IDs, and mapping type. Check tests an HL7 transmission against the mapping, and Is
 * compares the mapping type.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor
{
    public interface IMapping
    {
        int RecordID { get; }

        ILayoutSet Layout { get; }

        eModuleID ModuleID { get; }

        string InstitutionFieldKey { get; }

        MappingCheckID MappingCheckID { get; }

        int PostFillID { get; }

        int LayoutID { get; }

        bool Check(HL7Transmission transmission);

        MappingType MappingType { get; }

        bool Is(MappingType mappingType);
    }
}
