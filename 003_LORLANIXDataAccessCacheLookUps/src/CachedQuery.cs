/*
 * Carries one search against a cached lookup: the lookup, the date, the raw text and its words,
 * plus optional module, region, hospital and filter limits that callers set after construction.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class CachedQuery : ICachedQuery
	{
		public CachedQuery(LookUpId lookUpId, DateTime searchDate, string searchValue)
		{
			LookUpId = lookUpId;
			SearchDate = searchDate;
			SearchValue = searchValue;
			// Splits on spaces and drops empty entries, so "  ab  cd " gives ["ab","cd"] and a
			// null search value stays null.
			SearchValues = searchValue?.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
		}

		
		public LookUpId LookUpId { get; }

		public DateTime SearchDate { get; }

		public string SearchValue { get; }

		public string[] SearchValues { get; }

		public eModuleType? ModuleType { get; set; }

		public ISet<int> RegionLinks { get; set; }

		public int? RegionId { get; set; }

		public ISet<int> HospitalLinks { get; set; }

		public int? HospitalId { get; set; }

		public int? ListFilterId { get; set; }

		public ISet<string> FilterListFilter { get; set; }
	}
}
