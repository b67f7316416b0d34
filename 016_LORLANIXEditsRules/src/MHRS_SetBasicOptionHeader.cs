/*
 * Sets the user headers of fields FK302901 to FK302919 from the profile elements AppHeader1 to
 * AppHeader19, matched one to one by number. When a profile element is empty or only whitespace,
 * the field gets its stored UserHeader_Orignal instead. This means clearing a profile header
 * undoes an earlier override rather than leaving it in place. It runs only for modules owned as
 * eModuleOwner.Module. Order is set to 98.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.EditsRules
{
	public class MHRS_SetBasicOptionHeader : cFunction
	{
		public MHRS_SetBasicOptionHeader(IModule module) : base(module, "MHRS_SetBasicOptionHeader")
		{
			Order = 98;
		}

		public override void Execute(int occurrenceNumber)
		{
			// For any other owner, nothing changes and the headers keep whatever they last held.
			if (Module.ModuleOwner != eModuleOwner.Module)
			{
				return;
			}
			// Each profile element is read twice, once to test it after trimming and once to
			// assign it. The header therefore keeps any leading or trailing spaces the profile
			// holds.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader1).Trim().Length > 0)
			{
				// AppHeader1 maps to FK302901. Every block below follows the same pattern, so
				// adding a header means adding both the profile element and the matching field.
				Module.Fields["FK302901"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader1);
			}
			else
			{
				// The fallback is written on every run, so a header changed elsewhere is reset to
				// the original whenever the profile value is blank.
				Module.Fields["FK302901"].FieldDetail.UserHeader = Module.Fields["FK302901"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader2 maps to FK302902. For example, a profile value of "  " counts as blank
			// and restores the original header.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader2).Trim().Length > 0)
			{
				Module.Fields["FK302902"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader2);
			}
			else
			{
				Module.Fields["FK302902"].FieldDetail.UserHeader = Module.Fields["FK302902"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader3 maps to FK302903. This block is independent of the others, so one blank
			// header does not affect the rest.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader3).Trim().Length > 0)
			{
				Module.Fields["FK302903"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader3);
			}
			else
			{
				Module.Fields["FK302903"].FieldDetail.UserHeader = Module.Fields["FK302903"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader4 maps to FK302904. A non-blank profile value replaces the header outright,
			// with no merging with the original.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader4).Trim().Length > 0)
			{
				Module.Fields["FK302904"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader4);
			}
			else
			{
				Module.Fields["FK302904"].FieldDetail.UserHeader = Module.Fields["FK302904"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader5 maps to FK302905. The same profile links from the module element are used
			// for every lookup.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader5).Trim().Length > 0)
			{
				Module.Fields["FK302905"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader5);
			}
			else
			{
				Module.Fields["FK302905"].FieldDetail.UserHeader = Module.Fields["FK302905"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader6 maps to FK302906. The original header here is read from this same field,
			// never from a neighbouring one.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader6).Trim().Length > 0)
			{
				Module.Fields["FK302906"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader6);
			}
			else
			{
				Module.Fields["FK302906"].FieldDetail.UserHeader = Module.Fields["FK302906"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader7 maps to FK302907. The untrimmed profile text is what gets assigned.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader7).Trim().Length > 0)
			{
				Module.Fields["FK302907"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader7);
			}
			else
			{
				Module.Fields["FK302907"].FieldDetail.UserHeader = Module.Fields["FK302907"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader8 maps to FK302908. Whitespace-only text falls back to the stored original.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader8).Trim().Length > 0)
			{
				Module.Fields["FK302908"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader8);
			}
			else
			{
				Module.Fields["FK302908"].FieldDetail.UserHeader = Module.Fields["FK302908"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader9 maps to FK302909. The blocks run in numeric order, but none depends on
			// another's result.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader9).Trim().Length > 0)
			{
				Module.Fields["FK302909"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader9);
			}
			else
			{
				Module.Fields["FK302909"].FieldDetail.UserHeader = Module.Fields["FK302909"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader10 maps to FK302910. From here on, the element number and the last two
			// digits of the field key still match.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader10).Trim().Length > 0)
			{
				Module.Fields["FK302910"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader10);
			}
			else
			{
				Module.Fields["FK302910"].FieldDetail.UserHeader = Module.Fields["FK302910"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader11 maps to FK302911. A blank profile value restores the original header.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader11).Trim().Length > 0)
			{
				Module.Fields["FK302911"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader11);
			}
			else
			{
				Module.Fields["FK302911"].FieldDetail.UserHeader = Module.Fields["FK302911"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader12 maps to FK302912, following the same override-or-restore rule.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader12).Trim().Length > 0)
			{
				Module.Fields["FK302912"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader12);
			}
			else
			{
				Module.Fields["FK302912"].FieldDetail.UserHeader = Module.Fields["FK302912"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader13 maps to FK302913, following the same rule.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader13).Trim().Length > 0)
			{
				Module.Fields["FK302913"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader13);
			}
			else
			{
				Module.Fields["FK302913"].FieldDetail.UserHeader = Module.Fields["FK302913"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader14 maps to FK302914. A non-blank value overrides the header.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader14).Trim().Length > 0)
			{
				Module.Fields["FK302914"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader14);
			}
			else
			{
				Module.Fields["FK302914"].FieldDetail.UserHeader = Module.Fields["FK302914"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader15 maps to FK302915. A blank value restores UserHeader_Orignal.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader15).Trim().Length > 0)
			{
				Module.Fields["FK302915"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader15);
			}
			else
			{
				Module.Fields["FK302915"].FieldDetail.UserHeader = Module.Fields["FK302915"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader16 maps to FK302916, following the same rule.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader16).Trim().Length > 0)
			{
				Module.Fields["FK302916"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader16);
			}
			else
			{
				Module.Fields["FK302916"].FieldDetail.UserHeader = Module.Fields["FK302916"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader17 maps to FK302917, following the same rule.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader17).Trim().Length > 0)
			{
				Module.Fields["FK302917"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader17);
			}
			else
			{
				Module.Fields["FK302917"].FieldDetail.UserHeader = Module.Fields["FK302917"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader18 maps to FK302918, following the same rule.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader18).Trim().Length > 0)
			{
				Module.Fields["FK302918"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader18);
			}
			else
			{
				Module.Fields["FK302918"].FieldDetail.UserHeader = Module.Fields["FK302918"].FieldDetail.UserHeader_Orignal;
			}
			// AppHeader19 maps to FK302919. This is the last header handled; fields beyond
			// FK302919 are not touched.
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader19).Trim().Length > 0)
			{
				Module.Fields["FK302919"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader19);
			}
			else
			{
				Module.Fields["FK302919"].FieldDetail.UserHeader = Module.Fields["FK302919"].FieldDetail.UserHeader_Orignal;
			}
		}
	}
}
