using System.Linq;
using LORLANIX.WinRecs;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The code finder's output file as the record's import reads it (cParseCodeFinder): each COD line starts a
    /// code, its attribute lines fill it, and the codes come back in file order with their type.
    /// </summary>
    public class CodeFinderParseTests
    {
        [Fact]
        public void Code_finder_file_gives_its_diagnoses_and_interventions_in_file_order()
        {
            c3MCodes codes = cParseCodeFinder.Execute(new[]
            {
                "COD:T.A00", "TY:M", "PRFX:5",
                "COD:TM.B20", "TY:1",
                "COD:CCI.1AA50", "ST:A", "LO:L",
            });

            var list = codes.ToList();
            Assert.Equal(new[] { e3MCodeType.Diagnosis, e3MCodeType.Diagnosis, e3MCodeType.Intervention }, list.Select(z => z.CodeType).ToArray());
            Assert.Equal("A00", list[0][eTag3M.COD_T]);
            Assert.Equal("M", list[0][eTag3M.TY]);
            Assert.Equal("5", list[0][eTag3M.PRFX]);
            Assert.Equal("B20", list[1][eTag3M.COD_T]);   // "COD:TM." reads as a diagnosis code
            Assert.Equal("1AA50", list[2][eTag3M.COD_CCI]);
            Assert.Equal("A", list[2][eTag3M.ST]);
            Assert.Equal("L", list[2][eTag3M.LO]);
            Assert.Equal(1, codes.CountIntervention);
        }

        [Fact]
        public void A_blank_intervention_before_any_real_one_is_dropped_but_kept_after_one()
        {
            c3MCodes codes = cParseCodeFinder.Execute(new[] { "COD:CCI.", "COD:CCI.1AA50", "COD:CCI." });

            Assert.Equal(new[] { "1AA50", "" }, codes.Select(z => z[eTag3M.COD_CCI]).ToArray());
        }
    }
}
