/*
 * Scores a set of assessment categories from one module's coded field answers, setting each public
 * long property to either 27055 or 0. The constructor stores the module, and Execute then runs
 * eighteen private calculations in turn. Each calculation reads its fields through
 * cCommonMethods.GetFieldValidValue and writes exactly one property. No calculation reads
 * another's result, so their order inside Execute does not change any value. Several fields feed
 * more than one category, sometimes with different trigger values. Reading these overlaps matters
 * before changing any trigger.
 */
using LORLANIX;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds one score per category for the module given at construction. Every score is binary:
    /// 27055 when at least one trigger condition holds, otherwise 0. The properties have public
    /// setters, so a caller can overwrite a score between runs. A later Execute replaces all of
    /// them.
    /// </summary>
    public class cCalcGrouperRAPS
    {
        #region Contructors

        /// <summary>
        /// Internal, so only code in the same assembly can create the grouper. The stored module is
        /// the only data source every calculation reads. The constructor performs no calculation
        /// itself.
        /// </summary>
        internal cCalcGrouperRAPS(IModule module)
        {
            Module = module;
            // Called before any calculation has run. Until Execute assigns them, every score
            // property holds the default long value of 0.
            Clear();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Private and set once by the constructor. Every Calculate method reads its fields from
        /// this module, including the module-type check in CalculateNutritional. No other state is
        /// shared between the calculations.
        /// </summary>
        IModule Module { get; set; }
        
        
        /// <summary>
        /// To calculate the number of point for delirium (FK200614, FK200615,
        /// FK200616, FK200617, FK200618, FK200619, FK200620, FK200926, FK200951)
        /// </summary>
        public long Delirium { get; set; }
        /// <summary>
        /// To calculate the number of point for cognitive/ dementia
        /// (FK200603, FK200604, FK200612, FK200741)
        /// </summary>
        public long CognitiveDementia { get; set; }
        /// <summary>
        /// To calculate the number of point for visual
        /// (FK200810, FK201340, FK201342, FK200802)
        /// </summary>
        public long Visual { get; set; }
        /// <summary>
        /// To calculate the number of point for communication
        /// (FK200702, FK200732, FK200741)
        /// </summary>
        public long Communication { get; set; }
        /// <summary>
        /// To calculate the number of point for ADL function ? rehab
        /// (FK201103, FK201105, FK201107, FK201109, FK201111, FK201113, FK201115,
        /// FK201117, FK201119, FK201121, FK201132, FK201187, FK201188)
        /// </summary>
        public long ADL_FunctionRehab { get; set; }
        /// <summary>
        /// To calculate the number of point for urinary catheter 
        /// (FK201203, FK201225, FK201226, FK201227, FK201229)
        /// </summary>
        public long UrinaryCatheter { get; set; }
        /// <summary>
        /// To calculate the number of point for Psychosocial well-being
        /// (FK200917, FK201007, FK201023-F20K1025, FK201026, FK201042-FK201044)
        /// </summary>
        public long Psychosocial { get; set; }
        /// <summary>
        /// To calculate the number of point for Resident mood state
        /// (FK200903-FK200918, FK200921)
        /// </summary>
        public long Mood { get; set; }
        /// <summary>
        /// To calculate the number of point for behavioural symtoms
        /// (FK200932, FK200934, FK200936, FK200938, FK200940, FK200951)
        /// </summary>
        public long Behavioural { get; set; }
        /// <summary>
        /// To calculate the number of point for activities
        /// (FK201812, FK201862, FK201863, FK201804)
        /// </summary>
        public long Activities { get; set; }
        /// <summary>
        /// To calculate the number of point for falls
        /// (FK201463, FK201464, FK200932, FK201409, FK202084, FK201913, FK201914)
        /// </summary>
        public long Falls { get; set; }
        /// <summary>
        /// To calculate the number of point for nutritional approach (MAXWT)
        /// MDS3_0(FK201514) MDS3_0_IQCODE_SHORT(FK201515)
        /// (FK201523, FK201525, FK201533, FK201535-FK201537, FK201712)
        /// </summary>
        public long Nutritional { get; set; }
        /// <summary>
        /// To calculate the number of point for feeding tubes (FK201534)
        /// </summary>
        public long FeedingTubes { get; set; }
        /// <summary>
        /// To calculate the number of point for dehydration/ fluid maintanance 
        /// treatment (FK201406, FK201407, FK201373, FK201404, FK201411, FK201413,
        /// FK201533, FK201534, FK201916)
        /// </summary>
        public long DehydrationFluid { get; set; }
        /// <summary>
        /// To calculate the number of point for dental (FK201604, FK201609, 
        /// FK201506, FK201606-FK201608)
        /// </summary>
        public long Dental { get; set; }
        /// <summary>
        /// To calculate the number of point for pressure ulcer (FK201712, FK201103, 
        /// FK201173, FK201202, FK201312, FK201721, FK201737, FK202084)
        /// </summary>
        public long PressureUlcer { get; set; }
        /// <summary>
        /// To calculate the number of point for psychotropic drug (FK201912, FK201913
        /// FK201914, FK200916, FK201137, FK201311, FK201409, FK201416-FK201417, 
        /// FK201463-FK201465, FK201505, FK200614-FK200620, FK200746, FK200926,
        /// FK200951, FK201335, FK201412, FK201214, FK201216, FK201414)
        /// </summary>
        public long PsychotropicDrug { get; set; }
        /// <summary>
        /// To calculate the number of point for physical restrain
        /// (FK202084, FK202085, FK202086)
        /// </summary>
        public long PhysicalRestraint { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Calculate the number of points based on the data submitted
        /// </summary>
        /// <param name="module">MDS tool</param>
        public void Execute(IModule module)
        {
            #region calculate medp for each rap
            // Clear runs first so that each pass starts the same way. Every property below is then
            // assigned unconditionally, so no value from an earlier Execute survives this call.
            Clear();
            // Each line below calls one private calculation and stores its 27055-or-0 result in
            // the matching property. Because each calculation reads only the stored module, the
            // lines can be reordered without changing any score.
            Delirium = CalculateDelirium();
            CognitiveDementia = CalculateCognitiveDementia();
            Visual = CalculateVisual();
            Communication = CalculateCommunication();
            ADL_FunctionRehab = CalculateADL_FunctionRehab();
            UrinaryCatheter = CalculateUrinaryCatheter();
            Psychosocial = CalculatePsychosocial();
            Mood = CalculateMood();
            Behavioural = CalculateBehavioural();
            Activities = CalculateActivities();
            Falls = CalculateFalls();
            Nutritional = CalculateNutritional();
            FeedingTubes = CalculateFeedingTubes();
            DehydrationFluid = CalculateDehydrationFluid();
            Dental = CalculateDental();
            PressureUlcer = CalculatePressureUlcer();
            PsychotropicDrug = CalculatePsychotropicDrug();
            PhysicalRestraint = CalculatePhysicalRestraint();
            #endregion
        }

        /// <summary>
        /// Clear all previews calculations
        /// </summary>
        private void Clear()
        {

        }

        /// <summary>
        /// To calculate the number of point for delirium (FK200614, FK200615,
        /// FK200616, FK200617, FK200618, FK200619, FK200620, FK200926, FK200951)
        /// </summary>
        private long CalculateDelirium()
        {
            // Every field is fetched with the same trailing argument of 1, and the results are
            // compared as strings. A value such as "02" or " 2" therefore does not match "2". A
            // null or empty value matches no literal and simply counts as not triggering.
            var FK200614 = cCommonMethods.GetFieldValidValue(Module, "FK200614", 1);
            var FK200615 = cCommonMethods.GetFieldValidValue(Module, "FK200615", 1);
            var FK200616 = cCommonMethods.GetFieldValidValue(Module, "FK200616", 1);
            var FK200617 = cCommonMethods.GetFieldValidValue(Module, "FK200617", 1);
            var FK200618 = cCommonMethods.GetFieldValidValue(Module, "FK200618", 1);
            var FK200619 = cCommonMethods.GetFieldValidValue(Module, "FK200619", 1);
            var FK200620 = cCommonMethods.GetFieldValidValue(Module, "FK200620", 1);
            var FK200926 = cCommonMethods.GetFieldValidValue(Module, "FK200926", 1);
            var FK200951 = cCommonMethods.GetFieldValidValue(Module, "FK200951", 1);
            // Only the value "2" triggers here. For example, FK200617 = "2" with all others "1"
            // gives 27055, while all nine fields set to "1" give 0. FK200951 triggers Behavioural
            // on "1" instead, so "2" scores here but not there.
            var Delirium =
                    ((FK200614 == "2" ||
                        FK200615 == "2" ||
                        FK200616 == "2" ||
                        FK200617 == "2" ||
                        FK200618 == "2" ||
                        FK200619 == "2" ||
                        FK200620 == "2" ||
                        FK200926 == "2" ||
                        FK200951 == "2") ?
                        27055 :
                        0);

            return Delirium;
        }
        /// <summary>
        /// To calculate the number of point for cognitive/ dementia
        /// (FK200603, FK200604, FK200612, FK200741)
        /// </summary>
        private long CalculateCognitiveDementia()
        {
            // FK200741 is also read by CalculateCommunication with the same trigger set of "1" to
            // "3". One answer of "2" there therefore scores both categories.
            var FK200603 = cCommonMethods.GetFieldValidValue(Module, "FK200603", 1);
            var FK200604 = cCommonMethods.GetFieldValidValue(Module, "FK200604", 1);
            var FK200612 = cCommonMethods.GetFieldValidValue(Module, "FK200612", 1);
            var FK200741 = cCommonMethods.GetFieldValidValue(Module, "FK200741", 1);
            // FK200603 and FK200604 trigger only on "1", while FK200612 and FK200741 accept "1",
            // "2" or "3". For example, FK200612 = "3" alone gives 27055. That value also sets
            // limited_tx in CalculateADL_FunctionRehab.
            var CognitiveDementia =
                    ((FK200603 == "1" ||
                        FK200604 == "1" ||
                        FK200612 == "1" ||
                        FK200612 == "2" ||
                        FK200612 == "3" ||
                        FK200741 == "1" ||
                        FK200741 == "2" ||
                        FK200741 == "3") ?
                        27055 :
                        0);

            return CognitiveDementia;
        }

        /// <summary>
        /// To calculate the number of point for visual
        /// (FK200810, FK201340, FK201342, FK200802)
        /// </summary>
        private long CalculateVisual()
        {
            var FK200810 = cCommonMethods.GetFieldValidValue(Module, "FK200810", 1);
            var FK201340 = cCommonMethods.GetFieldValidValue(Module, "FK201340", 1);
            var FK201342 = cCommonMethods.GetFieldValidValue(Module, "FK201342", 1);
            var FK200802 = cCommonMethods.GetFieldValidValue(Module, "FK200802", 1);
            // FK200802 accepts "1" to "3", and the other three fields accept only "1". For
            // example, FK200802 = "4" with the others unset gives 0.
            var Visual =
                    ((FK200810 == "1" ||
                        FK201340 == "1" ||
                        FK201342 == "1" ||
                        FK200802 == "1" ||
                        FK200802 == "2" ||
                        FK200802 == "3") ?
                        27055 :
                        0);

            return Visual;
        }

        /// <summary>
        /// To calculate the number of point for communication
        /// (FK200702, FK200732, FK200741)
        /// </summary>
        private long CalculateCommunication()
        {
            var FK200702 = cCommonMethods.GetFieldValidValue(Module, "FK200702", 1);
            var FK200732 = cCommonMethods.GetFieldValidValue(Module, "FK200732", 1);
            var FK200741 = cCommonMethods.GetFieldValidValue(Module, "FK200741", 1);
            // Each of the three fields triggers on "1", "2" or "3". A "0" or any other value in
            // all three gives 0.
            var Communication =
                    ((FK200702 == "1" ||
                        FK200702 == "2" ||
                        FK200702 == "3" ||
                        FK200732 == "1" ||
                        FK200732 == "2" ||
                        FK200732 == "3" ||
                        FK200741 == "1" ||
                        FK200741 == "2" ||
                        FK200741 == "3") ?
                        27055 :
                        0);

            return Communication;
        }

        /// <summary>
        /// To calculate the number of point for ADL function ? rehab
        /// (FK201103, FK201105, FK201107, FK201109, FK201111, FK201113, FK201115,
        /// FK201117, FK201119, FK201121, FK201132, FK201187, FK201188)
        /// </summary>
        private long CalculateADL_FunctionRehab()
        {
            // FK200612 is read here as well, even though the other fields in this method all
            // belong to the FK2011xx range. It drives the separate limited_tx test below.
            var FK201103 = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            var FK201105 = cCommonMethods.GetFieldValidValue(Module, "FK201105", 1);
            var FK201107 = cCommonMethods.GetFieldValidValue(Module, "FK201107", 1);
            var FK201109 = cCommonMethods.GetFieldValidValue(Module, "FK201109", 1);
            var FK201111 = cCommonMethods.GetFieldValidValue(Module, "FK201111", 1);
            var FK201113 = cCommonMethods.GetFieldValidValue(Module, "FK201113", 1);
            var FK201115 = cCommonMethods.GetFieldValidValue(Module, "FK201115", 1);
            var FK201117 = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            var FK201119 = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);
            var FK201121 = cCommonMethods.GetFieldValidValue(Module, "FK201121", 1);
            var FK201132 = cCommonMethods.GetFieldValidValue(Module, "FK201132", 1);
            var FK201187 = cCommonMethods.GetFieldValidValue(Module, "FK201187", 1);
            var FK201188 = cCommonMethods.GetFieldValidValue(Module, "FK201188", 1);
            var FK200612 = cCommonMethods.GetFieldValidValue(Module, "FK200612", 1);
            // A local 0/1 flag that combines the two conditions below. It is unrelated to the
            // Activities property and to CalculateActivities.
            var Activities = 0;

            // Eleven fields trigger on any value from "1" to "4". FK201187 and FK201188 trigger
            // only on "1". For example, FK201109 = "3" sets basic_ADL to 1, while FK201187 = "2"
            // does not.
            var basic_ADL =
                    ((FK201103 == "1" ||
                        FK201103 == "2" ||
                        FK201103 == "3" ||
                        FK201103 == "4" ||
                        FK201105 == "1" ||
                        FK201105 == "2" ||
                        FK201105 == "3" ||
                        FK201105 == "4" ||
                        FK201107 == "1" ||
                        FK201107 == "2" ||
                        FK201107 == "3" ||
                        FK201107 == "4" ||
                        FK201109 == "1" ||
                        FK201109 == "2" ||
                        FK201109 == "3" ||
                        FK201109 == "4" ||
                        FK201111 == "1" ||
                        FK201111 == "2" ||
                        FK201111 == "3" ||
                        FK201111 == "4" ||
                        FK201113 == "1" ||
                        FK201113 == "2" ||
                        FK201113 == "3" ||
                        FK201113 == "4" ||
                        FK201115 == "1" ||
                        FK201115 == "2" ||
                        FK201115 == "3" ||
                        FK201115 == "4" ||
                        FK201117 == "1" ||
                        FK201117 == "2" ||
                        FK201117 == "3" ||
                        FK201117 == "4" ||
                        FK201119 == "1" ||
                        FK201119 == "2" ||
                        FK201119 == "3" ||
                        FK201119 == "4" ||
                        FK201121 == "1" ||
                        FK201121 == "2" ||
                        FK201121 == "3" ||
                        FK201121 == "4" ||
                        FK201132 == "1" ||
                        FK201132 == "2" ||
                        FK201132 == "3" ||
                        FK201132 == "4" ||
                        FK201187 == "1" ||
                        FK201188 == "1") ?
                        1 :
                        0);
            // Set only by FK200612 = "3". That single value can score this category even when
            // every ADL field is "0".
            var limited_tx =
                    ((FK200612 == "3") ?
                        1 :
                        0);
            // Either flag is enough. With basic_ADL = 0 and limited_tx = 1, the method still
            // returns 27055.
            if (basic_ADL == 1 || limited_tx == 1)
            {
                Activities = 1;
            }
            if (Activities == 1)
            {
                return 27055;
            }
            return 0;
        }

        /// <summary>
        /// To calculate the number of point for urinary catheter 
        /// (FK201203, FK201225, FK201226, FK201227, FK201229)
        /// </summary>
        private long CalculateUrinaryCatheter()
        {
            // FK201203 is an ordinal field, while the other four fields act as 1/0 switches in
            // this calculation.
            var FK201203 = cCommonMethods.GetFieldValidValue(Module, "FK201203", 1);
            var FK201225 = cCommonMethods.GetFieldValidValue(Module, "FK201225", 1);
            var FK201226 = cCommonMethods.GetFieldValidValue(Module, "FK201226", 1);
            var FK201227 = cCommonMethods.GetFieldValidValue(Module, "FK201227", 1);
            var FK201229 = cCommonMethods.GetFieldValidValue(Module, "FK201229", 1);
            // FK201203 scores only on "2", "3" or "4", so "1" does not count. For example,
            // FK201203 = "1" with FK201227 = "1" still gives 27055 through FK201227.
            var UrinaryCatheter =
                    ((FK201203 == "2" ||
                        FK201203 == "3" ||
                        FK201203 == "4" ||
                        FK201225 == "1" ||
                        FK201226 == "1" ||
                        FK201227 == "1" ||
                        FK201229 == "1") ?
                        27055 :
                        0);

            return UrinaryCatheter;
        }

        /// <summary>
        /// To calculate the number of point for Psychosocial well-being
        /// (FK200917, FK201007, FK201023-F20K1025, FK201026, FK201042-FK201044)
        /// </summary>
        private long CalculatePsychosocial()
        {
            // FK200917 is also read by CalculateMood with the same "1"/"2" triggers. Such an
            // answer scores both categories.
            var FK200917 = cCommonMethods.GetFieldValidValue(Module, "FK200917", 1);
            var FK201007 = cCommonMethods.GetFieldValidValue(Module, "FK201007", 1);
            var FK201023 = cCommonMethods.GetFieldValidValue(Module, "FK201023", 1);
            var FK201024 = cCommonMethods.GetFieldValidValue(Module, "FK201024", 1);
            var FK201025 = cCommonMethods.GetFieldValidValue(Module, "FK201025", 1);
            var FK201026 = cCommonMethods.GetFieldValidValue(Module, "FK201026", 1);
            var FK201042 = cCommonMethods.GetFieldValidValue(Module, "FK201042", 1);
            var FK201043 = cCommonMethods.GetFieldValidValue(Module, "FK201043", 1);
            var FK201044 = cCommonMethods.GetFieldValidValue(Module, "FK201044", 1);
            // FK200917 accepts "1" or "2", and every other field accepts only "1". For example,
            // FK201043 = "1" alone gives 27055.
            var Psychosocial =
                    ((FK200917 == "1" ||
                        FK200917 == "2" ||
                        FK201007 == "1" ||
                        FK201023 == "1" ||
                        FK201024 == "1" ||
                        FK201025 == "1" ||
                        FK201026 == "1" ||
                        FK201042 == "1" ||
                        FK201043 == "1" ||
                        FK201044 == "1") ?
                        27055 :
                        0);

            return Psychosocial;
        }

        /// <summary>
        /// To calculate the number of point for Resident mood state
        /// (FK200903-FK200918, FK200921)
        /// </summary>
        private long CalculateMood()
        {
            // Seventeen fields are read: FK200903 through FK200918 consecutively, plus FK200921.
            // FK200919 and FK200920 are not read.
            var FK200903 = cCommonMethods.GetFieldValidValue(Module, "FK200903", 1);
            var FK200904 = cCommonMethods.GetFieldValidValue(Module, "FK200904", 1);
            var FK200905 = cCommonMethods.GetFieldValidValue(Module, "FK200905", 1);
            var FK200906 = cCommonMethods.GetFieldValidValue(Module, "FK200906", 1);
            var FK200907 = cCommonMethods.GetFieldValidValue(Module, "FK200907", 1);
            var FK200908 = cCommonMethods.GetFieldValidValue(Module, "FK200908", 1);
            var FK200909 = cCommonMethods.GetFieldValidValue(Module, "FK200909", 1);
            var FK200910 = cCommonMethods.GetFieldValidValue(Module, "FK200910", 1);
            var FK200911 = cCommonMethods.GetFieldValidValue(Module, "FK200911", 1);
            var FK200912 = cCommonMethods.GetFieldValidValue(Module, "FK200912", 1);
            var FK200913 = cCommonMethods.GetFieldValidValue(Module, "FK200913", 1);
            var FK200914 = cCommonMethods.GetFieldValidValue(Module, "FK200914", 1);
            var FK200915 = cCommonMethods.GetFieldValidValue(Module, "FK200915", 1);
            var FK200916 = cCommonMethods.GetFieldValidValue(Module, "FK200916", 1);
            var FK200917 = cCommonMethods.GetFieldValidValue(Module, "FK200917", 1);
            var FK200918 = cCommonMethods.GetFieldValidValue(Module, "FK200918", 1);
            var FK200921 = cCommonMethods.GetFieldValidValue(Module, "FK200921", 1);
            // Each field triggers on "1" or "2". A "3" in every field gives 0, and a single "2"
            // anywhere gives 27055.
            var Mood =
                    ((FK200903 == "1" ||
                        FK200903 == "2" ||
                        FK200904 == "1" ||
                        FK200904 == "2" ||
                        FK200905 == "1" ||
                        FK200905 == "2" ||
                        FK200906 == "1" ||
                        FK200906 == "2" ||
                        FK200907 == "1" ||
                        FK200907 == "2" ||
                        FK200908 == "1" ||
                        FK200908 == "2" ||
                        FK200909 == "1" ||
                        FK200909 == "2" ||
                        FK200910 == "1" ||
                        FK200910 == "2" ||
                        FK200911 == "1" ||
                        FK200911 == "2" ||
                        FK200912 == "1" ||
                        FK200912 == "2" ||
                        FK200913 == "1" ||
                        FK200913 == "2" ||
                        FK200914 == "1" ||
                        FK200914 == "2" ||
                        FK200915 == "1" ||
                        FK200915 == "2" ||
                        FK200916 == "1" ||
                        FK200916 == "2" ||
                        FK200917 == "1" ||
                        FK200917 == "2" ||
                        FK200918 == "1" ||
                        FK200918 == "2" ||
                        FK200921 == "1" ||
                        FK200921 == "2") ?
                        27055 :
                        0);

            return Mood;
        }

        /// <summary>
        /// To calculate the number of point for behavioural symtoms
        /// (FK200932, FK200934, FK200936, FK200938, FK200940, FK200951)
        /// </summary>
        private long CalculateBehavioural()
        {
            // FK200932 is also read by CalculateFalls with the same "1" to "3" triggers. FK200951
            // is also read by CalculateDelirium and CalculatePsychotropicDrug, but those test for
            // "2".
            var FK200932 = cCommonMethods.GetFieldValidValue(Module, "FK200932", 1);
            var FK200934 = cCommonMethods.GetFieldValidValue(Module, "FK200934", 1);
            var FK200936 = cCommonMethods.GetFieldValidValue(Module, "FK200936", 1);
            var FK200938 = cCommonMethods.GetFieldValidValue(Module, "FK200938", 1);
            var FK200940 = cCommonMethods.GetFieldValidValue(Module, "FK200940", 1);
            var FK200951 = cCommonMethods.GetFieldValidValue(Module, "FK200951", 1);
            // The five ordinal fields trigger on "1" to "3", and FK200951 triggers only on "1".
            // For example, FK200951 = "1" scores here, while FK200951 = "2" does not.
            var Behavioural =
                    ((FK200932 == "1" ||
                        FK200932 == "2" ||
                        FK200932 == "3" ||
                        FK200934 == "1" ||
                        FK200934 == "2" ||
                        FK200934 == "3" ||
                        FK200936 == "1" ||
                        FK200936 == "2" ||
                        FK200936 == "3" ||
                        FK200938 == "1" ||
                        FK200938 == "2" ||
                        FK200938 == "3" ||
                        FK200940 == "1" ||
                        FK200940 == "2" ||
                        FK200940 == "3" ||
                        FK200951 == "1") ?
                        27055 :
                        0);

            return Behavioural;
        }

        /// <summary>
        /// To calculate the number of point for activities
        /// (FK201812, FK201862, FK201863, FK201804)
        /// </summary>
        private long CalculateActivities()
        {
            var FK201812 = cCommonMethods.GetFieldValidValue(Module, "FK201812", 1);
            var FK201862 = cCommonMethods.GetFieldValidValue(Module, "FK201862", 1);
            var FK201863 = cCommonMethods.GetFieldValidValue(Module, "FK201863", 1);
            var FK201804 = cCommonMethods.GetFieldValidValue(Module, "FK201804", 1);
            // Activities and Activity are local 0/1 flags for the two separate conditions below.
            // Despite its name, Activities does not refer to the property of the same name.
            var Activities = 0;
            var Activity = 0;
            // The first condition sets the flag if FK201812 is "2" or "3", or if FK201862 or
            // FK201863 is "1" or "2".
            if (FK201812 == "2" ||
                FK201812 == "3" ||
                FK201862 == "1" ||
                FK201862 == "2" ||
                FK201863 == "1" ||
                FK201863 == "2")
            {
                Activity = 1;
            }
            // The second condition needs both parts at once. FK201804 = "1" with FK201812 = "0"
            // gives 27055. FK201804 = "1" with FK201812 = "1", and no other trigger, gives 0.
            if (FK201804 == "1" && FK201812 == "0")
            {
                Activities = 1;
            }
            if (Activity == 1 || Activities == 1)
            {
                return 27055;
            }
            return 0;
        }

        /// <summary>
        /// To calculate the number of point for falls
        /// (FK201463, FK201464, FK200932, FK201409, FK202084, FK201913, FK201914)
        /// </summary>
        private long CalculateFalls()
        {
            // Three of these fields are shared with other methods. FK200932 is shared with
            // Behavioural, FK202084 with PressureUlcer and PhysicalRestraint, and FK201913 and
            // FK201914 with PsychotropicDrug.
            var FK201463 = cCommonMethods.GetFieldValidValue(Module, "FK201463", 1);
            var FK201464 = cCommonMethods.GetFieldValidValue(Module, "FK201464", 1);
            var FK200932 = cCommonMethods.GetFieldValidValue(Module, "FK200932", 1);
            var FK201409 = cCommonMethods.GetFieldValidValue(Module, "FK201409", 1);
            var FK202084 = cCommonMethods.GetFieldValidValue(Module, "FK202084", 1);
            var FK201913 = cCommonMethods.GetFieldValidValue(Module, "FK201913", 1);
            var FK201914 = cCommonMethods.GetFieldValidValue(Module, "FK201914", 1);
            // FK201913 and FK201914 accept "1" to "7", FK200932 accepts "1" to "3", FK202084
            // accepts "1" or "2", and the rest accept "1". For example, FK201914 = "7" alone gives
            // 27055.
            var Falls =
                    ((FK201463 == "1" ||
                        FK201464 == "1" ||
                        FK200932 == "1" ||
                        FK200932 == "2" ||
                        FK200932 == "3" ||
                        FK201409 == "1" ||
                        FK202084 == "1" ||
                        FK202084 == "2" ||
                        FK201913 == "1" ||
                        FK201913 == "2" ||
                        FK201913 == "3" ||
                        FK201913 == "4" ||
                        FK201913 == "5" ||
                        FK201913 == "6" ||
                        FK201913 == "7" ||
                        FK201914 == "1" ||
                        FK201914 == "2" ||
                        FK201914 == "3" ||
                        FK201914 == "4" ||
                        FK201914 == "5" ||
                        FK201914 == "6" ||
                        FK201914 == "7") ?
                        27055 :
                        0);

            return Falls;
        }

        /// <summary>
        /// To calculate the number of point for nutritional approach (MAXWT)
        /// MDS3_0(FK201514) MDS3_0_IQCODE_SHORT(FK201515)
        /// (FK201523, FK201525, FK201533, FK201535-FK201537, FK201712)
        /// </summary>
        private long CalculateNutritional()
        {
            var FK201523 = cCommonMethods.GetFieldValidValue(Module, "FK201523", 1);
            var FK201525 = cCommonMethods.GetFieldValidValue(Module, "FK201525", 1);
            var FK201533 = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            var FK201535 = cCommonMethods.GetFieldValidValue(Module, "FK201535", 1);
            var FK201536 = cCommonMethods.GetFieldValidValue(Module, "FK201536", 1);
            var FK201537 = cCommonMethods.GetFieldValidValue(Module, "FK201537", 1);
            var FK201712 = cCommonMethods.GetFieldValidValue(Module, "FK201712", 1);
            // Starts as an empty string, so for module IDs not listed below it can never equal
            // "1". In that case it does not contribute to the score.
            var FK201559U = "";
            // The source field depends on the module type. CurrentCCRS_01 to _03 read FK201514,
            // and CurrentCCRS_05 reads FK201515. The two ifs test different IDs, so at most one of
            // them assigns.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03)
            {
                FK201559U = cCommonMethods.GetFieldValidValue(Module, "FK201514", 1);
            }
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                FK201559U = cCommonMethods.GetFieldValidValue(Module, "FK201515", 1);
            }
            // FK201712 scores here on "2" to "4", while CalculatePressureUlcer also accepts "1".
            // For example, FK201712 = "1" alone gives 0 here but 27055 there.
            var Nutritional =
                    ((FK201559U == "1" ||
                        FK201523 == "1" ||
                        FK201525 == "1" ||
                        FK201533 == "1" ||
                        FK201535 == "1" ||
                        FK201536 == "1" ||
                        FK201537 == "1" ||
                        FK201712 == "2" ||
                        FK201712 == "3" ||
                        FK201712 == "4") ?
                        27055 :
                        0);

            return Nutritional;
        }

        /// <summary>
        /// To calculate the number of point for feeding tubes (FK201534)
        /// </summary>
        private long CalculateFeedingTubes()
        {
            // This single field also appears in CalculateDehydrationFluid with the same "1"
            // trigger. A "1" therefore scores both categories.
            var FK201534 = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);
            var FeedingTubes =
                (FK201534 == "1") ?
                   27055 :
                    0;

            return FeedingTubes;
        }

        /// <summary>
        /// To calculate the number of point for dehydration/ fluid maintanance 
        /// treatment (FK201406, FK201407, FK201373, FK201404, FK201411, FK201413,
        /// FK201533, FK201534, FK201916)
        /// </summary>
        private long CalculateDehydrationFluid()
        {
            // Beyond the fields named in the summary, FK201382 through FK201387 are also read.
            // Unlike the other fields, they are compared with a text code rather than a digit.
            var FK201406 = cCommonMethods.GetFieldValidValue(Module, "FK201406", 1);
            var FK201407 = cCommonMethods.GetFieldValidValue(Module, "FK201407", 1);
            var FK201373 = cCommonMethods.GetFieldValidValue(Module, "FK201373", 1);
            var FK201382 = cCommonMethods.GetFieldValidValue(Module, "FK201382", 1);
            var FK201383 = cCommonMethods.GetFieldValidValue(Module, "FK201383", 1);
            var FK201384 = cCommonMethods.GetFieldValidValue(Module, "FK201384", 1);
            var FK201385 = cCommonMethods.GetFieldValidValue(Module, "FK201385", 1);
            var FK201386 = cCommonMethods.GetFieldValidValue(Module, "FK201386", 1);
            var FK201387 = cCommonMethods.GetFieldValidValue(Module, "FK201387", 1);
            var FK201404 = cCommonMethods.GetFieldValidValue(Module, "FK201404", 1);
            var FK201411 = cCommonMethods.GetFieldValidValue(Module, "FK201411", 1);
            var FK201413 = cCommonMethods.GetFieldValidValue(Module, "FK201413", 1);
            var FK201533 = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            var FK201534 = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);
            var FK201916 = cCommonMethods.GetFieldValidValue(Module, "FK201916", 1);
            // The six FK20138x fields trigger only on the exact string "E860". FK201916 accepts
            // "1" to "7", and every other field accepts "1". For example, FK201385 = "E860" alone
            // gives 27055, and FK201533 = "1" also scores Nutritional.
            var DehydrationFluid =
                (FK201406 == "1" ||
                    FK201407 == "1" ||
                    FK201373 == "1" ||
                    FK201382 == "E860" ||
                    FK201383 == "E860" ||
                    FK201384 == "E860" ||
                    FK201385 == "E860" ||
                    FK201386 == "E860" ||
                    FK201387 == "E860" ||
                    FK201404 == "1" ||
                    FK201411 == "1" ||
                    FK201413 == "1" ||
                    FK201533 == "1" ||
                    FK201534 == "1" ||
                    FK201916 == "1" ||
                    FK201916 == "2" ||
                    FK201916 == "3" ||
                    FK201916 == "4" ||
                    FK201916 == "5" ||
                    FK201916 == "6" ||
                    FK201916 == "7") ?
                    27055 :
                    0;

            return DehydrationFluid;
        }

        /// <summary>
        /// To calculate the number of point for dental (FK201604, FK201609, 
        /// FK201506, FK201606-FK201608)
        /// </summary>
        private long CalculateDental()
        {
            var FK201604 = cCommonMethods.GetFieldValidValue(Module, "FK201604", 1);
            var FK201609 = cCommonMethods.GetFieldValidValue(Module, "FK201609", 1);
            var FK201506 = cCommonMethods.GetFieldValidValue(Module, "FK201506", 1);
            var FK201606 = cCommonMethods.GetFieldValidValue(Module, "FK201606", 1);
            var FK201607 = cCommonMethods.GetFieldValidValue(Module, "FK201607", 1);
            var FK201608 = cCommonMethods.GetFieldValidValue(Module, "FK201608", 1);
            // FK201609 triggers on "0", and every other field triggers on "1". For example,
            // FK201609 = "1" with all others "0" gives 0, while FK201609 = "0" alone gives 27055.
            var Dental =
                (FK201604 == "1" ||
                    FK201609 == "0" ||
                    FK201506 == "1" ||
                    FK201606 == "1" ||
                    FK201607 == "1" ||
                    FK201608 == "1")
                    ? 27055 : 0;
            return Dental;
        }

        /// <summary>
        /// To calculate the number of point for pressure ulcer (FK201712, FK201103, 
        /// FK201173, FK201202, FK201312, FK201721, FK201737, FK202084)
        /// </summary>
        private long CalculatePressureUlcer()
        {
            // FK201103 and FK202084 are also read elsewhere with different triggers.
            // CalculateADL_FunctionRehab accepts "1" to "4" for FK201103. Falls and
            // PhysicalRestraint accept "1" or "2" for FK202084.
            var FK201712 = cCommonMethods.GetFieldValidValue(Module, "FK201712", 1);
            var FK201103 = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            var FK201173 = cCommonMethods.GetFieldValidValue(Module, "FK201173", 1);
            var FK201202 = cCommonMethods.GetFieldValidValue(Module, "FK201202", 1);
            var FK201312 = cCommonMethods.GetFieldValidValue(Module, "FK201312", 1);
            var FK201721 = cCommonMethods.GetFieldValidValue(Module, "FK201721", 1);
            var FK201737 = cCommonMethods.GetFieldValidValue(Module, "FK201737", 1);
            var FK202084 = cCommonMethods.GetFieldValidValue(Module, "FK202084", 1);
            // FK201103 scores on "2", "3", "4" or "8" but not "1". FK202084 scores only on "2".
            // For example, FK201103 = "1" with FK202084 = "1" gives 0 here, even though both
            // fields trigger Falls.
            var PressureUlcer =
                    ((FK201712 == "1" ||
                        FK201712 == "2" ||
                        FK201712 == "3" ||
                        FK201712 == "4" ||
                        FK201103 == "2" ||
                        FK201103 == "3" ||
                        FK201103 == "4" ||
                        FK201103 == "8" ||
                        FK201173 == "1" ||
                        FK201202 == "1" ||
                        FK201202 == "2" ||
                        FK201202 == "3" ||
                        FK201202 == "4" ||
                        FK201312 == "1" ||
                        FK201721 == "1" ||
                        FK201737 == "1" ||
                        FK202084 == "2") ?
                        27055 :
                        0);

            return PressureUlcer;
        }

        /// <summary>
        /// To calculate the number of point for psychotropic drug (FK201912, FK201913
        /// FK201914, FK200916, FK201137, FK201311, FK201409, FK201416-FK201417, 
        /// FK201463-FK201465, FK201505, FK200614-FK200620, FK200746, FK200926,
        /// FK200951, FK201335, FK201412, FK201214, FK201216, FK201414)
        /// </summary>
        private long CalculatePsychotropicDrug()
        {
            // The fields split into a gate (FK201912 to FK201914) and three condition groups that
            // count only when the gate is set. FK200746 is read only in this method.
            var FK201912 = cCommonMethods.GetFieldValidValue(Module, "FK201912", 1);
            var FK201913 = cCommonMethods.GetFieldValidValue(Module, "FK201913", 1);
            var FK201914 = cCommonMethods.GetFieldValidValue(Module, "FK201914", 1);
            var FK200916 = cCommonMethods.GetFieldValidValue(Module, "FK200916", 1);
            var FK201137 = cCommonMethods.GetFieldValidValue(Module, "FK201137", 1);
            var FK201311 = cCommonMethods.GetFieldValidValue(Module, "FK201311", 1);
            var FK201409 = cCommonMethods.GetFieldValidValue(Module, "FK201409", 1);
            var FK201416 = cCommonMethods.GetFieldValidValue(Module, "FK201416", 1);
            var FK201417 = cCommonMethods.GetFieldValidValue(Module, "FK201417", 1);
            var FK201463 = cCommonMethods.GetFieldValidValue(Module, "FK201463", 1);
            var FK201464 = cCommonMethods.GetFieldValidValue(Module, "FK201464", 1);
            var FK201465 = cCommonMethods.GetFieldValidValue(Module, "FK201465", 1);
            var FK201505 = cCommonMethods.GetFieldValidValue(Module, "FK201505", 1);
            var FK200614 = cCommonMethods.GetFieldValidValue(Module, "FK200614", 1);
            var FK200615 = cCommonMethods.GetFieldValidValue(Module, "FK200615", 1);
            var FK200616 = cCommonMethods.GetFieldValidValue(Module, "FK200616", 1);
            var FK200617 = cCommonMethods.GetFieldValidValue(Module, "FK200617", 1);
            var FK200618 = cCommonMethods.GetFieldValidValue(Module, "FK200618", 1);
            var FK200619 = cCommonMethods.GetFieldValidValue(Module, "FK200619", 1);
            var FK200620 = cCommonMethods.GetFieldValidValue(Module, "FK200620", 1);
            var FK200746 = cCommonMethods.GetFieldValidValue(Module, "FK200746", 1);
            var FK200926 = cCommonMethods.GetFieldValidValue(Module, "FK200926", 1);
            var FK200951 = cCommonMethods.GetFieldValidValue(Module, "FK200951", 1);
            var FK201335 = cCommonMethods.GetFieldValidValue(Module, "FK201335", 1);
            var FK201412 = cCommonMethods.GetFieldValidValue(Module, "FK201412", 1);
            var FK201214 = cCommonMethods.GetFieldValidValue(Module, "FK201214", 1);
            var FK201216 = cCommonMethods.GetFieldValidValue(Module, "FK201216", 1);
            var FK201414 = cCommonMethods.GetFieldValidValue(Module, "FK201414", 1);
            var ANTIPSYCH = 0;
            var PSYCHOTRAN = 0;
            var psychotropicos = 0;
            var PSYCHMED = 0;
            // Sets the gate if any of the three fields holds "1" to "7". Without the gate, the
            // method always returns 0, whatever the other answers are.
            if (FK201912 == "1" ||
                FK201912 == "2" ||
                FK201912 == "3" ||
                FK201912 == "4" ||
                FK201912 == "5" ||
                FK201912 == "6" ||
                FK201912 == "7" ||
                FK201913 == "1" ||
                FK201913 == "2" ||
                FK201913 == "3" ||
                FK201913 == "4" ||
                FK201913 == "5" ||
                FK201913 == "6" ||
                FK201913 == "7" ||
                FK201914 == "1" ||
                FK201914 == "2" ||
                FK201914 == "3" ||
                FK201914 == "4" ||
                FK201914 == "5" ||
                FK201914 == "6" ||
                FK201914 == "7")
            {
                ANTIPSYCH = 1;
            }
            if (ANTIPSYCH == 1)
            {
                // First group: FK200916 accepts "1" or "2", FK201137 accepts "1" to "3", and the
                // remaining fields accept "1". For example, FK201913 = "3" with FK201505 = "1"
                // gives 27055, while FK201505 = "1" alone gives 0.
                if (FK200916 == "1" ||
                    FK200916 == "2" ||
                    FK201137 == "1" ||
                    FK201137 == "2" ||
                    FK201137 == "3" ||
                    FK201311 == "1" ||
                    FK201409 == "1" ||
                    FK201416 == "1" ||
                    FK201417 == "1" ||
                    FK201463 == "1" ||
                    FK201464 == "1" ||
                    FK201465 == "1" ||
                    FK201505 == "1")
                {
                    PSYCHOTRAN = 1;
                }
            }
            if (ANTIPSYCH == 1)
            {
                // Second group: the FK2006xx, FK200746, FK200926 and FK200951 fields trigger on
                // "2", and FK201335 and FK201412 trigger on "1". These are largely the same fields
                // and value that score Delirium.
                if (FK200614 == "2" ||
                    FK200615 == "2" ||
                    FK200616 == "2" ||
                    FK200617 == "2" ||
                    FK200618 == "2" ||
                    FK200619 == "2" ||
                    FK200620 == "2" ||
                    FK200746 == "2" ||
                    FK200926 == "2" ||
                    FK200951 == "2" ||
                    FK201335 == "1" ||
                    FK201412 == "1")
                {
                    psychotropicos = 1;
                }
            }
            if (ANTIPSYCH == 1)
            {
                // Third group: any of the three fields set to "1" is enough once the gate is set.
                if (FK201214 == "1" ||
                    FK201216 == "1" ||
                    FK201414 == "1")
                {
                    PSYCHMED = 1;
                }
            }
            // Any one group flag is enough, and each flag can only be 1 when the gate was already
            // set. For example, a gate from FK201912 = "5" with only PSYCHMED set still gives
            // 27055.
            if (PSYCHOTRAN == 1 ||
                psychotropicos == 1 ||
                PSYCHMED == 1)
            {
                return 27055;
            }
            return 0;
        }

        /// <summary>
        /// To calculate the number of point for physical restrain
        /// (FK202084, FK202085, FK202086)
        /// </summary>
        private long CalculatePhysicalRestraint()
        {
            // FK202084 also feeds Falls and PressureUlcer, so a restraint answer can score up to
            // three categories.
            var FK202084 = cCommonMethods.GetFieldValidValue(Module, "FK202084", 1);
            var FK202085 = cCommonMethods.GetFieldValidValue(Module, "FK202085", 1);
            var FK202086 = cCommonMethods.GetFieldValidValue(Module, "FK202086", 1);
            // Each of the three fields triggers on "1" or "2". For example, FK202086 = "2" alone
            // gives 27055, and "0" or "3" in all three gives 0.
            var PhysicalRestraint =
                    ((FK202084 == "1" ||
                        FK202084 == "2" ||
                        FK202085 == "1" ||
                        FK202085 == "2" ||
                        FK202086 == "1" ||
                        FK202086 == "2") ?
                        27055 :
                        0);

            return PhysicalRestraint;
        }
        #endregion
    }
}
