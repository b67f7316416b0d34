/*
 * Adapts plain delegates into IRecode instances. Each Create overload picks a private subclass by
 * the delegate's shape. That subclass stores the delegate and calls it from the Transform or
 * OnExecute hook its base class defines. The base class decides which parts of the recode
 * parameters reach the delegate: a Func<string, string> sees only the value, while the
 * four-argument form also gets the transmission, layout and element. RecodeBuilderExtensions
 * routes its Add methods through these overloads.
 */
using System;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class DelegatedRecodes
    {
        /// <summary>
        /// A zero-argument lambda binds here, which is how AddConstantRecode wraps its string; the
        /// delegate is called on each Execute, not once at creation.
        /// </summary>
        public static IRecode Create(string name, Func<string> recode) => new DelegatedConstandRecode(name, recode);
		public static IRecode Create(string name, Func<string, string> recode) => new DelegatedValueRecode(name, recode);
		public static IRecode Create(string name, Func<string, string> method, IRecode innerRecode) => new DelegatedValueRecode(name, method);
		public static IRecode Create(string name, Func<ITransmission, ILayout, ILayoutElement, string, string> recode) => new DelegatedTransmissionRecode(name, recode);
		public static IRecode Create(string name, Func<IWinRecsRecord, ILayoutElement, string, string> recode) => new DelegatedRecordRecode(name, recode);
		/// <summary>
		/// The delegate receives and returns the whole parameter object, so it sets the result
		/// itself rather than through a Transform hook and input.Result.
		/// </summary>
		public static IRecode Create(string name, Func<IRecodeParameters, IRecodeParameters> recode) => new DelegatedRecode(name, recode);

        private class DelegatedRecode : Recode
        {
            private readonly Func<IRecodeParameters, IRecodeParameters> recode;

            public DelegatedRecode(string name, Func<IRecodeParameters, IRecodeParameters> recode) : base(name)
            {
                this.recode = recode;
            }
            
            protected override IRecodeParameters OnExecute(IRecodeParameters input) => this.recode(input);
        }

        private class DelegatedConstandRecode : ConstantRecode
        {
            private readonly Func<string> recode;

            public DelegatedConstandRecode(string name, Func<string> recode) : base(name)
            {
                this.recode = recode;
            }

            /// <summary>
            /// Called on every Execute, with no access to the incoming value.
            /// </summary>
            protected override string Transform() => this.recode();
        }

		private class DelegatedValueRecode : ValueRecode
        {
            private readonly Func<string, string> recode;

            public DelegatedValueRecode(string name, Func<string, string> recode) : base(name)
            {
                this.recode = recode;
            }

            protected override string Transform(string value) => this.recode(value);
        }

		private class DelegatedTransmissionRecode : ElementRecode
		{
			private readonly Func<ITransmission, ILayout, ILayoutElement, string, string> recode;
			public DelegatedTransmissionRecode(string name, Func<ITransmission, ILayout, ILayoutElement, string, string> recode) : base(name)
            {
                this.recode = recode;
            }

			/// <summary>
			/// Forwards the four values ElementRecode pulls from the parameters, unchanged and in
			/// the same order.
			/// </summary>
			protected override string Transform(ITransmission transmission, ILayout layout, ILayoutElement element, string value) => this.recode(transmission, layout, element, value);
		}

		private class DelegatedRecordRecode : RecordRecode
		{
			private readonly Func<IWinRecsRecord, ILayoutElement, string, string> recode;
			public DelegatedRecordRecode(string name, Func<IWinRecsRecord, ILayoutElement, string, string> recode) : base(name)
            {
                this.recode = recode;
            }

			protected override string Transform(IWinRecsRecord record, ILayoutElement element, string value) => this.recode(record, element, value);
		}
    }
}
