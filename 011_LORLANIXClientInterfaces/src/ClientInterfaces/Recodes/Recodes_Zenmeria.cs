/*
 * Builds a pull-list ID from three parts: the pull date encoded as three characters, the first six
 * characters of the borrower and the first three of the location. Spaces are then removed. The
 * result is empty unless both borrower and location are present.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_Zenmeria
{
    public static IRecode RecodeGetPulllistID(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Zenmeria to get PulllistID base on Pull Date, Borrower and Location",
            (transmission, layout, element, value) =>
            {
                var pulllistIDStr = "";
                var pullDate = "";
                var borrower = "";
                var location = "";

                var date = cCommonMethods.ParseDateTime(value);
                // Each date part is offset by 55 and cast to one character. For example,
                // 2023-04-09 gives year 78 'N', month 59 ';' and day 64 '@'.
                var year = date.Year + 55 - 2000;
                var month = date.Month + 55;
                var day = date.Day + 55;

                var y2 = (char)year;
                var m2 = (char)month;
                var d2 = (char)day;
                pullDate = $"{y2}{m2}{d2}";

                var iLayoutElements = layout.LayoutElements;
                // When there are no layout elements, borrower and location stay empty and the
                // result is "".
                if (iLayoutElements != null)
                {
                    borrower = iLayoutElements["LOC_Record.Borrower.1"].GetValue(transmission).Trim();
                    location = iLayoutElements["LOC_Record.Location.1"].GetValue(transmission).Trim();
                }

                if (pullDate.Length == 3 && borrower.Length > 0 && location.Length > 0)
                {
                    // Spaces are removed after the parts are joined, so the ID can be shorter than
                    // twelve characters.
                    pulllistIDStr = (pullDate + cCommonMethods.Left(borrower, 6) + cCommonMethods.Left(location, 3))
                       .Replace(" ", "");
                }

                return pulllistIDStr;
            });
    }
}
