/*
 * Keeps the occurrences of one field as a list of cFieldElement objects sharing the same core
 * control detail, field detail and event callbacks. Occurrences are looked up by position,
 * numbered from 1, so Include appends a new one when asked for a number past the end, and Delete
 * shifts the later ones down.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    public class cFieldElements : IFieldElements
	{
		/// <summary>
		/// Position n-1 holds occurrence n; lookups never consult an element's own
		/// OccurrenceNumber.
		/// </summary>
		private List<IFieldElement> list;

		private ICoreControlDetail CoreControlDetail { get; set; }

		private IFieldDetail FieldDetail { get; set; }

		private IFieldEvents fieldEvents;

		private bool disposed = false;

		internal cFieldElements(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail, IFieldEvents fieldEvents)
		{
			this.CoreControlDetail = coreControlDetail;
			this.FieldDetail = fieldDetail;
			this.fieldEvents = fieldEvents;

			list = new List<IFieldElement>();
		}

		~cFieldElements()
		{
			Dispose(false);
		}

		internal IFieldElement Include(int occurrenceNumber)
		{
			// A number past the end appends one element, so including 1, 2, 3 in order keeps
			// positions and numbers aligned.
			IFieldElement result = this[occurrenceNumber];

			if (result == null)
			{
				result = new cFieldElement(CoreControlDetail, FieldDetail, occurrenceNumber, fieldEvents);
				list.Add(result);
			}

			return result;
		}

		internal void Delete(int occurrenceNumber)
		{
			IFieldElement result = this[occurrenceNumber];

			if (result != null)
			{
				list.Remove(result);
			}
		}

		public IFieldElement this[int occurrenceNumber]
		{
			get
			{
				IFieldElement result = null;

				// Occurrence 0 is treated as 1, so this[0] and this[1] return the same element; a
				// number past the end gives null.
				if (occurrenceNumber == 0)
				{
					occurrenceNumber = 1;
				}

				if (occurrenceNumber <= list.Count)
				{
					result = list[(occurrenceNumber - 1)];
				}

				return result;
			}
		}

		public int Count
		{
			get
			{
				return list.Count;
			}
		}

		public void ReSet()
		{
			list.Clear();
		}

		public IEnumerator<IFieldElement> GetEnumerator()
		{
			return (IEnumerator<IFieldElement>)list.GetEnumerator();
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

		protected virtual void Dispose(bool disposing)
		{
			// Repeat calls do nothing; the finalizer path only marks the object disposed.
			if (disposed)
				return;

			if (disposing)
			{
				// Free any other managed objects here.
				CoreControlDetail = null;
				FieldDetail = null;
				fieldEvents = null;

				if (list != null)
				{
					list.Clear();
					list = null;
				}
			}

			disposed = true;
		}
	}
}
