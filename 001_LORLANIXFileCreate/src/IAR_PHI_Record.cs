/*
 * Turns one data row into a RecordEntry element for the XML transmission, nesting an Assessment
 * that holds a key-elements block and then a personal-information block. Values come from the
 * inherited GetValue, GetBlankValue and FormatDateString lookups, keyed by element names such as
 * X1 or Firstname. Every block is built bottom-up: a child is created and filled, a copy is
 * imported into its parent, and the parent is appended only after all its children are in. Output
 * element order follows the order of the append calls, so moving a block moves it in the document.
 */
using System;
using System.Data;
using System.Xml;
using System.Text.RegularExpressions;

namespace LORLANIX.FileCreate
{
	public class IAR_PHI_Record : FixedRecord
	{
		public IAR_PHI_Record(DataRow dr)
		{
			this.XML_Namespace = "http://www.ehealthontario.ca/CCIM";
			// The row is stored in the inherited drRecord field, and this constructor reads none
			// of its values.
			this.drRecord = dr;
		}

		private string XML_Namespace { get; set; }
		private string OrganizationID { get; set; }
		private string OrganizationName { get; set; }


		public XmlNode ToXML_Node()
		{
			// A scratch document per call; the returned RecordEntry belongs to it, so callers must
			// import it into their own document.
			XmlDocument doc = new XmlDocument();
			XmlNode node = null;
			XmlNode xmlAssessment = null;
			XmlNode xmlAssessmentKeyElements = null;
			XmlNode xmlAssessmentPHIElements = null;
			XmlNode nodeParent = null;
			XmlNode nodeChild = null;

			XmlNode parent = doc.CreateNode(XmlNodeType.Element, "RecordEntry", this.XML_Namespace);

			/* <Assessment> */
			xmlAssessment = doc.CreateNode(XmlNodeType.Element, "Assessment", this.XML_Namespace);

			#region <AssessmentKeyElements> - final structure
			/*
			<AssessmentKeyElements>
				<RecordID>10</RecordID>
				<SubmissionType>T04</SubmissionType>
				<ChartNumber>123456</ChartNumber>
				<CaseRecordNumber>123456</CaseRecordNumber>
				<AssessmentReferenceDate>2014-01-03</AssessmentReferenceDate>
			</AssessmentKeyElements>
			*/
			#endregion
			xmlAssessmentKeyElements = doc.CreateNode(XmlNodeType.Element, "AssessmentKeyElements", this.XML_Namespace);
			/*   <RecordID> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "RecordID", this.XML_Namespace);
			// Strips leading zeros only, so "000010" becomes "10", and an all-zero value like
			// "0000" becomes an empty element.
			nodeChild.InnerText = Regex.Replace(this.GetValue("X1"), @"^0*", "");
			xmlAssessmentKeyElements.AppendChild(doc.ImportNode(nodeChild, true));
			/*   <SubmissionType> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "SubmissionType", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("X2");
			xmlAssessmentKeyElements.AppendChild(doc.ImportNode(nodeChild, true));
			/*   <ChartNumber> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "ChartNumber", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("X30");
			xmlAssessmentKeyElements.AppendChild(doc.ImportNode(nodeChild, true));
			/*   <CaseRecordNumber> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "CaseRecordNumber", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("AA3");
			xmlAssessmentKeyElements.AppendChild(doc.ImportNode(nodeChild, true));
			/*   <AssessmentReferenceDate> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "AssessmentReferenceDate", this.XML_Namespace);
			// Only the reference date goes through FormatDateString; BirthDate below is written
			// exactly as GetValue returns it.
			nodeChild.InnerText = this.FormatDateString(this.GetValue("A1"));
			xmlAssessmentKeyElements.AppendChild(doc.ImportNode(nodeChild, true));
			// ImportNode with deep set to true appends a copy. This must therefore come after all
			// five key children are added, since appending earlier would freeze a copy missing the
			// later ones.
			xmlAssessment.AppendChild(doc.ImportNode(xmlAssessmentKeyElements, true));
			/*   <\AssessmentKeyElements> */

			xmlAssessmentPHIElements = doc.CreateNode(XmlNodeType.Element, "AssessmentPHIElements", this.XML_Namespace);
			/* <Name> */
			nodeParent = doc.CreateNode(XmlNodeType.Element, "Name", this.XML_Namespace);
			nodeChild = doc.CreateNode(XmlNodeType.Element, "First", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("Firstname");
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			nodeChild = doc.CreateNode(XmlNodeType.Element, "Last", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("Lastname");
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeParent, true));
			/* </Name> */
			/* <ClientAddress> */
			nodeParent = doc.CreateNode(XmlNodeType.Element, "ClientAddress", this.XML_Namespace);
			nodeChild = doc.CreateNode(XmlNodeType.Element, "AddressLines", this.XML_Namespace);
			node = doc.CreateNode(XmlNodeType.Element, "AddressLine", this.XML_Namespace);
			// Address fields use GetBlankValue rather than GetValue, unlike the name and
			// health-card fields.
			node.InnerText = this.GetBlankValue("PrimaryAddressLine1");
			nodeChild.AppendChild(doc.ImportNode(node, true));
			// The second AddressLine is emitted only when GetValue returns a non-empty string,
			// though its text comes from GetBlankValue. The first line is always emitted.
			if (this.GetValue("PrimaryAddressLine2").Length > 0)
			{
				node = doc.CreateNode(XmlNodeType.Element, "AddressLine", this.XML_Namespace);
				node.InnerText = this.GetBlankValue("PrimaryAddressLine2");
				nodeChild.AppendChild(doc.ImportNode(node, true));
			}
			// AddressLines is appended only after its optional second line is decided, for the
			// same copy reason as the key elements.
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			nodeChild = doc.CreateNode(XmlNodeType.Element, "City", this.XML_Namespace);
			nodeChild.InnerText = this.GetBlankValue("City");
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			nodeChild = doc.CreateNode(XmlNodeType.Element, "Province", this.XML_Namespace);
			nodeChild.InnerText = this.GetBlankValue("Province");
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			nodeChild = doc.CreateNode(XmlNodeType.Element, "PostalCode", this.XML_Namespace);
			nodeChild.InnerText = this.GetBlankValue("PostalCode");
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeParent, true));
			/* </ClientAddress> */
			/* <PhoneNumber> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "PhoneNumber", this.XML_Namespace);
			// PhoneNumber sits directly under AssessmentPHIElements with no wrapper, unlike Name,
			// ClientAddress and HealthCard.
			nodeChild.InnerText = this.GetBlankValue("PrimaryPhone");
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeChild, true));
			/* </PhoneNumber> */
			/* <HealthCard> */
			nodeParent = doc.CreateNode(XmlNodeType.Element, "HealthCard", this.XML_Namespace);
			nodeChild = doc.CreateNode(XmlNodeType.Element, "OHIPNumber", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("OHIPNumber");
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			nodeChild = doc.CreateNode(XmlNodeType.Element, "OHIPVersion", this.XML_Namespace);
			// The OHIPVersion element is always written; when the value is empty it stays as an
			// element with no text instead of being left out.
			if (this.GetValue("OHIPVersion").Length > 0) {
				nodeChild.InnerText = this.GetValue("OHIPVersion");
			}
			nodeParent.AppendChild(doc.ImportNode(nodeChild, true));
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeParent, true));
			/* </HealthCard> */
			/* <CountryOfResidence> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "CountryOfResidence", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("Country");
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeChild, true));
			/* </CountryOfResidence> */
			/* <ProvinceTerritoryIssuingHealthCardNumber> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "ProvinceTerritoryIssuingHealthCardNumber", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("HCNProvince");
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeChild, true));
			/* </ProvinceTerritoryIssuingHealthCardNumber> */
			/* <Sex> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "Sex", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("Sex");
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeChild, true));
			/* </Sex> */
			/* <BirthDate> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "BirthDate", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("Birthdate");
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeChild, true));
			/* </BirthDate> */
			/* <EstimatedBirthDate> */
			nodeChild = doc.CreateNode(XmlNodeType.Element, "EstimatedBirthDate", this.XML_Namespace);
			nodeChild.InnerText = this.GetValue("EstimatedBirthDate");
			xmlAssessmentPHIElements.AppendChild(doc.ImportNode(nodeChild, true));
			/* </EstimatedBirthDate> */
			xmlAssessment.AppendChild(doc.ImportNode(xmlAssessmentPHIElements, true));
			/* </AssessmentPHIElements> */
			/* </Assessment> */
			parent.AppendChild(doc.ImportNode(xmlAssessment, true));

			// The result is RecordEntry, then Assessment, then AssessmentKeyElements followed by
			// AssessmentPHIElements, each a deep copy of the scratch nodes built above.
			return parent;
		}
	}
}
