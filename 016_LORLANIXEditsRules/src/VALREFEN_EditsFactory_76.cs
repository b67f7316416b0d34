/*
 * Groups registrations into private methods on the partial VALREFEN_EditsFactory. Each method
 * takes an IEdits parent and calls Subscribe once per pair of a string key and a lambda that reads
 * one member of its argument. Nothing here reads or returns data: every method only forwards the
 * parent it was given, so what each group achieves depends on Subscribe and on whatever code picks
 * which methods to run. Most methods form families whose keys share a prefix: 12 for the methods
 * ending in A, 13 for those ending in D, and 76 for the F ones. In each family a method opens with
 * its own _000020 key and then repeats shared keys such as 000520. Calling several methods on one
 * parent would therefore hand Subscribe the same key more than once.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Unlike the family methods, it never subscribes 000520. It pairs the two 77 keys with
        /// 76f_000520, the same key and member that LivingFamilyF, LivingUnPaidF and LivingPaidF
        /// also register.
        /// </summary>
        private void LivingSettingF(IEdits parent)
        {
            Subscribe(parent, "77_000020", x => x.LivingSetting_77_000020);

            Subscribe(parent, "77_000530", x => x.LivingSetting_77_000530);
            Subscribe(parent, "76f_000520", x => x.Facility_76f_000520);

        }
  
        /// <summary>
        /// Registers three keys, all under the 16 prefix, and has no 000520 entry.
        /// </summary>
        private void InformalSupport(IEdits parent)
        {
            Subscribe(parent, "16_000020", x => x.InformalSupport_16_000020);
            Subscribe(parent, "16_001590", x => x.InformalSupport_16_001590);
            Subscribe(parent, "16_001770", x => x.InformalSupport_16_001770);

        }

        /// <summary>
        /// Registers its own 12a pair, the shared 000520 key and 12e_000520. Unlike the family,
        /// unpaid and paid A methods, it has no 12f_000520 entry.
        /// </summary>
        private void LivingSpouseA(IEdits parent)
        {
            Subscribe(parent, "12a_000020", x => x.Spouse_12a_000020);
            // The same 000520 key and selector are repeated in every A, D and F method, so editing
            // this copy leaves all the others unchanged.
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "12a_000520", x => x.Spouse_12a_000520);
            Subscribe(parent, "12e_000520", x => x.Alone_12e_000520);
        }

        /// <summary>
        /// Has the same shape as LivingSpouseA with the 12b keys swapped in, and also registers
        /// 12f_000520.
        /// </summary>
        private void LivingFamilyA(IEdits parent)
        {
            Subscribe(parent, "12b_000020", x => x.Family_12b_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "12b_000520", x => x.Family_12b_000520);
            Subscribe(parent, "12e_000520", x => x.Alone_12e_000520);
            Subscribe(parent, "12f_000520", x => x.Facility_12f_000520);

        }

        /// <summary>
        /// Matches LivingFamilyA except that its own keys are the 12c pair. It does not register
        /// 12d_000520, although LivingUnPaidD does register the matching 13d key.
        /// </summary>
        private void LivingUnPaidA(IEdits parent)
        {
            Subscribe(parent, "12c_000020", x => x.NonFamily_12c_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "12c_000520", x => x.NonFamily_12c_000520);
            Subscribe(parent, "12e_000520", x => x.Alone_12e_000520);
            Subscribe(parent, "12f_000520", x => x.Facility_12f_000520);

        }

        /// <summary>
        /// Matches LivingFamilyA except that its own keys are the 12d pair.
        /// </summary>
        private void LivingPaidA(IEdits parent)
        {
            Subscribe(parent, "12d_000020", x => x.Paid_12d_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "12d_000520", x => x.Paid_12d_000520);
            Subscribe(parent, "12e_000520", x => x.Alone_12e_000520);
            Subscribe(parent, "12f_000520", x => x.Facility_12f_000520);

        }

        /// <summary>
        /// The widest A group. After its own key and 000520, it subscribes every _000520 key from
        /// 12a through 12f, including its own 12e_000520. No method registers a 12g_000520 key.
        /// </summary>
        private void LivingAloneA(IEdits parent)
        {
            Subscribe(parent, "12e_000020", x => x.Alone_12e_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "12a_000520", x => x.Spouse_12a_000520);
            Subscribe(parent, "12b_000520", x => x.Family_12b_000520);
            Subscribe(parent, "12c_000520", x => x.NonFamily_12c_000520);
            Subscribe(parent, "12d_000520", x => x.Paid_12d_000520);
            Subscribe(parent, "12e_000520", x => x.Alone_12e_000520);
            Subscribe(parent, "12f_000520", x => x.Facility_12f_000520);
        }
  
        /// <summary>
        /// Subscribes the _000520 keys for 12b through 12f but not 12a_000520. It is the only
        /// method that registers 14_000530, which comes last.
        /// </summary>
        private void LivingHospitalA(IEdits parent)
        {
            Subscribe(parent, "12f_000020", x => x.Facility_12f_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "12b_000520", x => x.Family_12b_000520);
            Subscribe(parent, "12c_000520", x => x.NonFamily_12c_000520);
            Subscribe(parent, "12d_000520", x => x.Paid_12d_000520);
            Subscribe(parent, "12e_000520", x => x.Alone_12e_000520);
            Subscribe(parent, "12f_000520", x => x.Facility_12f_000520);
            Subscribe(parent, "14_000530", x => x.PreHospitalLiving_14_000530);
        }

        /// <summary>
        /// The smallest A group, holding only its own 12g_000020 key and the shared 000520.
        /// </summary>
        private void LivingOtherA(IEdits parent)
        {
            Subscribe(parent, "12g_000020", x => x.Other_12g_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
        }

        /// <summary>
        /// The D methods follow the A pattern with 13 keys and also use 13h and 13i keys. Like
        /// LivingSpouseA, this one has no facility entry (13f_000520).
        /// </summary>
        private void LivingSpouseD(IEdits parent)
        {
            Subscribe(parent, "13a_000020", x => x.Spouse_13a_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13a_000520", x => x.Spouse_13a_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            // 13_001740 is registered by all nine D methods and by no A or F method.
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }

        /// <summary>
        /// Matches LivingSpouseD with the 13b pair in place of 13a, and adds 13f_000520.
        /// </summary>
        private void LivingFamilyD(IEdits parent)
        {
            Subscribe(parent, "13b_000020", x => x.Family_13b_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13b_000520", x => x.Family_13b_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13f_000520", x => x.Facility_13f_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }

        /// <summary>
        /// Unlike LivingUnPaidA, this method also registers the paid key 13d_000520, so its _000520
        /// list is one longer than LivingFamilyD's.
        /// </summary>
        private void LivingUnPaidD(IEdits parent)
        {
            Subscribe(parent, "13c_000020", x => x.NonFamily_13c_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13c_000520", x => x.NonFamily_13c_000520);
            Subscribe(parent, "13d_000520", x => x.Paid_13d_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13f_000520", x => x.Facility_13f_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }

        /// <summary>
        /// Matches LivingFamilyD except that its own keys are the 13d pair.
        /// </summary>
        private void LivingPaidD(IEdits parent)
        {
            Subscribe(parent, "13d_000020", x => x.Paid_13d_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13d_000520", x => x.Paid_13d_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13f_000520", x => x.Facility_13f_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }

        /// <summary>
        /// Subscribes every _000520 key from 13a through 13f, plus 13h and 13i, including its own
        /// 13e_000520. As in the A family, no 13g_000520 key is registered anywhere.
        /// </summary>
        private void LivingAloneD(IEdits parent)
        {
            Subscribe(parent, "13e_000020", x => x.Alone_13e_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13a_000520", x => x.Spouse_13a_000520);
            Subscribe(parent, "13b_000520", x => x.Family_13b_000520);
            Subscribe(parent, "13c_000520", x => x.NonFamily_13c_000520);
            Subscribe(parent, "13d_000520", x => x.Paid_13d_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13f_000520", x => x.Facility_13f_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }


        
        /// <summary>
        /// Like LivingHospitalA, it skips 13a_000520. It is the only method that registers 13ai and
        /// 15_000530.
        /// </summary>
        private void LivingHospitalD(IEdits parent)
        {
            Subscribe(parent, "13f_000020", x => x.Facility_13f_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13b_000520", x => x.Family_13b_000520);
            Subscribe(parent, "13c_000520", x => x.NonFamily_13c_000520);
            Subscribe(parent, "13d_000520", x => x.Paid_13d_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13f_000520", x => x.Facility_13f_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);

          
            // 13ai is the only key here without an underscore and number suffix, and the string is
            // passed to Subscribe exactly as written.
            Subscribe(parent, "13ai", x => x.PostDischargeLivingArrangements_13ai);
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
            Subscribe(parent, "15_000530", x => x.PostDischarge_15_000530);
        }

        /// <summary>
        /// Besides its own key and 000520, it registers only 13h_000520, 13i_000520 and 13_001740.
        /// It has none of the 13a to 13f keys, while LivingOtherA registers only two keys in total.
        /// </summary>
        private void LivingOtherD(IEdits parent)
        {
            Subscribe(parent, "13g_000020", x => x.Other_13g_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }

        /// <summary>
        /// Registers only its own 13h pair, the shared 000520 and 13_001740, with no other _000520
        /// keys.
        /// </summary>
        private void LivingTempD(IEdits parent)
        {
            Subscribe(parent, "13h_000020", x => x.Transitional_13h_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }

        /// <summary>
        /// Registers the same _000520 list as LivingHospitalD, from 13b through 13i with 13g
        /// skipped, but without 13ai or 15_000530.
        /// </summary>
        private void LivingAcuteD(IEdits parent)
        {
            Subscribe(parent, "13i_000020", x => x.AcuteCare_13i_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "13b_000520", x => x.Family_13b_000520);
            Subscribe(parent, "13c_000520", x => x.NonFamily_13c_000520);
            Subscribe(parent, "13d_000520", x => x.Paid_13d_000520);
            Subscribe(parent, "13e_000520", x => x.Alone_13e_000520);
            Subscribe(parent, "13f_000520", x => x.Facility_13f_000520);
            Subscribe(parent, "13h_000520", x => x.Transitional_13h_000520);
            Subscribe(parent, "13i_000520", x => x.AcuteCare_13i_000520);
            
            Subscribe(parent, "13_001740", x => x.PostDischargeLivingArrangements_13_001740);
        }



        /// <summary>
        /// Mirrors LivingSpouseA with the 76 keys: its own pair, 000520 and 76e_000520, with no
        /// 76f_000520 entry.
        /// </summary>
        private void LivingSpouseF(IEdits parent)
        {
            Subscribe(parent, "76a_000020", x => x.Spouse_76a_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "76a_000520", x => x.Spouse_76a_000520);
            Subscribe(parent, "76e_000520", x => x.Alone_76e_000520);
        }

        /// <summary>
        /// Mirrors LivingFamilyA with the 76b pair, and registers 76f_000520 as LivingSettingF
        /// does.
        /// </summary>
        private void LivingFamilyF(IEdits parent)
        {
            Subscribe(parent, "76b_000020", x => x.Family_76b_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "76b_000520", x => x.Family_76b_000520);
            Subscribe(parent, "76e_000520", x => x.Alone_76e_000520);
            Subscribe(parent, "76f_000520", x => x.Facility_76f_000520);
        }

        /// <summary>
        /// Mirrors LivingUnPaidA with the 76c pair and, like it, registers no paid key.
        /// </summary>
        private void LivingUnPaidF(IEdits parent)
        {
            Subscribe(parent, "76c_000020", x => x.NonFamily_76c_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "76c_000520", x => x.NonFamily_76c_000520);
            Subscribe(parent, "76e_000520", x => x.Alone_76e_000520);
            Subscribe(parent, "76f_000520", x => x.Facility_76f_000520);
        }

        /// <summary>
        /// Mirrors LivingPaidA with the 76d pair, and ends with 76f_000520 like the other F methods
        /// apart from LivingSpouseF.
        /// </summary>
        private void LivingPaidF(IEdits parent)
        {
            Subscribe(parent, "76d_000020", x => x.Paid_76d_000020);
            Subscribe(parent, "000520", x => x.HospitalLivingArrangements_000520);
            Subscribe(parent, "76d_000520", x => x.Paid_76d_000520);
            Subscribe(parent, "76e_000520", x => x.Alone_76e_000520);
            Subscribe(parent, "76f_000520", x => x.Facility_76f_000520);


        }
        
    }
}
