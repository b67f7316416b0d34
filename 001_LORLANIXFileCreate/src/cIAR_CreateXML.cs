using System.Data;
using System.IO;
using System.Xml;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Builds the MHRS IAR (PHI) submission text: the SubmissionHeader, then one RecordEntry per
    /// assessment row. Written from its callers (cFileLayoutIAR_MHRS, 031 FC_IAR_MHRS_CIHI_FileData) out of the record classes
    /// the part holds (IAR_PHI_Header_Record, IAR_PHI_Record); the root element name is assumed.
    /// </summary>
    public class cIAR_CreateXML
    {
        public cIAR_CreateXML(string organizationID, string organizationName, string iarSubmissionID)
        {
            OrganizationID = organizationID;
            OrganizationName = organizationName;
            IARSubmissionID = iarSubmissionID;
        }

        private string OrganizationID { get; set; }
        private string OrganizationName { get; set; }
        private string IARSubmissionID { get; set; }

        public string Execute(DataSet ds, IFileSettings fileSettings)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateNode(XmlNodeType.Element, "Submission", "http://www.ehealthontario.ca/CCIM");
            IAR_PHI_Header_Record header = new IAR_PHI_Header_Record(OrganizationID, fileSettings[eFileSetting.BatchYear],
                fileSettings[eFileSetting.BatchPeriod], ds.Tables[0].Rows.Count);
            root.AppendChild(doc.ImportNode(header.ToXML_Node(), true));
            foreach (DataRow row in ds.Tables[0].Rows)
                root.AppendChild(doc.ImportNode(new IAR_PHI_Record(row).ToXML_Node(), true));
            doc.AppendChild(root);

            StringWriter writer = new StringWriter();
            doc.Save(writer);
            return writer.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }
    }
}
