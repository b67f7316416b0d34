/*
 * Holds a set of search fields keyed by each field's FieldKey. Include keeps only the first field
 * for a key, and enumeration yields the stored fields in the dictionary's own order, which is the
 * order their result columns appear. The constructor is internal, so only this assembly creates
 * these collections.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LORLANIX.Utility
{
	public class cSearchFields : IEnumerable<cSearchField>, IDisposable
	{
		private Dictionary<string, cSearchField> searchFieldObjects;
		private bool disposed;

		internal cSearchFields()
		{
			searchFieldObjects = new Dictionary<string, cSearchField>();
		}

		#region " Destructors "
		~cSearchFields()
		{
			Dispose(false);
		}
		#endregion

		#region " Properties "
		public int Count
		{
			get { return searchFieldObjects.Count; }
		}

		private cSearchField this[string key]
		{
			get
			{
				if (searchFieldObjects.ContainsKey(key))
				{
					return searchFieldObjects[key];
				}

				return null;
			}
		}

		#endregion

		#region " Methods "
		public void Include(cSearchField searchField)
		{
			// A second field with the same key is silently ignored, not swapped in. The field and
			// its FieldDetail must be non-null.
			if (this[searchField.Field.FieldDetail.FieldKey] == null)
			{
				searchFieldObjects.Add(searchField.Field.FieldDetail.FieldKey, searchField);
			}
		}

		public IEnumerator<cSearchField> GetEnumerator()
		{
			// Dictionary order is not specified, so callers should not rely on insertion order.
			return searchFieldObjects.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clearing drops the references to the fields but does not dispose them. After this, Count
		/// and Include would throw because the map is null.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				if (searchFieldObjects != null)
				{
					searchFieldObjects.Clear();
				}
				searchFieldObjects = null;
			}

			disposed = true;
		}
		#endregion
	}
}
