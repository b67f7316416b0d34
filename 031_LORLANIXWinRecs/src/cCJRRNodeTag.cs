namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The tag fCJRR puts on each node of its joint/component/part tree: the node key (field key
    /// plus "_" plus the occurrence, the key GetNode searches by), the field it stands for, the joint
    /// occurrence it belongs to, the field's own occurrence and the header shown before the value.
    /// Written from its callers (fCJRR) only.
    /// </summary>
    internal class cCJRRNodeTag
    {
        public cCJRRNodeTag(string nodeKey, string fieldKey, int jointOccurrence, int fileOccurrence, string header)
        {
            NodeKey = nodeKey;
            FieldKey = fieldKey;
            JointOccurrence = jointOccurrence;
            FileOccurrence = fileOccurrence;
            Header = header;
        }

        public string NodeKey { get; private set; }

        public string FieldKey { get; private set; }

        public int JointOccurrence { get; private set; }

        public int FileOccurrence { get; private set; }

        public string Header { get; private set; }
    }
}
