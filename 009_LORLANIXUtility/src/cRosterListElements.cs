/*
 * Holds the settings for a roster list: the caller context, the module type and id, and a map from
 * roster-element keys to text values. Unlike the record-search settings, the indexer can be set
 * publicly and there is no Dispose.
 */
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
	public class cRosterListElements
	{
		private Dictionary<eRosterListElement, string> dictionary;

		public cRosterListElements(ICoreControlDetail coreControlDetail, eModuleType moduleType, eModuleID moduleID)
		{
			dictionary = new Dictionary<eRosterListElement, string>();

			CoreControlDetail = coreControlDetail;
			ModuleType = moduleType;
			ModuleID = moduleID;
		}

		#region " Properties "
		public ICoreControlDetail CoreControlDetail { get; private set; }

		public eModuleType ModuleType { get; private set; }

		public eModuleID ModuleID { get; private set; }

		/// <summary>
		/// Setting a key adds it or overwrites it. Reading a key that was never set gives "" rather
		/// than throwing.
		/// </summary>
		public string this[eRosterListElement key]
		{
			get
			{
				if (dictionary.ContainsKey(key))
				{
					return dictionary[key];
				}

				return "";
			}
			set
			{
				if (!dictionary.ContainsKey(key))
				{
					dictionary.Add(key, "");
				}

				dictionary[key] = value;
			}
		}
		#endregion

	}
}
