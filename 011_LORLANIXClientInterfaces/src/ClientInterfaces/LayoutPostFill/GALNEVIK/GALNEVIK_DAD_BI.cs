/*
 * Fills DAD record fields from layout values in a fixed sequence of steps. Four steps each own one
 * code value in field FK11703 ("101", "340", "640" or "740"). A step runs only when its layout
 * elements exist and hold usable input; it then finds the FK11703 occurrence that carries its
 * code, or creates one, and spreads its inputs over FK11704–FK11729 of that occurrence, often one
 * character per field. Because occurrences are looked up by code first, a code already present is
 * updated in place rather than added again. Two further steps hand the record to helper classes
 * configured by the key classes at the end of the file.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Results;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
	/// <summary>
	/// Post-fill step for DAD records with no state of its own, so each call builds fresh helper
	/// objects.
	/// </summary>
	public class GALNEVIK_DAD_BI : LayoutPostFill
	{
		public GALNEVIK_DAD_BI()
		{
		}

		/// <summary>
		/// The four code steps run first, then the project 225 and basic-option helpers. A code
		/// step that must create an occurrence reuses occurrence 1 only while its system value is
		/// not positive. The first code added therefore takes occurrence 1 and later ones get
		/// created occurrences, so reordering these calls changes which code lands in occurrence 1.
		/// </summary>
		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			Execute101(layout, record, transmission);
			Execute340(layout, record, transmission);
			Execute640(layout, record, transmission);
			Execute740(layout, record, transmission);
			Execute225(layout, record, transmission);
			ExecuteBasicOptions(layout, record, transmission);
		}

		/// <summary>
		/// Writes the date and time from layout elements 11703D and 11703T into the occurrence
		/// coded "101", character by character.
		/// </summary>
		private void Execute101(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			ILayoutElement dateLayout = layout.LayoutElements["11703D"];
			ILayoutElement timeLayout = layout.LayoutElements["11703T"];
			// Both elements must be in the layout; without either one, nothing is written.
			if (dateLayout == null || timeLayout == null)
				return;

			string date = dateLayout.GetValue(transmission);
			string time = timeLayout.GetValue(transmission);
			// The step goes ahead only if the date is valid and the time is an HH:MM time or the
			// unknown time 99:99.
			if (!cCommonMethods.IsDate(date) || !cCommonMethods.IsTimeUnknown(time))
				return;
			
			// Every FK11703 occurrence is scanned and a later match overwrites an earlier one, so
			// the highest-numbered occurrence coded "101" wins. Zero serves as the 'not found'
			// marker because the code treats 1 as the first occurrence.
			int indx = 0;
			foreach (int i in record.EnumerateOccurrences("FK11703")) {
				if(record.GetValidateValue("FK11703", i) == "101") {
					indx = i;
				}
			}
			if(indx == 0) {
				// This is a new record. This check ensures that we don't
				// create extra occurrences when records get sparsed out
				// in front (this would turn into a deleted occurrence and
				// need an available one).
				indx = 1;
				// Example: if occurrence 1 has a system value of 5, a new occurrence is created;
				// if its value is 0 or below, occurrence 1 is reused for "101".
				if(cCommonMethods.ParseLong(record.GetSystemValue("FK11703", indx)) > 0)
					indx = record.CreateOccurrence("FK11703");

				record.SetInterfaceInValue("FK11703", indx, "101");
				// When the record reports a system value of "0" for the code just set, the
				// occurrence is removed again and no data fields are written, so no occurrence is
				// left holding data without its code.
				if(record.GetSystemValue("FK11703", indx) == "0") {
					record.DeleteOccurrence("FK11703", indx);
					return;
				}
			}
			// Date characters at positions 2, 3, 5, 6, 8 and 9 go one per field into
			// FK11717–FK11720, FK11724 and FK11725. Positions 0, 1, 4 and 7 are not copied, and
			// FK11723 gets a fixed "0" between the two groups.
			record.SetInterfaceInValue("FK11717", indx, cCommonMethods.SubString(date, 2, 1));
			record.SetInterfaceInValue("FK11718", indx, cCommonMethods.SubString(date, 3, 1));
			record.SetInterfaceInValue("FK11719", indx, cCommonMethods.SubString(date, 5, 1));
			record.SetInterfaceInValue("FK11720", indx, cCommonMethods.SubString(date, 6, 1));
			record.SetInterfaceInValue("FK11723", indx, "0");
			record.SetInterfaceInValue("FK11724", indx, cCommonMethods.SubString(date, 8, 1));
			record.SetInterfaceInValue("FK11725", indx, cCommonMethods.SubString(date, 9, 1));
			// Time positions 0, 1, 3 and 4 are copied, and position 2, the colon in HH:MM, is
			// skipped. For the unknown time 99:99, each of the four fields gets "9".
			record.SetInterfaceInValue("FK11726", indx, cCommonMethods.SubString(time, 0, 1)); // HH
			record.SetInterfaceInValue("FK11727", indx, cCommonMethods.SubString(time, 1, 1)); // HH
			record.SetInterfaceInValue("FK11728", indx, cCommonMethods.SubString(time, 3, 1)); // MM
			record.SetInterfaceInValue("FK11729", indx, cCommonMethods.SubString(time, 4, 1)); // MM
		}

		/// <summary>
		/// Handles the code "340". All seven layout elements must be present, and element 11703_340
		/// must equal "340", before anything is written.
		/// </summary>
		private void Execute340(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			ILayoutElement optLayout = layout.LayoutElements["11703_340"];
			ILayoutElement ridLayout = layout.LayoutElements["11704_340"];
			ILayoutElement evnLayout = layout.LayoutElements["11705_340"];
			ILayoutElement servLayout = layout.LayoutElements["11706_340"];
			ILayoutElement recdLayout = layout.LayoutElements["11707_340"];
			ILayoutElement p3Layout = layout.LayoutElements["11715_340"];
			ILayoutElement outLayout = layout.LayoutElements["11716_340"];

			if (optLayout == null || ridLayout == null || evnLayout == null || servLayout == null || recdLayout == null || p3Layout == null || outLayout == null)
				return;
			if (optLayout.GetValue(transmission) != "340")
				return;

			// A null result from the lookup means no occurrence carries "340" yet; it is mapped to
			// 0, the same 'not found' value that Execute101 uses.
			int indx = record.FindOccurrenceOfValidateValue("FK11703", "340") ?? 0;
			if (indx == 0) {
				// This is a new record. This check ensures that we don't
				// create extra occurrences when records get sparsed out
				// in front (this would turn into a deleted occurrence and
				// need an available one).
				indx = 1;
				if (cCommonMethods.ParseLong(record.GetSystemValue("FK11703", indx)) > 0)
					indx = record.CreateOccurrence("FK11703");

				record.SetInterfaceInValue("FK11703", indx, "340");
				if (record.GetSystemValue("FK11703", indx) == "0") {
					record.DeleteOccurrence("FK11703", indx);
					return;
				}
			}
			
			// Values from 11704_340, 11705_340, 11706_340 and 11715_340 are copied whole; the
			// other two elements are split one character per field.
			record.SetInterfaceInValue("FK11704", indx, ridLayout.GetValue(transmission));
			record.SetInterfaceInValue("FK11705", indx, evnLayout.GetValue(transmission));
			record.SetInterfaceInValue("FK11706", indx, servLayout.GetValue(transmission));
			// Characters 0–7 of 11707_340 fill FK11707–FK11714, one per field in order.
			record.SetInterfaceInValue("FK11707", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 0, 1)); // YEAR_CCYY
			record.SetInterfaceInValue("FK11708", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 1, 1)); // YEAR_CCYY
			record.SetInterfaceInValue("FK11709", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 2, 1)); // YEAR_CCYY
			record.SetInterfaceInValue("FK11710", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 3, 1)); // YEAR_CCYY
			record.SetInterfaceInValue("FK11711", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 4, 1)); // MONTH_CCYYMM
			record.SetInterfaceInValue("FK11712", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 5, 1)); // MONTH_CCYYMM
			record.SetInterfaceInValue("FK11713", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 6, 1)); // DAY_CCYYMMDD
			record.SetInterfaceInValue("FK11714", indx, cCommonMethods.SubString(recdLayout.GetValue(transmission), 7, 1)); // DAY_CCYYMMDD
			record.SetInterfaceInValue("FK11715", indx, p3Layout.GetValue(transmission));
			// Characters 0–11 of 11716_340 fill FK11716–FK11720 and then FK11723–FK11729. The keys
			// FK11721 and FK11722 are skipped, so character 4 lands in FK11720 and character 5 in
			// FK11723.
			record.SetInterfaceInValue("FK11716", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 0, 1)); // ILLNESS_INJURY
			record.SetInterfaceInValue("FK11717", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 1, 1)); // ILLNESS_INJURY
			record.SetInterfaceInValue("FK11718", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 2, 1)); // INJURY_CAUSE
			record.SetInterfaceInValue("FK11719", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 3, 1)); // DEATH_DUE_ILLNESS
			record.SetInterfaceInValue("FK11720", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 4, 1)); // DEATH_DUE_ILLNESS
			record.SetInterfaceInValue("FK11723", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 5, 1)); // DEATH_BODY_ORGAN
			record.SetInterfaceInValue("FK11724", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 6, 1)); // DEATH_BODY_ORGAN
			record.SetInterfaceInValue("FK11725", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 7, 1)); // DEATH_CORONER
			record.SetInterfaceInValue("FK11726", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 8, 1)); // MVA
			record.SetInterfaceInValue("FK11727", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 9, 1)); // MVA
			record.SetInterfaceInValue("FK11728", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 10, 1)); // MVA
			record.SetInterfaceInValue("FK11729", indx, cCommonMethods.SubString(outLayout.GetValue(transmission), 11, 1)); // MVA
		}
		
		/// <summary>
		/// Handles the code "640" the same way as Execute340, but with six required layout elements
		/// and a different split of values over FK11704–FK11725.
		/// </summary>
		private void Execute640(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			ILayoutElement optLayout = layout.LayoutElements["11703_640"];
			ILayoutElement algLayout = layout.LayoutElements["11704_640"];
			ILayoutElement refLayout = layout.LayoutElements["11705_640"];
			ILayoutElement noskLayout = layout.LayoutElements["11706_640"];
			ILayoutElement royLayout = layout.LayoutElements["11710_640"];
			ILayoutElement p4Layout = layout.LayoutElements["11714_640"];
			
			if (optLayout == null || algLayout == null || refLayout == null || noskLayout == null || royLayout == null || p4Layout == null)
				return;
			if (optLayout.GetValue(transmission) != "640")
				return;

			int indx = record.FindOccurrenceOfValidateValue("FK11703", "640") ?? 0;
			if (indx == 0) {
				// This is a new record. This check ensures that we don't
				// create extra occurrences when records get sparsed out
				// in front (this would turn into a deleted occurrence and
				// need an available one).
				indx = 1;
				if (cCommonMethods.ParseLong(record.GetSystemValue("FK11703", indx)) > 0)
					indx = record.CreateOccurrence("FK11703");

				record.SetInterfaceInValue("FK11703", indx, "640");
				if (record.GetSystemValue("FK11703", indx) == "0") {
					record.DeleteOccurrence("FK11703", indx);
					return;
				}
			}
			
			// 11704_640 and 11705_640 go in whole. 11706_640 gives four characters to
			// FK11706–FK11709, and 11710_640 gives four to FK11710–FK11713.
			record.SetInterfaceInValue("FK11704", indx, algLayout.GetValue(transmission));
			record.SetInterfaceInValue("FK11705", indx, refLayout.GetValue(transmission));
			record.SetInterfaceInValue("FK11706", indx, cCommonMethods.SubString(noskLayout.GetValue(transmission), 0, 1)); // ARRIVAL_DATE
			record.SetInterfaceInValue("FK11707", indx, cCommonMethods.SubString(noskLayout.GetValue(transmission), 1, 1)); // ARRIVAL_DATE
			record.SetInterfaceInValue("FK11708", indx, cCommonMethods.SubString(noskLayout.GetValue(transmission), 2, 1)); // ARRIVAL_DATE
			record.SetInterfaceInValue("FK11709", indx, cCommonMethods.SubString(noskLayout.GetValue(transmission), 3, 1)); // ARRIVAL_DATE
			record.SetInterfaceInValue("FK11710", indx, cCommonMethods.SubString(royLayout.GetValue(transmission), 0, 1)); // ROYALTY_TYPE
			record.SetInterfaceInValue("FK11711", indx, cCommonMethods.SubString(royLayout.GetValue(transmission), 1, 1)); // ROYALTY_TYPE
			record.SetInterfaceInValue("FK11712", indx, cCommonMethods.SubString(royLayout.GetValue(transmission), 2, 1)); // ROYALTY_TYPE
			record.SetInterfaceInValue("FK11713", indx, cCommonMethods.SubString(royLayout.GetValue(transmission), 3, 1)); // ROYALTY_TYPE
			// Characters 0–9 of 11714_640 fill FK11714–FK11720 and then FK11723–FK11725, again
			// skipping FK11721 and FK11722, so character 7 lands in FK11723.
			record.SetInterfaceInValue("FK11714", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 0, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11715", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 1, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11716", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 2, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11717", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 3, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11718", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 4, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11719", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 5, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11720", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 6, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11723", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 7, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11724", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 8, 1)); // DEST_POST_CDE
			record.SetInterfaceInValue("FK11725", indx, cCommonMethods.SubString(p4Layout.GetValue(transmission), 9, 1)); // DEST_POST_CDE
		}
		
		/// <summary>
		/// Handles the code "740" with five required layout elements; only FK11704–FK11716 of its
		/// occurrence are written.
		/// </summary>
		private void Execute740(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			ILayoutElement optLayout = layout.LayoutElements["11703_740"];
			ILayoutElement socLayout = layout.LayoutElements["11704_740"];
			ILayoutElement prLayout = layout.LayoutElements["11705_740"];
			ILayoutElement extvLayout = layout.LayoutElements["11713_740"];
			ILayoutElement rovLayout = layout.LayoutElements["11715_740"];
			
			if (optLayout == null || socLayout == null || prLayout == null || extvLayout == null || rovLayout == null)
				return;
			if (optLayout.GetValue(transmission) != "740")
				return;

			// Occurrence lookup and creation follow the same rules as the other code steps.
			int indx = record.FindOccurrenceOfValidateValue("FK11703", "740") ?? 0;
			if (indx == 0) {
				// This is a new record. This check ensures that we don't
				// create extra occurrences when records get sparsed out
				// in front (this would turn into a deleted occurrence and
				// need an available one).
				indx = 1;
				if (cCommonMethods.ParseLong(record.GetSystemValue("FK11703", indx)) > 0)
					indx = record.CreateOccurrence("FK11703");

				record.SetInterfaceInValue("FK11703", indx, "740");
				if (record.GetSystemValue("FK11703", indx) == "0") {
					record.DeleteOccurrence("FK11703", indx);
					return;
				}
			}
			
			record.SetInterfaceInValue("FK11704", indx, socLayout.GetValue(transmission));
			// Characters 0–7 of 11705_740 fill FK11705–FK11712. Then two characters of 11713_740
			// fill FK11713–FK11714, and two of 11715_740 fill FK11715–FK11716.
			record.SetInterfaceInValue("FK11705", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 0, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11706", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 1, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11707", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 2, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11708", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 3, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11709", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 4, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11710", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 5, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11711", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 6, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11712", indx, cCommonMethods.SubString(prLayout.GetValue(transmission), 7, 1)); // PREQ_CDE
			record.SetInterfaceInValue("FK11713", indx, cCommonMethods.SubString(extvLayout.GetValue(transmission), 0, 1)); // EXT_CHART_REV_CDE
			record.SetInterfaceInValue("FK11714", indx, cCommonMethods.SubString(extvLayout.GetValue(transmission), 1, 1)); // EXT_CHART_REV_CDE
			record.SetInterfaceInValue("FK11715", indx, cCommonMethods.SubString(rovLayout.GetValue(transmission), 0, 1)); // ROYALTY_COUNT
			record.SetInterfaceInValue("FK11716", indx, cCommonMethods.SubString(rovLayout.GetValue(transmission), 1, 1)); // ROYALTY_COUNT
		}

		/// <summary>
		/// Delegates to Project225 with the DAD field keys defined at the end of this file.
		/// </summary>
		private void Execute225(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var project225 = new Project225(new DADProject225Keys());
			project225.Execute(layout, record, transmission);
		}

		/// <summary>
		/// Delegates to BIBasicOptions with the DAD keys, so three layout elements are read into
		/// FK11513, FK11514 and FK11515 at occurrence 1.
		/// </summary>
		private void ExecuteBasicOptions(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			var basicOptions = new BIBasicOptions(new DADBasicOptionsKeys());
			basicOptions.ExecuteBasicOptions(layout, record, transmission);
		}
	}

	/// <summary>
	/// Key set for Project225 in DAD records: two layout lookup keys, the project number field
	/// FK11703, and five data fields that skip FK11721 and FK11722 as the code steps above do.
	/// </summary>
	class DADProject225Keys : IProject225Keys
	{
		public string ProjectNumberIndexKey => "DAD.DAD_Project.ProjectNumber.225";
		public string ProjectDataIndexKey => "DAD.DAD_Project.ProjectNumber.225.InstNo";
		public string ProjectNumber => "FK11703";
		public string ProjectDataField16 => "FK11719";
		public string ProjectDataField17 => "FK11720";
		public string ProjectDataField18 => "FK11723";
		public string ProjectDataField19 => "FK11724";
		public string ProjectDataField20 => "FK11725";
	}

	/// <summary>
	/// Key set for BIBasicOptions: the layout element keys for basic options 12–14, paired in the
	/// same order with record fields FK11513–FK11515.
	/// </summary>
	class DADBasicOptionsKeys: IBasicOptionsKeys
	{
		public string BasicOption12IndexKey => "DAD_BasicOption.BasicOption12.1";
		public string BasicOption13IndexKey => "DAD_BasicOption.BasicOption13.1";
		public string BasicOption14IndexKey => "DAD_BasicOption.BasicOption14.1";
		public string BasicOptionBox12 => "FK11513";
		public string BasicOptionBox13 => "FK11514";
		public string BasicOptionBox14 => "FK11515";
	}
}
