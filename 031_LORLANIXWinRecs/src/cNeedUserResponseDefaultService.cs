/*
 * Fills a service field from the provider chosen in a paired field of a record. Execute picks a
 * handler by module type, and each handler maps the response type to a pair of fields: a provider
 * field to check and a service field to fill. The handler passes that pair with a type code to
 * ShowDefaultService. That method clears the service when no provider is set; otherwise it takes
 * the provider's default service and may ask the user to pick from the lookup list. A pair left
 * null changes nothing, as do IRRS and unlisted module types, and Execute returns true in every
 * case.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Zipper;

namespace LORLANIX.WinRecs
{
	internal class cNeedUserResponseDefaultService : INeedUserResponse
	{
		public cNeedUserResponseDefaultService()
		{
		}

		public bool Execute(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			switch (module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:
					ShowDefaultServiceDAD(module, needUserResponseType, occurrenceNumber);
					break;
				case eModuleType.SDS:
					ShowDefaultServiceSDS(module, needUserResponseType, occurrenceNumber);
					break;
				case eModuleType.NACRS:
					ShowDefaultServiceNACRS(module, needUserResponseType, occurrenceNumber);
					break;
				case eModuleType.VALREFEN:
					ShowDefaultServiceVALREFEN(module, needUserResponseType, occurrenceNumber);
					break;
				case eModuleType.CCRS:
					ShowDefaultServiceCCRS(module, needUserResponseType, occurrenceNumber);
					break;
				case eModuleType.IRRS:
					ShowDefaultServiceIRRS(module, needUserResponseType, occurrenceNumber);
					break;
				case eModuleType.MHRS:
					ShowDefaultServiceMHRS(module, needUserResponseType, occurrenceNumber);
					break;
			}

			return true;
		}

		/// <summary>
		/// checkFld holds the provider and defaultFld the service. Both must be non-null; a handler
		/// leaves them null for response types it does not map, which makes this call a no-op.
		/// mainType is passed through unchanged to cDefaultProviderService.
		/// </summary>
		private void ShowDefaultService(IModule module, IField checkFld, IField defaultFld, string mainType, int occurrenceNumber)
		{
			if (checkFld != null && defaultFld != null)
			{
				long lngProvider = cCommonMethods.ParseLong(checkFld.FieldElements[occurrenceNumber][eFieldValueKey.System]);
				// With no provider, an empty value or one that parses to 0, the service is set to
				// "0". This way a service chosen for an earlier provider does not stay.
				if (lngProvider == 0)
				{
					defaultFld.FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
				}
				else
				{
					// Number of lookup entries for the service field, counted with an empty
					// filter. The user is asked to choose only when there is more than one entry.
					int lngCountList = defaultFld.FieldDetail.FieldLookUp.Count(defaultFld.FieldElements[occurrenceNumber], "");
					// Profile setting that makes the user choose from the list even when a default
					// service exists.
					bool blnForce = cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ForceDefaultService));
					long lngDefaultId = 0;
					// Default service for this provider, given the mainType code and the record's
					// search date formatted yyyy/MM/dd. A value of 0 is treated as no default.
					lngDefaultId = cDefaultProviderService.Execute(true, cCommonMethods.ParseLong(checkFld.FieldElements[occurrenceNumber][eFieldValueKey.System]), mainType, module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
					// Example: with 3 entries, force off and a default of 57, 57 is kept and no
					// dialog appears. With 3 entries and force on, the lookup opens and its parsed
					// result replaces 57. With 1 entry there is never a dialog, so the default is
					// used as is.
					if (lngCountList > 1)
					{
						if (blnForce || lngDefaultId == 0)
						{
							lngDefaultId = cCommonMethods.ParseLong(cShowLookUp.Execute(module.CoreController.CoreControlDetail, defaultFld, defaultFld.FieldElements[occurrenceNumber], defaultFld.FieldDetail.UserHeader, "", true));
						}
					}

					// A result of 0 or less, meaning no default and no usable choice, leaves the
					// service field unchanged.
					if (lngDefaultId > 0)
					{
						defaultFld.FieldElements[occurrenceNumber][eFieldValueKey.System] = lngDefaultId.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Each handler below maps response types to provider and service field keys for one module
		/// type. A response type with no case leaves both fields null.
		/// </summary>
		private void ShowDefaultServiceDAD(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			IField checkFld = null;
			IField defaultFld = null;
			switch (needUserResponseType)
			{
				case eNeedUserResponseType.Physician:
					checkFld = module.Fields["FK11004"];
					defaultFld = module.Fields["FK11005"];
					break;
				case eNeedUserResponseType.Resident:
					checkFld = module.Fields["FK11316"];
					defaultFld = module.Fields["FK11317"];
					break;
				case eNeedUserResponseType.Dentist:
					checkFld = module.Fields["FK10814"];
					defaultFld = module.Fields["FK10815"];
					break;
				case eNeedUserResponseType.Night:
					checkFld = module.Fields["FK11318"];
					defaultFld = module.Fields["FK11334"];
					break;
			}

			// DAD, SDS, VALREFEN, CCRS and MHRS pass "702"; only NACRS passes "703".
			ShowDefaultService(module, checkFld, defaultFld, "702", occurrenceNumber);
		}

		private void ShowDefaultServiceSDS(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			IField checkFld = null;
			IField defaultFld = null;
			switch (needUserResponseType)
			{
				case eNeedUserResponseType.Physician:
					checkFld = module.Fields["FK21004"];
					defaultFld = module.Fields["FK21005"];
					break;
				case eNeedUserResponseType.Resident:
					checkFld = module.Fields["FK21316"];
					defaultFld = module.Fields["FK21317"];
					break;
				case eNeedUserResponseType.Dentist:
					checkFld = module.Fields["FK20814"];
					defaultFld = module.Fields["FK20815"];
					break;
				case eNeedUserResponseType.Night:
					checkFld = module.Fields["FK21318"];
					defaultFld = module.Fields["FK21334"];
					break;
			}

			ShowDefaultService(module, checkFld, defaultFld, "702", occurrenceNumber);
		}

		/// <summary>
		/// NACRS maps more response types than the other handlers, including EInterpretation and
		/// the two Problem variants.
		/// </summary>
		private void ShowDefaultServiceNACRS(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			IField checkFld = null;
			IField defaultFld = null;
			switch (needUserResponseType)
			{
				case eNeedUserResponseType.Physician:
					checkFld = module.Fields["FK30604"];
					defaultFld = module.Fields["FK30605"];
					break;
				case eNeedUserResponseType.Resident:
					checkFld = module.Fields["FK30816"];
					defaultFld = module.Fields["FK30817"];
					break;
				case eNeedUserResponseType.EInterpretation:
					checkFld = module.Fields["FK31505"];
					defaultFld = module.Fields["FK31506"];
					break;
				case eNeedUserResponseType.Night:
					checkFld = module.Fields["FK30812"];
					defaultFld = module.Fields["FK30829"];
					break;
				case eNeedUserResponseType.ProblemPhysician:
					checkFld = module.Fields["FK30512"];
					defaultFld = module.Fields["FK30513"];
					break;
				case eNeedUserResponseType.ProblemEInterpretation:
					checkFld = module.Fields["FK31404"];
					defaultFld = module.Fields["FK31405"];
					break;
				// Dentist has no field pair for NACRS, so the call that follows sets nothing.
				case eNeedUserResponseType.Dentist:
					break;
			}

			ShowDefaultService(module, checkFld, defaultFld, "703", occurrenceNumber);
		}

		private void ShowDefaultServiceVALREFEN(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			IField checkFld = null;
			IField defaultFld = null;
			switch (needUserResponseType)
			{
				case eNeedUserResponseType.Physician:
					checkFld = module.Fields["FK101205"];
					defaultFld = module.Fields["FK101206"];
					break;
				case eNeedUserResponseType.Resident:
					checkFld = module.Fields["FK101617"];
					defaultFld = module.Fields["FK101618"];
					break;
			}

			ShowDefaultService(module, checkFld, defaultFld, "702", occurrenceNumber);
		}

		/// <summary>
		/// Only Physician is mapped for CCRS.
		/// </summary>
		private void ShowDefaultServiceCCRS(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			IField checkFld = null;
			IField defaultFld = null;
			switch (needUserResponseType)
			{
				case eNeedUserResponseType.Physician:
					checkFld = module.Fields["FK202304"];
					defaultFld = module.Fields["FK202305"];
					break;
			}

			ShowDefaultService(module, checkFld, defaultFld, "702", occurrenceNumber);
		}

		/// <summary>
		/// IRRS has no mapped fields, so calls for it do nothing.
		/// </summary>
		private void ShowDefaultServiceIRRS(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
		}

		private void ShowDefaultServiceMHRS(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			IField checkFld = null;
			IField defaultFld = null;
			switch (needUserResponseType)
			{
				case eNeedUserResponseType.Physician:
					checkFld = module.Fields["FK303204"];
					defaultFld = module.Fields["FK303205"];
					break;
				case eNeedUserResponseType.Resident:
					checkFld = module.Fields["FK303017"];
					defaultFld = module.Fields["FK303018"];
					break;
			}

			ShowDefaultService(module, checkFld, defaultFld, "702", occurrenceNumber);
		}
	}
}
