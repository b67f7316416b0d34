/*
 * Builds one delimited line from an ordered list of elements. ConvertRecord looks up each
 * element's validated value in the module, lets the element format it, and joins the results with
 * the delimiter.
 */
using System.Collections.Generic;
using System.Text;

namespace LORLANIX.FileCreate
{
	internal class cDelimitedElements : IFileElements
	{
		private List<IFileElement> list;

		public cDelimitedElements(string delimiter)
		{
			list = new List<IFileElement>();
			Delimiter = delimiter;
		}

		private string Delimiter { get; set; }

		public void Include(IFileElement fileElement)
		{
			list.Add(fileElement);
		}

		public string ConvertRecord(LORLANIX.ClassInterfaces.IModule module)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// A delimiter goes before the first value and after every value, so values A and B
			// with "|" give "|A|B|", and an empty list gives just "|".
			sb.Append(Delimiter);
			for (int ii = 0; ii < list.Count; ii++)
			{
				// Because of this cast, only cDelimitedElement instances may be included; any
				// other IFileElement throws here.
				cDelimitedElement element = (cDelimitedElement)list[ii];
				element.SetValue(module, GetFieldElementValidateValue(module, element));
				sb.Append(element.Value);
				sb.Append(Delimiter);
			}

			return sb.ToString();
		}

		private string GetFieldElementValidateValue(LORLANIX.ClassInterfaces.IModule module, IFileElement element)
		{
			// Each failed lookup returns an empty string, which the element then formats like any
			// blank value.
			if (module == null || element.DataType == eFileElementDataType.Retired)
			{
				return "";
			}

			var field = module.Fields[element.FieldKey];
			if (field == null)
			{
				return "";
			}

			var fieldElement = field.FieldElements[element.OccurrenceNumber];
			if (fieldElement == null)
			{
				return "";
			}

			return fieldElement[LORLANIX.ClassInterfaces.eFieldValueKey.Validate];
		}
	}
}
