using System;
using System.Linq;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill {
	public class cLayoutPostFillLanvifen : LayoutPostFill {
		public cLayoutPostFillLanvifen() { }

		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission) {
			switch (layout.ModuleId) {
				case eModuleID.mNurseryRoundsTemplate:
				case eModuleID.mNurseryRounds:
					this.ProcessVALREFEN(layout, record, transmission);
					break;

				default:
					break;
			}
		}


		private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission) {
			string resultString;
			int residenceCode;

			// Execute routes only the two rounds modules here, while the record may belong to any
			// of these five.
			if (record.ModuleId != eModuleID.mNurseryRoundsTemplate &&
				record.ModuleId != eModuleID.mNurseryRounds &&
				record.ModuleId != eModuleID.mNurseryRoundsObstetricsGynaecology &&
				record.ModuleId != eModuleID.mNurseryRoundsPaediatrics &&
				record.ModuleId != eModuleID.mNurseryRoundsPalliative) {
				return;
			}

			// DO NOT REFILL FORM IF USER HAS ALREADY SAVED IT ONCE.
			// WINRECS WILL COUNT EACH FIELD TWICE IF USER HASN'T SAVED IT ALREADY.
			if (record.IsSavedByUser == true) {
				return;
			}

			// Cancer Program
			int begOcc = 2;
			if (record.OccurrenceExists("FK101206", begOcc) == false) {
				// SetUpOccurrence returns the occurrence it created, and the next two codes go
				// into the slots after it. When occurrence 2 already exists, the codes land in 2,
				// 3 and 4, overwriting whatever was there.
				begOcc = record.SetUpOccurrence("FK101206", begOcc, out resultString);
			}
			record.SetInterfaceInValue("FK101206", begOcc, "03002");  // Newfoundland and Labrador Cancer Care Agency member
			begOcc = begOcc + 1;
			if (record.OccurrenceExists("FK101206", begOcc) == false) {
				// The return value is not used here. Later codes stay one past the previous slot.
				record.SetUpOccurrence("FK101206", begOcc, out resultString);
			}
			record.SetInterfaceInValue("FK101206", begOcc, "03003");  // Newfoundland and Labrador Cancer Care Agency lead investigator
			begOcc = begOcc + 1;
			if (record.OccurrenceExists("FK101206", begOcc) == false) {
				record.SetUpOccurrence("FK101206", begOcc, out resultString);
			}
			record.SetInterfaceInValue("FK101206", begOcc, "03009");  // Provides systemic treatment services

			// Residence code
			string admitDate = layout.LayoutElements["VH_Visit.AdmitDate"]?.GetValue(transmission).Trim();
			residenceCode = cCommonMethods.ParseInteger(record.GetSystemValue("FK100214", 1));
			string ind = "";
			// The county is looked up only when there is both an admit date and a positive
			// residence code.
			if (admitDate != null && admitDate.Length > 0 && residenceCode > 0) {
				// DateTime.Parse throws on non-empty text that is not a date, which stops the rest
				// of the fill.
				DateTime admitDateTime = DateTime.Parse(admitDate);
				// Only the first row with a matching RecordId is used. With no match, the county
				// stays empty and FK100211 keeps its existing value.
				foreach (LookUpResidenceCodesRow row in CachedLookUps.GetInstance().LookUpResidenceCodesTable.Rows.Where(e => e.RecordId == residenceCode)) {
					ind = row.County.Trim();
					break;
				}
			}
			if (ind.Length > 0) {
				record.SetInterfaceInValue("FK100211", 1, ind);
			}

			// Virtual visit.  Use FK100911 (textcontrol) as FK100909 (virtual visit Y/N) will blow away manual input.
			if (record.GetValidateValue("FK100911", 1).Trim().Length > 0) {
				record.SetInterfaceInValue("FK100909", 1, "03");  // Virtual visit to another facility
				// FK100910 is set only for the template module.
				if (record.ModuleId == eModuleID.mNurseryRoundsTemplate) {
					record.SetInterfaceInValue("FK100910", 1, "ON");  // Virtual visit to outside Ontario is not captured
				}
			}

			// ResponsiblePayment --> in statistics module checkboxes Billing codes section
			// Doesn't make sense to include the original WinRecs logic of "Tick first on, all OHIP, all WSIB"
			// as it will prevent the user from unticking the option.
			resultString = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
			// With no responsible payer, every billing checkbox is left as it is. Otherwise all
			// ten are written, so only the matching box is ticked and the rest are cleared.
			if (resultString.Length > 0) {
				// This reads FK100211 after the county write above, so when a county was found it
				// sees that new value rather than the feed's.
				string res = record.GetValidateValue("FK100211", 1).Trim();
				string FK101021 = resultString == "OHIP" ? "1" : "0";  // OHIP
				string FK101022 = resultString == "WSIB" ? "1" : "0";  // WSIB
				string FK101023 = (resultString == "OOP" || resultString == "PQ") ? "1" : "0";  // Out Of Province
				string FK101024 = resultString == "DND" ? "1" : "0";  // Exempt / Do Not Bill
				// Military, Inmate and Out of Canada are always cleared whenever a payer is
				// present.
				string FK101025 = "0";  // Military
				string FK101026 = resultString == "IFH" ? "1" : "0";  // Indian and Federal Health
				string FK101027 = (resultString == "SP" || res == "1") ? "1" : "0";  // Status / Treaty Indian
				string FK101028 = "0";  // Inmate of Federal Penitentiary
				string FK101029 = (resultString == "OOC") ? "1" : "0";  // Visitor
				string FK101030 = "0";  // Out of Canada 
				record.SetInterfaceInValue("FK101021", 1, FK101021);  // OHIP
				record.SetInterfaceInValue("FK101022", 1, FK101022);  // WSIB
				record.SetInterfaceInValue("FK101023", 1, FK101023);  // Out Of Province
				record.SetInterfaceInValue("FK101024", 1, FK101024);  // Exempt / Do Not Bill
				record.SetInterfaceInValue("FK101025", 1, FK101025);  // Military
				record.SetInterfaceInValue("FK101026", 1, FK101026);  // Indian and Federal Health
				record.SetInterfaceInValue("FK101027", 1, FK101027);  // Status / Treaty Indian
				record.SetInterfaceInValue("FK101028", 1, FK101028);  // Inmate Federal Penitentiary
				record.SetInterfaceInValue("FK101029", 1, FK101029);  // Visitor
				record.SetInterfaceInValue("FK101030", 1, FK101030);  // Out of Canada
			}
		}
	}
}
