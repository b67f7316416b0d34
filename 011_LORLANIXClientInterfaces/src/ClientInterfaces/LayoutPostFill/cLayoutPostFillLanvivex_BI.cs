/*
 * Fills case-link fields on a batch record after layout fill, picking one of three handlers from
 * the layout's module id; modules not listed fall through the switch and leave the record
 * unchanged. Each handler returns at once for a record saved by a user, so user edits are not
 * overwritten. The handlers read layout element values for the current transmission, pass them to
 * a search class that returns a data row or null, and copy chosen columns into system values at
 * occurrence 1. The CCRS and VALREFEN handlers search only while the target id parses to 0. The
 * mental-health handler also refreshes fields from an id that is already stored.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	/// <summary>
	/// Batch-record post-fill for Lanvivex: links VALREFEN EYR, CCRS-family and mental-health records to
	/// existing cases.
	/// </summary>
	public class cLayoutPostFillLanvivex_BI : LayoutPostFill
	{
		public cLayoutPostFillLanvivex_BI()
		{
		}

		/// <summary>
		/// Routing keys on layout.ModuleId, while the early returns inside the handlers key on
		/// record.ModuleId.
		/// </summary>
		public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			switch (layout.ModuleId)
			{
				case eModuleID.NRSBI:
				case eModuleID.NRSEYRBI:
					ProcessVALREFEN(layout, record, transmission);
					break;

				case eModuleID.ReferralBI:
				case eModuleID.ReferralStandardBI:
				case eModuleID.ReferralCallCommonBI:
				case eModuleID.VisitsBI:
				case eModuleID.CCRSBI:
				case eModuleID.OBRSBI:
				case eModuleID.TPDBI:
				case eModuleID.PharmacyBI:
				case eModuleID.DialysisBI:
				case eModuleID.LabDATBI:
					ProcessCCRS(layout, record, transmission);
					break;

				case eModuleID.MHRSBI:
				case eModuleID.MHMHSFacilityBI:
				case eModuleID.MHMHSCommunityBI:
				case eModuleID.MHMHSOutpatientBI:
				case eModuleID.MHMHSHBPCBI:
					ProcessMHRS(layout, record, transmission);
					break;

			}
		}

		/// <summary>
		/// Links a CCRS-family record: when FK200006 parses to 0, four layout values go to
		/// GetLinkIdRow, and a non-null row supplies columns 0, 1 and 2 for FK200006, FK200110 and
		/// FK200212.
		/// </summary>
		private void ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			if (record.IsSavedByUser)
			{
				return;
			}

			// Of the ten modules routed here, only the nine other than CCRSBI reach the lookup.
			if (record.ModuleId == eModuleID.CCRSBI)
			{
				return; // handled under pre-match custom client SQL function	QueueInput
			}



			// The search runs only while the stored id parses to 0, so an id that is already
			// present is never replaced.
			if ((cCommonMethods.ParseLong(record.GetSystemValue("FK200006", 1)) == 0))
			{
				string sFila3 = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
				string sFila8 = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
				string sFila24 = layout.LayoutElements["FK200302"].GetValue(transmission).Trim();
				string sFila26 = layout.LayoutElements["VH_Record.AssessemntType"].GetValue(transmission).Trim();

				System.Data.DataRow dataRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(sFila3, sFila8, sFila24, sFila26, "");
				if (dataRow != null)
				{
					// Column 0 passes through ParseLong before it is stored; columns 1 and 2 are
					// stored as the row gives them.
					record.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(dataRow[0].ToString()).ToString());
					record.SetSystemValue("FK200110", 1, dataRow[1].ToString());
					record.SetSystemValue("FK200212", 1, dataRow[2].ToString());
				}
			}
		}

		/// <summary>
		/// Only NRSEYRBI records reach the lookup, because NRSBI returns early. Column 0 of a
		/// returned row becomes FK100006.
		/// </summary>
		private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			if (record.IsSavedByUser)
			{
				return; // no action on cube table
			}

			if (record.ModuleId == eModuleID.NRSBI)
			{
				return;
			}
			else if (record.ModuleId == eModuleID.NRSEYRBI) // updated event on info part
			{
				if ((cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) == 0) && (cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) == 0))
				{
					string sFila12 = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
					string sFila9 = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
					string sFila19 = layout.LayoutElements["FK100114"].GetValue(transmission).Trim();

					System.Data.DataRow dataRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(sFila12, sFila9, "", sFila19, "");
					if (dataRow != null)
					{
						record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(dataRow[0].ToString()).ToString());
					}
				}
			}
		}

		/// <summary>
		/// Works in two stages. First it copies the FK300122 value into a blank FK300210 for MHRSBI
		/// and facility records. Then, for community, outpatient and HBPC records only, it either
		/// searches for a link or, when FK300006 already holds an id, fetches that id's row through
		/// GetAA3.
		/// </summary>
		private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
		{
			// do not override app num information
			if (record.IsSavedByUser)
			{
				return;
			}

			/***********************************************
			 * Get ApplicationNumber
			 * Val177 - Admin number
			 **********************************************/

			string val177 = layout.LayoutElements["FK300122"]?.GetValue(transmission).Trim(); // app 177
			// The ?. chain yields null when the FK300122 element is absent; setting it to empty
			// lets the Length test below run without a null check.
			if(string.IsNullOrEmpty(val177))
			{
				val177 = ""; // empty
			}
			if (val177.Length > 0)
			{
				if (record.ModuleId == eModuleID.MHRSBI || record.ModuleId == eModuleID.MHMHSFacilityBI)
				{
					// An existing FK300210 is kept; only a blank one is filled.
					if (record.GetSystemValue("FK300210", 1).Trim().Length == 0)
					{
						// save into FK300210 from DAD local batch
						record.SetSystemValue("FK300210", 1, val177);
					}
				}
			}

			// MHRSBI and facility records stop here, so the link steps below run for the other
			// three modules only.
			if (!(
				(record.ModuleId == eModuleID.MHMHSCommunityBI) 
				|| (record.ModuleId == eModuleID.MHMHSOutpatientBI) 
				|| (record.ModuleId == eModuleID.MHMHSHBPCBI))
			)
			{
				return;
			}

			string outpat_num = record.GetSystemValue("FK300006", 1);
			// A zero id means the record has no link yet, so it searches by the FK300103 and
			// FK300211 values plus val177. Otherwise the stored id is used to fetch its row.
			if(cCommonMethods.ParseLong(outpat_num) == 0)
			{
				// get app num
				string database = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
				string fila9 = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();

				System.Data.DataRow dataRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(database, fila9, "", "", val177);
				if (dataRow != null)
				{
					record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong(dataRow[0].ToString()).ToString());
					record.SetSystemValue("FK300210", 1, cCommonMethods.ParseLong(dataRow[1].ToString()).ToString());

					// FK300401 is taken from column 2 only when the row has a value and the
					// record's validated FK300401 is blank, so an existing value wins.
					if (!string.IsNullOrEmpty(dataRow[2].ToString()) && record.GetValidateValue("FK300401", 1).Trim().Length == 0)
					{
						record.SetSystemValue("FK300401", 1, dataRow[2].ToString());
					}
				}
			}
			else
			{
				// get app num
				System.Data.DataRow dataRow = cSearchRecord_GetLinkID_MHRS.GetAA3(outpat_num);
				if (dataRow != null)
				{
					// Unlike the search branch, column 1 is stored as given, without ParseLong.
					record.SetSystemValue("FK300210", 1, dataRow[1].ToString());

					if (!string.IsNullOrEmpty(dataRow[2].ToString()) && record.GetValidateValue("FK300401", 1).Trim().Length == 0)
					{
						record.SetSystemValue("FK300401", 1, dataRow[2].ToString());
					}
				}
			}
		}
	}
}
