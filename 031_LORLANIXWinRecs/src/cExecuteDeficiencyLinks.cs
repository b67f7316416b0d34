/*
 * Offers to add a linked deficiency code to the repeating field FK2070408. Execute checks the
 * candidate id against a lookup table and against the values already in the field, then asks the
 * user with a Yes/No box. CreateLinks writes each accepted id into an occurrence of the field's
 * group, reusing one empty occurrence before creating new ones.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal class cExecuteDeficiencyLinks
	{
		public cExecuteDeficiencyLinks()
		{
		}

		public bool Execute(IModule module, int icdType, long recordID, int occurrenceNumber)
		{
			// Holds at most one id, recordID, and only when both checks pass; an empty list skips
			// the question.
			var deficiencyCodeLinks = new List<long>();
			// Test 1 : Check Link System/Table
			if (cCheckLookUpSystem.Execute(module.Fields["FK2070408"].FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName, recordID, module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), ((int)module.ModuleElement.ModuleType).ToString()) && CheckRecordLinks(module, recordID))
			{
				deficiencyCodeLinks.Add(recordID);
			}

			// Answering No returns false and changes nothing; every other path returns true,
			// including an empty list, for which CreateLinks writes nothing.
			if (deficiencyCodeLinks.Count > 0 && MessageBox.Show("There is a deficiency code linked to this one. Would you like to create the link?", "Deficiency Code Link", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return false;
			}
			else
			{
				CreateLinks(module, deficiencyCodeLinks);
			}

			return true;
		}

		/// <summary>
		/// Returns false as soon as any occurrence already holds linkID as its system value, so the
		/// same code is not added twice; with no occurrences it returns true.
		/// </summary>
		private bool CheckRecordLinks(IModule module, long linkID)
		{
			foreach (IFieldElement fldElement in module.Fields["FK2070408"].FieldElements)
			{
				if (cCommonMethods.ParseLong(fldElement[eFieldValueKey.System]) == linkID)
				{
					return false;
				}
			}

			return true;
		}

		private void CreateLinks(IModule module, List<long> links)
		{
			IFieldGroup fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK2070408"].FieldDetail.GroupID);
			foreach (long item in links)
			{
				int occurrence = GetOccurrence(module, fieldGroup);
				fieldGroup["FK2070408"].FieldElements[occurrence][eFieldValueKey.System] = item.ToString();
			}
		}

		/// <summary>
		/// Example: with one occurrence whose value parses to 0, this returns 1; after 1 holds an
		/// id, the next call sees a nonzero value and creates a new occurrence.
		/// </summary>
		private int GetOccurrence(IModule module, IFieldGroup fieldGroup)
		{
			if (fieldGroup.GetOccurrenceCount() == 1 && cCommonMethods.ParseLong(fieldGroup["FK2070408"].FieldElements[1][eFieldValueKey.System]) == 0)
			{
				return 1;
			}

			return fieldGroup.CreateOccurrence();
		}
	}
}
