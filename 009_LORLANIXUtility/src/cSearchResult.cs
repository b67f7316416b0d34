/*
 * Carries the outcome of a search: the record key, the module id, link and encounter keys, and
 * optionally a create-new flag with the search fields used. The four-argument constructor sets
 * CreateNew false and leaves no fields. Disposing disposes any held cSearchFields, so the result
 * owns that collection.
 */
using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
	public class cSearchResult : IDisposable
	{
		private bool disposed;

		public cSearchResult(long recordKey, eModuleID moduleID, long linkKey, long enctrKey)
		{
			CreateNew = false;
			SearchFields = null;

			RecordKey = recordKey;
			ModuleID = moduleID;
			LinkKey = linkKey;
			EnctrKey = enctrKey;
		}

		/// <summary>
		/// The given searchFields becomes owned by this result and is disposed along with it.
		/// </summary>
		public cSearchResult(bool createNew, cSearchFields searchFields, long recordKey, eModuleID moduleID, long linkKey, long enctrKey)
		{
			CreateNew = createNew;
			SearchFields = searchFields;

			RecordKey = recordKey;
			ModuleID = moduleID;
			LinkKey = linkKey;
			EnctrKey = enctrKey;
		}

		#region " Destructors "
		~cSearchResult()
		{
			Dispose(false);
		}
		#endregion

		#region " Properties "
		public bool CreateNew { get; private set; }

		public cSearchFields SearchFields { get; private set; }

		public long RecordKey { get; private set; }

		public eModuleID ModuleID { get; private set; }

		public long LinkKey { get; private set; }

		public long EnctrKey { get; private set; }
		#endregion

		#region " Methods "
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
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
