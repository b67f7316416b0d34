/*
 * Holds an ordered list of file layouts with index access, enumeration and disposal. The indexer
 * returns null rather than throwing for an invalid index. Dispose clears and drops the list.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.FileCreate
{
	public class cFileLayouts : IFileLayouts
	{
		#region Constructors
		public cFileLayouts() { list = new List<IFileLayout>(); }

		/// <summary>
		/// The finalizer path only marks the object disposed, because the list is touched only when
		/// disposing is true.
		/// </summary>
		~cFileLayouts() { Dispose(false); }
		#endregion

		#region Properties
		public IFileLayout this[int key] {
			get {
				// ElementAtOrDefault gives null both for an out-of-range index and for a stored
				// null entry, so both cases read as null.
				if (list.ElementAtOrDefault(key) != null)
				{
					return list[key];
				}
				else
				{
					return null;
				}
			}

			set {
				// An out-of-range or null slot leads to an append, not a write at that index. For
				// example, with a Count of 2, this[5] = x stores x at index 2.
				if (list.ElementAtOrDefault(key) == null)
				{
					list.Add(value);
				}
				else
				{
					list[key] = value;
				}
			}
		}

		public int Count { get { return list.Count; } }
		#endregion

		#region Methods
		public void Include(IFileLayout value) { list.Add(value); }
		#endregion

		#region IEnumerable<IFileLayout> Implementation
		public IEnumerator<IFileLayout> GetEnumerator() { return list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		#endregion

		#region IDisposable Implementation
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Local Code
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					if (list != null)
					{
						list.Clear();
						// After Dispose the list is null, so Count, Include and enumeration then
						// throw NullReferenceException.
						list = null;
					}
				}
				disposed = true;
			}
		}
		#endregion

		#region Fields
		private List<IFileLayout> list;
		private bool disposed = false;
		#endregion
	}
}
