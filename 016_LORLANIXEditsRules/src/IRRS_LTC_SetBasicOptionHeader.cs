/*
 * Applies up to nineteen profile-configured headers, AppHeader1 through AppHeader19, to the
 * UserHeader of fields FK704102 through FK704120, one header per field. Each header is looked up
 * through the record's ProfileElementLinks. When it holds non-blank text, that text becomes the
 * field header; otherwise the field falls back to its UserHeader_Orignal value. Nothing is done
 * unless the module's owner is eModuleOwner.Module. The blocks are independent, so a profile may
 * override any subset of headers and leave the rest at their original text.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetBasicOptionHeader : cFunction
    {
        #region Methods

        #region Constructors

        /// <summary>
        /// Order is 98 here, and only IRRS_LTC_SetSearchDate's 99 is higher among the values these
        /// rules set.
        /// </summary>
        public IRRS_LTC_SetBasicOptionHeader(IModule module) : base(module, "IRRS_LTC_SetBasicOptionHeader")
        {
            Order = 98;
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            // Any other owner returns before touching a field, so headers keep whatever text they
            // held from earlier runs.
            if (Module.ModuleOwner != eModuleOwner.Module)
            {
                return;
            }

            // The profile value is trimmed only for this emptiness test, so a header made only of
            // spaces counts as absent and falls back to the original.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader1).Trim().Length > 0)
            {
                // The assigned text is fetched a second time and is not trimmed, so leading or
                // trailing spaces in a non-blank profile value carry into the header.
                Module.Fields["FK704102"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader1);
            }
            else
            {
                // Resetting from UserHeader_Orignal is needed because this method otherwise never
                // clears UserHeader. Without this branch, a header applied under a profile that
                // set AppHeader1 would remain after switching to a profile that leaves it blank.
                Module.Fields["FK704102"].FieldDetail.UserHeader = Module.Fields["FK704102"].FieldDetail.UserHeader_Orignal;
            }

            // This block follows the same test-then-assign pattern for the second header. Field
            // keys are 704101 plus the header number, so AppHeader2 maps to FK704103.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader2).Trim().Length > 0)
            {
                Module.Fields["FK704103"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader2);
            }
            else
            {
                Module.Fields["FK704103"].FieldDetail.UserHeader = Module.Fields["FK704103"].FieldDetail.UserHeader_Orignal;
            }

            // Third header onto FK704104 (704101 + 3). A blank or whitespace-only AppHeader3
            // restores that field's original header.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader3).Trim().Length > 0)
            {
                Module.Fields["FK704104"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader3);
            }
            else
            {
                Module.Fields["FK704104"].FieldDetail.UserHeader = Module.Fields["FK704104"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader4 onto FK704105. The lookup uses the same ProfileElementLinks as every
            // other block, so all headers come from one record's profile links.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader4).Trim().Length > 0)
            {
                Module.Fields["FK704105"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader4);
            }
            else
            {
                Module.Fields["FK704105"].FieldDetail.UserHeader = Module.Fields["FK704105"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader5 onto FK704106. GetProfileElement is called twice for each non-blank
            // header: once to test and once to assign.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader5).Trim().Length > 0)
            {
                Module.Fields["FK704106"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader5);
            }
            else
            {
                Module.Fields["FK704106"].FieldDetail.UserHeader = Module.Fields["FK704106"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader6 onto FK704107. As in the other blocks, only this field's UserHeader is
            // written, and the original header is read but never changed.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader6).Trim().Length > 0)
            {
                Module.Fields["FK704107"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader6);
            }
            else
            {
                Module.Fields["FK704107"].FieldDetail.UserHeader = Module.Fields["FK704107"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader7 onto FK704108. The blocks share no state, so their order does not affect
            // the outcome.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader7).Trim().Length > 0)
            {
                Module.Fields["FK704108"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader7);
            }
            else
            {
                Module.Fields["FK704108"].FieldDetail.UserHeader = Module.Fields["FK704108"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader8 onto FK704109 (704101 + 8), following the same fallback rule.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader8).Trim().Length > 0)
            {
                Module.Fields["FK704109"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader8);
            }
            else
            {
                Module.Fields["FK704109"].FieldDetail.UserHeader = Module.Fields["FK704109"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader9 onto FK704110. Since 704101 + 9 = 704110, the mapping carries into
            // two-digit suffixes without a gap.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader9).Trim().Length > 0)
            {
                Module.Fields["FK704110"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader9);
            }
            else
            {
                Module.Fields["FK704110"].FieldDetail.UserHeader = Module.Fields["FK704110"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader10 onto FK704111. Adding a header means one more block with AppHeaderN and
            // field FK(704101+N); both lookups and the fallback must name that same field.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader10).Trim().Length > 0)
            {
                Module.Fields["FK704111"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader10);
            }
            else
            {
                Module.Fields["FK704111"].FieldDetail.UserHeader = Module.Fields["FK704111"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader11 onto FK704112, with the same whitespace rule: only text containing a
            // non-space character replaces the original.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader11).Trim().Length > 0)
            {
                Module.Fields["FK704112"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader11);
            }
            else
            {
                Module.Fields["FK704112"].FieldDetail.UserHeader = Module.Fields["FK704112"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader12 onto FK704113: non-blank profile text replaces the header, and blank
            // text restores the original.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader12).Trim().Length > 0)
            {
                Module.Fields["FK704113"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader12);
            }
            else
            {
                Module.Fields["FK704113"].FieldDetail.UserHeader = Module.Fields["FK704113"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader13 onto FK704114, with the same test and fallback.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader13).Trim().Length > 0)
            {
                Module.Fields["FK704114"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader13);
            }
            else
            {
                Module.Fields["FK704114"].FieldDetail.UserHeader = Module.Fields["FK704114"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader14 onto FK704115.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader14).Trim().Length > 0)
            {
                Module.Fields["FK704115"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader14);
            }
            else
            {
                Module.Fields["FK704115"].FieldDetail.UserHeader = Module.Fields["FK704115"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader15 onto FK704116.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader15).Trim().Length > 0)
            {
                Module.Fields["FK704116"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader15);
            }
            else
            {
                Module.Fields["FK704116"].FieldDetail.UserHeader = Module.Fields["FK704116"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader16 onto FK704117.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader16).Trim().Length > 0)
            {
                Module.Fields["FK704117"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader16);
            }
            else
            {
                Module.Fields["FK704117"].FieldDetail.UserHeader = Module.Fields["FK704117"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader17 onto FK704118.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader17).Trim().Length > 0)
            {
                Module.Fields["FK704118"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader17);
            }
            else
            {
                Module.Fields["FK704118"].FieldDetail.UserHeader = Module.Fields["FK704118"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader18 onto FK704119.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader18).Trim().Length > 0)
            {
                Module.Fields["FK704119"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader18);
            }
            else
            {
                Module.Fields["FK704119"].FieldDetail.UserHeader = Module.Fields["FK704119"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader19 onto FK704120 is the last header handled, since 704101 + 19 = 704120.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader19).Trim().Length > 0)
            {
                Module.Fields["FK704120"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader19);
            }
            else
            {
                Module.Fields["FK704120"].FieldDetail.UserHeader = Module.Fields["FK704120"].FieldDetail.UserHeader_Orignal;
            }

            // At this point each of FK704102 through FK704120 holds either profile text or its
            // original header.
            return;
        }

        #endregion
    }
}
