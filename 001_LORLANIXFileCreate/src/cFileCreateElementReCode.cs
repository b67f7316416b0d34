/*
 * Maps a field key to an object that rewrites that field's value before it goes into an output
 * file, and defines three such recoders. The factory returns a recoder for a handful of keys, with
 * pairs of keys sharing one recoder, and null for every other key. Each recoder branches on the
 * module type of the module passed to Execute and either returns the value unchanged or builds a
 * replacement from other fields of that module. Some recoders ignore the incoming value entirely
 * and read the module's fields instead.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	public abstract class cFileCreateElementReCode : IFileCreateElementReCode
	{
		public abstract string Execute(IModule module, string value, int occurrence);
	}

	internal static class cFileCreateElementReCodeFactory
	{
		/// <summary>
		/// Any key not listed falls through to null, so a caller has to read null as "leave the
		/// value as is".
		/// </summary>
		public static IFileCreateElementReCode Create(string fieldKey)
		{
			switch (fieldKey)
			{
				case "FK10102": //DAD
				case "FK30102": //SDS
					return new cFileReCodeHCN_Version();
				case "FK11004":
				case "FK30604":
					return new cFileReCodeProvider999999999XXXXXX();

				case "FK40121":
				case "FK50121":
					return new cFileReCodeChartNumberMinimum();
				case "FK12102": //DAD
				case "FK22102":
					return new cFileReCodeMADE_PresentationDeliveryOld();
			}

			return null;
		}
	}

	public class cFileReCodeChartNumberMinimum : cFileCreateElementReCode
	{
		public cFileReCodeChartNumberMinimum()
		{
		}

		//F40121,F50121

		public override string Execute(IModule module, string value, int occurrence)
		{
			// Values of four or more characters pass through for every module type; only shorter
			// values reaching the CJRR branch are changed.
			if (value.Length > 3) return value;

			switch (module.ModuleElement.ModuleType)
			{
				case eModuleType.CJRRH:
				case eModuleType.CJRRK:
					return ProcessCJRR(module, value, occurrence);
			}

			return value;
		}

		private string ProcessCJRR(IModule module, string value, int occurrence)
		{
			if (value.Length > 3) return value;

			// Left-pads to a width of four with zeros: "12" becomes "0012", "7" becomes "0007" and
			// an empty string becomes "0000".
			return value.PadLeft(4, '0');
		}
	}

	public class cFileReCodeHCN_Version : cFileCreateElementReCode
	{
		public cFileReCodeHCN_Version()
		{
		}

		/// <summary>
		/// For the four listed module types the incoming value is discarded and rebuilt from that
		/// module's health card number and version fields at occurrence 1; any other type returns
		/// the value unchanged.
		/// </summary>
		public override string Execute(IModule module, string value, int occurrence)
		{
			switch (module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:
					return ProcessHCN_HCNVersion(module, "FK10102", "FK10103");
				case eModuleType.SDS:
					return ProcessHCN_HCNVersion(module, "FK30102", "FK30103");
				case eModuleType.CJRRH:
					return ProcessHCN_HCNVersion(module, "FK40115", "FK40116");
				case eModuleType.CJRRK:
					return ProcessHCN_HCNVersion(module, "FK50115", "FK50116");
				default:
					return value;
			}
		}

		private string ProcessHCN_HCNVersion(IModule module, string hcnFieldKey, string hcnVersionFieldKey)
		{
			var hcn = cCommonMethods.GetFieldElementValidate(module.Fields[hcnFieldKey], 1);
			var hcnVersion = cCommonMethods.GetFieldElementValidate(module.Fields[hcnVersionFieldKey], 1);

			// Example: HCN "1234567890" (10 characters) plus version "ab" gives "1234567890AB". An
			// 11-character HCN, or an empty version, returns the uppercased HCN alone with no
			// truncation.
			if (hcn.Length > 10 || hcnVersion.Length == 0) return hcn.ToUpper(); // Version is not appended to HCN. Max length is 12 all uppercase.

			hcn += hcnVersion;
			hcn = hcn.ToUpper();

			// The version's length is not limited, so the joined value can exceed 12. For example,
			// 10 + 3 characters gives 13, and only the first 12 are kept.
			if (hcn.Length > 12) hcn = cCommonMethods.Left(hcn, 12);

			return hcn;
		}
	}

	public class cFileReCodeMADE_PresentationDeliveryOld : cFileCreateElementReCode
	{
		public cFileReCodeMADE_PresentationDeliveryOld()
		{
		}

		/// <summary>
		/// Both handled types return "00" when their type field at this occurrence is "4" and an
		/// empty string otherwise, so the incoming value is dropped. Other module types keep the
		/// value.
		/// </summary>
		public override string Execute(IModule module, string value, int occurrence)
		{
			switch (module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:
					return ProcessDAD(module, value, occurrence);
				case eModuleType.NACRS:
					return ProcessSDS(module, value, occurrence);
			}

			return value;
		}

		private string ProcessDAD(IModule module, string value, int occurrence)
		{
			if (cCommonMethods.GetFieldElementValidate(module.Fields["FK10602"], occurrence) == "4")
			{
				return "00";
			}

			return "";
		}

		private string ProcessSDS(IModule module, string value, int occurrence)
		{
			if (cCommonMethods.GetFieldElementValidate(module.Fields["FK20602"], occurrence) == "4")
			{
				return "00";
			}

			return "";
		}
	}
}
