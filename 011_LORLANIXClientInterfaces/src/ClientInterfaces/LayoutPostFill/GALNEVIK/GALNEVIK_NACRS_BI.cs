/*
 * Removes provider occurrences from a NACRS record after the layout fill. Occurrence 1 of FK31505
 * is kept only when the layout supplies a non-blank FK31505 value and the record's system value
 * for it is positive. Every FK30604 occurrence whose system value parses to zero is deleted.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Results;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
	public class GALNEVIK_NACRS_BI : LayoutPostFill
	{
		public GALNEVIK_NACRS_BI()
		{
		}

		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            DeleteConsultProvider(layout, record, transmission);
            DeleteProvider(record);
        }

        private void DeleteConsultProvider(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            ILayoutElement provLayout = layout.LayoutElements["FK31505"];
			string sonDesc = provLayout?.GetValue(transmission);
			if (sonDesc != null && !String.IsNullOrWhiteSpace(sonDesc) && cCommonMethods.ParseLong(record.GetSystemValue("FK31505", 1)) > 0)
                // Check the description field and see if it's OK to Leave this provider:
				return;

			record.DeleteOccurrence("FK31505", 1);
        }

        private void DeleteProvider(IWinRecsRecord record)
        {
            // Counting down from the last occurrence keeps the indices still to be visited valid
            // if deleting one shifts those after it.
            for (int i = record.GetOccurrenceCount("FK30604"); i >= 1; i--)
            {
	            if (cCommonMethods.ParseLong(record.GetSystemValue("FK30604", i)) == 0)
	            {
		            record.DeleteOccurrence("FK30604", i);
	            }
            }
        }
	}
}
