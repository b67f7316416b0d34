/*
 * Shared helpers for layout checks that locate the institution-number element in a layout set's
 * visit layout and read its value from a transmission. TryGetInsitutionNumber depends on
 * GetInstitutionElement, so both share the same tie-break on key set 1.
 */
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces
{
    internal static class LayoutTypeCheckMethods
    {
        /// <summary>
        /// The out value is null whenever this returns false. When it returns true, the value is
        /// whatever the transmission gives for the element's source, which may be empty.
        /// </summary>
        public static bool TryGetInsitutionNumber(ITransmission transmission, ILayoutSet layout, out string institutionNumber)
        {
            institutionNumber = null;

            var instPosition = GetInstitutionElement(layout);

            if (instPosition == null)
            {
                return false;
            }

            institutionNumber = transmission.GetValue(instPosition.Source);

            return true;
        }

        /// <summary>
        /// This uses the same selection as InterchangeLayoutExtensions.FindInstitutionElement: one
        /// source-key match wins outright. With several matches, the first whose WinRecs target
        /// FieldKey is in key set 1 wins. With no match, the result is null.
        /// </summary>
        public static ILayoutElement GetInstitutionElement(ILayoutSet layout)
        {
            var groupLayout = layout.VisitLayout;
            var instPosition = layout.InstitutionPosition;

            var results = groupLayout.LayoutElements.Where(e => e.Source.Key == instPosition);
            ILayoutElement institutionElement = null;

            if (results.Count() == 1)
            {
                institutionElement = results.Single();
            }
            else if (results.Count() > 1)
            {
                var keyFields = groupLayout.LayoutElements.KeyFields.GetLayoutKeySet(1).ToList();

                institutionElement = results
                    .Select(e => new { Element = e, Target = e.Target as MappingTarget.WinRecsMappingTarget })
                    .Where(e => e.Target != null && keyFields.Any(k => k.IndexOrFieldKey == e.Target.FieldKey))
                    .Select(e => e.Element)
                    .FirstOrDefault();
            }

            return institutionElement;
        }
    }
}
