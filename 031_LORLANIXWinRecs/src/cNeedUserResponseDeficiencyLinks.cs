/*
 * For DEF records, reads the deficiency code held in field FK2070408 at the given occurrence and
 * finds its row in the cached deficiency code table. When a row exists, it offers to link that
 * row's LinkCode through cExecuteDeficiencyLinks. Other module types do nothing, and Execute
 * always returns true whatever the link step returns.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.WinRecs
{
	internal class cNeedUserResponseDeficiencyLinks : INeedUserResponse
	{
		public cNeedUserResponseDeficiencyLinks()
		{
		}

		public bool Execute(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			if (module.ModuleElement.ModuleType == eModuleType.DEF)
			{
				SetDefiencyCodeLinks(module, occurrenceNumber);
			}
			return true;
		}

		private void SetDefiencyCodeLinks(IModule module, int occurrenceNumber)
		{
			cExecuteDeficiencyLinks linkDeficiencyCode = new cExecuteDeficiencyLinks();
			int interventionId = cCommonMethods.ParseInteger(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			LookUpDEFDeficiencyCodeRow row = CachedLookUps.GetInstance().LookUpDEFDeficiencyCodeTable.FindByRecordId(interventionId);
			// No row for the id means there is no linked code to offer, and nothing happens.
			if (row != null)
			{
				long lngRecord = cCommonMethods.ParseLong(row.LinkCode.ToString());
				linkDeficiencyCode.Execute(module, 0, lngRecord, occurrenceNumber);
			}
		}

		/// <summary>
		/// Returns an empty key for any module type but DEF; it is only called after Execute has
		/// checked for DEF.
		/// </summary>
		private string GetKeyIntervention(eModuleType moduleType)
		{
			if (moduleType == eModuleType.DEF)
			{
				return "FK2070408";
			}

			return "";
		}
	}
}
