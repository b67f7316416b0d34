/*
 * Keeps a list of allowed link IDs and answers whether a link is permitted. A link of 0, or an
 * empty list, permits everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class cEMTRegionalLinks : IEMTProfileLinks
	{
		private List<long> list;
		private bool disposed;




		public cEMTRegionalLinks()
		{
			list = new List<long>();
		}


		#region Destructors
		~cEMTRegionalLinks()
		{
			Dispose(false);
		}
		#endregion


		#region IEMTProfileLinks Interface

		public void Include(long link)
		{
			// Zero and negative links are never stored; repeated positive links are stored again.
			if (link > 0)
				list.Add(link);
		}

		public bool IsValidLink(long link)
		{
			// For example, with an empty list IsValidLink(7) is true. With the list {3},
			// IsValidLink(7) is false and IsValidLink(0) is true.
			if (link == 0 || list == null || list.Count == 0)
				return true;

			return list.Contains(link);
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
				if (list != null)
				{
					list.Clear();
					list = null;
				}
			}

			disposed = true;
		}

		#endregion
	}
}
