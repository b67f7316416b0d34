/*
 * Matches layouts by OCAN assessment type. The type is read from the first delimited field of the
 * transmission and compared case-insensitively against names each subclass supplies. Subclasses
 * differ only in their accepted names, and a layout matches when any one of them equals the
 * incoming value.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    abstract class LayoutTypeCheckOcan : ILayoutTypeCheck
    {
        private readonly MappingSource ocanTypeSource;

        protected LayoutTypeCheckOcan()
        {
            // Key 1 with field index 1, which is the first delimited field; the delimited source
            // trims the value and yields "" when that field is absent.
            this.ocanTypeSource = MappingSource.Delimitted(1, "", 1);
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            var ocanType = this.GetOcanType(transmission);
            return this.IsOcanTypeMatch(ocanType);
        }

        protected abstract string[] OcanType { get; }

        private bool IsOcanTypeMatch(string incomingOcanType)
        {
            // String.Compare with ignoreCase true, so "core" matches "Core"; a null incoming value
            // matches none of the non-null names.
            return this.OcanType.Any(t => String.Compare(t, incomingOcanType, true) == 0);
        }

        private string GetOcanType(ITransmission transmission)
        {
            var result = transmission.GetValue(this.ocanTypeSource);
            return result;
        }
    }

    class LayoutTypeCheckOcanCore : LayoutTypeCheckOcan
    {
        protected override string[] OcanType => new[] {"Core OCAN", "Core"};
    }

    class LayoutTypeCheckOcanSelf : LayoutTypeCheckOcan
    {
        protected override string[] OcanType => new[] {"Core + Self OCAN", "Self"};
    }

    class LayoutTypeCheckOcanFull : LayoutTypeCheckOcan
    {
        protected override string[] OcanType => new[] {"Full OCAN", "Full"};
    }
}
