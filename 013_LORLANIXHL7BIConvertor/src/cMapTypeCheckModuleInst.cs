/*
 * Decides whether a mapping applies by resolving the message's institution to a module type, then
 * testing that type together with the mapping's ModuleID against a fixed set of allowed pairs. The
 * institution number is filled from the mapping element named by InstitutionFieldKey. It is
 * replaced by its HL7_CrossReference value when one exists, and then looked up through
 * cGeInstitutionModule. Each Check call therefore queries the database.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7.Parser;
using System.Collections.Generic;

namespace LORLANIX.HL7.BIConvertor
{
	public class cMapTypeCheckModuleInst : IMapTypeCheck
	{
		public cMapTypeCheckModuleInst(IMapping mapping)
		{
			Mapping = mapping;
		}

		private IMapping Mapping { get; set; }

		/// <summary>
		/// One module type may allow several module ids; Corrections pairs with four, so a
		/// Corrections institution accepts a mapping for any of them.
		/// </summary>
		private static readonly HashSet<(eModuleType eModuleType, eModuleID eModuleID)> truthConditions =
			new HashSet<(eModuleType eModuleType, eModuleID eModuleID)>
			{
				(eModuleType.Acute, eModuleID.Acute),
				(eModuleType.Acute, eModuleID.AcuteOutpatient),
				(eModuleType.Psychiatric, eModuleID.Psychiatric),
				(eModuleType.Corrections, eModuleID.CorrectionsHospital),
                (eModuleType.Corrections, eModuleID.CorrectionsCompliance),
                (eModuleType.Corrections, eModuleID.CorrectionsPsychiatric),
				(eModuleType.Corrections, eModuleID.Corrections),
                (eModuleType.VHIST, eModuleID.VH),
                (eModuleType.Registration, eModuleID.Registration),
				(eModuleType.MedRecs, eModuleID.MedRecs),
				(eModuleType.Personnel, eModuleID.Personnel)
			};

		public bool Check(IHL7ProcessingState hl7)
		{
			var moduleType = GetModuleType(hl7);

			return truthConditions.Contains((moduleType, Mapping.ModuleID));
		}

		private eModuleType GetModuleType(IHL7ProcessingState hl7)
		{
			var institution = GetInstitutionNumber(hl7);
			return GetModuleType(institution);
		}

		private string GetInstitutionNumber(IHL7ProcessingState hl7)
		{
			return GetInstitutionMappingElement()?.Fill(hl7)?.Trim();
		}

		private eModuleType GetModuleType(string institutionNumber)
		{
			// A failed cross-reference, including one for an empty institution number, leaves the
			// number unchanged for the module lookup.
			var crossRefResult = cGetInstitutionCrossRef.Execute(institutionNumber);
			if (crossRefResult.IsSuccess)
			{
				institutionNumber = crossRefResult.Value;
			}

			return cGeInstitutionModule.Execute(institutionNumber);
		}

		private IMappingElement GetInstitutionMappingElement()
		{
			if (string.IsNullOrEmpty(Mapping.InstitutionFieldKey))
			{
				return null;
			}

			return Mapping.MappingElements[Mapping.InstitutionFieldKey];
		}
	}
}
