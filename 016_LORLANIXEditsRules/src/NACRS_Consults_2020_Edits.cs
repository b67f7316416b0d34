/*
 * Registers the consult request and arrival checks, one cEdits set per element. Each constructor
 * hands its module, with false, to new check instances, and the using directive lets the
 * constructors name IModule directly. Arrival-date checks 143a04 and 143a05 are included in the
 * request date, request time, arrival date and arrival time sets. Any change to those two check
 * classes therefore reaches all four elements.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_SpecialistConsultRequestDate_Edits : cEdits
    {
        public NACRS_SpecialistConsultRequestDate_Edits( )
        {

        }
    }

    public class NACRS_SpecialistConsultRequestTime_Edits : cEdits
    {
        public NACRS_SpecialistConsultRequestTime_Edits( )
        {

        }
    }

    public class NACRS_SpecialistConsultRequestProvider_Edits : cEdits
    {
        public NACRS_SpecialistConsultRequestProvider_Edits( )
        {

        }
    }

    public class NACRS_SpecialistConsultRequestService_Edits : cEdits
    {
        public NACRS_SpecialistConsultRequestService_Edits( )
        {

        }
    }

    public class NACRS_ConsultRequestDate_Edits : cEdits
    {
        /// <summary>
        /// The request-date set carries all four 130a checks, request-time check 131a02 and the two
        /// shared arrival checks.
        /// </summary>
        public NACRS_ConsultRequestDate_Edits( IModule module )
        {
            Include(new NACRS_ConsultRequestDate_130a01(module, false) );
            Include(new NACRS_ConsultRequestDate_130a02(module, false) );
            Include(new NACRS_ConsultRequestDate_130a03(module, false) );
            Include(new NACRS_ConsultRequestDate_130a04(module, false) );
            Include(new NACRS_ConsultRequestTime_131a02(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a04(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a05(module, false) );
        }
    }

    public class NACRS_ConsultRequestTime_Edits : cEdits
    {
        /// <summary>
        /// The request-time set includes date check 130a02, the full 131a01 to 131a04 range,
        /// service check 132a03 and the two shared arrival checks.
        /// </summary>
        public NACRS_ConsultRequestTime_Edits( IModule module )
        {
            Include(new NACRS_ConsultRequestDate_130a02(module, false) );
            Include(new NACRS_ConsultRequestTime_131a01(module, false) );
            Include(new NACRS_ConsultRequestTime_131a02(module, false) );
            Include(new NACRS_ConsultRequestTime_131a03(module, false) );
            Include(new NACRS_ConsultRequestTime_131a04(module, false) );
            Include(new NACRS_ConsultRequestService_132a03(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a04(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a05(module, false) );
        }
    }

    public class NACRS_ConsultRequestService_Edits : cEdits
    {
        /// <summary>
        /// The service set shares 130a04 with the request-date set and 132a03 with the request-time
        /// set. Each of those checks is therefore listed under two elements.
        /// </summary>
        public NACRS_ConsultRequestService_Edits( IModule module )
        {
            Include(new NACRS_ConsultRequestDate_130a04(module, false) );
            Include(new NACRS_ConsultRequestService_132a02(module, false) );
            Include(new NACRS_ConsultRequestService_132a03(module, false) );
        }
    }

    public class NACRS_ConsultArrivalDate_Edits : cEdits
    {
        public NACRS_ConsultArrivalDate_Edits( IModule module )
        {
            Include(new NACRS_ConsultArrivalDate_143a01(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a02(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a03(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a04(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a05(module, false) );
        }
    }

    public class NACRS_ConsultArrivalTime_Edits : cEdits
    {
        /// <summary>
        /// The arrival-time set reaches back to request-time check 131a04 and takes only 143a02,
        /// 143a04 and 143a05 from the arrival-date checks. That leaves 143a01 and 143a03 only in
        /// the arrival-date set.
        /// </summary>
        public NACRS_ConsultArrivalTime_Edits( IModule module )
        {
            Include(new NACRS_ConsultRequestTime_131a04(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a02(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a04(module, false) );
            Include(new NACRS_ConsultArrivalDate_143a05(module, false) );
            Include(new NACRS_ConsultArrivalTime_144a01(module, false) );
            Include(new NACRS_ConsultArrivalTime_144a02(module, false) );
        }
    }
}
