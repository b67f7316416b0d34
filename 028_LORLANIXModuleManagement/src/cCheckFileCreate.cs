/*
 * Maps a text flag to a bool, true only when it is "Y" or "y".
 */
using System;
using Microsoft.Data.SqlClient;
using LORLANIX.Encryption;
using LORLANIX.GrouperEngine;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utils.Logging;
using System.Security.Policy;
using System.Windows.Forms;


namespace LORLANIX.ModuleManagement
{
    static class cCheckFileCreate
    {
        public static bool Execute(string fileCreateFlag)
        {
            // ToUpper lets a lower-case "y" match too; a null flag throws here instead of
            // returning false.
            if (fileCreateFlag.ToUpper() == "Y")
            {
                return true;
            }
            else
                return false;
        }
    }
}
