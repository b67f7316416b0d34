
/*
 * Derives from the abstract state-methods base, and its internal constructor limits creation to
 * this assembly.
 */
namespace LORLANIX.EditsRules
{
    public class VALREFEN2_StateMethods2014 : VALREFEN2_StateMethodsBase
    {
        internal VALREFEN2_StateMethods2014()
        {

        }


    }
}
