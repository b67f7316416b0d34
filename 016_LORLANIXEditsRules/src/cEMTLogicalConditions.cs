using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Conditions are keyed by KeyCode; enumeration follows the dictionary, not a promised
	/// insertion order.
	/// </summary>
	internal class cEMTLogicalConditions : ILogicalConditions
	{
		private Dictionary<string, ILogicalCondition> dictionary = null;
		private bool disposed;




		public cEMTLogicalConditions()
		{
			this.dictionary = new Dictionary<string, ILogicalCondition>();
		}



		#region Destructors

		~cEMTLogicalConditions()
		{
			Dispose(false);
		}

		#endregion


		#region ILogicalConditions Members

		/// <summary>
		/// The number of logical conditions in this collection
		/// </summary>
		public int Count
		{
			get { return dictionary.Values.Count; }
		}

		/// <summary>
		/// Returns a logical condition based on it's comparison key
		/// </summary>
		/// <param name="key">The key by which to look up the logical condition</param>
		/// <returns>A logical condition object from this collection.</returns>
		public ILogicalCondition this[string key]
		{
			// Returns null rather than throwing for an unknown key.
			get { return dictionary.ContainsKey(key) ? dictionary[key] : null; }
		}



		/// <summary>
		/// Include a logical condition in this collection 
		/// </summary>
		/// <param name="engineRule">The logical condition to insert.</param>
		public void Include(ILogicalCondition engineRule)
		{
			// A second condition with an existing KeyCode is ignored silently, so the first one
			// kept stays in force.
			if (!dictionary.ContainsKey(engineRule.KeyCode))
				dictionary.Add(engineRule.KeyCode, engineRule);
		}



		#endregion
		#region IEnumerable Interface Members

		/// <summary>
		/// IEnumerable implementation, returns the default enumerator.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<ILogicalCondition> GetEnumerator()
		{
			foreach (KeyValuePair<string, ILogicalCondition> kv in dictionary)
				yield return kv.Value;
		}

		/// <summary>
		/// IEnumerable implementation, returns the default enumerator.
		/// </summary>
		/// <returns></returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
		#region IDisposable Interface Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				if (dictionary != null)
				{
					dictionary.Clear();
					dictionary = null;
				}
			}

			disposed = true;
		}

		#endregion
	}
}
