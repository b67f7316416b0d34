/*
 * Returns true only when the value is exactly "6" or "MB".
 */
namespace LORLANIX.WinRecs;

static internal class cCheckMADE
{
    public static bool Execute(string provinceNumber)
    {
        if (provinceNumber is "6" or "MB")
        {
            return true;
        }
        return false;
    }


}
