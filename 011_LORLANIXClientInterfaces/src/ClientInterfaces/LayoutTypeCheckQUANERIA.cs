/*
 * Matches a layout to a transmission in two stages. First, every discovery condition on the layout
 * must accept the transmission's value for that condition's index key. Then the standard
 * institution check must also pass. Condition values are read only from the visit layout, trimmed,
 * and passed as null when the element is absent.
 */
using LORLANIX.ClientInterfaces.LayoutConditions;
using System;
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutTypeCheckQUANERIA : ILayoutTypeCheck
    {
        /// <summary>
        /// The module type finder.
        /// </summary>
        private readonly IModuleTypeFinder moduleTypeFinder;

        public LayoutTypeCheckQUANERIA(IModuleTypeFinder moduleTypeFinder)
        {
            this.moduleTypeFinder = moduleTypeFinder;
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            // The conditions run before the institution check, so a failing condition returns
            // false without creating or running the institution check.
            if (Check(layout, transmission) == false)
            {
                return false;
            }

            // A new institution check is built on every match call, using the finder given to this
            // object.
            var check = new LayoutTypeCheckInstitution(moduleTypeFinder);

            return check.IsMatch(layout, transmission);
        }

        private bool Check(ILayoutSet _layout, ITransmission transmission)
        {
            // An empty layout or a null condition collection throws instead of returning false, so
            // callers must pass a loaded layout.
            if (_layout == Layout.Empty)
            {
                throw new NullReferenceException("_mapping.Layout");
            }

            if (_layout.DiscoveryConditions == null)
            {
                throw new NullReferenceException("_mapping.Layout.DiscoveryConditions");
            }

            // All returns true for an empty collection. A layout with no discovery conditions is
            // therefore decided only by the institution check.
            return _layout.DiscoveryConditions.All(c => CheckCondition(_layout, c, transmission));
        }

        private bool CheckCondition(ILayoutSet _layout, ILayoutCondition condition, ITransmission transmission)
        {
            var tInput = GetTransmissionValue(_layout, transmission, condition.IndexKey);
            return condition.Evaluate(tInput);
        }

        private LayoutConditionInputValue GetTransmissionValue(ILayoutSet _layout, ITransmission transmission, string indexKey)
        {
            // Do not change this to use the chart layout since that may not contain the InstitutionInterchange element
            var element = _layout.VisitLayout.LayoutElements[indexKey];

            // An index key with no element in the visit layout gives the condition a null input,
            // not an empty string. How that is scored is up to the condition's Evaluate.
            if (element == null)
            {
                return new LayoutConditionInputValue((string)null);
            }

            return new LayoutConditionInputValue(element.GetValue(transmission)?.Trim());
        }

        private static ILayoutElement GetInstitutionElement(ILayoutSet layout)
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
                    .Where(e => keyFields.Any(k => k.IndexOrFieldKey == e.Target.FieldKey))
                    .Select(e => e.Element)
                    .FirstOrDefault();
            }

            return institutionElement;
        }
    }
}
