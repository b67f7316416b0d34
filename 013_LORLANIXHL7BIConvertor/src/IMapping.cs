/*
 * Declares a mapping record with numeric IDs, a mapping type and module, an institution field key,
 * a layout, and its elements, conditions and transmission. Check and Fill both take the HL7
 * processing state; Check returns a bool, while Fill returns nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using System.Collections.Generic;

namespace LORLANIX.HL7.BIConvertor
{
    public interface IMapping
    {
        int RecordID { get; }
        MappingType MappingType { get; }
        eModuleID ModuleID { get; }
        string InstitutionFieldKey { get; }
        int MappingCheckID { get; }
        int PostFillID { get; }
        int LayoutID { get; }

        IMappingElements MappingElements { get; }
        RawTextTransmission TransactionBI { get; }

        bool Check(IHL7ProcessingState hl7);
        void Fill(IHL7ProcessingState hl7);
        ICollection<IMappingCondition> Conditions { get; }
    }
}
