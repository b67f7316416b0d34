/*
 * Declares an internal class with no members beyond an empty parameterless constructor.
 */
namespace LORLANIX.HL7.BIConvertor
{
    internal class RemoveMeFromExistenceLater
    {
        public RemoveMeFromExistenceLater()
        {

        }
    }
}
