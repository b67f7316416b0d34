/*
 * Turns a DataSet of OCAN rows into one nested XML string. Execute loads the field settings for
 * the batch year and care type, keeps one record spec per section, and takes the file ID from the
 * first row. ProcessRecords then builds two inner documents from the same rows: an OCAN submission
 * document with one node per row from OCAN_Record, and a consent document with one
 * ConsentDirective per row from OCAN_IAR_Consent_Record. Each inner document is saved to text,
 * stripped of its declaration line and put in a CDATA section inside its own Record element. Both
 * Records sit in an IARSubmission envelope that also carries a transmission header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// The organization ID, organization name and submission ID passed in are used in the envelope
    /// header and in every consent record. Execute must run before ProcessRecords, because Execute
    /// fills RecordSpecCatch and OCAN_FileID.
    /// </summary>
    internal class cOCAN_CreateXML
    {
        // Declarations
        private Dictionary<string, OCANRecordSpec> RecordSpecCatch;

        // Constructor/Destructor
        public cOCAN_CreateXML(string organizationID, string organizationName, string iarSubmissionID)
        {
            OrganizationID = organizationID;
            OrganizationName = organizationName;
            IARSubmissionID = iarSubmissionID;
        }

        #region Properties

        private string OrganizationID { get; set; }
        private string OrganizationName { get; set; }
        private string IARSubmissionID { get; set; }

        /// <summary>
        /// Set by Execute from the FileID column of the first data row, and written as the ID
        /// attribute of the OCAN root element.
        /// </summary>
        private string OCAN_FileID { get; set; }
        private int Option { get; set; }
        #endregion

        // Primary Methods
        public string Execute(DataSet ds, IFileSettings fileSettings)
        {
            // The care type and the batch year together choose which settings set is loaded.
            int facilityTypeID= cCommonMethods.ParseInteger(fileSettings[eFileSetting.CareType]);
            using (var xmlSettingsSet = cFetchOCAN_XML_Setting.Execute(cCommonMethods.ParseInteger(fileSettings[eFileSetting.BatchYear]),facilityTypeID))
            {
                // With no settings the method returns null before anything is built, and
                // RecordSpecCatch keeps whatever an earlier call left in it.
                if (xmlSettingsSet == null) return null;

                // The specs are built inside the using block, because the settings set is disposed
                // when the block ends. The whole dictionary of four section specs is handed to
                // every OCAN_Record.
                RecordSpecCatch = new Dictionary<string, OCANRecordSpec>();
                RecordSpecCatch.Add("clientRecord", new OCANRecordSpec(xmlSettingsSet, "clientRecord"));
                RecordSpecCatch.Add("IARClientInfo", new OCANRecordSpec(xmlSettingsSet, "IARClientInfo"));
                RecordSpecCatch.Add("OCANDomainsFull", new OCANRecordSpec(xmlSettingsSet, "OCANDomainsFull"));
                RecordSpecCatch.Add("Additional", new OCANRecordSpec(xmlSettingsSet, "Additional"));
            }
            
            // Only the first row supplies the file ID. An empty first table makes this line throw
            // before any XML is written.
            OCAN_FileID = ds.Tables[0].Rows[0]["FileID"].ToString();

            return ProcessRecords(ds, fileSettings);
        }

        private string ProcessRecords(DataSet ds, IFileSettings fileSettings)
        {
            // Declarations
            int tReadCount =0 ;
            int tWriteCount=0 ;
            int fiscalBatchYear = cCommonMethods.ParseInteger(fileSettings[eFileSetting.BatchYear]);

            OCAN_Record rOCAN_OCAN = null;
            OCAN_IAR_Consent_Record rIARConsent = null;

            XmlAttribute tXmlAttribute =null;
            XmlNode tXmlNode=null;
            XmlNode tXmlNodeCData=null;

            StringBuilder strXML = null;
            StringWriter strXW = null;

            XmlDocument xmlDocIAR = new XmlDocument();
            XmlNode PI_Record_Element =null;
            XmlNode GI_Record_Element = null;
            XmlNode RI_Record_Element =null;
            XmlNode PI_ElementRecord =null;
            XmlNode CDataElement =null;
            XmlDocument xmlDocumentOCAN = new XmlDocument();
            XmlDocument iarDoc = new XmlDocument();
            // The consent document gets its own XmlDocument and root, with schemaLocation in the
            // XML Schema instance namespace, so it can be saved separately later.
            var consentNode = iarDoc.CreateNode(XmlNodeType.Element, "ConsentSubmission", "http://www.ehealthontario.ca/CCIM");
            tXmlAttribute = iarDoc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            tXmlAttribute.Value = "http://www.ehealthontario.ca/CCIM IAR_ConsentSubmission-1.0.2.xsd";
            consentNode.Attributes.Append(tXmlAttribute);
            // The empty prefix makes this namespace the default one for the OCAN root. Its ID,
            // tool_revision, timestamp, schema_version and schemaLocation attributes follow.
            var ocanNode = xmlDocumentOCAN.CreateNode(XmlNodeType.Element, "", "OCANSubmissionFile", "http://www.ehealthontario.ca/CCIM");
            tXmlAttribute = xmlDocumentOCAN.CreateAttribute("ID");
            tXmlAttribute.Value=OCAN_FileID;
            ocanNode.Attributes.Append(tXmlAttribute);
            tXmlAttribute = xmlDocumentOCAN.CreateAttribute("tool_revision");
            tXmlAttribute.Value = "3.0";
            ocanNode.Attributes.Append(tXmlAttribute);
            tXmlAttribute = xmlDocumentOCAN.CreateAttribute("timestamp");
            // The UTC time gets a trailing Z.
            tXmlAttribute.Value=DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss")+"Z";
            ocanNode.Attributes.Append(tXmlAttribute);
            tXmlAttribute = xmlDocumentOCAN.CreateAttribute("schema_version");
            tXmlAttribute.Value = "3.0";
            ocanNode.Attributes.Append(tXmlAttribute);
            tXmlAttribute = xmlDocumentOCAN.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            tXmlAttribute.Value = "http://www.ehealthontario.ca/CCIM ../Schema/OCAN-Submission-3.0.xsd";
            ocanNode.Attributes.Append(tXmlAttribute);
     
            // Each row of the first table adds one node to the OCAN root and one ConsentDirective
            // to the consent root, in the same order.
            for (int xr=0 ; xr < ds.Tables[0].Rows.Count; xr++)
            {
                tReadCount++;
                rOCAN_OCAN = new OCAN_Record(ds.Tables[0].Rows[xr],RecordSpecCatch);
                rIARConsent = new OCAN_IAR_Consent_Record(ds.Tables[0].Rows[xr], OrganizationID, OrganizationName);
                // ImportNode is needed because OCAN_Record builds its node in another XmlDocument,
                // and AppendChild rejects a node that belongs to a different document.
                ocanNode.AppendChild(xmlDocumentOCAN.ImportNode(rOCAN_OCAN.ToXML_Node(), true));
                // The loop index is passed so consent ids count from 1: row 0 becomes id "1", row
                // 1 becomes "2".
                consentNode.AppendChild(iarDoc.ImportNode(rIARConsent.ToXML_Node(xr), true));
                tWriteCount++;
            }

            // The OCAN root joins its document only after every row is added, so the document is
            // complete before it is saved as text further down.
            xmlDocumentOCAN.AppendChild(ocanNode);

#region IAR Envelop Generation
            xmlDocIAR.CreateXmlDeclaration("1.0","UTF8","yes");
            // This is the envelope root, prefixed iar in its own namespace. TransmissionHeader and
            // SubmissionContent are attached to it at the end.
            PI_Record_Element = xmlDocIAR.CreateNode(XmlNodeType.Element, "iar", "IARSubmission", "http://iar.on.ca/types");
            tXmlAttribute = xmlDocIAR.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            tXmlAttribute.Value ="http://iar.on.ca/types IARSubmissionDefinitions_v2.0.2.xsd" ;
            PI_Record_Element.Attributes.Append(tXmlAttribute);
            
            tXmlAttribute = xmlDocIAR.CreateAttribute("version");
            tXmlAttribute.Value ="2.0";
            PI_Record_Element.Attributes.Append(tXmlAttribute);

            // The header children are added in this order: submissionId, organization,
            // exportTimestamp, assessmentType, application.
            RI_Record_Element = xmlDocIAR.CreateNode(XmlNodeType.Element, "iar", "TransmissionHeader", "http://iar.on.ca/types");

            // Header children are created with an empty namespace URI, unlike their iar-prefixed
            // parents.
            tXmlNode = xmlDocIAR.CreateNode(XmlNodeType.Element, "submissionId", "");
            tXmlNode.InnerText = IARSubmissionID.ToString();
            RI_Record_Element.AppendChild(xmlDocIAR.ImportNode(tXmlNode, true));

            tXmlNode = xmlDocIAR.CreateNode(XmlNodeType.Element, "organization", "");
            
            tXmlAttribute = xmlDocIAR.CreateAttribute("id") ;
            tXmlAttribute.Value = OrganizationID.ToString();
            tXmlNode.Attributes.Append(tXmlAttribute);

            tXmlAttribute = xmlDocIAR.CreateAttribute("name");
            tXmlAttribute.Value = OrganizationName;
            tXmlNode.Attributes.Append(tXmlAttribute);

            RI_Record_Element.AppendChild(xmlDocIAR.ImportNode(tXmlNode, true));

            // UtcNow is read once so the date part and the time part come from the same instant.
            // The result has the form yyyy-MM-ddTHH:mm:ssZ, like the OCAN timestamp.
            DateTime tmpDate = DateTime.UtcNow ;
            tXmlNode = xmlDocIAR.CreateNode(XmlNodeType.Element, "exportTimestamp", "");
            tXmlNode.InnerText =string.Format("{0}T{1}Z",tmpDate.ToString("yyyy-MM-dd"),tmpDate.ToString("HH:mm:ss"));
            RI_Record_Element.AppendChild(xmlDocIAR.ImportNode(tXmlNode, true));

            tXmlNode = xmlDocIAR.CreateNode(XmlNodeType.Element, "assessmentType", "");
            tXmlNode.InnerText = "OCAN";
            RI_Record_Element.AppendChild(xmlDocIAR.ImportNode(tXmlNode, true));

            tXmlNode = xmlDocIAR.CreateNode(XmlNodeType.Element, "application", "");
            
            tXmlAttribute = xmlDocIAR.CreateAttribute("version");
            tXmlAttribute.Value = "1.0";
            tXmlNode.Attributes.Append(tXmlAttribute);
            
            tXmlAttribute = xmlDocIAR.CreateAttribute("vendor");
            tXmlAttribute.Value = "VENDOR_ID_PLACEHOLDER";
            tXmlNode.Attributes.Append(tXmlAttribute);
            
            tXmlAttribute = xmlDocIAR.CreateAttribute("name");
            tXmlAttribute.Value = "WinRecs3";
            tXmlNode.Attributes.Append(tXmlAttribute);

            tXmlAttribute = xmlDocIAR.CreateAttribute("id");
            tXmlAttribute.Value ="1";
            tXmlNode.Attributes.Append(tXmlAttribute);

            RI_Record_Element.AppendChild(xmlDocIAR.ImportNode(tXmlNode, true));
            
            // SubmissionContent holds two Record elements: the Assessment record first, then the
            // Consent record.
            GI_Record_Element = xmlDocIAR.CreateNode(XmlNodeType.Element, "iar", "SubmissionContent", "http://iar.on.ca/types");

            PI_ElementRecord = xmlDocIAR.CreateNode(XmlNodeType.Element, "Record", "");
            tXmlAttribute = xmlDocIAR.CreateAttribute("mimeType") ;
            tXmlAttribute.Value ="text/xml" ;
            PI_ElementRecord.Attributes.Append(tXmlAttribute) ;
            tXmlAttribute = xmlDocIAR.CreateAttribute("recordType") ;
            tXmlAttribute.Value ="Assessment" ;
            PI_ElementRecord.Attributes.Append(tXmlAttribute) ;
            tXmlAttribute = xmlDocIAR.CreateAttribute("version");
            tXmlAttribute.Value ="3.0" ;
            PI_ElementRecord.Attributes.Append(tXmlAttribute) ;

            CDataElement = xmlDocIAR.CreateNode(XmlNodeType.Element, "text","");
            strXML=new StringBuilder();
            strXW = new StringWriter(strXML);
            // The finished OCAN document is turned into text here so it can be carried as
            // character data, not as child elements.
            xmlDocumentOCAN.Save(strXW);

            // Setting InnerText on a CDATA node sets its data, so the OCAN markup is kept as
            // literal text in the envelope.
            tXmlNodeCData = xmlDocIAR.CreateNode(XmlNodeType.CDATA, "text","http://iar.on.ca/types");
            // The pattern removes a leading XML declaration only when CRLF follows it. The dot
            // after "<" matches any character. Text without such a first line passes through
            // unchanged.
            tXmlNodeCData.InnerText = Regex.Replace(strXML.ToString(),"^<.xml version=.+ encoding=.+>\\r\\n","");
            CDataElement.AppendChild(xmlDocIAR.ImportNode(tXmlNodeCData, true));
            PI_ElementRecord.AppendChild(xmlDocIAR.ImportNode(CDataElement, true));
            GI_Record_Element.AppendChild(xmlDocIAR.ImportNode(PI_ElementRecord, true));
            
            PI_ElementRecord = xmlDocIAR.CreateNode(XmlNodeType.Element, "Record", "");
            tXmlAttribute = xmlDocIAR.CreateAttribute("mimeType");
            tXmlAttribute.Value = "text/xml";
            PI_ElementRecord.Attributes.Append(tXmlAttribute);
            tXmlAttribute = xmlDocIAR.CreateAttribute("recordType");
            tXmlAttribute.Value = "Consent";
            PI_ElementRecord.Attributes.Append(tXmlAttribute);
            tXmlAttribute = xmlDocIAR.CreateAttribute("version");
            tXmlAttribute.Value = "1.0";
            PI_ElementRecord.Attributes.Append(tXmlAttribute);

            CDataElement = xmlDocIAR.CreateNode(XmlNodeType.Element, "text", "");
            // The consent root joins its document only now, after the loop, so the saved consent
            // text has every directive.
            iarDoc.AppendChild(consentNode);
            strXML = new StringBuilder();
            strXW = new StringWriter(strXML);
            iarDoc.Save(strXW);
            tXmlNodeCData = xmlDocIAR.CreateNode(XmlNodeType.CDATA, "text", "http://iar.on.ca/types");
            tXmlNodeCData.InnerText = Regex.Replace(strXML.ToString(), "^<.xml version=.+ encoding=.+>\\r\\n", "");
            // This CDATA node was created by xmlDocIAR itself, so it can be appended without an
            // import.
            CDataElement.AppendChild(tXmlNodeCData);
            PI_ElementRecord.AppendChild(xmlDocIAR.ImportNode(CDataElement, true));
            GI_Record_Element.AppendChild(xmlDocIAR.ImportNode(PI_ElementRecord, true));

            
            // The header is appended before the content, so TransmissionHeader comes first under
            // IARSubmission.
            PI_Record_Element.AppendChild(xmlDocIAR.ImportNode(RI_Record_Element, true));
            PI_Record_Element.AppendChild(xmlDocIAR.ImportNode(GI_Record_Element, true));
            xmlDocIAR.AppendChild(PI_Record_Element);

            strXML = new StringBuilder();
            // The en-CA culture only sets the writer's format provider. The text still goes into a
            // StringBuilder, which is UTF-16.
            strXW = new StringWriter(strXML,new CultureInfo("en-CA"));
            xmlDocIAR.Save(strXW);
            // Saving through a StringWriter labels the declaration utf-16. This swap changes only
            // the label text, and the returned string is not re-encoded.
            return strXML.ToString().Replace("encoding=\"utf-16\"","encoding=\"utf-8\"");
# endregion
        }

    }

    #region OCAN XML Object Classes

    /// <summary>
    /// One field definition from the layout settings. The constructor takes the yes/no columns as
    /// strings and initialize turns them into booleans.
    /// </summary>
    public class OCANFieldSpec
    {
        public string ElementID { get; set; }
        public string XML_Tag { get; set; }
        public string DataType { get; set; }
        public int Length { get; set; }
        public bool Mandatory { get; set; }
        public bool IsAttribute { get; set; }
        public bool IsSubElemente { get; set; }
        public bool HasAttribute { get; set; }
        public bool HasSubElemente { get; set; }
        public string MasterElementID { get; set; }
        public int Occurrence { get; set; }
        public bool SelfOnly { get; set; }
        public bool CoreOnly { get; set; }
        public OCANFieldSpec() { }
        public OCANFieldSpec(string strElementID, string strXML_Tag, string strDataType, int iLength, string mandatory, 
            string isAttribute, string isSubElemente, string hasAttribute, string hasSubElemente, string masterElementID, int occurrence,
            string selfOnly, string coreOnly)
        {
            initialize(strElementID, strXML_Tag, strDataType, iLength, mandatory, isAttribute, isSubElemente, hasAttribute, 
                hasSubElemente, masterElementID, occurrence, selfOnly, coreOnly);
        }

        private void initialize(string strElementID, string strXML_Tag, string strDataType, int iLength, string mandatory,
            string isAttribute, string isSubElemente, string hasAttribute, string hasSubElemente, string masterElementID, int occurrence,
            string selfOnly, string coreOnly)
        {
            ElementID = strElementID;
            XML_Tag = strXML_Tag;
            DataType = strDataType;
            Length = iLength;
            // Mandatory accepts "Y" or "1". The other flags accept only "1". Any other value,
            // including null, gives false: for example, "Y" for isAttribute gives false.
            Mandatory = mandatory == "Y" || mandatory == "1";
            IsAttribute = isAttribute == "1";
            IsSubElemente = isSubElemente == "1";
            HasAttribute = hasAttribute == "1";
            HasSubElemente = hasSubElemente == "1";
            MasterElementID = masterElementID;
            Occurrence = occurrence;
            SelfOnly = selfOnly == "1";
            CoreOnly = coreOnly == "1";
        }
    }

    /// <summary>
    /// Builds one ConsentDirective for one data row, using the organization details shared by the
    /// whole batch.
    /// </summary>
    public class OCAN_IAR_Consent_Record : FixedRecord
    {
        public OCAN_IAR_Consent_Record(DataRow dr, string organizationID, string organizationName)
        {
            XML_Namespace = "http://www.ehealthontario.ca/CCIM";
            OrganizationID = organizationID;
            OrganizationName = organizationName;
            drRecord = dr;
        }

        #region Properties

        private string XML_Namespace { get; set; }
        private string OrganizationID { get; set; }
        private string OrganizationName { get; set; }

        #endregion

        // Primary Methods
        public XmlNode ToXML_Node(int seq)
        {
            // The node is built in its own XmlDocument, so the caller has to import it before
            // appending it elsewhere, as ProcessRecords does.
            XmlDocument xml = new XmlDocument();
            XmlNode xmlNode_Element = null;
            XmlNode xmlNodeChild = null;
            XmlNode xmlNodeSubChild = null;
            XmlAttribute xmlNode_Attribute = null;

            xmlNode_Element = xml.CreateNode(XmlNodeType.Element, "ConsentDirective", this.XML_Namespace);
            
            xmlNode_Attribute = xml.CreateAttribute("type");
            xmlNode_Attribute.Value = "Assessment";
            xmlNode_Element.Attributes.Append(xmlNode_Attribute);
            xmlNode_Attribute = xml.CreateAttribute("id");
            // The id is 1-based: seq 0 gives "1".
            xmlNode_Attribute.Value = (seq + 1).ToString();
            xmlNode_Element.Attributes.Append(xmlNode_Attribute);
           
            // PersonIdentification holds the organization, the source system from
            // InstitutionNumber, and the person id from ChartNumber.
            xmlNodeChild = xml.CreateNode(XmlNodeType.Element, "PersonIdentification", XML_Namespace);
            xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "organization", XML_Namespace);
            xmlNode_Attribute = xml.CreateAttribute("name");
            xmlNode_Attribute.Value = OrganizationName;
            xmlNodeSubChild.Attributes.Append(xmlNode_Attribute);
            xmlNode_Attribute = xml.CreateAttribute("id");
            xmlNode_Attribute.Value = OrganizationID;
            xmlNodeSubChild.Attributes.Append(xmlNode_Attribute);
            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));

            xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "SourceSystem", XML_Namespace);
            xmlNode_Attribute = xml.CreateAttribute("type");
            xmlNode_Attribute.Value = "Facility";
            xmlNodeSubChild.Attributes.Append(xmlNode_Attribute);
            xmlNode_Attribute = xml.CreateAttribute("id");
            xmlNode_Attribute.Value = drRecord["InstitutionNumber"].ToString();
            xmlNodeSubChild.Attributes.Append(xmlNode_Attribute);
            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));

            xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "PersonId", XML_Namespace);
            xmlNodeSubChild.InnerText = drRecord["ChartNumber"].ToString();
            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));

            xmlNode_Element.AppendChild(xml.ImportNode(xmlNodeChild, true));

            // The Assessment element gets assessmentID and a fixed "OCAN" type, and is then moved
            // under ApplyTo.
            xmlNodeChild = xml.CreateNode(XmlNodeType.Element, "Assessment", XML_Namespace);
            xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "AssessmentId", XML_Namespace);
            xmlNodeSubChild.InnerText = drRecord["assessmentID"].ToString();
            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));

            xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "assessmentType", XML_Namespace);
            xmlNodeSubChild.InnerText = "OCAN";

            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));

            // The Assessment node just built becomes the child of a new ApplyTo element, which is
            // then added to the directive.
            xmlNodeSubChild = xmlNodeChild;
            xmlNodeChild = xml.CreateNode(XmlNodeType.Element, "ApplyTo", XML_Namespace);
            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
            xmlNode_Element.AppendChild(xml.ImportNode(xmlNodeChild, true));

            // This namespace literal is the same string as XML_Namespace, so Directive shares the
            // namespace of its siblings.
            xmlNodeChild = xml.CreateNode(XmlNodeType.Element, "Directive", "http://www.ehealthontario.ca/CCIM");

            xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "AccessLevel", XML_Namespace);
            xmlNodeSubChild.InnerText = drRecord["IAR_ConsentFlag"].ToString();
            xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
            
            // A database null reads as an empty string from ToString, so empty and null dates both
            // leave EffectiveDate out.
            if (!string.IsNullOrEmpty(drRecord["IAR_DateEffected"].ToString()))
            {
                xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "EffectiveDate", XML_Namespace);
                xmlNodeSubChild.InnerText = drRecord["IAR_DateEffected"].ToString();
                xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
            }

            if (!string.IsNullOrEmpty(drRecord["IAR_DateTimeRequested"].ToString()))
            {
                xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "RequestedTime", XML_Namespace);
                xmlNodeSubChild.InnerText = drRecord["IAR_DateTimeRequested"].ToString();
                xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
            }

            xmlNode_Element.AppendChild(xml.ImportNode(xmlNodeChild, true));

            // RecordedByInfo is written when any of the three fields has a value, and it is never
            // left empty. A consent taker adds NameOrUserID, and either date adds TimeRecorded.
            if (!string.IsNullOrEmpty(drRecord["IAR_DateTimeEnter"].ToString()) ||
                !string.IsNullOrEmpty(drRecord["IAR_WhoObtainedConsent"].ToString()) ||
                !string.IsNullOrEmpty(drRecord["IAR_DateTimeRequested"].ToString()))
            {
                xmlNodeChild = xml.CreateNode(XmlNodeType.Element, "RecordedByInfo", XML_Namespace);

                if (!string.IsNullOrEmpty(drRecord["IAR_WhoObtainedConsent"].ToString()))
                {
                    xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "NameOrUserID", XML_Namespace);
                    xmlNodeSubChild.InnerText = drRecord["IAR_WhoObtainedConsent"].ToString();
                    xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
                }

                // TimeRecorded prefers the entry time and falls back to the requested time. With
                // no entry time and a requested time present, the requested time is written.
                if (!string.IsNullOrEmpty(drRecord["IAR_DateTimeEnter"].ToString()))
                {
                    xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "TimeRecorded", XML_Namespace);
                    xmlNodeSubChild.InnerText = drRecord["IAR_DateTimeEnter"].ToString();
                    xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
                }
                else if (!string.IsNullOrEmpty(drRecord["IAR_DateTimeRequested"].ToString()))
                {
                    xmlNodeSubChild = xml.CreateNode(XmlNodeType.Element, "TimeRecorded", XML_Namespace);
                    xmlNodeSubChild.InnerText = drRecord["IAR_DateTimeRequested"].ToString();
                    xmlNodeChild.AppendChild(xml.ImportNode(xmlNodeSubChild, true));
                }

                xmlNode_Element.AppendChild(xml.ImportNode(xmlNodeChild, true));
            }
            // The returned node belongs to the private document created above, not to the caller's
            // document.
            return xmlNode_Element;
        }

    }
    #endregion
}
