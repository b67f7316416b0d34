using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Dictionary of FieldEdit objects.
	/// </summary>
	public class cEngineFieldEdits : IEngineFieldEdits
	{
		private bool disposed = false;
		private Dictionary<string, IFieldEdit> dictionary;

		/// <summary>
		/// Constructs the Edits.
		/// </summary>
		internal cEngineFieldEdits()
		{
			this.dictionary = new Dictionary<string, IFieldEdit>();
		}

		/// <summary>
		/// For automatic disposal
		/// </summary>
		~cEngineFieldEdits()
		{
			Dispose(false);
		}

		#region Properties
		/// <summary>
		/// Internal reference to the named object.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		private IFieldEdit this[string key]
		{
			get
			{
				// A missing key returns null instead of throwing, which is what lets Include
				// detect duplicates.
				if (this.dictionary.ContainsKey(key))
				{
					return this.dictionary[key];
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the count of field edits.
		/// </summary>
		public int Count
		{
			get { return this.dictionary.Count; }
		}

		#endregion

		/// <summary>
		/// Sets the new <see cref="IFieldEdit"/> to the collection.
		/// </summary>
		/// <value>The fieldEdit.</value>
		public void Include(IFieldEdit fieldEdit)
		{
			// Edits are keyed by FieldKey. A second edit for the same field is ignored silently,
			// and the first one stays.
			if (fieldEdit != null && this[fieldEdit.FieldKey] == null)
			{
				dictionary.Add(fieldEdit.FieldKey, fieldEdit);
			}
		}

		#region IEnumerable<IFieldEdit> Members

		/// <summary>
		/// Gets the Dictionary enumerator.
		/// </summary>
		public IEnumerator<IFieldEdit> GetEnumerator()
		{

			foreach (KeyValuePair<string, IFieldEdit> kvp in this.dictionary)
			{
				yield return kvp.Value;
			}
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Gets the enumerator.
		/// </summary>
		/// <returns></returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Protected version for the finalizer.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				// During finalization the dictionary is left alone, because managed objects may
				// already have been collected.
				if (disposing)
				{//CleanUp
					if (this.dictionary != null)
					{
						this.dictionary.Clear();
						this.dictionary = null;
					}
				}
				this.disposed = true;
			}
		}
		#endregion
	}
}
