/*
 * Bundles twenty-four question rules, Question1 through Question24, each built on the supplied
 * module. The factory returns this group for the single key FK102004. The ProjectNumber rule
 * itself is not in this list; it belongs to the ProjectDataField1 group instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ProjectNumber_States : cStates
    {
        public VALREFEN_ProjectNumber_States(IModule module)
        {
            // The question rules run from Question1 upward with no gaps. Any new question rule
            // needs its own Include line here to become part of this group.
            Include(new VALREFEN_Question1(module));
            Include(new VALREFEN_Question2(module));
            Include(new VALREFEN_Question3(module));
            Include(new VALREFEN_Question4(module));
            Include(new VALREFEN_Question5(module));
            Include(new VALREFEN_Question6(module));
            Include(new VALREFEN_Question7(module));
            Include(new VALREFEN_Question8(module));
            Include(new VALREFEN_Question9(module));
            Include(new VALREFEN_Question10(module));
            Include(new VALREFEN_Question11(module));
            Include(new VALREFEN_Question12(module));
            Include(new VALREFEN_Question13(module));
            Include(new VALREFEN_Question14(module));
            Include(new VALREFEN_Question15(module));
            Include(new VALREFEN_Question16(module));
            Include(new VALREFEN_Question17(module));
            Include(new VALREFEN_Question18(module));
            Include(new VALREFEN_Question19(module));
            Include(new VALREFEN_Question20(module));
            Include(new VALREFEN_Question21(module));
            Include(new VALREFEN_Question22(module));
            Include(new VALREFEN_Question23(module));
            Include(new VALREFEN_Question24(module));
        }
    }
}
