using System;
using System.Collections.Generic;

namespace LORLANIX.WinRecs.ReportSchedule
{
	/// <summary>
	/// The parameters of a cCommand, in the order they were included.
	/// </summary>
	public class cParameters : IParameters
	{
		private readonly List<IParameter> list = new List<IParameter>();

		public void Include(IParameter parameter)
		{
			list.Add(parameter);
		}

		public IEnumerator<IParameter> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public void Dispose()
		{
			list.Clear();
		}
	}
}
