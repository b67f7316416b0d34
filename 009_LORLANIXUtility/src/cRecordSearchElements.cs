/*
 * Holds the settings for one record search: a map from search-element keys to text values (key
 * column names, table names, flags and the top count), plus the caller context, the module type
 * and id, the search fields to fill and an extra-tables object. Values enter the map only through
 * the constructor, because the indexer's setter is private. Reads of a key that was never set give
 * an empty string. Dispose empties and drops the map and disposes the owned cSearchFields, so
 * reading the indexer after Dispose throws.
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
	public class cRecordSearchElements : IDisposable
	{
		/// <summary>
		/// Every value is kept as text, so flags and the top count are stored as strings and each
		/// reader parses them.
		/// </summary>
		private Dictionary<eRecordSearchElement, string> dictionary;
		private bool disposed;

		public cRecordSearchElements(ICoreControlDetail coreControlDetail, eModuleType moduleType, eModuleID moduleID,
			bool interchangeSearch, string topCount, string viewSensitiveFlagRecord, string viewDeleteFlagRecord,
			string recordKeyName, string linkKeyName, string enctrKeyName, string moduleTypeName,
			string moduleKeyName, string baseSearchTable, string joinSearchTable, IModuleExtraSearchTables extraSearchCriteria)
		{
			// The map has to exist before the indexer writes below, since the setter calls into
			// it.
			dictionary = new Dictionary<eRecordSearchElement, string>();

			CoreControlDetail = coreControlDetail;
			ModuleType = moduleType;
			ModuleID = moduleID;
			// Starts empty; callers add fields with Include, and cRecordSearcher.Query returns
			// null while it has none.
			SearchFields = new cSearchFields();

			this[eRecordSearchElement.InterchangeSearch] = interchangeSearch.ToString();
			// topCount is already a string, and calling ToString on it means a null topCount
			// throws here.
			this[eRecordSearchElement.TopCount] = topCount.ToString();
			this[eRecordSearchElement.ViewSensitiveFlagRecord] = viewSensitiveFlagRecord;
			this[eRecordSearchElement.ViewDeleteFlagRecord] = viewDeleteFlagRecord;
			this[eRecordSearchElement.RecordKeyName] = recordKeyName;
			this[eRecordSearchElement.LinkKeyName] = linkKeyName;
			this[eRecordSearchElement.EnctrKeyName] = enctrKeyName;
			this[eRecordSearchElement.ModuleTypeName] = moduleTypeName;
			this[eRecordSearchElement.ModuleKeyName] = moduleKeyName;
			// The delete-flag column name is fixed here and is not taken from the caller.
			this[eRecordSearchElement.DeleteFlagName] = "IsDelete";
			this[eRecordSearchElement.BaseSearchTable] = baseSearchTable;
			this[eRecordSearchElement.JoinSearchTable] = joinSearchTable;

			ExtraSearchCriteria = extraSearchCriteria;
		}

		#region " Destructors "
		~cRecordSearchElements()
		{
			Dispose(false);
		}
		#endregion

		#region " Properties "
		public ICoreControlDetail CoreControlDetail { get; private set; }

		public eModuleType ModuleType { get; private set; }

		public eModuleID ModuleID { get; private set; }

		public cSearchFields SearchFields { get; private set; }

		public IModuleExtraSearchTables ExtraSearchCriteria { get; set; }

		/// <summary>
		/// Missing keys read as "", never null, so callers test Length or parse the value without a
		/// null check.
		/// </summary>
		public string this[eRecordSearchElement key]
		{
			get
			{
				if (dictionary.ContainsKey(key))
				{
					return dictionary[key];
				}

				return "";
			}
			private set
			{
				if (!dictionary.ContainsKey(key))
				{
					dictionary.Add(key, "");
				}

				dictionary[key] = value;
			}
		}
		#endregion

		#region " Methods "
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposed flag turns repeat calls into no-ops, and the finalizer path (disposing
		/// false) only sets that flag and leaves managed objects untouched.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				if (dictionary != null)
				{
					dictionary.Clear();
					dictionary = null;
				}
				// The context is only released, not disposed, and ExtraSearchCriteria is left as
				// it is.
				CoreControlDetail = null;
				if (SearchFields != null)
				{
					SearchFields.Dispose();
					SearchFields = null;
				}
			}

			disposed = true;
		}
		#endregion

	}
}
