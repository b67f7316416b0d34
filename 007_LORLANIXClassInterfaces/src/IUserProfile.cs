/*
 * Read-only view of one user's profile: role id, admin flag, chart prefix, sensitivity level, the
 * three name parts, coder number, description and user code.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface IUserProfile
    {
        long RoleID { get; }
        eIsAdmin IsAdmin { get; }
        String ChartPrefix { get; }
        eSensitvityLevel SensitvityLevel { get; }
        String LastName { get; }
        String MiddleName { get; }
        String FirstName { get; }
        String CoderNumber { get; }
        String UserDescription { get; }
        String UserCode { get; }
    }
}
