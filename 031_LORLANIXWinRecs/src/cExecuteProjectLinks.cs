/*
 * Offers to add the projects linked to a chosen code into the module's project link field. Execute
 * fetches candidate IDs and keeps those that pass the date-bounded, module-typed lookup check and
 * are not already present. It asks the user once, then CreateLinks writes each kept ID into a free
 * or new occurrence of the field's group. Unlike the diagnosis and intervention variants, it
 * returns nothing, so callers cannot tell whether the user declined.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal class cExecuteProjectLinks
    {
        public cExecuteProjectLinks()
        {
        }

        public void Execute(IModule module, int icdType, long recordID, int occurrenceNumber)
        {
            List<long> links = new List<long>();
            using DataSet linkList = cFetchProjectLinkList.Execute(module, recordID, icdType);
            if (linkList == null) return;
            for (int i = 0; i < linkList.Tables[0].Rows.Count; i++)
            {
                // The linked project ID is taken from the first column of each row.
                long linkID = cCommonMethods.ParseLong(linkList.Tables[0].Rows[i][0].ToString());
                // The date is passed as yyyy/MM/dd and the module type's integer value as the
                // filter link, so the lookup row must be current and either unfiltered or tied to
                // this module type.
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
                // The prompt appears only when there is something to add; declining leaves the
                // fields untouched.
                if (MessageBox.Show("There are project(s) linked to this code. Would you like to create the project(s)?", "Project Links", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            }
            CreateLinks(module, links);
        }

        /// <summary>
        /// Returns false if any occurrence of the link field already equals linkID, which prevents
        /// duplicate project entries.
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
                // Each pass asks again for an occurrence because the previous pass may have
                // created one.
                int occurrence = GetOccurrence(module, fieldGroup);
                fieldGroup[GetFieldKeyLink(module.ModuleElement.ModuleType)].FieldElements[occurrence][eFieldValueKey.System] = linkID.ToString();
            }
        }

        private int GetOccurrence(IModule module, IFieldGroup fieldGroup)
        {
            // A single occurrence whose link parses to 0 is reused; otherwise a new occurrence is
            // created. For example, an empty group takes its first link in occurrence 1 and its
            // second link in a new occurrence.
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
            // Any module type not listed maps to an empty key.
            return moduleType switch
            {
                eModuleType.DAD => "FK11703",
                eModuleType.CCRS => "FK21703",
                eModuleType.MHRS => "FK31203",
                _ => "",
            };
        }
    }
}
