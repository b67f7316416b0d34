/*
 * Holds one key-field row: the constructor stores each argument in a get-only property, and the
 * object does not change afterwards. ToString gives a short diagnostic text, which the
 * duplicate-key error message uses.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutKeyField
    {
        public LayoutKeyField(string indexOrFieldKey, int keySetId, int sequence, LayoutKeyFieldProperties properties,
            bool ignoreIfBlank, string comments, string hL7Event)
        {
            IndexOrFieldKey = indexOrFieldKey;
            KeySetId = keySetId;
            Sequence = sequence;
            Properties = properties;
            IgnoreIfBlank = ignoreIfBlank;
            Comments = comments;
            HL7Event = hL7Event;
        }

        public string Comments { get; }
        public string IndexOrFieldKey { get; }

        public int KeySetId { get; }

        public int Sequence { get; }

        public LayoutKeyFieldProperties Properties { get; }


        public bool IgnoreIfBlank { get; }

        public string HL7Event { get; }

        public override string ToString()
        {
            // A null key prints as NULL_INDEX_OR_FIELD_KEY. For example, key FK1 in set 2 at
            // sequence 3 prints as "FK1;Set=2;Seq=3;Chk=" followed by the properties text.
            return $"{IndexOrFieldKey ?? "NULL_INDEX_OR_FIELD_KEY"};Set={KeySetId};Seq={Sequence};Chk={Properties}";
        }
    }
}
