/*
 * GetValue runs the inner recode first and passes its result to the subclass's TransformValue, so
 * with inner recode A, GetValue(x) is TransformValue(A.GetValue(x)). A null or omitted inner
 * recode becomes a shared pass-through that returns its input unchanged.
 */
namespace LORLANIX.ClientInterfaces
{
    public abstract class MappingRecode : IMappingRecode
    {
        private static readonly IMappingRecode PassThrough = new PassThroughMappingRecode();
        private readonly IMappingRecode innerRecode;

        public MappingRecode() : this(PassThrough)
        {
        }

        public MappingRecode(IMappingRecode innerRecode)
        {
            this.innerRecode = innerRecode ?? PassThrough;
        }

        public string GetValue(string value)
        {
            return TransformValue(innerRecode.GetValue(value));
        }

        protected abstract string TransformValue(string value);

        private class PassThroughMappingRecode : IMappingRecode
        {
            public string GetValue(string value)
            {
                return value;
            }
        }
    }
}
