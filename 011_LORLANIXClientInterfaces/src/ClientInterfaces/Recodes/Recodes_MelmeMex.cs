/*
 * Adds transmission recodes for free-text fields. Two of them read a second field,
 * YearOfBirthdate, from the same transmission through the layout. The HCN recodes split a
 * space-separated value into words by position.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_MelmeMex
    {
        public static IRecode RecodeBirthDate_MelmeMex(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get Birthdate:Month Day, Year ", (transmission, layout, element, value) =>
            {	
                // Combined only when both the value and the year contain a double quote; all
                // quotes are removed, so "Mon D" and "YYYY" give Mon D, YYYY.
                if (value.Trim().IndexOf("\"") >= 0)
                {
                    string birthYear = layout.LayoutElements["YearOfBirthdate"]?.GetValue(transmission).Trim();
                    if (birthYear.Length > 0 && birthYear.Trim().IndexOf("\"") >= 0 )
                    {
                        value = value.Replace("\"", "") + ", " + birthYear.Replace("\"", "");
                    }
                }
				return value;                                               
            });
        }

        public static IRecode RecodeGender_MelmeMex(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get Gender ", (transmission, layout, element, value) =>
            {	
                // A blank value takes the trimmed YearOfBirthdate value when that value is
                // non-empty and unquoted; otherwise the value is kept as is.
                if (value.Trim().Length == 0)
                {
                    string birthYear = layout.LayoutElements["YearOfBirthdate"]?.GetValue(transmission).Trim();
                    if (birthYear.Length > 0 && birthYear.Trim().IndexOf("\"") < 0 )
                    {
                        value = birthYear;
                    }
                }

				return value;
            });
        }

        public static IRecode RecodeHCNProvince_MelmeMex(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get HCN Province", (transmission, layout, element, value) =>
            {	
                if (value.Trim().Length > 0)
                {
                    // Splits on single spaces and returns a two-character first word, so "ON 1111
                    // 222 333 XY" gives "ON" and "Ontario 1" gives empty.
                    string[] words = value.Split(' ');
                    if (words.Length > 0 && words[0].Length == 2)
                    {
                        return words[0];
                    }
                }
				return "";
            });
        }

        public static IRecode RecodeHCN_MelmeMex(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get HCN ", (transmission, layout, element, value) =>
            {	
                string hcn = "";
                if (value.Trim().Length > 0)
                {
                    string[] words = value.Split(' ');
                    if (words.Length > 0)
                    {
                        // An ON prefix with four or more words joins words 1 to 3, giving
                        // "1111222333" for the example above and leaving "XY" to the version
                        // recode. Other input joins every word after the first, and a single word
                        // gives empty. Repeated spaces create empty words that shift these
                        // positions.
                        if (words[0] == "ON" && words.Length >= 4)
                        {
                            hcn = words[1] + words[2] + words[3];
                        }
                        else if(words.Length > 1)
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            for (int i = 1; i < words.Length; i++)
                            {
                                sb.Append(words[i]);
                            }
                            hcn = sb.ToString();
                        }
                    }
                    else
                    {
                        hcn = value;
                    }
                }
				return hcn;
            });
        }

        public static IRecode RecodeHCNVersion_MelmeMex(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get HCN ", (transmission, layout, element, value) =>
            {	
                string hcnversion = "";
                if (value.Trim().Length > 0)
                {
                    string[] words = value.Split(' ');
                    // Word 4 is taken only for an ON prefix with at least five words, giving "XY"
                    // for the example above; anything else gives empty.
                    if (words.Length > 4 && words[0] == "ON")
                    {
                        hcnversion = words[4];
                    }
                }
				return hcnversion;
            });
        }
    }
}
