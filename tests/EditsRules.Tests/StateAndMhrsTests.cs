using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// State rules of the LOC and MADE families as their rule classes and factories give them, run on test doubles (Fake):
    /// each result must carry the key of the field whose state it sets.
    /// </summary>
    public class StateAndMhrsTests
    {
        /// <summary>A field edit holding the value at occurrence 1.</summary>
        private static IFieldEdit Edit(string value)
        {
            return Fake<IFieldEdit>.With(new Dictionary<string, object> { ["ValidateValue"] = value, ["OccurrenceNumber"] = 1 });
        }

        [Fact]
        public void LocRequestTransactionKeepsThePriorityStateApartFromTheLoanHospital()
        {
            // A request transaction (type C) enables the request priority FK2060507; the always-disabled loan hospital has its own key.
            IModule module = Fake<IModule>.With(new Dictionary<string, object> {
                ["Fields"] = Fake<IFields>.With(new Dictionary<string, object> { ["FK2060002"] = Fake<IField>.With(new Dictionary<string, object> { ["FieldEdit"] = Edit("C") }) }),
                ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object> {
                    ["RecordElement"] = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = 2014 }) }) });
            cStateResults results = new cStateResults();
            new LOC_TransactionType(module, false).Validate(1, results);
            Assert.Equal(new[] { eFieldEnabled.Enable }, results.Where(r => r.FieldKey == "FK2060507").Select(r => r.FieldEnabled).ToArray());
        }

        [Fact]
        public void MadeDadManitobaTypeAEmergencyArrivalDateStateSetsTheDateField()
        {
            // 2018, Manitoba, institution type A, entry code E: the arrival date state is for FK10604, not the time FK10605.
            IStateResult result = MADE_DAD_StateMethodFactory.Create(2018).MADE_ERArrivalDate("MB", Edit("E"), Edit("90001"), "A");
            Assert.Equal("FK10604", result.FieldKey);
        }
    }
}
