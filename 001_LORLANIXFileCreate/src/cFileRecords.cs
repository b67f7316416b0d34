/*
 * Collects a file's output lines in insertion order. The constructor is internal, so instances are
 * created only inside this assembly, and layouts fill them through Include.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.FileCreate
{
	public class cFileRecords : IEnumerable<string>
	{
		internal cFileRecords() { list = new List<string>(); }

		#region Properties
		public int Count => list.Count;

		#endregion

		public void Clear() { list.Clear(); }

		public void Include(string record) { list.Add(record); }

		#region IEnumerable<string> Implementation
		public IEnumerator<string> GetEnumerator() { return list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		#endregion

		#region Fields
		private List<string> list;
		#endregion
	}
}
