using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// cCalcGrouperOutcomeScales (continuing-care outcome scales, run by ModuleGrouperCCRS) computing from the module's
    /// answers (the Validate value of each field's first occurrence).
    /// </summary>
    public class OutcomeScalesTests
    {
        private static IModule Module(eModuleID moduleID, Dictionary<string, string> answers)
        {
            var fields = new Dictionary<string, object>();
            foreach (var answer in answers)
            {
                IFieldElement element = Fake<IFieldElement>.With(new Dictionary<string, object> { { "Validate", answer.Value } });
                IFieldElements elements = Fake<IFieldElements>.With(new Dictionary<string, object> { { "1", element } });
                fields[answer.Key] = Fake<IField>.With(new Dictionary<string, object> { { "FieldElements", elements } });
            }
            IModuleElement moduleElement = Fake<IModuleElement>.With(new Dictionary<string, object> { { "ModuleID", moduleID } });
            return Fake<IModule>.With(new Dictionary<string, object> { { "ModuleElement", moduleElement }, { "Fields", Fake<IFields>.With(fields) } });
        }

        [Fact]
        public void AdlLongScale_SumsSelfPerformance_WithCode8ScoredAs4()
        {
            // Quarterly assessment (no pressure-ulcer score for this type, so no prior-quarter query).
            IModule module = Module(eModuleID.CurrentCCRS_09, new Dictionary<string, string>
            {
                { "FK201103", "2" }, { "FK201105", "3" }, { "FK201111", "8" }, { "FK201115", "0" },
                { "FK201117", "1" }, { "FK201119", "4" }, { "FK201121", "0" },
            });
            var scales = new cCalcGrouperOutcomeScales(module);

            scales.Execute(module);

            Assert.Equal("14", scales.ADL_Long);
            Assert.Equal("", scales.ABS);   // its items are not answered
        }
    }
}
