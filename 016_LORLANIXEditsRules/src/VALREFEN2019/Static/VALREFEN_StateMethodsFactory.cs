/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace LORLANIX.EditsRules.VALREFEN2019.Static
{
    internal class VALREFEN_StateMethodsFactory
    {
        public VALREFEN_StateMethodsFactory() 
        {
        }
    }
}
