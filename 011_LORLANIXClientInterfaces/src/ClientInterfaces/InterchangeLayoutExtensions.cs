/*
 * Finds the layout element that holds the institution number, as an extension method on a layout
 * set. It searches the visit layout's elements for those whose source key equals the layout's
 * InstitutionPosition. It breaks ties using the first key set, and it returns null when nothing
 * fits.
 */
using System.Linq;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces
{
    public static class InterchangeLayoutExtensions
    {
        public static ILayoutElement FindInstitutionElement(this ILayoutSet layout)
        {
            var groupLayout = layout.VisitLayout;
            var instPosition = layout.InstitutionPosition;

            var results = groupLayout.LayoutElements.Where(e => e.Source.Key == instPosition);
            ILayoutElement institutionElement = null;

            // Example: if two elements both have source key 4, the method leaves this branch. It
            // then returns the first of them whose WinRecs target FieldKey is listed in key set 1.
            // If neither is listed, it returns null.
            if (results.Count() == 1)
            {
                institutionElement = results.Single();
            }
            else if (results.Count() > 1)
            {
                var keyFields = groupLayout.LayoutElements.KeyFields.GetLayoutKeySet(1).ToList();

                // Elements whose target is not a WinRecsMappingTarget are dropped before the key
                // comparison, so their FieldKey is never read.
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
