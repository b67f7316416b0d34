/*
 * Holds the rows of one lookup search, kept sorted by a comparison that defaults to
 * case-insensitive user description, and turns them into a DataTable. Rows can be merged in by
 * record id or filtered in place. The Add methods attach optional interface, hospital link and
 * region link rows, which supply three extra text values per row. MapToDataTable pairs the first
 * 100 sorted rows with those texts and passes them to a mapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class SearchResult
    {
        /// <summary>
        /// The constructor copies its input into this list, so sorting and filtering never change
        /// the caller's sequence.
        /// </summary>
        private readonly List<ICachedLookUpRow> lookUpRows;
        /// <summary>
        /// The side lists stay null until their Add method runs. A null list makes the matching
        /// ISearchResultRow value null and its Has flag false.
        /// </summary>
        private List<ICachedLookUpInterfaceRow> interfaceRows;
        private List<ICachedLookUpHospitalLinkRow> hospitalLinkRows;
        private List<ICachedLookUpRow> hospitalRows;
        private List<ICachedLookUpRegionLinkRow> regionLinkRows;
        private List<ICachedLookUpRow> regionRows;
        private Comparison<ICachedLookUpRow> sorter;

        public SearchResult(ICachedLookUpRow lookUpRow) : this(new[] { lookUpRow }) { }
        public SearchResult(IEnumerable<ICachedLookUpRow> lookUpRows) : this(lookUpRows, DescriptionSorter()) { }
        public SearchResult(IEnumerable<ICachedLookUpRow> lookUpRows, Comparison<ICachedLookUpRow> sorter)
        {
            SearchType = 0;
            this.lookUpRows = new List<ICachedLookUpRow>(lookUpRows);
            this.sorter = sorter;
            Sort();
        }

        public SearchType SearchType { get; set; }

        public int Count => lookUpRows.Count;

        public IList<ICachedLookUpRow> LookUpRows => lookUpRows;

        public Comparison<ICachedLookUpRow> Sorter => sorter;

        public void Union(SearchResult other)
        {
            Union(other.LookUpRows);
        }

        public void Union(IEnumerable<ICachedLookUpRow> rows)
        {
            // Except skips incoming rows whose RecordId is already present and also removes
            // duplicates within the incoming rows. For example, merging 1, 2, 2 into 2, 3 adds
            // only 1. The list is then sorted again.
            var lookUps = rows.Except(lookUpRows, new LookUpRowEqualityComparer()).ToArray();
            lookUpRows.AddRange(lookUps);
            Sort();
        }

        /// <summary>
        /// Each Add call replaces any earlier list rather than appending to it.
        /// </summary>
        public void AddInterfaceInRows(IEnumerable<ICachedLookUpInterfaceRow> interfaceRows)
        {
            this.interfaceRows = new List<ICachedLookUpInterfaceRow>(interfaceRows);
        }
        /// <summary>
        /// GetHospitalLinkValues returns null unless both lists have been set.
        /// </summary>
        public void AddHospitalLinkRows(IEnumerable<ICachedLookUpHospitalLinkRow> hospitalLinkRows, IEnumerable<ICachedLookUpRow> hospitalRows)
        {
            this.hospitalLinkRows = new List<ICachedLookUpHospitalLinkRow>(hospitalLinkRows);
            this.hospitalRows = new List<ICachedLookUpRow>(hospitalRows);
        }
        public void AddRegionLinkRows(IEnumerable<ICachedLookUpRegionLinkRow> regionLinkRows, IEnumerable<ICachedLookUpRow> regionRows)
        {
            this.regionLinkRows = new List<ICachedLookUpRegionLinkRow>(regionLinkRows);
            this.regionRows = new List<ICachedLookUpRow>(regionRows);
        }

        /// <summary>
        /// Keeps only the rows for which the predicate is true; RemoveAll keeps the sort order.
        /// </summary>
        public void Filter(Predicate<ICachedLookUpRow> filter)
        {
            lookUpRows.RemoveAll(r => !filter(r));
        }

        /// <summary>
        /// Every row is cast to T first, so all rows must be of type T.
        /// </summary>
        public void Filter<T>(Predicate<T> filter) where T : ICachedLookUpRow
        {
            lookUpRows.RemoveAll(r => !filter((T)r));
        }

        public DataTable MapToDataTable()
        {
            var mapper = new LookUpDataTableMapper();

            return mapper.Map(SearchResultRows());
        }


        /// <summary>
        /// As an iterator, this runs only when the mapper enumerates it. Each side list is built
        /// once, then searched linearly by record id for each of the first takeCount rows.
        /// </summary>
        private IEnumerable<ISearchResultRow> SearchResultRows(int takeCount = 100)
        {
            var interfaceInValues = GetInterfaceInValues();
            var hospitalLinkValues = GetHospitalLinkValues();
            var regionLinkValues = GetRegionLinkValues();

            // for performance sake, we're going to limit this to 100 rows/results
            foreach (var each in LookUpRows.Take(takeCount))
            {
                // For record 42 with interface codes A and B attached, this gives "A, B". With no
                // interface rows attached it gives null, and with rows attached but none for
                // record 42 it gives "".
                var interfaceIn = interfaceInValues == null ? null : interfaceInValues.FirstOrDefault(i => i.Item1 == each.RecordId)?.Item2 ?? "";
                var hospitalLink = hospitalLinkValues == null ? null : hospitalLinkValues.FirstOrDefault(h => h.Item1 == each.RecordId)?.Item2 ?? "";
                var regionLink = regionLinkValues == null ? null : regionLinkValues.FirstOrDefault(h => h.Item1 == each.RecordId)?.Item2 ?? "";

                var row = new SearchResultRow(each, interfaceIn, hospitalLink, regionLink);
                
                yield return row;
            }
        }

        private List<Tuple<int, string>> GetInterfaceInValues()
        {
            if (interfaceRows == null)
            {
                return null;
            }

            // Groups interface codes by record id and joins each group with a comma and a space;
            // codes X and Y on record 5 become (5, "X, Y").
            var q = from k in interfaceRows
                    group k.InterfaceCode by k.RecordId into g
                    select g;

            return q.ToArray().Select(g => new Tuple<int, string>(g.Key, string.Join(", ", g))).ToArray().ToList<Tuple<int, string>>();
        }

        private List<Tuple<int, string>> GetHospitalLinkValues()
        {
            if(hospitalLinkRows == null || hospitalRows == null)
            {
                return null;
            }

            // The inner join resolves each HospitalLink to the hospital row with that RecordId and
            // takes that row's UserCode. Links with no matching hospital row drop out. The codes
            // are then grouped and joined per linked record id.
            var q = from h2 in
                        from l in hospitalLinkRows
                        join h in hospitalRows on l.HospitalLink equals h.RecordId
                        select new { RecordId = l.RecordId, UserCode = h.UserCode }
                    group h2.UserCode by h2.RecordId into g
                    select g;

            return q.ToArray().Select(g => new Tuple<int, string>(g.Key, string.Join(", ", g))).ToArray().ToList<Tuple<int, string>>();
        }

        private List<Tuple<int, string>> GetRegionLinkValues()
        {
            if (regionLinkRows == null || regionRows == null)
            {
                return null;
            }

            // Same join, group and join steps as for hospitals, resolving RegionLink against the
            // region rows by RecordId.
            var q = from k2 in
                        from l in regionLinkRows
                        join r in regionRows on l.RegionLink equals r.RecordId
                        select new { RecordId = l.RecordId, UserCode = r.UserCode }
                    group k2.UserCode by k2.RecordId into g
                    select g;

            return q.ToArray().Select(g => new Tuple<int, string>(g.Key, string.Join(", ", g))).ToArray().ToList<Tuple<int,string>>();
        }

        /// <summary>
        /// Compares UserDescription ordinally and ignores case; StringComparer puts a null before
        /// any string. List.Sort is not stable, so rows whose descriptions tie, such as "apple" and
        /// "Apple", have no fixed order.
        /// </summary>
        public static Comparison<ICachedLookUpRow> DescriptionSorter()
        {
            var x = StringComparer.OrdinalIgnoreCase;
            return (x1, x2) => x.Compare(x1.UserDescription, x2.UserDescription);
        }

        private void Sort(Comparison<ICachedLookUpRow> sorter)
        {
            lookUpRows.Sort(sorter);
        }

        private void Sort()
        {
            Sort(sorter);
        }

        private class SearchResultRow : ISearchResultRow
        {
            public SearchResultRow(ICachedLookUpRow lookUpRow, string interfaceIn, string hospitalLink, string regionLink)
            {
                LookUpRow = lookUpRow;
                InterfaceIn = interfaceIn;
                HospitalLink = hospitalLink;
                RegionLink = regionLink;
            }

            public ICachedLookUpRow LookUpRow { get; }

            /// <summary>
            /// The Has flags are also true for "", so they show whether the side data was attached,
            /// not whether this row has a value.
            /// </summary>
            public bool HasInterfaceIn => InterfaceIn != null;

            public string InterfaceIn { get; }

            public bool HasHospitalLink => HospitalLink != null;

            public string HospitalLink { get; }

            public bool HasRegionLink => RegionLink != null;

            public string RegionLink { get; }
        }

        private class LookUpRowEqualityComparer : IEqualityComparer<ICachedLookUpRow>
        {
            /// <summary>
            /// Rows are equal when their RecordIds match, two nulls count as equal, and a null
            /// hashes to 0.
            /// </summary>
            public bool Equals(ICachedLookUpRow x, ICachedLookUpRow y) => x?.RecordId == y?.RecordId;

            public int GetHashCode(ICachedLookUpRow obj) => obj?.RecordId.GetHashCode() ?? 0;
        }
    }
}
