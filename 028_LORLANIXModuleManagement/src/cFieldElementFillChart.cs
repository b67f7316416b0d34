/*
 * Fills a chart field's value slots from its System value. Display, Validate and InterfaceOut get
 * the System value unchanged, while Entry gets it formatted by cCommonMethods.FormatChartMask with
 * the ChartMask profile element from the record's profile links. For ChartDescription fields,
 * Description is also filled from cGetChartDescription using the record's region and hospital
 * links.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillChart : IFieldElementFill
    {
        internal cFieldElementFillChart(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public void Fill(IFieldElement fieldElement)
        {
            string formattedValue = FormatValue(fieldElement, fieldElement[eFieldValueKey.System]);

            fieldElement[eFieldValueKey.Display] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.Entry] = formattedValue;
            fieldElement[eFieldValueKey.Validate] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.System];

            // ChartText fields, the other type the factory routes here, leave Description as it
            // was.
            if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.ChartDescription)
            {
                fieldElement[eFieldValueKey.Description] = cGetChartDescription.Execute(fieldElement[eFieldValueKey.System],
                   fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.RegionLinks,
                   fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.HospitalLinks);
            }
        }

        /// <summary>
        /// The mask is looked up through CoreControlDetail.Profile on every call, keyed by the
        /// module's profile element links.
        /// </summary>
        private string FormatValue(IFieldElement fieldElement, string value)
        {
            return cCommonMethods.FormatChartMask(value, CoreControlDetail.Profile.GetProfileElement(fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask));
        }
    }
}
