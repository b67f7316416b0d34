/*
 * Takes codes returned by the 3M code finder and writes them into the module's fields. Execute
 * splits the codes into diagnosis, intervention and other groups, numbering each group separately.
 * It then writes each group into its fields. Intervention rows are merged with the interventions
 * already on the record, which are matched by occurrence number. For three of the other fields,
 * the values already on the record are passed as the second buffer beside the values from 3M.
 */
using System;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Each method works on the shared Module, so an instance serves one module, given at
	/// construction.
	/// </summary>
	class cImportCodeFinderSDS : IImportCodeFinder
	{
		#region Constructors

		internal cImportCodeFinderSDS(IModule module)
		{
			Module = module;
		}

		#endregion

		#region Private Properties

		private IModule Module { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Rebuilds the diagnosis group from the parsed diagnosis rows, and does nothing when 3M
		/// returned no diagnosis code.
		/// </summary>
		private void ExecuteDiagnosis(cImportBufferOccurrences importOccurrences)
		{
			IFieldGroup fieldGroup;

			if (importOccurrences.Count == 0) return;

			// Clearing runs before the group is looked up and filled, so the imported rows are
			// written onto a cleared group rather than onto the diagnoses already shown.
			cClearFieldValues.Execute(Module, "FK21102");
			fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK21102"].FieldDetail.GroupID);

			foreach(cImportBuffers importBuffers in importOccurrences)
			{
				// Occurrence numbers come from ParseDiagnosis and rise by one, so one creation per
				// row is made only when the number passes the current count. For example, rows 1
				// to 3 on a group holding one occurrence create occurrences 2 and 3.
				if (importBuffers.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) fieldGroup.CreateOccurrence();

				// Diagnosis fields have no earlier values to keep, so the imported buffer is
				// passed as both value sources.
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21104", importBuffers, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21103", importBuffers, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21106", importBuffers, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21105", importBuffers, importBuffers);
			}
		}

		/// <summary>
		/// Rebuilds the intervention group from the parsed rows while keeping some values from the
		/// interventions already on the record.
		/// </summary>
		private void ExecuteIntervention(cImportBufferOccurrences importOccurrences)
		{
			cImportBufferOccurrences previousInterventions;
			IFieldGroup fieldGroup;
			cImportBuffers importPrevious;
			cImportBuffers importBuffers;
			Boolean useDateAndTime = false;

			if (importOccurrences.Count == 0) return;

			// The existing interventions are copied before the clear below; in the other order the
			// earlier values would be gone before they could be reused.
			previousInterventions = cCloneFieldValues.Execute(Module, "FK21302", "");

			cClearFieldValues.Execute(Module, "FK21302");
			fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK21302"].FieldDetail.GroupID);

			// When the profile setting is on, date, time and the related fields come from 3M; when
			// it is off, they come from the earlier occurrence with the same number.
			useDateAndTime = cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.UseInterventionDateAndTime));

			foreach (cImportBuffers importInterventions in importOccurrences)
			{
				// Pairing is by position. For example, the third imported intervention is paired
				// with the third intervention that was on the record before the import.
				importPrevious = previousInterventions[importInterventions.OccurrenceNumber];
				
				if (useDateAndTime)
					importBuffers = importInterventions;
				else
					importBuffers = importPrevious;

				if (importInterventions.OccurrenceNumber > fieldGroup.GetOccurrenceCount()) fieldGroup.CreateOccurrence();
				
				// Each field's second buffer sets where its value comes from. importBuffers
				// follows the profile setting, importInterventions always takes 3M data, and
				// importPrevious always keeps the earlier record value.
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21304", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21309", importInterventions, importInterventions);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21324", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21325", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21320", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21321", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21316", importInterventions, importBuffers);
				cImportFieldValues.Execute(true, true, fieldGroup, "FK21317", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21315", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21305", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21306", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21307", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21314", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21318", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21319", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21322", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21326", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21323", importInterventions, importBuffers);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21310", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21311", importInterventions, importInterventions);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21312", importInterventions, importInterventions);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21313", importInterventions, importInterventions);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21331", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21332", importInterventions, importPrevious);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21333", importInterventions, importPrevious);
			}
		}

		/// <summary>
		/// Writes the single-valued fields reported in 3M "Others" codes, and returns early when
		/// there are none.
		/// </summary>
		private void ExecuteOthers(cImportBufferOccurrences importOccurrences)
		{
			cImportBuffers others;
			IFieldGroup fieldGroup;

			if (importOccurrences.Count == 0) return;

			cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.UseInterventionDateAndTime));

			// The snapshot is taken once, before any of the fields is written. Every row therefore
			// sees the values from before the import, not values written by an earlier row.
			others = CloneOthers(Module);

			foreach (cImportBuffers importInterventions in importOccurrences)
			{
				cImportBuffers importBuffers = others;

				// These fields may belong to different groups, so the group is looked up again for
				// each field.
				fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK20120"].FieldDetail.GroupID);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK20120", importInterventions, importBuffers);

				fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK21907"].FieldDetail.GroupID);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK21907", importInterventions, importBuffers);

				fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK23003"].FieldDetail.GroupID);
				// The three FK230xx fields take their values from the 3M row alone.
				cImportFieldValues.Execute(false, true, fieldGroup, "FK23003", importInterventions, importInterventions);

				fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK23002"].FieldDetail.GroupID);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK23002", importInterventions, importInterventions);

				fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK23004"].FieldDetail.GroupID);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK23004", importInterventions, importInterventions);

				fieldGroup = Module.Fields.GetFieldGroup((Int64)Module.Fields["FK20405"].FieldDetail.GroupID);
				cImportFieldValues.Execute(false, true, fieldGroup, "FK20405", importInterventions, importBuffers);

			}
		}

		/// <summary>
		/// Builds one buffer, occurrence 1, holding the current default value of each field's first
		/// element for the three fields that ExecuteOthers pairs with this snapshot.
		/// </summary>
		private cImportBuffers CloneOthers(IModule module)
		{
			cImportBuffers others = new cImportBuffers(1, 1);
			
			others.Include(new cImportBuffer("FK20120", module.Fields["FK20120"].FieldElements[1][eFieldValueKey.Default]));
			others.Include(new cImportBuffer("FK21907", module.Fields["FK21907"].FieldElements[1][eFieldValueKey.Default]));
			others.Include(new cImportBuffer("FK20405", module.Fields["FK20405"].FieldElements[1][eFieldValueKey.Default]));

			return others;
		}

		#region Import Codes

		/// <summary>
		/// Gives consecutive numbers to diagnosis codes only. For example, codes [Intervention,
		/// Diagnosis, Others, Diagnosis] give diagnosis rows 1 and 2.
		/// </summary>
		private cImportBufferOccurrences ParseDiagnosis(c3MCodes codes)
		{
			cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();
			Int32 occurrenceNumber = 1;

			foreach (c3MCode code in codes)
			{
				if (code.CodeType == e3MCodeType.Diagnosis)
				{
					cImportBuffers importBuffers = new cImportBuffers(occurrenceNumber);

					// Each buffer is keyed by the target field name, and ExecuteDiagnosis later
					// looks the values up by that name.
					importBuffers.Include(new cImportBuffer("FK21104", code[eTag3M.COD_T]));
					importBuffers.Include(new cImportBuffer("FK21105", code[eTag3M.TY]));
					importBuffers.Include(new cImportBuffer("FK21103", code[eTag3M.PRFX]));
					importBuffers.Include(new cImportBuffer("FK21106", code[eTag3M.DXC]));

					importOccurrences.Include(importBuffers);

					occurrenceNumber++;
				}
			}

			return importOccurrences;
		}

		/// <summary>
		/// Numbers intervention codes from 1 in the order they appear, skipping every other code
		/// type. Those numbers are what ExecuteIntervention matches against the earlier
		/// interventions.
		/// </summary>
		private cImportBufferOccurrences ParseIntervention(c3MCodes codes)
		{
			cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();
			Int32 occurrenceNumber = 1;

			foreach (c3MCode code in codes)
			{
				if (code.CodeType == e3MCodeType.Intervention)
				{
					cImportBuffers importBuffers = new cImportBuffers(occurrenceNumber);

					importBuffers.Include(new cImportBuffer("FK21309", code[eTag3M.COD_CCI]));
					importBuffers.Include(new cImportBuffer("FK21311", code[eTag3M.ST]));
					importBuffers.Include(new cImportBuffer("FK21312", code[eTag3M.LO]));
					importBuffers.Include(new cImportBuffer("FK21313", code[eTag3M.EX]));
					importBuffers.Include(new cImportBuffer("FK21319", code[eTag3M.ATECH]));
					importBuffers.Include(new cImportBuffer("FK21323", code[eTag3M.PAFLG]));
					importBuffers.Include(new cImportBuffer("FK21320", code[eTag3M.OOH]));
					importBuffers.Include(new cImportBuffer("FK21304", code[eTag3M.DATE]));
					importBuffers.Include(new cImportBuffer("FK21305", code[eTag3M.PXSTRTTM]));
					importBuffers.Include(new cImportBuffer("FK21306", code[eTag3M.PXSTOPDT]));
					importBuffers.Include(new cImportBuffer("FK21307", code[eTag3M.PXSTOPTM]));
					importBuffers.Include(new cImportBuffer("FK21316", code[eTag3M.PHYS]));
					importBuffers.Include(new cImportBuffer("FK21318", code[eTag3M.ANESPROV]));
					importBuffers.Include(new cImportBuffer("FK21315", code[eTag3M.TISSTYP]));
					importBuffers.Include(new cImportBuffer("FK21314", code[eTag3M.EPISLOC]));

					importOccurrences.Include(importBuffers);

					occurrenceNumber++;
				}
			}

			return importOccurrences;
		}

		/// <summary>
		/// The counter is never advanced here, so every "Others" buffer carries occurrence number
		/// 1.
		/// </summary>
		private cImportBufferOccurrences ParseOthers(c3MCodes codes)
		{
			cImportBufferOccurrences importOccurrences = new cImportBufferOccurrences();
			Int32 occurrenceNumber = 1;

			foreach (c3MCode code in codes)
			{
				if (code.CodeType == e3MCodeType.Others)
				{
					cImportBuffers importBuffers = new cImportBuffers(occurrenceNumber);

					importBuffers.Include(new cImportBuffer("FK20120", code[eTag3M.WEIGHT]));
					importBuffers.Include(new cImportBuffer("FK21907", code[eTag3M.GESTAGE]));
					importBuffers.Include(new cImportBuffer("FK23003", code[eTag3M.HHRM]));
					importBuffers.Include(new cImportBuffer("FK23002", code[eTag3M.HHRMGRPVSN]));
					importBuffers.Include(new cImportBuffer("FK23004", code[eTag3M.HHRMTXT]));
					importBuffers.Include(new cImportBuffer("FK20405", code[eTag3M.DSP]));

					importOccurrences.Include(importBuffers);
				}
			}

			return importOccurrences;
		}

		#endregion

		#endregion

		#region IImportCodeFinder Implementation

		/// <summary>
		/// Diagnosis, interventions and others are parsed and written in that order from the same
		/// code list. The method returns true whatever was imported.
		/// </summary>
		public Boolean Execute(c3MCodes codes)
		{
			this.ExecuteDiagnosis(this.ParseDiagnosis(codes));
			this.ExecuteIntervention(this.ParseIntervention(codes));
			this.ExecuteOthers(this.ParseOthers(codes));

			return true;
		}

		#endregion
	}
}
