/*
 * Builds one OCAN submission as an XML element from a record row and a cache of field specs. The
 * AppID picks the root element name and whether fields are filtered down to core-only or self-only
 * ones. ToXML_Node adds fixed header attributes and an organization node, then hands four named
 * spec sections to AddSubNode. AddSubNode, AddAttribute and the Occurrence methods walk each spec
 * list by position and recurse into child elements, all moving one shared cursor, count, so a
 * caller resumes after whatever rows its callees consumed. Repeating groups are filled from
 * separate rows fetched per record and element ID.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;



namespace LORLANIX.FileCreate
{

    public class OCAN_Record : FixedRecord
    {
           
        /// <summary>
        /// Everything ToXML_Node needs is set here: the namespace, the source row and the section
        /// specs. initial then derives the mode flags and RecordID from the row.
        /// </summary>
        public OCAN_Record(DataRow dr, Dictionary<string, OCANRecordSpec> recordSpecs)
        {
            XML_Namespace = "http://www.ehealthontario.ca/CCIM";
            drRecord = dr;
            RecordSpecCatch = recordSpecs;
            initial();
        }

        private string XML_Namespace
        {
            get;
            set;
        }

        private string Assessment
        {
            get;
            set;
        }

        private bool IsCore
        {
            get;
            set;
        }

        private bool IsSelf
        {
            get;
            set;
        }

        private bool IsFull
        {
            get;
            set;
        }

        private Int64 RecordID
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the spec lists per section. ToXML_Node looks up the keys "IARClientInfo",
        /// "clientRecord", "OCANDomainsFull" and "Additional", and a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, OCANRecordSpec> RecordSpecCatch;

        /// <summary>
        /// Position of the next spec row to process, shared by all the walking methods. A callee
        /// leaves it just past the rows it consumed, so after a call the caller compares it with
        /// its own saved index to tell whether it still has to step past the current row.
        /// </summary>
        private int count;
        
        /// <summary>
        /// Each known AppID sets exactly one flag. Any other AppID leaves all three flags false and
        /// Assessment empty, and because the filters only act when IsCore or IsSelf is set, every
        /// field is then processed as in full mode.
        /// </summary>
        private void initial()
        {
            IsCore = false;
            IsSelf = false;
            IsFull = false;
            switch (drRecord["AppID"].ToString())
            {
                case "600002":
                    Assessment = "OCANFullSubmissionRecord";
                    IsFull = true;
                    break;
                case "600001":
                    Assessment = "OCANSelfSubmissionRecord";
                    IsSelf = true;
                    break;
                case "600000":
                    Assessment = "OCANCoreSubmissionRecord";
                    IsCore = true;
                    break;
                default:
                    Assessment = "";
                    break;
            }
            // RecordID keys the lookups of repeating-group rows in AddNodeOccurrence.
            RecordID = cCommonMethods.ParseLong(drRecord["RecordID"].ToString());
        }

        public XmlNode ToXML_Node()
        {
            XmlDocument oDoc = new XmlDocument();
            XmlNode tempNode = null, submitOrgRecordNode = null, submitOrgNode = null;
            // The returned element belongs to oDoc but is never appended to it, so the caller gets
            // a detached node that it must import into its own document.
            XmlNode masterNode = oDoc.CreateNode(XmlNodeType.Element, Assessment, XML_Namespace);
            XmlAttribute attrib = oDoc.CreateAttribute("assessmentID");
            // Strips leading zeros only, so "000457" becomes "457", and an all-zero ID such as
            // "000" becomes an empty string.
            attrib.Value = Regex.Replace(GetValue("assessmentID"), "^0*","");
            masterNode.Attributes.Append(attrib);
            attrib = oDoc.CreateAttribute("completionDate");
            attrib.Value = GetValue("completionDate");
            masterNode.Attributes.Append(attrib);
            attrib = oDoc.CreateAttribute("assessmentStatus");
            attrib.Value = GetValue("assessmentStatus");
            masterNode.Attributes.Append(attrib);
            attrib = oDoc.CreateAttribute("OCANType");
            attrib.Value = GetValue("OCANType");
            masterNode.Attributes.Append(attrib);
            attrib = oDoc.CreateAttribute("assessmentRevision");
            attrib.Value = GetValue("assessmentRevision");
            masterNode.Attributes.Append(attrib);
            attrib = oDoc.CreateAttribute("startDate");
            attrib.Value = GetValue("startDate");
            masterNode.Attributes.Append(attrib);
            submitOrgRecordNode = oDoc.CreateNode(XmlNodeType.Element, "submitOrganizationRecord", XML_Namespace);
            submitOrgNode = oDoc.CreateNode(XmlNodeType.Element, "submitOrg", XML_Namespace);
            attrib = oDoc.CreateAttribute("name");
            attrib.Value = GetValue("InstitutionName");
            submitOrgNode.Attributes.Append(attrib);
            attrib = oDoc.CreateAttribute("number");
            attrib.Value = GetValue("InstitutionNumber");
            submitOrgNode.Attributes.Append(attrib);
            submitOrgRecordNode.AppendChild(submitOrgNode);
            // ImportNode with deep set to true appends a copy of the built subtree, so later
            // changes to submitOrgRecordNode would not show in the result.
            masterNode.AppendChild(oDoc.ImportNode(submitOrgRecordNode, true));
            //new IARClientInfo node
            count = 0;
            tempNode = oDoc.CreateNode(XmlNodeType.Element, "IARClientInfo", XML_Namespace);
            attrib = oDoc.CreateAttribute("ClientID");
            attrib.Value = GetValue("orgClientID");
            tempNode.Attributes.Append(attrib);
            // Each section starts its walk at K0 with no parent ID, so the parent filter inside
            // AddSubNode is off. The walk then runs to the end of the section's list unless an
            // Occurrence 1 group or the first-row check ends it earlier.
            AddSubNode(oDoc, tempNode, RecordSpecCatch["IARClientInfo"], 0, "");
            masterNode.AppendChild(oDoc.ImportNode(tempNode, true));
            //new ClientInfo
            count = 0;
            tempNode = oDoc.CreateNode(XmlNodeType.Element, "clientRecord", XML_Namespace);
            AddSubNode(oDoc, tempNode, RecordSpecCatch["clientRecord"], 0, "");
            masterNode.AppendChild(oDoc.ImportNode(tempNode, true));
            count = 0;
            tempNode = oDoc.CreateNode(XmlNodeType.Element, "OCANDomains", XML_Namespace);
            // The domains section is read from the "OCANDomainsFull" spec in every mode. Core and
            // self output differ only through the CoreOnly and SelfOnly flags on its rows.
            AddSubNode(oDoc, tempNode, RecordSpecCatch["OCANDomainsFull"], 0, "");
            masterNode.AppendChild(oDoc.ImportNode(tempNode, true));
            count = 0;
            tempNode = oDoc.CreateNode(XmlNodeType.Element, "additionalElements", XML_Namespace);
            
            AddSubNode(oDoc, tempNode, RecordSpecCatch["Additional"], 0, "");
            masterNode.AppendChild(oDoc.ImportNode(tempNode, true));
            return masterNode;
        }

        /// <summary>
        /// Emits the elements from startPos onward as children of MasterNode and returns whether it
        /// appended any. Attribute rows are passed over here because their owning element reads
        /// them through AddAttribute. With a non-empty MasterElementID the walk stops at the first
        /// kept row whose parent differs, which marks the end of that parent's children; with an
        /// empty one it runs to the end of the list. startPos must name an existing key, because
        /// "K" + startPos is read before the loop.
        /// </summary>
        private bool AddSubNode(XmlDocument oDoc, XmlNode MasterNode, OCANRecordSpec spec, int startPos, string MasterElementID)
        {
            XmlNode tempNode = null;
            bool addMasterNode = true;
            bool appendNode = false;
            // If the first row names a parent other than the caller's, there are no children here
            // and nothing is consumed. CheckCoreMasterID lets core mode at top level bypass this
            // check for its listed domain IDs.
            if (spec.FieldSpecs["K" + startPos].MasterElementID.Length > 0)
            {
                if (CheckCoreMasterID(spec.FieldSpecs["K" + startPos].MasterElementID, MasterElementID))
                {
                    if (spec.FieldSpecs["K" + startPos].MasterElementID != MasterElementID)
                    {
                        return false;
                    }
                }
            }
            count = startPos;
            while (count < spec.FieldSpecs.Count)
            {
                // Rows not marked for the current core or self mode are skipped, while full mode
                // keeps every row.
                if (!IsFull)
                {
                    if (IsCore)
                    {
                        if (!spec.FieldSpecs["K" + count].CoreOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                    if (IsSelf)
                    {
                        if (!spec.FieldSpecs["K" + count].SelfOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                }
                if (MasterElementID.Length > 0)
                {
                    if (spec.FieldSpecs["K" + count].MasterElementID != MasterElementID)
                    {
                        break;
                    }
                }
                // index keeps this row's position because AddAttribute, AddNodeOccurrence and
                // recursive AddSubNode calls move count past the rows they consume.
                int index = count;
                if (spec.FieldSpecs["K" + index].IsAttribute)
                {
                    count += 1;
                }
                else
                {
                    string ElementValue = "";
                    // A row with Length 0 is treated as a pure container: no value is read, and
                    // the skip for optional, empty rows below does not apply to it.
                    if (spec.FieldSpecs["K" + index].Length > 0)
                    {
                        ElementValue = GetValue(spec.FieldSpecs["K" + index].ElementID);
                    }
                    if ((spec.FieldSpecs["K" + count].Length > 0) && (!spec.FieldSpecs["K" + index].Mandatory) && (ElementValue.Length == 0))
                    {
                        count += 1;
                        continue;
                    }
                    string CurrentElementID = spec.FieldSpecs["K" + index].ElementID;
                    // A positive Occurrence marks a repeating group that is filled from extra data
                    // rows, and AddNodeOccurrence leaves count at the group's end. With Occurrence
                    // 1 this whole walk stops there and returns, so the caller resumes from count.
                    if (spec.FieldSpecs["K" + index].Occurrence > 0)
                    {
                        if (AddNodeOccurrence(oDoc, MasterNode, spec, index, spec.FieldSpecs["K" + index].MasterElementID))
                        {
                            appendNode = true;
                        }
                        if (spec.FieldSpecs["K" + index].Occurrence == 1)
                        {
                            return appendNode;
                        }
                    }
                    else
                    {
                        tempNode = oDoc.CreateNode(XmlNodeType.Element, spec.FieldSpecs["K" + index].XML_Tag, XML_Namespace);
                        if (spec.FieldSpecs["K" + index].HasAttribute)
                        {
                            // The attributes are the rows right after this one whose parent is
                            // this element. Any attribute added makes the element count as
                            // non-empty.
                            if (AddAttribute(oDoc, spec, (index + 1), tempNode, CurrentElementID))
                            {
                                addMasterNode = false;
                                appendNode = true;
                            }
                        }
                        if (ElementValue.Length > 0)
                        {
                            tempNode.InnerText = cCommonMethods.Left(ElementValue, spec.FieldSpecs["K" + index].Length);
                            addMasterNode = false;
                            // When AddAttribute ran, count already points past the attribute rows.
                            // Stepping here only while index still equals count avoids skipping a
                            // row.
                            if (index == count)
                            {
                                count += 1;
                            }
                        }
                        else if (spec.FieldSpecs["K" + index].HasSubElemente)
                        {
                            // Children start at the next row and are matched by this element's ID,
                            // and the recursion advances count past them.
                            if (AddSubNode(oDoc, tempNode, spec, (index + 1), CurrentElementID))
                            {
                                addMasterNode = false;
                            }
                        }
                        else
                        {
                            if (spec.FieldSpecs["K" + index].Mandatory)
                            {
                                if (addMasterNode && (index == count))
                                {
                                    count += 1;
                                }
                            }
                            else if (index == count)
                            {
                                count += 1;
                            }
                        }
                        // An element is kept when it got a value, an attribute or a child. It is
                        // also kept when its spec marks it mandatory, in which case it is written
                        // even if empty.
                        if (!addMasterNode || spec.FieldSpecs["K" + index].Mandatory)
                        {
                            MasterNode.AppendChild(oDoc.ImportNode(tempNode, true));
                            appendNode = true;
                        }
                        // Reset so the next sibling starts out counted as empty.
                        addMasterNode = true;
                    }
                }
            }
            return appendNode;
        }

        /// <summary>
        /// Appends, as attributes of MasterNode, the consecutive attribute rows from startPos whose
        /// parent is MasterElementID. It stops at the first row that is not one and leaves count
        /// there. Values come from the main record: an optional attribute with no value is left
        /// out, and a mandatory one is written even if empty. A row with Length 0 never reads a
        /// value, so it yields an empty attribute if mandatory and nothing otherwise. Returns
        /// whether any attribute was appended.
        /// </summary>
        private bool AddAttribute(XmlDocument oDoc, OCANRecordSpec spec, int startPos, XmlNode MasterNode, string MasterElementID)
        {
            bool headerNodeAdded = false;
            count = startPos;
            while (count < spec.FieldSpecs.Count)
            {
                if (!spec.FieldSpecs["K" + count].IsAttribute || (spec.FieldSpecs["K" + count].MasterElementID != MasterElementID))
                {
                    return headerNodeAdded;
                }
                if (!IsFull)
                {
                    if (IsCore)
                    {
                        if (!spec.FieldSpecs["K" + count].CoreOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                    if (IsSelf)
                    {
                        if (!spec.FieldSpecs["K" + count].SelfOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                }
                XmlAttribute attrib;
                string ElementValue = "";
                if (spec.FieldSpecs["K" + count].Length > 0)
                {
                    ElementValue = GetValue(spec.FieldSpecs["K" + count].ElementID);
                }
                if (!spec.FieldSpecs["K" + count].Mandatory && (ElementValue.Length == 0))
                {
                    count += 1;
                    continue;
                }
                attrib = oDoc.CreateAttribute(spec.FieldSpecs["K" + count].XML_Tag);
                attrib.Value = ElementValue;
                MasterNode.Attributes.Append(attrib);
                count += 1;
                headerNodeAdded = true;
            }
            return headerNodeAdded;
        }

        /// <summary>
        /// Emits one element per data row fetched for the group's element ID and this RecordID, and
        /// leaves count at endPos so the caller resumes after the group. endPos is the first later
        /// row with Occurrence 0 or a blank parent ID, or the end of the list if there is none. For
        /// a group at K10, with K11 to K13 repeating and K14 at Occurrence 0, endPos is 14; if K11
        /// already ends the group, endPos is 11. An element is appended only if it got text, an
        /// attribute or a child.
        /// </summary>
        private bool AddNodeOccurrence(XmlDocument oDoc, XmlNode MasterNode, OCANRecordSpec spec, int startPos, string MasterElementID)
        {
            XmlNode tempNode = null;
            int endPos = startPos;
            bool xmlNodeAdded = false;
            bool appendNode = false;
            for (int i = (startPos+1); i < spec.FieldSpecs.Count; i++)
            {
                if (spec.FieldSpecs["K" + i].Occurrence == 0 || (spec.FieldSpecs["K" + i].MasterElementID.Trim().Length == 0))
                {
                    endPos = i;
                    break;
                }
            }
            if (endPos == startPos)
            {
                endPos = spec.FieldSpecs.Count;
            }
            count = startPos;

            using DataSet dsOcc = cFetchOCAN_Occ_Data.Execute(RecordID, spec.FieldSpecs["K" + startPos].ElementID);
            // No result, or no rows, means the group is skipped entirely, including its mandatory
            // children.
            if (dsOcc == null || dsOcc.Tables[0].Rows.Count == 0)
            {
                count = endPos;
                return false;
            }
            for (int i = 0; i < dsOcc.Tables[0].Rows.Count; i++)
            {
                appendNode = false;
                DataRow dr = dsOcc.Tables[0].Rows[i];
                tempNode = oDoc.CreateNode(XmlNodeType.Element, spec.FieldSpecs["K" + startPos].XML_Tag, XML_Namespace);
                if (spec.FieldSpecs["K" + startPos].Length > 0)
                {
                    string txt = GetValue(dr, spec.FieldSpecs["K" + startPos].ElementID);
                    if (txt.Length > 0)
                    {
                        tempNode.InnerText = txt;
                        appendNode = true;
                    }
                }
                // Children are read after any attribute rows. count starts just past the group
                // row, and AddAttributeOccurrence moves it further before AddSubNodeOccurrence
                // starts from it.
                count = (startPos+1);
                if (spec.FieldSpecs["K" + startPos].HasAttribute)
                {                  
                    if (AddAttributeOccurrence(oDoc, spec, startPos, endPos, tempNode, spec.FieldSpecs["K" + startPos].ElementID, dr))
                    {
                        appendNode = true;
                    }
                }
                if (spec.FieldSpecs["K" + startPos].HasSubElemente)
                {
                    
                    if (AddSubNodeOccurrence(oDoc, tempNode, spec, count, endPos, spec.FieldSpecs["K" + startPos].ElementID, dr))
                    {
                        appendNode = true;
                    }
                }
                if (appendNode)
                {
                    // tempNode was created by oDoc, so it is appended directly without ImportNode.
                    MasterNode.AppendChild(tempNode);
                    xmlNodeAdded = true;
                }
            }
            count = endPos;
            return xmlNodeAdded;
        }

        /// <summary>
        /// Follows the same rules as AddAttribute, except that values come from the occurrence row
        /// dr and scanning stops at endPos.
        /// </summary>
        private bool AddAttributeOccurrence(XmlDocument oDoc, OCANRecordSpec spec, int startPos, int endPos, XmlNode MasterNode, string MasterElementID, DataRow dr)
        {
            bool AttributeAdded = false;
            count = startPos + 1;
            while (count < endPos)
            {
                if (!spec.FieldSpecs["K" + count].IsAttribute || (spec.FieldSpecs["K" + count].MasterElementID != MasterElementID))
                {
                    return AttributeAdded;
                }
                if (!IsFull)
                {
                    if (IsCore)
                    {
                        if (!spec.FieldSpecs["K" + count].CoreOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                    if (IsSelf)
                    {
                        if (!spec.FieldSpecs["K" + count].SelfOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                }
                XmlAttribute attrib;
                string ElementValue = "";
                if (spec.FieldSpecs["K" + count].Length > 0)
                {
                    ElementValue = GetValue(dr, spec.FieldSpecs["K" + count].ElementID);
                }
                if (!spec.FieldSpecs["K" + count].Mandatory && (ElementValue.Length == 0))
                {
                    count += 1;
                    continue;
                }
                attrib = oDoc.CreateAttribute(spec.FieldSpecs["K" + count].XML_Tag);
                attrib.Value = ElementValue;
                MasterNode.Attributes.Append(attrib);
                count += 1;
                AttributeAdded = true;
            }
            return AttributeAdded;
        }

        /// <summary>
        /// Runs the same walk as AddSubNode within one occurrence row dr, bounded by endPos. Unlike
        /// AddSubNode, it reads a value for every row regardless of Length, has no early-exit check
        /// on the first row and does not handle nested repeating groups. Attribute rows are skipped
        /// here and picked up by AddAttributeOccurrence from their owner.
        /// </summary>
        private bool AddSubNodeOccurrence(XmlDocument oDoc, XmlNode MasterNode, OCANRecordSpec spec, int startPos, int endPos, string MasterElementID, DataRow dr)
        {
            XmlNode tempNode = null;
            bool addNode = true;
            bool appendNode = false;
            count = startPos;
            while (count < endPos)
            {
                if (!IsFull)
                {
                    if (IsCore)
                    {
                        if (!spec.FieldSpecs["K" + count].CoreOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                    if (IsSelf)
                    {
                        if (!spec.FieldSpecs["K" + count].SelfOnly)
                        {
                            count += 1;
                            continue;
                        }
                    }
                }
                if (MasterElementID.Length > 0)
                {
                    if (MasterElementID != spec.FieldSpecs["K" + count].MasterElementID)
                    {
                        break;
                    }
                }
                int index = count;
                string CurrentElementID = spec.FieldSpecs["K" + index].ElementID;
                string ElementValue = GetValue(dr, CurrentElementID);
                if (!spec.FieldSpecs["K" + index].IsAttribute)
                {
                    if ((spec.FieldSpecs["K" + index].Length > 0) && (!spec.FieldSpecs["K" + index].Mandatory) && (ElementValue.Length == 0))
                    {
                        count += 1;
                        continue;
                    }
                   
                }
                else
                {
                    count += 1;
                    continue;
                }
                tempNode = oDoc.CreateNode(XmlNodeType.Element, spec.FieldSpecs["K" + index].XML_Tag, XML_Namespace);
                if (spec.FieldSpecs["K" + index].HasAttribute)
                {

                    // AddAttributeOccurrence is given index rather than index + 1, since it starts
                    // one row after startPos itself.
                    if (AddAttributeOccurrence(oDoc, spec, index, endPos, tempNode, CurrentElementID, dr))
                    {
                        addNode = false;
                    }
                    
                }
                if (ElementValue.Length > 0)
                {
                    tempNode.InnerText = cCommonMethods.Left(ElementValue, spec.FieldSpecs["K" + index].Length);
                    addNode = false;
                    if (index == count)
                    {
                        count += 1;
                    }
                }
                else if (spec.FieldSpecs["K" + index].HasSubElemente)
                {
                    if (AddSubNodeOccurrence(oDoc, tempNode, spec, (index + 1), endPos, CurrentElementID, dr))
                    {
                        addNode = false;
                    }
                }
                else
                {
                    if (spec.FieldSpecs["K" + index].Mandatory)
                    {
                        if (addNode && (index == count))
                        {
                            count += 1;
                        }
                    }
                    else if (index == count)
                    {
                        count += 1;
                    }
                }
                // This tests the mandatory flag of the current row.
                if (!addNode || spec.FieldSpecs["K" + index].Mandatory)
                {
                    MasterNode.AppendChild(oDoc.ImportNode(tempNode, true));
                    appendNode = true;
                }
                addNode = true;
            }

            return appendNode;
        }

        /// <summary>
        /// Returns false only in core mode for a top-level call (an empty caller parent) when the
        /// given ID is one of the seven listed domain IDs. AddSubNode then keeps walking instead of
        /// returning on a parent mismatch. In every other case it returns true.
        /// </summary>
        private bool CheckCoreMasterID(string fieldElementID,string MasterElementID)
        {
            string[] array = {"domain_accommodation",
                            "domain_conditiontreatment",
                            "domain_daytimeactivities",
                            "domain_education",
                            "domain_money",
                            "domain_psychoticsymptoms",
                            "domain_sexual"};
            if (IsCore && MasterElementID.Length==0)
            {
                for(int i=0;i<array.Length;i++)
                {
                    if (array[i] == fieldElementID)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a column of the given row as text. Any exception, such as an unknown column name,
        /// yields an empty string, and a DBNull value also gives an empty string through its
        /// ToString.
        /// </summary>
        private string GetValue(DataRow dr, string columnName) {
            string strDefault = "";
            try {
                if (dr[columnName] != null) {
                    strDefault = dr[columnName].ToString();
                }
            }
            catch {
            }
            return strDefault;
        }

        
    }
}
