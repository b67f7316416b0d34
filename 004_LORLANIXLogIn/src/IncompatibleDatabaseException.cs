/*
 * Declares an internal exception that only forwards its message to the base Exception.
 */
namespace LORLANIX.LogIn
{
    using System;

    internal class IncompatibleDatabaseException(string message) : Exception(message)
    {
    }
}
