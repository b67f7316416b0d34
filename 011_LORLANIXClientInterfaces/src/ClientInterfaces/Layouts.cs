/*
 * Holds every layout set by id and picks the layout and transmission for incoming data, returning
 * them as an InterchangeTransaction. Text that arrives without a layout id is tried against a
 * filtered, ordered list of batch-in layouts, and the first match wins. When a layout is given,
 * HL7 and batch-out layouts are accepted as they are; other layouts must match the transmission,
 * or the result carries LayoutSet.NotApplicable. An unknown id resolves to LayoutSet.NotFound.
 */
using System.Collections.Generic;
using System.Linq;

using CSharpFunctionalExtensions;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class Layouts
    {
        private readonly Dictionary<int, ILayoutSet> layoutObjects;
        private readonly List<ILayoutSet> discoverableLayouts;

        private readonly TransmissionFactory transmissionFactory;

        public Layouts(IEnumerable<ILayoutSet> layouts, TransmissionFactory transmissionFactory)
        {
            this.transmissionFactory = transmissionFactory;

            // ToDictionary throws if two layouts have the same LayoutId.
            layoutObjects = layouts.ToDictionary(l => l.LayoutId);

            // Discovery skips layouts flagged by IsJustPassCheckID, every layout that is not
            // batch-in, and the four select-visit and select-CPI types; those stay reachable by id
            // through layoutObjects. Sorting by DelimitCharacter in descending order puts empty
            // and null delimiters last, so layouts with a delimiter are tried first.
            discoverableLayouts = layouts
                .Where(v => !v.IsJustPassCheckID())
                .Where(v => v.LayoutType.IsBatchIn())
                .Where(v => v.LayoutType != LayoutType.FixedSelectVisitBI)
                .Where(v => v.LayoutType != LayoutType.DelimitSelectVisitBI)
                .Where(v => v.LayoutType != LayoutType.FixedSelectCPIBI)
                .Where(v => v.LayoutType != LayoutType.DelimitSelectCPIBI)
                .OrderByDescending(v => v.DelimitCharacter)
                .ToList();
        }

        public ILayoutSet GetLayout(int layoutId)
        {
            // TryGetValue leaves result null on a miss, so an unknown id maps to
            // LayoutSet.NotFound rather than null.
            layoutObjects.TryGetValue(layoutId, out ILayoutSet result);

            return result ?? LayoutSet.NotFound;
        }

        public InterchangeTransaction GetTransaction(TextBasedRawInputData rawInputData)
        {
            // FirstMatch builds a new transmission for each candidate, so each layout is tested
            // against data parsed for that layout; the winning pair is returned unchanged.
            Maybe<(ILayoutSet Layout, ITransmission transmission)> match = discoverableLayouts
                .FirstMatch(transmissionFactory, rawInputData);

            if (match.HasNoValue)
            {
                return InterchangeTransaction.Empty;
            }

            (ILayoutSet layout, ITransmission transmission) = match.Value;

            return new InterchangeTransaction(layout, transmission);
        }

        public InterchangeTransaction GetTransaction(int layoutID, TextBasedRawInputData rawInputData)
        {
            ILayoutSet layout = GetLayout(layoutID);

            if (layout == Layout.Empty)
            {
                return InterchangeTransaction.Empty;
            }

            ITransmission transmission = transmissionFactory.Create(layout, rawInputData);

            // HL7 and batch-out layouts skip IsMatch and are accepted as they are.
            if (IsHL7OrBatchOut(layout) || layout.IsMatch(transmission))
            {
                return new InterchangeTransaction(layout, transmission);
            }

            // On a mismatch, the parsed transmission is dropped and an unspecified one is built
            // from the raw input, paired with NotApplicable.
            ITransmission unspecified = Transmission.Unspecified(rawInputData);

            return new InterchangeTransaction(LayoutSet.NotApplicable, unspecified);
        }

        public InterchangeTransaction GetTransaction(int layoutID, ITransmission transmission)
        {
            ILayoutSet layout = GetLayout(layoutID);

            if (layout == Layout.Empty)
            {
                return InterchangeTransaction.Empty;
            }

            if (IsHL7OrBatchOut(layout) || layout.IsMatch(transmission))
            {
                return new InterchangeTransaction(layout, transmission);
            }

            // Unlike the raw-input overloads, this one keeps the caller's transmission even when
            // the layout does not apply.
            return new InterchangeTransaction(LayoutSet.NotApplicable, transmission);
        }

        public InterchangeTransaction GetTransaction(ILayoutSet layout, ITransmission transmission)
        {
            if (layout == Layout.Empty)
            {
                return InterchangeTransaction.Empty;
            }

            if (IsHL7OrBatchOut(layout) || layout.IsMatch(transmission))
            {
                return new InterchangeTransaction(layout, transmission);
            }

            return new InterchangeTransaction(LayoutSet.NotApplicable, transmission);
        }

        public InterchangeTransaction GetTransaction(int layoutID, WinRecsRecordRawInputData rawInputData)
        {
            ILayoutSet layout = GetLayout(layoutID);

            if (layout == Layout.Empty)
            {
                return InterchangeTransaction.Empty;
            }

            // This overload builds the transmission from the record input alone, without passing
            // the layout.
            ITransmission transmission = transmissionFactory.Create(rawInputData);
            
            if (IsHL7OrBatchOut(layout) || layout.IsMatch(transmission))
            {
                return new InterchangeTransaction(layout, transmission);
            }

            ITransmission unspecified = Transmission.Unspecified(rawInputData);

            return new InterchangeTransaction(LayoutSet.NotApplicable, unspecified);
        }

        private bool IsHL7OrBatchOut(ILayoutSet layout)
        {
            return layout.IsHL7 || layout.IsBatchOut;
        }
    }

    internal static class InterchangeLayoutsExtensions
    {
        /// <summary>
        /// Tries the layouts in list order and stops at the first one whose IsMatch accepts its
        /// transmission, so later layouts are never parsed. It returns None when nothing matches,
        /// including when the list is empty.
        /// </summary>
        public static Maybe<(ILayoutSet Layout, ITransmission transmission)> FirstMatch(
            this IEnumerable<ILayoutSet> layouts, TransmissionFactory transmissionFactory,
            TextBasedRawInputData rawInputData)
        {
            foreach (ILayoutSet layout in layouts)
            {
                ITransmission transmission = transmissionFactory.Create(layout, rawInputData);
                
                if (layout.IsMatch(transmission))
                {
                    return (layout, transmission);
                }
            }

            return Maybe<(ILayoutSet, ITransmission)>.None;
        }
    }
}
