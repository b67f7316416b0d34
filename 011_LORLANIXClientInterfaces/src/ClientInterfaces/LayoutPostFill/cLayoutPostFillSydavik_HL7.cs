using System;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	/// <summary>
	/// Sydavik HL7 post-fill for DAD and NACRS: external-event copy, special-care dates and a NACRS
	/// flag.
	/// </summary>
	internal class cLayoutPostFillSydavik_HL7 : LayoutPostFill, ILayoutPostFill
	{
		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			switch (layout.ModuleId)
			{
				case eModuleID.TPDADBI:
				case eModuleID.TPDISNONBI:
					Execute_DAD(layout, record, transmission);
					break;

				case eModuleID.NACRSBI:
				case eModuleID.NACRSAllBI:
				case eModuleID.NACRSEDBI:
				case eModuleID.NACRSDSBI:
					Execute_NACRS(layout, record, transmission);
					break;
			}
		}

		public void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);

			if ((EVN == "A01") || (EVN == "A03") || (EVN == "A08") || (EVN == "A06"))
			{
				// The element may be missing; then the comparison is false and nothing is copied.
				// A06 passes the outer check but never copies.
				if (layout.LayoutElements["FK10306"]?.GetValue(transmission) == "E")
				{
					if ((EVN == "A01") || (EVN == "A03") || (EVN == "A08"))
					{
						record.SetSystemValue("FK10312", 1, record.GetSystemValue("FK10302", 1));
						record.SetSystemValue("FK10313", 1, record.GetSystemValue("FK10303", 1));
					}
				}

				// if manual ADT
				string sAdmitDate = layout.LayoutElements["VH_Visit.AdmitDate"]?.GetValue(transmission).Trim();
				// Special-care dates are handled only when an admit date is present, which the
				// code treats as a manual ADT.
				if ((sAdmitDate != null) && (sAdmitDate.Length > 0))
				{
					int occ = record.GetOccurrenceCount("FK11403");
					string givenCode = layout.LayoutElements["FK11403"]?.GetValue(transmission).Trim();

					if (EVN == "A01" || EVN == "A06")
					{
						// givenCode is null when the FK11403 element is missing; then nothing is
						// set.
						if ((givenCode != null) && (givenCode.Length > 0))
						{
							// for admit
							if ((EVN == "A01") || (EVN == "A06"))
							{
								record.SetInterfaceInValue("FK11404", 1, layout.LayoutElements["SCUAdmitDate"]?.GetValue(transmission));
								record.SetInterfaceInValue("FK11405", 1, layout.LayoutElements["SCUAdmitTime"]?.GetValue(transmission));
							}
						}
					}

					if (EVN == "A03")
					{
						// for discharge, checking has discharge
						string existingCode = record.GetValidateValue("FK11403", occ);
						// Same rule as the Qualarex discharge: the last occurrence, not "99", and
						// no discharge date yet. The values come from the FK10402/FK10403 elements
						// as received, without Trim.
						if ((existingCode.Length > 0) && (existingCode != "99") && (record.GetValidateValue("FK11406", occ).Length == 0))
						{
							// if without discharge, update dicharge date and time if SCU code exists
							if (EVN == "A03")
							{
								record.SetInterfaceInValue("FK11406", occ, layout.LayoutElements["FK10402"]?.GetValue(transmission));
								record.SetInterfaceInValue("FK11407", occ, layout.LayoutElements["FK10403"]?.GetValue(transmission));
							}
						}
					}
				}
			}
		}

		public void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
			if ((EVN == "A04") || (EVN == "A03") || (EVN == "A08"))
			{
				// Sets FK31302 to "Y" only when it is empty and FK31303 has a value, so an
				// existing "N" stays.
				if((record.GetValidateValue("FK31302", 1).Length == 0) && (record.GetValidateValue("FK31303", 1).Length > 0))
				{
					record.SetInterfaceInValue("FK31302", 1, "Y");
				}
			}
		}
	}
}
