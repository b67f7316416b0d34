/*
 * Fluent helpers that wrap a delegate or constant in a recode from DelegatedRecodes and stack it
 * on top of the current chain. Each returns the new head, so calls can be strung together in the
 * order the recodes should run.
 */
using System;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeBuilderExtensions 
    {
        /// <summary>
        /// recode.Stack(other) makes the receiver other's inner recode and returns other, so the
        /// recode added last executes last.
        /// </summary>
        public static IRecode AddRecode(this IRecode recode, IRecode other) => recode.Stack(other);

        public static IRecode AddParameterRecode(this IRecode recode, string name, Func<IRecodeParameters, IRecodeParameters> transform) =>
            recode.AddRecode(DelegatedRecodes.Create(name, transform));

		public static IRecode AddRecordRecode(this IRecode recode, string functionDescription, Func<IWinRecsRecord, ILayoutElement, string, string> transform) =>
            recode.AddRecode(DelegatedRecodes.Create(functionDescription, transform));
        
		public static IRecode AddTransmissionRecode(this IRecode recode, string functionDescription, Func<ITransmission, ILayout, ILayoutElement, string, string> transmission) =>
			recode.AddRecode(DelegatedRecodes.Create(functionDescription, transmission));

		public static IRecode AddValueRecode(this IRecode recode, string functionDescription, Func<string, string> transform) =>
			recode.AddRecode(DelegatedRecodes.Create(functionDescription, transform));

        /// <summary>
        /// A value recode that may decline: a null or cRecStatus.Failure result hands the value on unchanged (RecodeMethodsOther).
        /// </summary>
        public static IRecode AppendValueRecode(this IRecode recode, string functionDescription, Func<string, string> transform) =>
            recode.AddValueRecode(functionDescription, value => transform(value) ?? value);

        public static IRecode AddConstantRecode(this IRecode recode, string name, string constantValue)
        {
            // The string is captured once; every Execute of the resulting recode returns it,
            // whatever the incoming value.
            var constant = constantValue;
            return recode.AddRecode(DelegatedRecodes.Create(name, () => constant));
        }

        /// <summary>
        /// Same as the string form, but the delegate is called on every execution, so it can
        /// produce a different value each time.
        /// </summary>
        public static IRecode AddConstantRecode(this IRecode recode, string name, Func<string> transform) =>
            recode.AddRecode(DelegatedRecodes.Create(name, transform));
    }
}
