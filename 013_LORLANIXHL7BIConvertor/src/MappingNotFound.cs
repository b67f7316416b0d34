/*
 * Returned when no loaded rule matches a message. It reports MappingType.NotFound with zero IDs,
 * no layout elements and a blank transaction. Its Check always returns false, and Fill does
 * nothing.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public class MappingNotFound : IMapping
    {

        public MappingNotFound()
        {
            RecordID = 0;
            MappingType = MappingType.NotFound;
            ModuleID = eModuleID.None;
            InstitutionFieldKey = "";
            MappingCheckID = 0;
            PostFillID = 0;
            LayoutID = 0;
            // Left null, so enumerating MappingElements on this object throws.
            MappingElements = null;
            TransactionBI = RawTextTransmission.Blank();
        }

        /// <summary>
        /// A fresh empty list per instance; nothing in this class adds to it.
        /// </summary>
        public ICollection<IMappingCondition> Conditions { get; } = new List<IMappingCondition>();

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
            return false;
        }

        public void Fill(IHL7ProcessingState hl7)
        {
        }
    }
}
