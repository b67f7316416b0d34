/*
 * Gives every recode an inner recode and runs the chain inner-first: Execute passes its input
 * through InnerRecode before its own OnExecute. Stack links a new head above the receiver and
 * returns it. The abstract subclasses narrow OnExecute to a Transform hook that receives only the
 * parts of the parameters it needs, and they pass the returned string to input.Result.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes {
    public abstract class Recode : IRecode {
        /// <summary>
        /// Shared sentinel for "no recode"; constructors default InnerRecode to it, and the Empty
        /// checks compare against it by reference.
        /// </summary>
        public static readonly IRecode Empty = new EmptyRecode();

        [System.Diagnostics.DebuggerStepThrough]
        private class EmptyRecode : IRecode {
            int IRecode.Id => 0;
            string IRecode.Name => "Empty";
            string IRecode.Description => "Empty";
            IRecodeParameters IRecode.Execute(IRecodeParameters input) => input;
            void IRecode.Chain(IRecode innerRecode) { }
            /// <summary>
            /// Returns head without chaining it, so the first recode stacked onto Builder keeps
            /// Empty as its inner recode.
            /// </summary>
            IRecode IRecode.Stack(IRecode head) => head;
            void IRecode.SetRecodeId(int recodeId) { }
            public override string ToString() => "";
        }
        
        protected abstract IRecodeParameters OnExecute(IRecodeParameters input);

        public static IRecode Builder => Empty;
        public static bool IsNullOrEmpty(IRecode obj) => obj == null || obj == Empty;

        protected IRecode InnerRecode { get; private set; }

        protected Recode()
        {
            InnerRecode = Empty;
            Name = GetType().Name;
        }

        protected Recode(string name)
        {
            InnerRecode = Empty;
            Name = name;
        }

        protected Recode(IRecode innerRecode)
        {
            InnerRecode = innerRecode ?? Empty;
            Name = GetType().Name;
        }

        protected Recode(IRecode innerRecode, string name)
        {
            InnerRecode = innerRecode ?? Empty;
            Name = name;
        }

        public bool IsEmpty => this == Empty;
        public int Id { get; private set; }
        public virtual string Name { get; }
        public virtual string Description => Name;

        public IRecodeParameters Execute(IRecodeParameters input)
        {
            // For Builder.AddValueRecode(A).AddValueRecode(B), B.Execute first runs A, whose inner
            // Empty returns the input unchanged, so A transforms first and B sees A's result. An
            // HL7 input whose value is exactly two double quotes returns unchanged, skipping this
            // recode and every one beneath it.
            return input.IsHL7 && input.Value == "\"\"" ? input : OnExecute(InnerRecode.Execute(input));
        }

        void IRecode.Chain(IRecode other) => InnerRecode = other;

        IRecode IRecode.Stack(IRecode head)
        {
            // Chain overwrites head's single inner slot, so stacking the same head twice keeps
            // only the latest link.
            head.Chain(this);
            return head;
        }

        void IRecode.SetRecodeId(int recodeId) => Id = recodeId;

        public override string ToString()
        {
            var tail = InnerRecode != Empty ? " ==> " : "";
            var thisName = Name == Description ? Name : Name+": "+Description;
            // A (Id 1) under B (Id 2, Description "d") prints "(1:A) ==> (2:B: d)"; Empty prints
            // nothing, so the oldest link has no arrow.
            return $"{InnerRecode}{tail}({Id}:{thisName})";
        }
    }

    public abstract class ConstantRecode : Recode {
        protected ConstantRecode() {
        }

        protected ConstantRecode(string name) : base(name) {
        }

        protected abstract string Transform();

        protected override IRecodeParameters OnExecute(IRecodeParameters input) => input.Result(Transform());
    }

    public abstract class ValueRecode : Recode {
        protected ValueRecode() {
        }

        protected ValueRecode(string name) : base(name) {
        }

        protected abstract string Transform(string value);

        protected override IRecodeParameters OnExecute(IRecodeParameters input) => input.Result(Transform(input.Value));
    }

	public abstract class ElementRecode : Recode
	{
		protected ElementRecode()
		{
		}

		protected ElementRecode(string name) : base(name)
		{
		}

		protected abstract string Transform(ITransmission transmission, ILayout layout, ILayoutElement element, string value);

		protected override IRecodeParameters OnExecute(IRecodeParameters input) => input.Result(Transform(input.Transmission, input.Layout, input.Element, input.Value));
	}

	public abstract class RecordRecode : Recode
	{
		protected RecordRecode()
		{
		}

		protected RecordRecode(string name) : base(name)
		{
		}

		protected abstract string Transform(IWinRecsRecord record, ILayoutElement element, string value);

		protected override IRecodeParameters OnExecute(IRecodeParameters input) => input.Result(Transform(input.Record, input.Element, input.Value));
	}
}
