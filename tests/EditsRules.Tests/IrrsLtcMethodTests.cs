using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Proxies;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// IRRS long-term-care edit methods as Irrs_LTC_Edit gets them (IRRS_LTC_EditMethodFactory for the record's fiscal year),
    /// run on test doubles (Fake); messages go into 009's cMessages, whose texts come from the test database's message master.
    /// </summary>
    public class IrrsLtcMethodTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static IrrsLtcMethodTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
        }

        /// <summary>A module double over a Fake whose GetFieldElement answers each field key and occurrence from that field's own elements.</summary>
        private sealed class ModuleByOccurrence : RealProxy
        {
            private readonly IModule inner;

            private ModuleByOccurrence(IModule inner) : base(typeof(IModule)) { this.inner = inner; }

            public static IModule Over(IModule inner) => (IModule)new ModuleByOccurrence(inner).GetTransparentProxy();

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                object result = call.MethodName == "GetFieldElement"
                    ? inner.Fields[(string)call.Args[0]].FieldElements[(int)call.Args[1]]
                    : call.MethodBase.Invoke(inner, call.Args);
                return new System.Runtime.Remoting.Messaging.ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Theory]
        [InlineData(2)]
        [InlineData(0)]
        public void IrrsDiseaseCodeRuleChecksTheOccurrenceItIsGiven(int occurrence)
        {
            // Disease code I2aa takes 1 to 3: occurrence 1 holds a valid 1, occurrence 2 an invalid 7. Asked for occurrence 2, or
            // for all of them (0), the rule reaches the 7.
            IFieldDetail detail = Fake<IFieldDetail>.With(new Dictionary<string, object> { ["FieldKey"] = "FK702154", ["CIHI_ID"] = "I2aa", ["CIHI_Header"] = "I2aa: " });
            IFieldElement first = Fake<IFieldElement>.With(new Dictionary<string, object> { ["FieldDetail"] = detail, ["ValidateValue"] = "1", ["OccurrenceNumber"] = 1 });
            IFieldElement second = Fake<IFieldElement>.With(new Dictionary<string, object> { ["FieldDetail"] = detail, ["ValidateValue"] = "7", ["OccurrenceNumber"] = 2 });
            IFieldElements elements = Fake<IFieldElements>.With(new Dictionary<string, object> { ["1"] = first, ["2"] = second,
                                                                                                  ["GetEnumerator"] = ((IEnumerable<IFieldElement>)new[] { first, second }).GetEnumerator() });
            IFields fields = Fake<IFields>.With(new Dictionary<string, object> { ["FieldExists:FK702154"] = true, ["FK702154"] = Fake<IField>.With(new Dictionary<string, object> { ["FieldElements"] = elements }) });
            IModule module = ModuleByOccurrence.Over(Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = fields }));
            cMessages messages = new cMessages();
            IRRS_LTC_EditMethodFactory.Create(2024).DiseaseCode_I2aa_ValidValues(messages, module, occurrence);
            Assert.Contains(messages, m => m.MessageKey == "IRRS_1_Thru_3_I2aa");
        }
    }
}
