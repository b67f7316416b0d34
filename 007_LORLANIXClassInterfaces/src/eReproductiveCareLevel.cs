/*
 * Eight reproductive care levels, numbered 0 to 7 in order; NonReproductive, at 0, is the default.
 */
namespace LORLANIX.ClassInterfaces {
    public enum eReproductiveCareLevel : int {
        NonReproductive,
        Newborn_neonate,
        LactatingMom,
        OBS_Delivered,
        TherapeuticAbortion,
        OBS_Undelivered,
        MB_Obstetrics,
        Stillborn
    }
}
