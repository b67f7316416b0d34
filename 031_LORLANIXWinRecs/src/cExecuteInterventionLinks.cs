/*
 * Offers to add the intervention codes linked to a chosen code into the module's intervention link
 * field. Execute fetches candidate IDs and keeps those that are valid in the field's lookup table
 * on the record's search date for this module type and not yet present. It asks the user once,
 * then CreateLinks places each kept ID into a reusable or newly created occurrence. Every method
 * takes its field key from GetFieldKeyLink. A null fetch or a declined prompt returns false.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal class cExecuteInterventionLinks
    {
        public cExecuteInterventionLinks()
        {
        }

        public bool Execute(IModule module, int icdType, long recordID, int occurrenceNumber)
        {
            List<long> links = new List<long>();
            using DataSet linkList = cFetchInterventionLinkList.Execute(module, recordID, icdType);
            if (linkList == null) return false;
            for (int i = 0; i < linkList.Tables[0].Rows.Count; i++)
            {
                // Each candidate ID is read from the first column of its row.
                long linkID = cCommonMethods.ParseLong(linkList.Tables[0].Rows[i][0].ToString());
                // The lookup check uses the search date as yyyy/MM/dd and the numeric module type
                // as the filter link, so only links valid for this module type on that date pass.
                if (cCheckLookUpSystem.Execute(module.Fields[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName, linkID, module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), ((int)module.ModuleElement.ModuleType).ToString()))
                {
                    if (CheckRecordLinks(module, linkID))
                    {
                        links.Add(linkID);
                    }
                }
            }
            if (links.Count > 0)
            {
                // The user is asked only when at least one link survived filtering. An empty list
                // skips the prompt, adds nothing and still returns true.
                if (MessageBox.Show("There are intervention code(s) linked to this code. Would you like to create the intervention code(s)?", "Intervention Code Links", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;
            }
            CreateLinks(module, links);
            return true;
        }

        /// <summary>
        /// Scans every occurrence of the link field and returns false on the first one already
        /// holding linkID, so no code is added twice.
        /// </summary>
        private bool CheckRecordLinks(IModule module, long linkID)
        {
            foreach (IFieldElement fieldElement in module.Fields[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldElements)
            {
                if (cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]) == linkID)
                {
                    return false;
                }
            }
            return true;
        }

        private void CreateLinks(IModule module, List<long> links)
        {
            IFieldGroup fieldGroup = module.Fields.GetFieldGroup(module.Fields[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldDetail.GroupID);
            foreach (long linkID in links)
            {
                // Recomputed for each link because creating an occurrence changes the group's
                // count for the next iteration.
                int occurrence = GetOccurrence(module, fieldGroup);
                fieldGroup[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = linkID.ToString();
            }
        }

        private int GetOccurrence(IModule module, IFieldGroup fieldGroup)
        {
            // A lone occurrence with no link value (it parses to 0) is filled first as occurrence
            // 1; otherwise CreateOccurrence adds one and its number is returned. Two new links
            // into an empty group therefore use occurrence 1 and then a new one.
            if (fieldGroup.GetOccurrenceCount() == 1 && cCommonMethods.ParseLong(fieldGroup[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                return 1;
            }
            else
            {
                return fieldGroup.CreateOccurrence();
            }
        }

        private string GetFieldKeyLink(eModuleType moduleType)
        {
            // An unlisted module type yields an empty field key.
            return moduleType switch
            {
                eModuleType.DAD => "FK11309",
                eModuleType.CCRS => "FK21309",
                eModuleType.MHRS => "FK30806",
                _ => "",
            };
        }
    }
}
