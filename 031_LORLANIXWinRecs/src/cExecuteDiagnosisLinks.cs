/*
 * Offers to add the diagnosis codes linked to a chosen code into the module's link field. Execute
 * fetches candidate IDs and keeps those that are valid in the field's lookup table on the record's
 * search date for this module type and not already present. It asks the user once, then
 * CreateLinks writes each kept ID into a free or new occurrence of the link field's group.
 * GetFieldKeyLink supplies the field key that every other method uses. False is returned when the
 * fetch yields null or the user declines.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal class cExecuteDiagnosisLinks
    {
        public cExecuteDiagnosisLinks()
        {
        }

        public bool Execute(IModule module, int icdType, long recordID, int occurrenceNumber)
        {
            List<long> links = new List<long>();
            using DataSet linkList = cFetchDiagnosisLinkList.Execute(module, recordID, icdType);
            if (linkList == null) return false;
            for (int i = 0; i < linkList.Tables[0].Rows.Count; i++)
            {
                // The first column of each fetched row is parsed as the linked ID.
                long linkID = cCommonMethods.ParseLong(linkList.Tables[0].Rows[i][0].ToString());
                // The search date is formatted as yyyy/MM/dd, and the module type's numeric value
                // is used as the filter link, so lookup rows tied to another module type are
                // excluded.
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
                // The prompt appears only when something would be added. With an empty list,
                // CreateLinks adds nothing and true is still returned.
                if (MessageBox.Show("There are diagnosis code(s) linked to this code. Would you like to create the diagnosis code(s)?", "Diagnosis Code Links", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;
            }
            CreateLinks(module, links);
            return true;
        }

        /// <summary>
        /// Returns false as soon as any existing occurrence of the link field holds linkID, which
        /// keeps the same code from being added twice.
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
                // The occurrence is chosen again for every link because GetOccurrence may create
                // one, which changes the count seen on the next pass.
                int occurrence = GetOccurrence(module, fieldGroup);
                fieldGroup[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = linkID.ToString();
            }
        }

        private int GetOccurrence(IModule module, IFieldGroup fieldGroup)
        {
            // A group whose single occurrence still holds no link (it parses to 0) is reused as
            // occurrence 1; in every other case a new occurrence is created. For example, with one
            // empty occurrence, the first link lands in 1 and the second forces a new occurrence.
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
            // Module types other than DAD, CCRS and MHRS map to an empty key.
            return moduleType switch
            {
                eModuleType.DAD => "FK11104",
                eModuleType.CCRS => "FK21104",
                eModuleType.MHRS => "FK30704",
                _ => "",
            };
        }
    }
}
