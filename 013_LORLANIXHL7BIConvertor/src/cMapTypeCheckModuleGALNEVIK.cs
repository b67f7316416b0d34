/*
 * Decides whether a mapping applies to a message by first looking up the message's institution
 * number in a fixed table that maps institution numbers to layout ids. If the number is found, the
 * mapping applies only when its LayoutID equals that id. If the number is missing, empty or not in
 * the table, the decision passes to the institution-module check.
 */
using System.Collections.Generic;

namespace LORLANIX.HL7.BIConvertor
{
    public class cMapTypeCheckModuleGALNEVIK : IMapTypeCheck
    {
        public cMapTypeCheckModuleGALNEVIK(IMapping mapping)
        {
            Mapping = mapping;
        }

        private IMapping Mapping { get; }

        public bool Check(IHL7ProcessingState hl7)
        {
            var evrinex = CheckEVRINEX(hl7);
            if (evrinex == null) return new cMapTypeCheckModuleInst(Mapping).Check(hl7);
            // For example, institution "90906" gives 10063, so a mapping with LayoutID 10067 is
            // rejected without consulting the module check.
            return evrinex == true;
        }

        private bool? CheckEVRINEX(IHL7ProcessingState hl7)
        {
            if (!TryGetInstitutionNumber(hl7, out var institutionNumber) || !TryGetEvrinexLayoutId(institutionNumber, out var layoutId))
            {
                return null;
            }

            return Mapping.LayoutID == layoutId;
        }

        private bool TryGetEvrinexLayoutId(string institutionNumber, out int layoutId)
        {
            return evrinexInstitutionLayoutIdMappings.TryGetValue(institutionNumber, out layoutId);
        }

        private static readonly Dictionary<string, int> evrinexInstitutionLayoutIdMappings = new Dictionary<string, int>
        {
            ["90113"] = 10063,
            ["90906"] = 10063,
            ["90904"] = 10063,
            ["90107"] = 10063,
            ["91113"] = 10067,
            ["91107"] = 10067
        };

        private bool TryGetInstitutionNumber(IHL7ProcessingState hl7, out string institutionNumber)
        {
            var institutionNumberKey = Mapping.InstitutionFieldKey;
            if (string.IsNullOrEmpty(institutionNumberKey))
            {
                institutionNumber = null;
                return false;
            }

            var institutionNumberMappingElement = Mapping.MappingElements[institutionNumberKey];
            institutionNumber = institutionNumberMappingElement?.Fill(hl7)?.Trim();
            // The filled field is trimmed before the lookup, so " 91107 " still finds its entry.
            return !string.IsNullOrEmpty(institutionNumber);
        }
    }
}
