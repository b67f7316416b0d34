/*
 * Represents one mapping rule from BAT_Maps and turns a matching message into a fixed-width batch
 * record. The IMapTypeCheck that MapTypeCheckFactory picks for this instance decides whether the
 * rule applies. Fill then joins every layout element's output and stores the text as
 * TransactionBI.
 */
using System.Collections.Generic;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public class MappingVisit : IMapping
    {

        public MappingVisit(int recordID, MappingType mappingType, eModuleID moduleID, string institutionFieldKey, int mappingCheckID, int postFillID, int layoutID, IMappingElements mappingElements, MapTypeCheckFactory mapTypeCheckFactory)
        {
            RecordID = recordID;
            MappingType = mappingType;
            ModuleID = moduleID;
            InstitutionFieldKey = institutionFieldKey;
            MappingCheckID = mappingCheckID;
            PostFillID = postFillID;
            LayoutID = layoutID;
            MappingElements = mappingElements;
            TransactionBI = RawTextTransmission.Blank();

            // The check is created from this instance while Conditions is still empty;
            // BIConverterContext adds the conditions only afterwards.
            MapTypeCheck = mapTypeCheckFactory.Create(this);
        }

        public ICollection<IMappingCondition> Conditions { get; } = new List<IMappingCondition>();

        private IMapTypeCheck MapTypeCheck { get; set; }

        public int RecordID { get; private set; }
        public MappingType MappingType { get; private set; }
        public eModuleID ModuleID { get; private set; }
        public string InstitutionFieldKey { get; private set; }
        public int MappingCheckID { get; private set; }
        public int PostFillID { get; private set; }
        public int LayoutID { get; private set; }
        public IMappingElements MappingElements { get; private set; }
        public RawTextTransmission TransactionBI { get; private set; }

        public bool Check(IHL7ProcessingState hl7)
        {
            return MapTypeCheck.Check(hl7);
        }

        public void Fill(IHL7ProcessingState hl7)
        {
            var sb = new StringBuilder();
            foreach (var element in MappingElements)
            {
                sb.Append(element.Fill(hl7));
            }

            // Each call replaces TransactionBI, which holds the blank transmission until Fill
            // first runs. E.g. elements of width 3 and 5 filled from 'AB' and 'XYZ' give 'AB XYZ
            // '.
            TransactionBI = new RawTextTransmission(sb.ToString()); 
        }
    }



}
