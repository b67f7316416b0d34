using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.DataAccess.Cache.LookUps;
using Xunit;

public class LookUpCacheTests
{
    /// <summary>Fills LU_LookUps from memory through the code's CachedTableLoader&lt;T&gt;; other tables stay empty.</summary>
    private class MemoryLoader : CachedTableLoader
    {
        private readonly Dictionary<Type, object[][]> rows;

        public MemoryLoader(Dictionary<Type, object[][]> rows)
        {
            this.rows = rows;
        }

        public override void Load<T>(T table)
        {
            new TableLoader<T>(rows.TryGetValue(typeof(T), out var values) ? values : new object[0][]).Load(table);
        }

        private class TableLoader<T> : CachedTableLoader<T> where T : ICachedTable
        {
            private readonly object[][] values;

            public TableLoader(object[][] values)
            {
                this.values = values;
            }

            protected override IEnumerable<object[]> GetValues() => values;
        }
    }

    private static object[] LookUp(int recordId, string code, string description, int lookUpId, DateTime validTo)
    {
        // RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription,
        // LookUpNote, ValidFrom, ValidTo, InterfaceOut, LookUpID
        return new object[] { recordId, 0, 0, "", code, code, description, description, DBNull.Value,
            new DateTime(2000, 1, 1), validTo, code, lookUpId };
    }

    [Fact]
    public void Find_UsesTheLookUpIdIndexAndDateAndSearchStages()
    {
        var open = new DateTime(2099, 12, 31);
        var cache = new CachedLookUps(new MemoryLoader(new Dictionary<Type, object[][]>
        {
            [typeof(MainLookUpTable)] = new[]
            {
                LookUp(1, "AB1", "Fever", 5, open),
                LookUp(2, "AB9", "Fever, high", 5, open),
                LookUp(3, "AB1", "Other list", 6, open),
                LookUp(4, "AB7", "Fever, expired", 5, new DateTime(2010, 1, 1)),
            }
        }));
        var lookUpId = new LookUpId(5, "LU_LookUps", "LU_LookUp_RegionLink", "LU_LookUp_HospitalLink", "LU_LookUp_Interchange", "");
        var date = new DateTime(2024, 6, 1);

        var byCode = cache.Find(new CachedQuery(lookUpId, date, "AB1"));
        Assert.Equal(new[] { 1 }, byCode.LookUpRows.Select(r => r.RecordId));

        var byDescription = cache.Find(new CachedQuery(lookUpId, date, "fever"));
        Assert.Equal(new[] { 1, 2 }, byDescription.LookUpRows.Select(r => r.RecordId));
        Assert.Equal(SearchType.Description, byDescription.SearchType);

        Assert.Equal("Other list", cache.FindByKey(new RecordIdCachedQuery(lookUpId, 3)).UserDescription);
    }
}
