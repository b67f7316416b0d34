/*
 * Overrides two character checks and the chart-number rule of CJRR_EditMethods2013. Each character
 * check rejects an empty string, then returns false at the first character outside its allowed
 * set. ChartNumber_16_4 either raises message 16-4 on both fields or marks 16-4 not applicable.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRR_EditMethods2014 : CJRR_EditMethods2013
{
    #region Constructors

    internal CJRR_EditMethods2014()
    {
    }

    #endregion Constructors

    #region Rules-Checks
    internal override bool CheckOtherCharacters(string value)
    {
        // An empty value fails before the scan, so a blank string never passes.
        if (value.Length == 0)
            return false;
        var chars = value.ToCharArray();
        for (var i = 0; i < chars.Length; i++)
        {
            // Allows letters, numeric characters, space, hyphen, period, apostrophe and ampersand,
            // so "O'Neil & Co." passes and "A/B" fails at the slash.
            if (!(char.IsNumber(chars[i]) || char.IsLetter(chars[i]) || chars[i] == ' ' || chars[i] == '-' || chars[i] == '.' || chars[i] == '\'' || chars[i] == '&'))
            {
                return false;
            }
        }
        return true;
    }

    internal override bool CheckProductCharacters(string value)
    {
        if (value.Length == 0)
            return false;
        var chars = value.ToCharArray();
        for (var i = 0; i < chars.Length; i++)
        {
            // Adds underscore, percent, slash, dollar and closing bracket but drops ampersand, so
            // "50% w/v" passes and "A&B" fails.
            if (!(char.IsNumber(chars[i]) || char.IsLetter(chars[i]) || chars[i] == '_' || chars[i] == ' ' || chars[i] == '-' || chars[i] == '.' || chars[i] == '\'' || chars[i] == '%' || chars[i] == '/' || chars[i] == '$' || chars[i] == ']' || chars[i] == '¸'))
            {
                return false;
            }
        }
        return true;
    }

    #endregion Rules-Checks

    #region Rules-Actions
    public override void ChartNumber_16_4(IMessages messages, IFieldEdit chartNumber, IFieldEdit healthCardNumber)
    {
        if (chartNumber.ValidateValue == healthCardNumber.ValidateValue)
        {
            messages.Create("16-4", chartNumber, healthCardNumber);
        }
        else
        {
            messages.AddNotApplicableMessageKey("16-4");
        }
    }

    #endregion Rules-Actions
}
