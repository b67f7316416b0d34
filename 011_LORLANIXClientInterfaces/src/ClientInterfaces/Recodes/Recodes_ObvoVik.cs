/*
 * Adds two transmission recodes: one joins a pull date with the transmission's location field, and
 * the other collapses a pipe-separated location list.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ObvoVik
    {

		public static IRecode RecodeGetPulllistID_WC(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Northgate to get PulllistID base on Pull Date and Location", (transmission, layout, element, value) =>
            {	
                string newValue = "";
				string pullDate = "";
				string location = "";
				pullDate = value.Replace("/", "");
				var layoutEl = layout.LayoutElements;
				if (layoutEl != null)
				{
					location = layoutEl["LOC_Record.Location"].GetValue(transmission).Trim();
				}

				// Both the slash-free date and the trimmed location must be non-empty, and spaces
				// are dropped from the joined text, so "AB/CD" with location "W 1" gives "ABCDW1".
				if (pullDate.Length > 0 && location.Length > 0)
				{
					newValue = (pullDate + location).Replace(" ", "");
				}

				return newValue;
            });
        }

		public static IRecode RecodeLocation_WC(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Northgate to get rid of duplicate location", (transmission, layout, element, value) =>
            {	
                // Skipped when the first pipe is at index 0. The location is the first non-blank
                // of the first two parts. Later parts are compared to it untrimmed and blank parts
                // are ignored, so "A|A| " gives "A" while "A| A" gives "A  A".
                if (value.IndexOf("|") > 0)
				{
					string[] values = value.Split('|');
					bool same = true;
					string location = values[0].Trim();
					int i = 1;
					if (location.Length == 0 ) 
					{
						location = values[1].Trim();
						i = 2;
					}
					if (location.Length > 0)
					{
						for (; i < values.Length; i++)
						{
							if ( !(values[i] == location) && (values[i].Trim().Length > 0) ) same = false;
						}
					}
					if (same) value = location;
					else value = value.Replace('|', ' ').Trim();
				}
				return value;
            });
        }
		
    }

}
