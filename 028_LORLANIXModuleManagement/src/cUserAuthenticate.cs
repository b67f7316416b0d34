/*
 * Reads password data from the first row of a user table. When the table is null or empty it keeps
 * the defaults: an empty password, zero counters and a fixed distant expiry date.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal class cUserAuthenticate : IUserAuthenticate
{
    internal cUserAuthenticate(DataTable table)
    {
        // The table is disposed once the constructor ends.
        using (table)
        {
            Password = "";
            PasswordAttempt = 0;
            PasswordChangeDays = 0;
            PasswordExpiryDate = new DateTime(2199, 4, 1);
            if (table != null && table.Rows.Count > 0)
            {
                Password = table.Rows[0]["UserPassword"].ToString();
                PasswordAttempt = cCommonMethods.ParseInteger(table.Rows[0]["PasswordAttempt"].ToString());
                PasswordChangeDays = cCommonMethods.ParseInteger(table.Rows[0]["PasswordChangeDays"].ToString());
                PasswordExpiryDate = cCommonMethods.ParseDateTime(table.Rows[0]["PasswordExpiryDate"].ToString());
            }
        }
    }

    #region IUserAuthenticate Members

    public string Password { get; private set; }

    public int PasswordAttempt { get; private set; }

    public int PasswordChangeDays { get; private set; }

    public DateTime PasswordExpiryDate { get; private set; }

    /// <summary>
    /// Returns the days from now until expiry, which can be fractional and become negative once
    /// expiry has passed. For example, an expiry 36 hours ahead returns 1.5.
    /// </summary>
    public double PasswordExpiryDays()
    {
        var timeSpan = PasswordExpiryDate.Subtract(DateTime.Now);
        return timeSpan.TotalDays;
    }

    #endregion
}
