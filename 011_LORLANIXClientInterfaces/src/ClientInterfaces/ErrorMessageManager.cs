/*
 * Builds one line of text that shows, for each key set of a layout, each key field's comment and
 * the value the transmission holds for that field, so a message can name the record it concerns.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
	public static class ErrorMessageManager
	{
		public static string KeyFieldDetails(this ITransmission transmission, ILayout visitLayout)
		{
			const string notFound = "[Failed to find associated Layout. This is likely due to an invalid/missing InstitutionNumber.]";
			const string prefixKeySetNumber = "KeySet";

			var keyFields = string.Empty;
			const string KeySetFormat = "[" + prefixKeySetNumber + " {0}] ";
			const string KeyFieldRecordFormat = "({0}) \"{1}\" ";

			// A null layout has no key fields to read, so a fixed explanation is returned in place
			// of the listing.
			if (visitLayout == null)
				return notFound;

			var layoutKeyFields = visitLayout.LayoutKeyElements;

			// Key sets are numbered from 1 up to KeySetCount, giving text such as "[KeySet 1]
			// (Name) "Smith" [KeySet 2] ...".
			for (int i = 1; i <= layoutKeyFields.KeySetCount; i++)
			{
				keyFields = keyFields + string.Format(KeySetFormat, i);

				var keyset = layoutKeyFields.GetLayoutKeySet(i);

				foreach (var field in keyset.KeyFields)
				{
					var layoutElement = visitLayout.LayoutElements[field.IndexOrFieldKey];
					var value = layoutElement.GetValue(transmission);

					keyFields = keyFields + string.Format(KeyFieldRecordFormat,
										 field.Comments,
										 value);
				}
			}

			return keyFields;
		}
	}
}
