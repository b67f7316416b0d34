/*
 * Grades one assessment module into nineteen result codes, one for each public long property. Each
 * value is read from the module at occurrence 1 and then either compared as an exact string or
 * parsed to an integer. Execute calls Clear and then every private Calculate_ method in a fixed
 * order, storing each return value in the property of the same name. None of the Calculate_
 * methods reads those properties: they share only the Module set by the constructor. Many methods
 * count how many listed fields hold given values, then choose a code through an ordered if chain
 * in which the first matching branch wins.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement {
	public class cCalcGrouperCAPS {
		#region constructors
		/// <summary>
		/// Internal, so instances come only from this assembly. The module given here is the one
		/// every Calculate_ method reads, and Clear runs before any result is computed.
		/// </summary>
		internal cCalcGrouperCAPS(IModule module) {
			Module = module;
			Clear();
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// Source of every field value read by the Calculate_ methods. It is set once by the
		/// constructor and never reassigned in this class.
		/// </summary>
		private IModule Module {get; set;}
		/// <summary>
		/// Each of the properties below holds the long code returned by the Calculate_ method of
		/// the same name after Execute has run. The code is -1 where that method could not grade
		/// the inputs, and 0 from Calculate_Undernutrition in one case.
		/// </summary>
		public long ActivitiesDailyLiving {get; set;}
		public long PhysicalRestraints {get; set;}
		public long CognitiveLoss {get; set;}
		public long Delirium {get; set;}
		public long Communication {get; set;}
		public long Mood {get; set;}
		public long Behaviour {get; set;}
		public long Activities {get; set;}
		public long SocialRelationship {get; set;}
		public long Falls {get; set;}
		public long Pain {get; set;}
		public long PressureUlcer {get; set;}
		public long CardioRespiratoryConditions {get; set;}
		public long Undernutrition {get; set;}
		public long Dehydration {get; set;}
		public long FeedingTube {get; set;}
		public long AppropriateMedications {get; set;}
		public long UrinaryIncontinence {get; set;}
		public long BowelConditions {get; set;}
		#endregion properties

		#region public methods
		/// <summary>
		/// Fills all nineteen properties in one pass, with each property assigned exactly once. The
		/// calculations read fields through this.Module, the module passed to the constructor.
		/// </summary>
		public void Execute(IModule module) {
			// Reset step before the properties are recomputed.
			this.Clear();

			// Each assignment calls one private calculation. A calculation that fails to grade
			// stores its own sentinel (-1 or 0) rather than throwing.
			this.ActivitiesDailyLiving = this.Calculate_ActivitiesDailyLiving();
			this.PhysicalRestraints = this.Calculate_PhysicalRestraints();
			this.CognitiveLoss = this.Calculate_CognitiveLoss();
			this.Delirium = this.Calculate_Delirium();
			this.Communication = this.Calculate_Communication();
			this.Mood = this.Calculate_Mood();
			this.Behaviour = this.Calculate_Behaviour();
			this.Activities = this.Calculate_Activities();
			this.SocialRelationship = this.Calculate_SocialRelationship();
			this.Falls = this.Calculate_Falls();
			this.Pain = this.Calculate_Pain();
			this.PressureUlcer = this.Calculate_PressureUlcer();
			this.CardioRespiratoryConditions = this.Calculate_CardioRespiratoryConditions();
			this.Undernutrition = this.Calculate_Undernutrition();
			this.Dehydration = this.Calculate_Dehydration();
			this.FeedingTube = this.Calculate_FeedingTube();
			this.AppropriateMedications = this.Calculate_AppropriateMedications();
			this.UrinaryIncontinence = this.Calculate_UrinaryIncontinence();
			this.BowelConditions = this.Calculate_BowelConditions();
		}
		#endregion public methods

#region private methods
		private void Clear() {

		}

		/// <summary>
		/// Returns -1 unless both FK202507 and FK202504 parse to non-negative integers. Otherwise
		/// it counts up to thirteen criteria fields and picks a code. For example, fimAt 3, map 2,
		/// mq "1" and kt "2" give two criteria, so the result is 27003. With no criteria or one
		/// criterion it is 27002. If fimAt is above 5, map is 0 or above 5, or FK201475 is not
		/// exactly "0", the default 27001 stays.
		/// </summary>
		private long Calculate_ActivitiesDailyLiving(){
			string fimAt = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202507", occurrence: 1);
			string map = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202504", occurrence: 1);

			int fimAtIndex = Common.cCommonMethods.ParseInteger (fimAt) ;
			int mapIndex = Common.cCommonMethods.ParseInteger (map) ;

			// Early exit before the other fields are read, so a negative parse result on either
			// index always yields -1.
			if (fimAtIndex < 0 || mapIndex < 0) {
				return -1;
			}

			string mq = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201474", occurrence: 1);
			string pq = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201465", occurrence: 1);
			string cateterFoley = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202111", occurrence: 1);
			string conducao = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202092", occurrence: 1);
			string kt = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201196", occurrence: 1);
			string nursingTime = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201368", occurrence: 1);
			string drenoGastrostomia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200615", occurrence: 1);
			string drenoIleastomia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200617", occurrence: 1);
			string drenoColostomia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200618", occurrence: 1);
			string drenostomia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200619", occurrence: 1);
			string drenoJeujunostomia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200620", occurrence: 1);
			string incontinence = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202037", occurrence: 1);
			string feridasPressao = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201463", occurrence: 1);
			string drenoNaoCalculado = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201475", occurrence: 1);

			// Only the conduction and incontinence fields are parsed: conduction counts when its
			// value is from 1 to 90, and incontinence counts when it is 1 or more. All other
			// criteria are exact string matches.
			int conducaoIndex = Common.cCommonMethods.ParseInteger (conducao);
			int incontinenceIndex = Common.cCommonMethods.ParseInteger (incontinence);
			long result = 27001; //critical low
			int numberCriteria = 0;

			if (mq == "1") {numberCriteria++;}
			if (pq == "1") {numberCriteria++;}
			if (cateterFoley == "1" || cateterFoley == "2") {numberCriteria++;}
			if (conducaoIndex >= 1 && conducaoIndex <= 90) {numberCriteria++;}
			if (kt == "1" || kt == "2") {numberCriteria++;}
			if (nursingTime == "1") {numberCriteria++;}
			if (drenoGastrostomia == "2") {numberCriteria++;}
			if (drenoIleastomia == "2") {numberCriteria++;}
			if (drenoColostomia == "2") {numberCriteria++;}
			if (drenostomia == "2") {numberCriteria++;}
			if (drenoJeujunostomia == "1" || drenoJeujunostomia == "2") {numberCriteria++;}
			if (incontinenceIndex >= 1) {numberCriteria++;}
			if (feridasPressao == "1") {numberCriteria++;}

			// The nested if has no braces, so the inner block runs only when all three outer
			// conditions hold. numberCriteria is never negative, so one of the two inner branches
			// always sets the result.
			if (fimAtIndex <= 5 && drenoNaoCalculado == "0")
				if (mapIndex >= 1 && mapIndex <= 5) {

					if (numberCriteria >= 2) {
						result = 27003; //high
					}
					else if (numberCriteria == 0 || numberCriteria == 1) {
						result = 27002;//update
					}
				}

			return result;
		}
		/// <summary>
		/// Gives 27004 unless FK200602 and FK201330 are both "0" and either FK202084 or FK202086 is
		/// "1" or "2". In that case the parsed FK202504 value decides the code.
		/// </summary>
		private long Calculate_PhysicalRestraints(){
			int mapIndex = Common.cCommonMethods.ParseInteger (Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202504", occurrence: 1));
			string restrictive = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);
			string sedentary = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201330", occurrence: 1);
			string lid4 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202084", occurrence: 1);
			string lid5 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202086", occurrence: 1);

			if (restrictive == "0" && sedentary == "0")
				if (lid4 == "1" || lid4 == "2" || lid5 == "1" || lid5 == "2") {

					// The three branches cover every integer. For example, map 3 gives 27006, map
					// 4 gives 27005, and a negative map gives 27004, so control never falls
					// through to the final return from inside this block.
					if (mapIndex < 0) {
						return 27004; //critical low
					} else if (mapIndex <= 3) {
						return 27006; //low
					} else if (mapIndex >= 4) {
						return 27005; //high
					}
				}

			return 27004; //critical low
		}
		/// <summary>
		/// Counts seventeen fields, checking each against its own accepted values, then grades them
		/// using FK200602 and the parsed FK202507 value. It returns -1 only when FK200602 is
		/// neither "1" nor "0".
		/// </summary>
		private long Calculate_CognitiveLoss(){
			string fimAt = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202507", occurrence: 1);
			string map = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202504", occurrence: 1);

			int fimAtIndex = Common.cCommonMethods.ParseInteger (fimAt);
			int mapIndex = Common.cCommonMethods.ParseInteger (map);

			string cbs1 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200614", occurrence: 1);
			string cbs2 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200615", occurrence: 1);
			string cbs3 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200616", occurrence: 1);
			string cbs4 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200617", occurrence: 1);
			string cbs5 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200618", occurrence: 1);
			string cbs6 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200619", occurrence: 1);
			string cbs7 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201320", occurrence: 1);
			string cbs8 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201324", occurrence: 1);
			string cbs9 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200904", occurrence: 1);
			string cbs10 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200905", occurrence: 1);
			string cbs11 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200932", occurrence: 1);
			string cbs122 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200936", occurrence: 1);
			string cbs13 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200620", occurrence: 1);
			string cbs14 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201475", occurrence: 1);
			string cbs15 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202111", occurrence: 1);
			string cbs16 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200732", occurrence: 1);
			string cbs171 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200741", occurrence: 1);
			string restrictive = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);

			// count ends between 0 and 17, so later tests on it cannot see a negative value.
			int count = 0;
			if (cbs1 == "2") { count++; }
			if (cbs2 == "2") { count++; }
			if (cbs3 == "2") { count++; }
			if (cbs4 == "2") { count++; }
			if (cbs5 == "2") { count++; }
			if (cbs6 == "2") { count++; }
			if (cbs7 == "1") { count++; }
			if (cbs8 == "1") { count++; }
			if (cbs9 == "2") { count++; }
			if (cbs10 == "2") { count++; }
			if (cbs11 == "1" || cbs11 == "2" || cbs11 == "3") { count++; }
			if (cbs122 == "1" || cbs122 == "2" || cbs122 == "3") { count++; }
			if (cbs13 == "2") { count++; }
			if (cbs14 == "1") { count++; }
			if (cbs15 == "2") { count++; }
			if (cbs16 == "2" || cbs16 == "3") { count++; }
			if (cbs171 == "2" || cbs171 == "3") { count++; }

			// FK200602 equal to "1" short-circuits to the default code, whatever the counts are.
			if (restrictive == "1") {
				return 27007;//critical low
			}

			else if (restrictive == "0") {
				if (fimAtIndex < 0) {
					return 27007;//critical low
				}
				else if (fimAtIndex <= 2 && count >= 2) {
					return 27009;//high
				}
				else if (fimAtIndex <= 2 && count != 0 )
				{ return 27008;
				}
				else {
					return 27007;//critical low
				}
			}

			return -1; //invalid result => cannot calculate
		}
		/// <summary>
		/// Depends only on FK200602 and six fields tested for "2". Any one of the six being "2" is
		/// enough for 27011 when FK200602 is "0".
		/// </summary>
		private long Calculate_Delirium(){
			string Katz = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);
			string CBS1 =Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200614", occurrence: 1);
			string CBS2 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200615", occurrence: 1);
			string CBS3 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200616", occurrence: 1);
			string CBS4 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200617", occurrence: 1);
			string CBS5 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200618", occurrence: 1);
			string CBS6 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200619", occurrence: 1);

			if (Katz == "1") {
				return 27010;//high
			}

			else if (Katz == "0") {
				if (CBS1 == "2" || CBS2 == "2" || CBS3 == "2" || CBS4 == "2" || CBS5 == "2" || CBS6 == "2") {
					return 27011;//critical high
				}
				else
				{
					return 27010;//high
				}
			}

			return -1; //invalid result => cannot calculate
		}
		/// <summary>
		/// Adds the parsed FK200732 and FK200741 values into count and grades that sum against
		/// FK200612 as a string. For example, FK200612 "1" with values 1 and 1 gives count 2 and
		/// returns 27013. FK200612 "3" with a sum of 3 returns 27014. FK200612 "2" with a sum of 2
		/// or 3 matches neither branch and returns 27012.
		/// </summary>
		private long Calculate_Communication(){
			string CBS12 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200732", occurrence: 1);
			string CBS13 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200741", occurrence: 1);
			string Katz = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);
			string CBS11 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200612", occurrence: 1);

			int CBS12Index = Common.cCommonMethods.ParseInteger (CBS12);
			int CBS13Index = Common.cCommonMethods.ParseInteger (CBS13);

			int count = 0;
			count = CBS12Index+ CBS13Index;

			if (Katz == "1") {
				return 27012;//high
			}

			else if (Katz == "0") {
				// FK200612 values "0" and "1" share a threshold of 2, while "2" needs 4. A value
				// of "3" can only reach the 27014 branch, and only when count is 3 or less.
				if (((CBS11 =="0" || CBS11 =="1") && count >= 2) || (CBS11 =="2" && count >= 4)) {
					return 27013;//Critical high
				}
				else if ((CBS11 =="2" && (count == 0 || count == 1)) || (CBS11 =="3" && count <= 3)) {
					return 27014;//at risk
				}
				else
				{
					return 27012;//High
				}
			}

			// Reached only when FK200602 is neither "1" nor "0".
			return -1; //invalid result => cannot calculate
		}
		/// <summary>
		/// Grades the parsed FK202508 value once FK200602 is "0". Values of 0 or below give 27015,
		/// 1 or 2 give 27016, and 3 or more give 27017. Because these ranges cover every integer,
		/// -1 comes only from an FK200602 value other than "1" or "0".
		/// </summary>
		private long Calculate_Mood(){
			string Katz = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);
			int PHQ_9 = Common.cCommonMethods.ParseInteger (Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202508", occurrence: 1));

			if (Katz == "1") {
				return 27015; //high
			}

			else if (Katz == "0") {
				if (PHQ_9 <= 0) {
					return 27015; //high
				}
				else if (PHQ_9 == 1 || PHQ_9 == 2) {
					return 27016; //somewhat high
				}
				else if (PHQ_9 >= 3) {
					return 27017;//critical high
				}
			}

			return -1; //invalid result => cannot calculate
		}
		/// <summary>
		/// Tests five fields twice: a value of "3" counts as impaired, and "1" or "2" counts as
		/// slightly agitated. A single impaired field outranks any number of agitated ones. For
		/// example, one "3" and four "2" values return 27020, while four "2" values alone return
		/// 27019.
		/// </summary>
		private long Calculate_Behaviour(){
			string CBS 			= Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200932", 	occurrence: 1);
			string CBS121 		= Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200934", 	occurrence: 1);
			string CBS122 		= Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200936", 	occurrence: 1);
			string CBS_input 	= Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200938", 	occurrence: 1);
			string CBS_verbal 	= Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200940", 	occurrence: 1);
			string Katz 		= Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", 	occurrence: 1);
			int PHQ_9 			= Common.cCommonMethods.ParseInteger 
									   (Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202508", 	occurrence: 1));

			int ImpairedBehaviour = 0;

			if (CBS 		== "3") { ImpairedBehaviour++; }
			if (CBS121 		== "3") { ImpairedBehaviour++; }
			if (CBS122		== "3") { ImpairedBehaviour++; }
			if (CBS_input 	== "3") { ImpairedBehaviour++; }
			if (CBS_verbal 	== "3") { ImpairedBehaviour++; }
			
			int slightlyAgitatedBehaviour = 0;
			if (CBS 			== "1" || CBS 			== "2") { slightlyAgitatedBehaviour++; }
			if (CBS121 			== "1" || CBS121 		== "2") { slightlyAgitatedBehaviour++; }
			if (CBS122 			== "1" || CBS122 		== "2") { slightlyAgitatedBehaviour++; }
			if (CBS_input 		== "1" || CBS_input		== "2") { slightlyAgitatedBehaviour++; }
			if (CBS_verbal 		== "1" || CBS_verbal 	== "2") { slightlyAgitatedBehaviour++; }

			if (Katz == "1") {
				return 27018; //high
			}

			else if (Katz == "0") {
				// ImpairedBehaviour is checked first, so the ImpairedBehaviour == 0 test in the
				// next branch always holds when it is reached.
				if (ImpairedBehaviour >= 1)
				{
					return 27020; //critical high
				}
				else if (ImpairedBehaviour == 0 && slightlyAgitatedBehaviour >= 1)
				{
						return 27019;//somewhat high
				}
				else
				{
					return 27018;//High
				}
			}

			return -1; //invalid result => cannot calculate
		}
		/// <summary>
		/// KatzActual "1" returns 27021 before the access test. Otherwise 27022 needs FK200612
		/// parsed to 2 or less, FK201812 parsed to 1 or more, and at least two access matches.
		/// Every other case also returns 27021, so this method never returns -1.
		/// </summary>
		private long Calculate_Activities(){
			string SOCIALIZARSE = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200917", occurrence: 1);
			string SOCIALIZARSE2 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200918", occurrence: 1);
			string DISPOSITIVO1 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201004", occurrence: 1);
			string DISPOSITIVO2 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201006", occurrence: 1);
			string DISPOSITIVO_2 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201006", occurrence: 1);
			string CBS17a = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200612", occurrence: 1);
			string FIMAT = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201812", occurrence: 1);
			string KatzActual = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);

			int CBS17indexParse = 99999; //must remain as this value to be a false alarm whenever it is not a number
			// FIMAt keeps -1 when FK201812 is not a number, which fails the FIMAt >= 1 test below.
			int FIMAt = -1;

			// IsNumber guards the parse, so a non-numeric value keeps the 99999 sentinel and fails
			// the <= 2 test.
			if (Common.cCommonMethods.IsNumber(CBS17a))
			{
				CBS17indexParse = Common.cCommonMethods.ParseInteger (CBS17a);
			}

			if (Common.cCommonMethods.IsNumber(FIMAT))
			{
				FIMAt = Common.cCommonMethods.ParseInteger (FIMAT);
			}

			int AccessCount = 0;

			// AccessCount adds one for each of the five checks, so its range is 0 to 5.
			if (SOCIALIZARSE 	== "1" || SOCIALIZARSE 	== "2") { AccessCount++; }
			if (SOCIALIZARSE2 	== "1" || SOCIALIZARSE2 == "2") { AccessCount++; }
			if (DISPOSITIVO1 	== "0") { AccessCount++; }
			if (DISPOSITIVO2 	== "0") { AccessCount++; }
			if (DISPOSITIVO_2 	== "0") { AccessCount++; }

			if (KatzActual == "1") {
				return 27021; //high
			}

			if (CBS17indexParse <= 2 && FIMAt >= 1 && AccessCount >= 2)
			{
				return 27022; //Limited Access
			}

			return 27021; //High
		}
		/// <summary>
		/// Returns 27024 only when FK200602 is "0", FK201008 is "0", FK200741 is numeric and at
		/// most 2, and FK202507 parses to a value from 0 to 3. For example, a fim of 4 returns
		/// 27023. An FK200602 value other than "1" or "0" returns -1.
		/// </summary>
		private long Calculate_SocialRelationship(){
			string fim = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202507", 1);
			string Katz = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);
			string CBS17a = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200741", occurrence: 1);
			string friendRelationship = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201008", occurrence: 1);

			int fimIndex = Common.cCommonMethods.ParseInteger (fim);
			// Same 99999 sentinel as in Calculate_Activities: a non-numeric FK200741 can never
			// satisfy the <= 2 test.
			int CBS17indexParse = 99999;

			if (Common.cCommonMethods.IsNumber(CBS17a))
			{
				CBS17indexParse = Common.cCommonMethods.ParseInteger (CBS17a);
			}

			if (Katz == "1") {
				return 27023; //high
			}

			else if (Katz == "0") {
				if (friendRelationship == "0" && CBS17indexParse <= 2 && fimIndex <= 3 && fimIndex >= 0)
				{
					return 27024; //Critical high
				}
				else
				{
					return 27023; //High
				}
			}
			return -1; //invalid result => cannot calculate

		}
		/// <summary>
		/// Any combination not matched by the two tests, including LID10 with a value other than
		/// "0" or "1", ends in 27025.
		/// </summary>
		private long Calculate_Falls(){
			//(LID10 = 1) and (LID11 = 1) -> mitigation
			//(LID10 = 1) and (LID11 = 0) -> plan
			//(LID10 = 0) -> no deficits

			string LID10 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201463", occurrence: 1);
			string LID11 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201464", occurrence: 1);

			if (LID10 == "1" && LID11 == "1") {
				return 27027; //mitigation
			}

			if (LID10 == "1" && LID11 == "0") {
				return 27026; //plan
			}

			return 27025; //no deficits
		}
		/// <summary>
		/// The LID35 "3" test comes first, so it returns 27030 whatever LID34 holds. 27029 needs
		/// LID34 "2" together with LID35 "1" or "2". Everything else is 27028.
		/// </summary>
		private long Calculate_Pain(){
			string LID34 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201432", occurrence: 1);
			string LID35 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201433", occurrence: 1);

			if (LID35 == "3") {
				return 27030; //mitigation
			}

			if (LID34 == "2") {
				if (LID35 == "1" || LID35 == "2") {
					return 27029; //plan
				}
			}

			return 27028;//no deficits
		}
		/// <summary>
		/// Checks are ordered by severity. A parsed FK201712 value of 2 or more returns 27032
		/// before the string tests run. Exactly "1" returns 27033. Exactly "0" can return 27034
		/// when a lesion field matches and any one of the four signs is present. All remaining
		/// cases, including a non-numeric FK201712, return 27031.
		/// </summary>
		private long Calculate_PressureUlcer(){
			string pus = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201712", occurrence: 1);
			string stagesNum = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201713", occurrence: 1);

			string lesao_pressao1 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201103", occurrence: 1);
			string lesao_pressao2 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201104", occurrence: 1);
			string lesao_pressao3 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201105", occurrence: 1);
			string dor = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201226", occurrence: 1);
			string secreccao_purulenta = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201721", occurrence: 1);
			string sinais_infecao = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201757", occurrence: 1);

			int pusIndex = Common.cCommonMethods.ParseInteger (pus);
			int stagesNumIndex = Common.cCommonMethods.ParseInteger (stagesNum);

			if( pusIndex >= 2)
				return 27032;//mitigation

			if( pus == "1" )
				return 27033;//plan	

			if (pus == "0") {
				// Only FK201103 and FK201105 are tested here, each for the values "4" or "8".
				if (lesao_pressao1 == "4" || lesao_pressao1 == "8" || lesao_pressao3 == "4" || lesao_pressao3 == "8") {
					if ( dor == "1" || secreccao_purulenta == "1" || stagesNumIndex >= 1 || sinais_infecao == "1") {
						return 27034;//plan(infected)
					}
				}
			}
			return 27031;

		}
		/// <summary>
		/// Grades differently by module. Modules CurrentCCRS_01 to 03 compute 27036 or 27035 from
		/// three fields, CurrentCCRS_05 fetches a stored result, and any other module returns -1.
		/// </summary>
		private long Calculate_CardioRespiratoryConditions(){

			string dispneia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201444", occurrence: 1);
			string dtc_cp = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201415", occurrence: 1);
			string arrt_cardiaca_iam = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201409", occurrence: 1);

			if (this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 || this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 || this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03){

				if (dispneia == "1" || dtc_cp == "1" || arrt_cardiaca_iam == "1") {
					return 27036; //plan
				}
				return 27035;//no deficits
			}
			else if (this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05){
				// Date used for the lookup. When FK200007 fails IsDate, the current date formatted
				// by GetDateFormatWithBackSlash is used instead.
				string previousDate = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200007", occurrence: 1);

				if (!Common.cCommonMethods.IsDate(previousDate))
				{
					previousDate = Common.cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
				}

				// Returns whatever cGetLastValueCAPS.Execute gives for this record's link key,
				// record key, the chosen date and the name "CAP_CardioRespiratoryConditions", with
				// no further mapping.
				long result = LORLANIX.ModuleManagement.cGetLastValueCAPS.Execute(this.Module.ModuleDataAccess.LinkKey, 
				                                                                 this.Module.ModuleDataAccess.RecordKey, 
				                                                                 previousDate, 
				                                                                 "CAP_CardioRespiratoryConditions");

				return result;

			}
			else {
					return -1; // the calc cant be made in other modules
			}	
		}
		/// <summary>
		/// Computes a body mass value from height in cm (FK201512, parsed as an integer) and weight
		/// (FK201513, parsed as a double), then grades it. For example, 170 and 50.0 give 50 ×
		/// 10000 / 170 / 170 ≈ 17.30, which returns 27039. A value from 19 to 21 inclusive returns
		/// 27038. A value above 21 returns 27037.
		/// </summary>
		private long Calculate_Undernutrition(){

			string altura = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201512", occurrence: 1);
			string peso = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201513", occurrence: 1);
			string drenoNaoCalculado = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201475", occurrence: 1);

			int alturaInt = Common.cCommonMethods.ParseInteger(altura);
			double pesoValue = Common.cCommonMethods.ParseDouble(peso);
			
			double imc = 0;
			bool calculado = false;

			// These specific height and weight values leave calculado false, so no value is
			// computed for them.
			if (alturaInt == 1 || alturaInt == 248 || pesoValue == 0.1 || pesoValue == 999.9) {
				calculado = false;
			}
			else if (alturaInt > 0 && pesoValue > 0.0)
			{
				// pesoValue is a double, so the whole expression is evaluated in floating point
				// and the integer height is not truncated by the divisions.
				imc=(pesoValue*10000)/alturaInt/alturaInt; //peso em kg / altura ao quadrado em metros(kg/m^2) = (peso * 10000)/(altura * 100)/(altura * 100) , porque altura esta em cm

				calculado = true;
			}

			// The return of 0 happens only when FK201475 is "0". When FK201475 is anything else,
			// every later branch fails except the last, so the result is 27037 even without a
			// computed value.
			if (!calculado && drenoNaoCalculado == "0")
				return 0;

			// An uncalculated imc stays 0 and would pass the < 19 test. The early return above
			// stops that when FK201475 is "0", and the FK201475 checks in each branch stop it
			// otherwise.
			if (imc < 19.000 && drenoNaoCalculado == "0")
			{
				return 27039; //mitigation
			}
			else if(19.000 <= imc && imc <= 21.000 && drenoNaoCalculado == "0")
			{
				return 27038; //plan
			}
			else
			{
				return 27037; //no deficits
			}
		}
		/// <summary>
		/// Counts up to thirteen risk factors. The result is 27042 or 27041 only when FK201406 or
		/// FK201407 is "1", and 27040 otherwise.
		/// </summary>
		private long Calculate_Dehydration(){

			string infecao = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201215", occurrence: 1);
			string perdaApetite = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201418", occurrence: 1);

			string bucamente_hidratadas = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200614", occurrence: 1);
			string pele_seca_frouxa = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200615", occurrence: 1);
			string turgor_cutaneo_alterado = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200616", occurrence: 1);
			string membranas_mucosas_secas = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200617", occurrence: 1);
			string extremidades_pele_marmoreada = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200618", occurrence: 1);
			string temperatura_alta = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200619", occurrence: 1);

			string datas = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201411", occurrence: 1);
			string glicocorticoide = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201409", occurrence: 1);
			string antipsicoticos = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201416", occurrence: 1);
			string diureticos = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201214", occurrence: 1);
			string feridasNao = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201406", occurrence: 1);
			string drenoNaoCalculado = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201407", occurrence: 1);

			// The alcohol field depends on the module: FK201514 for CurrentCCRS_01 to 03, FK201515
			// for CurrentCCRS_05. Any other module keeps the empty string, which never counts as a
			// risk factor.
			string alcool = "";
			if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 || Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 || Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03) {
				alcool = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201514", occurrence: 1);
			}
			if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05) {
				alcool = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201515", occurrence: 1);
			}

			int numberRiskFactors = 0;
			if (infecao == "1") { numberRiskFactors++; }
			if (perdaApetite == "1") { numberRiskFactors++; }
			if (bucamente_hidratadas == "2") { numberRiskFactors++; }
			if (pele_seca_frouxa == "2") { numberRiskFactors++; }
			if (turgor_cutaneo_alterado == "2") { numberRiskFactors++; }
			if (membranas_mucosas_secas == "2") { numberRiskFactors++; }
			if (extremidades_pele_marmoreada == "2") { numberRiskFactors++; }
			if (temperatura_alta == "2") { numberRiskFactors++; }
			if (datas == "1") { numberRiskFactors++; }
			if (glicocorticoide == "1") { numberRiskFactors++; }
			if (antipsicoticos == "1") { numberRiskFactors++; }
			if (alcool == "1") { numberRiskFactors++; }
			if (diureticos == "1") { numberRiskFactors++; }

			// The two blocks share the same gate. Because numberRiskFactors is never negative, a
			// true gate always returns either 27042 (one or more factors) or 27041 (no factors).
			if ((feridasNao == "1" || drenoNaoCalculado == "1"))
			{
				if (numberRiskFactors >= 1) { return 27042; } //plan
			}

			if ((feridasNao == "1" || drenoNaoCalculado == "1"))
			{
				if (numberRiskFactors == 0) { return 27041; } //plan
			}


			return 27040; //no deficits		

		}
		/// <summary>
		/// Both coded outcomes need FK201534 to be "1". The first block runs before the second, so
		/// FK200612 values "0" to "2" give 27045 even when katz is "1". Only FK200612 "3", or katz
		/// "1" with another FK200612 value, gives 27044.
		/// </summary>
		private long Calculate_FeedingTube(){

			string acessoEnteral = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201534", occurrence: 1);
			string CBS17a = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200612", occurrence: 1);
			string katz = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);

			//critical low condition
			if (acessoEnteral == "1")
			{
				if (CBS17a == "0" || CBS17a == "1" || CBS17a == "2")
				{
					return 27045;
				}
			}

			//plan condition
			if (acessoEnteral == "1")
			{
				if (CBS17a == "3" || katz == "1")
				{
					return 27044;
				}
			}

			return 27043; //no deficit condition
		}
		/// <summary>
		/// Counts six medication fields, then grades the count by module. For CurrentCCRS_01 to 03,
		/// nine or more medications (FK201902) with at least two counted fields give 27047, and
		/// otherwise 27046. For example, 9 and 1 give 27046. CurrentCCRS_05 fetches a stored value,
		/// and other modules return -1.
		/// </summary>
		private long Calculate_AppropriateMedications(){
			string antipsicotico = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201444", occurrence: 1);
			string glicocorticoide = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201409", occurrence: 1);
			string agenteAntibacteriano = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201410", occurrence: 1);
			string Benzodiazepinas = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201415", occurrence: 1);
			string hipoglicemiante = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201474", occurrence: 1);
			string katz = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202111", occurrence: 1);
			string n_medicamentos = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201902", occurrence: 1);

			int medicationsCounter = 0;
			if (antipsicotico == "1") { medicationsCounter++; }
			if (glicocorticoide == "1") { medicationsCounter++; }
			if (agenteAntibacteriano == "1") { medicationsCounter++; }
			if (Benzodiazepinas == "1") { medicationsCounter++; }
			if (hipoglicemiante == "1") { medicationsCounter++; }
			if (katz == "2") { medicationsCounter++; }

			int n_medicamentosIndex = Common.cCommonMethods.ParseInteger (n_medicamentos);


			if (this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 || this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 || this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03){
				if (n_medicamentosIndex >= 9 && medicationsCounter >= 2) {
					return 27047; //high
				}
				return 27046;//no deficits
			}
			else if (this.Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05){
				// Same fallback as in Calculate_CardioRespiratoryConditions: an FK200007 value
				// that fails IsDate is replaced by the current date.
				string previousDate = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200007", occurrence: 1);

				if (!Common.cCommonMethods.IsDate(previousDate))
				{
					previousDate = Common.cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
				}

				// Lookup under the name "CAP_AppropriateMedications". Its result is returned
				// unchanged.
				long result = LORLANIX.ModuleManagement.cGetLastValueCAPS.Execute(this.Module.ModuleDataAccess.LinkKey, 
				                                                                 this.Module.ModuleDataAccess.RecordKey, 
				                                                                 previousDate, 
				                                                                 "CAP_AppropriateMedications");

				return result;

			}
			else {
				return -1; // the calc cant be made in other modules
			}	
		}
		/// <summary>
		/// Returns 27048 first when mapDecimals (FK200602) is "1" or FK200612 is "3". It returns -1
		/// when FK200612 is not "0" to "3". It also returns -1 when FK200612 is "0" to "2" but
		/// tp_urinos (FK201203) is not "0" to "4".
		/// </summary>
		private long Calculate_UrinaryIncontinence(){
			string pq = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201465", occurrence: 1);
			string conducao = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201196", occurrence: 1);
			string incontinence = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201226", occurrence: 1);
			string nursingTime = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201368", occurrence: 1);
			string drenoNaoCalculado = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201215", occurrence: 1);

			string mapIndex = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201107", occurrence: 1);

			string mapDecimals = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200602", occurrence: 1);

			string cbs17aDecimals = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200612", occurrence: 1);
			string tp_urinos = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201203", occurrence: 1);
			string infecaoUrinariaCurso = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201223", occurrence: 1);

			// mapDecimalsIndex is parsed from the mapIndex string (FK201107), not from
			// mapDecimals.
			int mapDecimalsIndex = Common.cCommonMethods.ParseInteger (mapIndex);
			// critical counts five independent fields, so it ranges from 0 to 5.
			int critical = 0;
			if (pq == "1") { critical++; }
			if (conducao == "2") { critical++; }
			if (incontinence == "1") { critical++; }
			if (nursingTime == "1") { critical++; }
			if (drenoNaoCalculado == "1") { critical++; }


			if (mapDecimals == "1" || cbs17aDecimals == "3")
			{
				return 27048; //mitigation 
			}

			// Inside this block, tp_urinos "0" returns 27049 at once. For tp_urinos "1" to "4",
			// the 27051 path needs FK200612 "0" or "1", mapDecimalsIndex at most 2, and either
			// FK201223 "0" or at least one critical field. For example, FK200612 "2" skips the
			// 27051 path and returns 27050.
			if (cbs17aDecimals == "0" || cbs17aDecimals == "1" || cbs17aDecimals == "2")
			{
				if (tp_urinos == "0") { return 27049; } //continence
				if (tp_urinos == "1" || tp_urinos == "2" || tp_urinos == "3" || tp_urinos == "4" )
				{
					if (cbs17aDecimals == "0" || cbs17aDecimals == "1")
					{
						if (mapDecimalsIndex <= 2)
						{
							if (infecaoUrinariaCurso == "0" || critical >= 1)
							{
								return 27051; //critical condition
							}
						}
					}
				}

				if (tp_urinos == "1" || tp_urinos == "2" || tp_urinos == "3" || tp_urinos == "4" )
					return 27050; //update
			}



			return -1; //invalid result => cannot calculate
		}
		/// <summary>
		/// Builds two counters: critical from six fields and mitigation from eight. It then grades
		/// them with the parsed FK201202 value, and always returns one of three codes.
		/// </summary>
		private long Calculate_BowelConditions(){

			string CBS20 = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201119", occurrence: 1);
			string laxantes = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201188", occurrence: 1);
			string nursingTime = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201368", occurrence: 1);
			string cateterFoley = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK202111", occurrence: 1);
			string tp_urinos = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201203", occurrence: 1);
			string drenoNaoCalculado = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201465", occurrence: 1);
			string CBS17a = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200612", occurrence: 1);
			string tr_intestinal = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201117", occurrence: 1);
			string MAP = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201103", occurrence: 1);
			string gi_normal = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200614", occurrence: 1);
			string saon_normais = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200615", occurrence: 1);
			string havia = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200616", occurrence: 1);
			string abdomen_distendido = Common.cCommonMethods.GetFieldValidValue (this.Module, "FK200619", occurrence: 1);
			int fimAtIndex = Common.cCommonMethods.ParseInteger (Common.cCommonMethods.GetFieldValidValue (this.Module, "FK201202", occurrence: 1));

			int critical = 0;

			if (CBS20 == "0" || CBS20 == "1" || CBS20 == "2") { critical++; }
			if (laxantes == "1" ) { critical++; }
			if (nursingTime == "1" ) { critical++; }
			if (cateterFoley == "2" ) { critical++; }
			if (tp_urinos == "0" || tp_urinos == "1" ) { critical++; }
			if (drenoNaoCalculado == "1" ) { critical++; }

			int mitigation = 0;

			if (CBS17a == "3" ) { mitigation++; }
			if (tr_intestinal == "1" || tr_intestinal == "2" || tr_intestinal == "3" || tr_intestinal == "4") { mitigation++; }
			if (MAP == "4" || MAP == "8") { mitigation++; }
			if (tp_urinos == "4" ) { mitigation++; }
			if (gi_normal == "2" ) { mitigation++; }
			if (saon_normais == "2" ) { mitigation++; }
			if (havia == "2" ) { mitigation++; }
			if (abdomen_distendido == "2" ) { mitigation++; }

			// This test comes first. For example, mitigation 2 with fimAt 3 returns 27053, but
			// mitigation 2 with fimAt 4 fails here and also fails the next test, which needs
			// mitigation at most 1, so it returns 27052.
			if (mitigation >= 2 && fimAtIndex <= 3)
				return 27053; //critical low condition

			// Two or more critical matches, at most one mitigation match, and fimAt at least 1.
			// For example, critical 2, mitigation 1 and fimAt 1 return 27054.
			if (mitigation <= 1 && critical >= 2 && fimAtIndex >= 1) //fim >= 1
				return 27054; //update condition

			return 27052; //no deficit condition
		}

#endregion private methods
	}
}
