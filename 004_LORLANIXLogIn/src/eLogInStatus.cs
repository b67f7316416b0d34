/*
 * Lists the four outcomes a log-in attempt can end with.
 */
using System.Windows.Forms;
using System.Security.Principal;
using LORLANIX.Utils.Logging;
using LORLANIX.DynamicLoad;

namespace LORLANIX.LogIn;

public enum eLogInStatus { Pass, Password, Fail, Cancel }
