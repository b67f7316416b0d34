/*
 * Holds an in-memory catalogue: cServerNames is a list of cServerName entries, each with an access
 * ID, a name and its own cDatabaseNames list. Include on the server list returns the new entry so
 * the caller can fill its databases, and GetServer finds an entry by name. Disposal cascades from
 * the server list through each server to its database list, leaving the inner lists null, so
 * disposed objects cannot be used again.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.WinRecs.ReportSchedule
{
	#region cDatabaseNames

	internal class cDatabaseNames : IEnumerable<string>, IDisposable
	{
		private List<string> list;

		internal cDatabaseNames()
		{
			list = new List<string>();
		}

		private bool disposed;

		/// <summary>
		/// Passing false only marks the object disposed; the list is released only through
		/// Dispose().
		/// </summary>
		~cDatabaseNames()
		{
			Dispose(false);
		}

		public void Include(string name)
		{
			list.Add(name);
		}

		#region IEnumerable<string> Members

		public IEnumerator<string> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}
			if (disposing)
			{
				if (this.list != null)
				{
					this.list.Clear();
					this.list = null;
				}
			}
			this.disposed = true;
		}

		#endregion
	}

	#endregion

	#region cServerName

	internal class cServerName : IDisposable
	{
		internal cServerName(int accessID, string name)
		{
			this.AccessID = accessID;
			this.Name = name;
			this.DatabaseNames = new cDatabaseNames();
		}

		private bool disposed;

		~cServerName()
		{
			Dispose(false);
		}

		public int AccessID { get; private set; }

		public string Name { get; private set; }

		public cDatabaseNames DatabaseNames { get; private set; }

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}
			if (disposing)
			{
				if (this.DatabaseNames != null)
				{
					this.DatabaseNames.Dispose();
					this.DatabaseNames = null;
				}
			}
			this.disposed = true;
		}

		#endregion
	}

	#endregion

	#region cServerNames

	internal class cServerNames : IEnumerable<cServerName>, IDisposable
	{
		private List<cServerName> list;

		internal cServerNames()
		{
			list = new List<cServerName>();
		}

		private bool disposed;

		~cServerNames()
		{
			Dispose(false);
		}

		/// <summary>
		/// Existing names are not checked, so duplicates are possible and GetServer returns the
		/// first one added.
		/// </summary>
		public cServerName Include(int accessID, string name)
		{
			var temp = new cServerName(accessID, name);
			list.Add(temp);
			return temp;
		}

		public cServerName GetServer(string name)
		{
			// An empty name returns null without searching; a null name throws
			// NullReferenceException here.
			if (name.Length == 0)
			{
				return null;
			}
			foreach (var item in this)
			{
				// Comparison is ordinal and case-sensitive.
				if (item.Name == name)
				{
					return item;
				}
			}
			return null;
		}

		#region IEnumerable<cServerName> Members

		public IEnumerator<cServerName> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}
			if (disposing)
			{
				if (this.list != null)
				{
					// Each server is disposed, which disposes its database-name list, before the
					// list itself is dropped.
					foreach (var item in this.list)
					{
						item.Dispose();
					}
					this.list.Clear();
					this.list = null;
				}
			}
			this.disposed = true;
		}

		#endregion
	}

	#endregion
}
