/*
 * Splits a health card number field into the number and its version code, either from the value
 * alone or by checking the card's province. The value-only recodes split a trimmed value longer
 * than ten characters at a hyphen or equal sign. The ByLength recodes take the first ten
 * characters as the number when those are numeric and the rest is not. The transmission recodes
 * derive a province field key from the mapping target's FieldKey through GetHCNProvinceKey, fall
 * back to fixed layout element names, and split at ten characters only when that province reads
 * ON. The BO record recode goes the other way, appending the stored version to a ten-character
 * number when the record's province is ON.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Holds general static extension methods associated with all recodes.
    /// </summary>
    public static class RecodeMethodsHealthCard
    {
       
        public static IRecode RecodeHealthCareNumber_Hyphen(this IRecode obj)
        {
            return obj.AddValueRecode("Seperate HCN and Version with a hyphen(returns the HCN before the hypen)",
             (value) =>
             {
                 // Values of ten characters or fewer after trimming, or with no hyphen after the
                 // first character, are returned as given, untrimmed; otherwise the text before
                 // the first hyphen is returned, e.g. "1234567890-AB" gives "1234567890".
                 if (!string.IsNullOrEmpty(value) && value.Trim().Length > 10)
                 {
                     string tmpValue = value.Trim();
                     int tmpPos = tmpValue.IndexOf('-');
                     if (tmpPos > 0)
                     {
                         value = tmpValue.Substring(0, tmpPos);
                     }
                 }
                 return value;
             });
        }

        
        public static IRecode RecodeHealthCareVersion_Hyphen(this IRecode obj)
        {
            return obj.AddValueRecode("Seperate HCN and Version with a hyphen(returns the Version after the hypen)",
                (value) =>
                {
                    // Anything that is not split gives blank: null, ten characters or fewer, no
                    // hyphen, or a hyphen in first position. "1234567890-AB" gives "AB", and a
                    // trailing hyphen gives an empty version.
                    value = (value ?? string.Empty).Trim();
                    if (string.IsNullOrEmpty(value) || value.Length <= 10)
                    {
                        return string.Empty;
                    }
                    int tmpPos = value.IndexOf('-');
                    int tmpLength = value.Length;
                    if (tmpPos > 0 && tmpLength > tmpPos)
                    {
                        value = value.Substring(tmpPos + 1);
                    }
                    else
                    {
                        value = string.Empty;
                    }
                    return value;
                });
        }

        public static IRecode RecodeHealthCareNumber_EqualSign_Hyphen(this IRecode obj)
        {
            return obj.AddValueRecode("Returns the HCN before the equal sign or hyphen)",
             (value) =>
             {
                 if (!string.IsNullOrEmpty(value) && value.Trim().Length > 10)
                 {
                     string tmpValue = value.Trim();
                     // An equal sign takes precedence; only when it is absent or in first position
                     // does the first hyphen count, so "1234567890=AB-1" gives "1234567890".
                     int tmpPos = tmpValue.IndexOf('=');
                     if (tmpPos <= 0)
                     {
                       tmpPos = tmpValue.IndexOf('-');
                     }
                     if (tmpPos > 0)
                     {
                         value = tmpValue.Substring(0, tmpPos);
                     }
                 }
                 return value;
             });
        }


        public static IRecode RecodeHealthCareVersion_EqualSign_Hyphen(this IRecode obj)
        {
            return obj.AddValueRecode("Returns the HCN Version after the equal sign or hyphen)",
                (value) =>
                {
                    value = (value ?? string.Empty).Trim();
                    if (string.IsNullOrEmpty(value) || value.Length <= 10)
                    {
                        return string.Empty;
                    }
                    // Uses the same precedence as the number recode and keeps everything after the
                    // separator, so "1234567890=AB-1" yields "AB-1".
                    int tmpPos = value.IndexOf('=');
                    if (tmpPos <= 0)
                    {
                        tmpPos = value.IndexOf('-');
                    }
                    int tmpLength = value.Length;
                    if (tmpPos > 0 && tmpLength > tmpPos)
                    {
                        value = value.Substring(tmpPos + 1);
                    }
                    else
                    {
                        value = string.Empty;
                    }
                    return value;
                });
        }


        // For SK 
        public static IRecode RecodeHealthCareNumber(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Seperate HCN and Version (returns the HCN)",
             transmission: (transmission, layout, element, value) =>
             {
                 // Three stages: values of ten characters or fewer pass through trimmed, a hyphen
                 // after the first character splits off the number, and only then is the province
                 // consulted.
                 value = value.Trim();
                 if (value.Length <= 10)
                 {
                     return value;
                 }
                 if ((value.IndexOf('-')) > 0)
                 {
                     return value.Substring(0, value.IndexOf('-'));
                 }
                 // The element's Target must be a WinRecsMappingTarget: the as cast yields null
                 // for any other type, and reading FieldKey then throws NullReferenceException.
                 string tmpFieldKey = ((element.Target as MappingTarget.WinRecsMappingTarget).FieldKey);
                 string iKey = GetHCNProvinceKey(tmpFieldKey);
                 // When the derived key gives a null element, the fixed SK name and then the BO
                 // name are tried in turn; RecodeHealthCareVersion repeats this chain.
                 ILayoutElement provinceElement = layout.LayoutElements[iKey];
                 if (provinceElement == null)
                 {
                     provinceElement = layout.LayoutElements["CPI_Admin.HCNProvince.1"];  //SK
                     if (provinceElement == null)
                     {
                         provinceElement = layout.LayoutElements["HCNProvince"];  // BO
                     }
                 }
                 // Only province ON splits: if the characters after the first ten are not numeric,
                 // the first ten are returned, e.g. "1234567890AB" gives "1234567890"; all-digit
                 // tails and other provinces keep the whole value.
                 if (provinceElement != null && provinceElement.GetValue(transmission) == "ON")
                 {
                     int idx = value.Length - 10;
                     if (!cCommonMethods.IsNumber(cCommonMethods.SubString(value, 10, idx)))
                     {
                         return cCommonMethods.Left(value, 10);
                     }
                 }
                 return value;
             });
        }

        
        /// <summary>
        /// Maps both field keys of an HCN/version pair to the key holding that card's province,
        /// e.g. FK10102 and FK10103 both give FK10107. The province key is not always a fixed
        /// offset (FK300208 gives FK300206), so each pair is listed. Unlisted keys give an empty
        /// string.
        /// </summary>
        private static string GetHCNProvinceKey(string key)
        {
            string ret = "";
            switch (key)
            {
                case "FK1202": // SK CIHI
                case "FK1203":
                    ret = "FK1204";
                    break;

                case "FK10102":
                case "FK10103":
                    ret = "FK10107";
                    break;

                case "FK20102":
                case "FK20103":
                    ret = "FK20107";
                    break;

                case "FK30102":
                case "FK30103":
                    ret = "FK30104";
                    break;

                case "FK100110":
                case "FK100111":
                    ret = "FK100112";
                    break;

                case "FK200130":
                case "FK200131":
                    ret = "FK200132";
                    break;

                case "FK300208":
                case "FK300209":
                    ret = "FK300206";
                    break;

                case "FK400118":
                case "FK400119":
                    ret = "FK400117";
                    break;

                case "FK600214":
                case "FK600215":   // MB
                    ret = "FK600216";
                    break;

                case "FK2050302":     // AB
                case "FK2050303":
                    ret = "FK2050304";
                    break;

                case "FK700302":  // BC
                case "FK700303":
                    ret = "FK700304";
                    break;


            }
            return ret;
        }


        /// <summary>
        /// Maps only the HCN key of each pair to its version key, e.g. FK1202 gives FK1203; a
        /// version key or an unlisted key yields an empty string.
        /// </summary>
        private static string GetHCNVersionKey(string key)
        {
            string ret = "";
            switch (key)
            {
                case "FK1202": // SK CIHI
                    ret = "FK1203";
                    break;

                case "FK10102":
                    ret = "FK10103";
                    break;

                case "FK20102":
                    ret = "FK20103";
                    break;

                case "FK30102":
                    ret = "FK30103";
                    break;

                case "FK100110":
                    ret = "FK100111";
                    break;

                case "FK200130":
                    ret = "FK200131";
                    break;

                case "FK300208":
                    ret = "FK300209";
                    break;

                case "FK400118":
                    ret = "FK400119";
                    break;

                case "FK600214":
                    ret = "FK600215";   // MB
                    break;
                case "FK2050302":     // AB
                    ret = "FK2050303";
                    break;

                case "FK700302":  // BC
                    ret = "FK700303";
                    break;
            }
            return ret;
        }
        

        // For SK 
        public static IRecode RecodeHealthCareVersion(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Seperate HCN and Version (returns the version)",
                transmission: (transmission, layout, element, value) =>
                {
                    value = value.Trim();
                    // IndexOf returns -1 without a hyphen, so pos is 0 then and at least 1
                    // whenever a hyphen exists, even in first position.
                    int pos = value.IndexOf('-') + 1;  
                    if (pos >= 1)
                    {  // Get version with hyphen as the seperator. 
                        // The version is read with SubString(value, pos, 2) from just past the
                        // hyphen, e.g. "1234567890-AB" gives "AB"; a trailing hyphen and the exact
                        // values "-50", "-70" and "-90" give blank.
                        if (value.Length > pos && value != "-50" && value != "-70" && value != "-90")
                        {
                            return cCommonMethods.SubString(value, pos, 2);
                        }
                        else
                        {
                            return "";
                        }
                    }
                    if (value.Length <= 10 || value.Length > 12)  // <= 10 no version // >= 13 means not Bo
                    {
                        return "";
                    }
                    // Province resolution repeats RecodeHealthCareNumber, so the same
                    // WinRecsMappingTarget requirement and fallback names apply.
                    string tmpFieldKey = ((element.Target as MappingTarget.WinRecsMappingTarget).FieldKey);
                    string iKey = GetHCNProvinceKey(tmpFieldKey);
                    ILayoutElement provinceElement = layout.LayoutElements[iKey];
                    if (provinceElement == null)
                    {
                        provinceElement = layout.LayoutElements["CPI_Admin.HCNProvince.1"];  //SK
                        if (provinceElement == null)
                        {
                            provinceElement = layout.LayoutElements["HCNProvince"];  // BO
                        }
                    }
                    // Length is 11 or 12 here, so for ON with a non-numeric tail, the last one or
                    // two characters are the version, e.g. "1234567890AB" gives "AB"; every other
                    // case returns blank.
                    if (provinceElement != null && provinceElement.GetValue(transmission) == "ON")
                    {
                        int idx = value.Length - 10;
                        if (!cCommonMethods.IsNumber(cCommonMethods.SubString(value, 10, idx)))
                        {
                            return cCommonMethods.Right(value, idx);
                        }
                    }
                    return "";
                });
        }
        


        // For BO
        /// <summary>
        /// return HCNPerson + HCIVersion. 
        /// Only add HCIVersion to HCNPerson as BO standard if the [Province Code is ON].
        /// </summary>
        /// <returns>The health care number b.</returns>
        /// <param name="obj">Object.</param>
        public static IRecode RecodeHealthCareNumber_BO(this IRecode obj)
        {
            return obj.AddRecordRecode("Seperate HCN and Version (returns the HCN)",
                (record, element, value) =>
                {
                    // Without a loaded record the value is returned as given, untrimmed.
                    if (record == null)
                    {
                        return value;
                    }
                    value = value.Trim();
                    // Only an exactly ten-character number can gain a version; other lengths are
                    // returned trimmed and unchanged.
                    if (value.Length == 10)
                    {
                        // The element's Source must be a WinRecsMappingSource. Its FieldKey picks
                        // both record fields, e.g. FK1202 reads province FK1204 and version
                        // FK1203. For ON, "1234567890" with version "AB" becomes "1234567890AB".
                        MappingSource.WinRecsMappingSource tmpSource = (element.Source as MappingSource.WinRecsMappingSource);
                        string provinceKey = GetHCNProvinceKey(tmpSource.FieldKey);
                        string versionKey = GetHCNVersionKey(tmpSource.FieldKey);
                        if (record.GetValidateValue(provinceKey, 1) == "ON")
                        {
                            value += record.GetValidateValue(versionKey, 1);
                        }
                    }
                    return value;
                });
        }
        

        /// <summary>
        /// //Get HCN_Province index by HCN. For BO. 
        /// When user saves a record, it calls the method to assign the province  
        /// </summary>
        private static string GetIndexKey_HCNProvinceByHCN(string key)
        {
            string ret = "";
            // FK1202 maps to the CPI_Admin element name, nine other HCN keys to the VH_Demographic
            // name; FK700302 and all other keys give an empty string.
            switch (key)
            {
                case "FK1202":   // SK CIHI
                    ret = "CPI_Admin.HCNProvince.1";
                    break;

                case "FK10102":
                case "FK20102":
                case "FK30102":
                case "FK100110":
                case "FK200130":
                case "FK300208":
                case "FK400118":
                case "FK600214":
                case "FK2050302":     // AB
                    ret = "VH_Demographic.HCNProvince.1";
                    break;

            }
            return ret;
        }


        /// <summary>
        /// //Get HCN_Version index by HCN. For BO. 
        /// When user saves a record, it calls the method to assign the version  
        /// </summary>
        private static string GetIndexKey_HCNVersionByHCN(string key)
        {
            string ret = "";
            // Covers the same keys as GetIndexKey_HCNProvinceByHCN, returning the matching
            // HCNVersion element name, or an empty string.
            switch (key)
            {
                case "FK1202":
                    ret = "CPI_Admin.HCNVersion.1";
                    break;

                case "FK10102":
                case "FK20102":
                case "FK30102":
                case "FK100110":
                case "FK200130":
                case "FK300208":
                case "FK400118":
                case "FK600214":
                case "FK2050302":     // AB
                    ret = "VH_Demographic.HCNVersion.1";
                    break;
            }
            return ret;
        }


        /// <summary>
        /// RecodeHealthCareNumberByLength is used for ON area. 
        /// </summary>
        /// <returns>The health care number by length.</returns>
        /// <param name="obj">Object</param>
        public static IRecode RecodeHealthCareNumberByLength(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Seperate HCN and Version (returns the HCN)",
            transmission: (transmission, layout, element, value) =>
            {
                // No province is needed: a value over ten characters is cut to ten only when its
                // first ten are numeric and the rest is not. "1234567890AB" gives "1234567890";
                // "123456789012" and "ABCDEFGHIJ12" are returned whole.
                value = value.Trim();
                if (value.Length > 10)
                {
                    int iLength = value.Length - 10;
                    if (cCommonMethods.IsNumber(cCommonMethods.SubString(value, 0, 10)))
                    {
                        if (!cCommonMethods.IsNumber(cCommonMethods.SubString(value, 10, iLength)))
                        {
                            value = cCommonMethods.Left(value, 10);
                        }
                    }
                }
                return value;
            });
        }
        

        /// <summary>
        /// RecodeHealthCareVersionByLength is used for ON area. 
        /// </summary>
        /// <returns>The health care version by length.</returns>
        /// <param name="obj">Object</param>
        public static IRecode RecodeHealthCareVersionByLength(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Seperate HCN and Version (returns the version)",
            transmission: (transmission, layout, element, value) =>
             {
                 // Only 11- or 12-character values can carry a version. With a numeric first ten
                 // and a non-numeric tail, the last one or two characters are returned, e.g.
                 // "1234567890A" gives "A"; everything else gives blank.
                 value = value.Trim();
                 if (value.Length > 10 && value.Length <= 12)
                 {

                     int iLength = value.Length - 10;
                     if (cCommonMethods.IsNumber(cCommonMethods.SubString(value, 0, 10)))
                     {
                         if (!cCommonMethods.IsNumber(cCommonMethods.SubString(value, 10, iLength)))
                         {
                             return cCommonMethods.Right(value, iLength);
                         }
                     }
                 }
                 return "";
             });


        }


    }
}
