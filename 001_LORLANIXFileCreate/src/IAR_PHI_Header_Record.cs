/*
 * Builds the submission header element for an XML transmission. The constructor captures the
 * organization, fiscal year, quarter and record count. ToXML_Node turns them into a
 * SubmissionHeader element with five namespaced children in a fixed order. The submission date is
 * not passed in; it is read from the clock on each ToXML_Node call.
 */
using System;
using System.Xml;

namespace LORLANIX.FileCreate
{
	public class IAR_PHI_Header_Record
	{
		public IAR_PHI_Header_Record(string organizationId, string fiscalYearOfSubmission, string fiscalQuarter, int records)
		{
			this.XML_Namespace = "http://www.ehealthontario.ca/CCIM";
			this.OrganizationId = organizationId;
			this.FiscalYearOfSubmission = fiscalYearOfSubmission;
			// A two-character quarter keeps only its second character, so "Q3" becomes "3". Any
			// other length passes through unchanged, and a null quarter throws here.
			this.FiscalQuarterForThisSubmission = (fiscalQuarter.Length == 2) ? fiscalQuarter.Substring(1, 1) : fiscalQuarter;
			this.NumberOfRecordsInTransmissionFile = records;
		}

		private string XML_Namespace { get; set; }
		private string OrganizationId { get; set; }
		private string FiscalYearOfSubmission { get; set; }
		private string FiscalQuarterForThisSubmission { get; set; }
		private int NumberOfRecordsInTransmissionFile { get; set; }
		private string DateOfSubmission { get; set; }


		public XmlNode ToXML_Node()
		{
			// Each call uses a new XmlDocument, so the returned node belongs to that document and
			// a caller must import it before appending it into its own.
			XmlDocument doc = new XmlDocument();
			XmlNode node = null;
			XmlNode parent = doc.CreateNode(XmlNodeType.Element, "SubmissionHeader", this.XML_Namespace);

			node = doc.CreateNode(XmlNodeType.Element, "OrganizationId", this.XML_Namespace);
			node.InnerText = this.OrganizationId;
			parent.AppendChild(doc.ImportNode(node, true));

			node = doc.CreateNode(XmlNodeType.Element, "FiscalYearOfSubmission", this.XML_Namespace);
			node.InnerText = this.FiscalYearOfSubmission;
			parent.AppendChild(doc.ImportNode(node, true));

			node = doc.CreateNode(XmlNodeType.Element, "FiscalQuarterForThisSubmission", this.XML_Namespace);
			node.InnerText = this.FiscalQuarterForThisSubmission;
			parent.AppendChild(doc.ImportNode(node, true));

			node = doc.CreateNode(XmlNodeType.Element, "NumberOfRecordsInTransmissionFile", this.XML_Namespace);
			node.InnerText = this.NumberOfRecordsInTransmissionFile.ToString();
			parent.AppendChild(doc.ImportNode(node, true));

			node = doc.CreateNode(XmlNodeType.Element, "DateOfSubmission", this.XML_Namespace);
			// Local time at build, so two calls either side of midnight give different dates.
			node.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
			parent.AppendChild(doc.ImportNode(node, true));

			return parent;
		}
    }

}
