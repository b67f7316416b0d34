/*
 * Three functions are driven by the surgery date field FK50122. One derives the record's fiscal
 * year, one sets the record and search dates, and one defaults the admit date-time. The fiscal
 * year written here is the value the state validators in this document pass to their method
 * factory, so it decides which rule set they use.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetFiscalYear : cFunction
	{
		public CJRRK_SetFiscalYear( IModule module)
			: base( module, "CJRRK_FiscalYear")
		{
		}
		public override void Execute( int occurrenceNumber)
		{
			// The fiscal year is derived from the display text of element 1, not from its system
			// value.
			Module.ModuleElement.RecordElement.FiscalYear 
				= cCommonMethods.GetFiscalYear( Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.Display]);					
		}
	}
	public class CJRRK_SetSearchDate : cFunction
	{
		public CJRRK_SetSearchDate( IModule module)
			: base( module, "CJRRK_SearchDate")
		{
			Order = 10;
		}
		public override void Execute( int occurrenceNumber)
		{
			// Falls back to the current date, then uses FK50020 if it is a date, then FK50122 if
			// it is a date. When both are valid, the surgery date wins. RecordDate keeps the
			// display text as typed, while SearchDate holds the parsed value.
			Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString( "yyyy/MM/dd");
			Module.ModuleElement.RecordElement.SearchDate = DateTime.Now;

			if(cCommonMethods.IsDate(Module.Fields["FK50020"].FieldElements[1][eFieldValueKey.Display]))
			{
				Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK50020"].FieldElements[1][eFieldValueKey.Display];
				Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK50020"].FieldElements[1][eFieldValueKey.Display]);
			}

			if(cCommonMethods.IsDate(Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.Display]))
			{
				Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.Display];
				Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.Display]);
			}
			
		}
	}

	public class CJRRK_DefaultDateTimeAdmit : cFunction
	{
		public CJRRK_DefaultDateTimeAdmit(IModule module)
		: base(module, "CJRRK_DefaultDateTimeAdmit")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			Execute(occurrenceNumber, eVerifyLevel.Load);
		}

		/// <summary>
		/// The single-argument Execute passes Load, so outside a Full verify the default runs only
		/// for a positive occurrence of a record that was read or saved by the user. It reads
		/// FK50122 at the given occurrence rather than at element 1.
		/// </summary>
		public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
		{
			if ((verifyLevel == eVerifyLevel.Full) || ((occurrenceNumber > 0) && ((Module.ModuleElement.RecordElement.RecordState == eRecordState.Read) || (Module.GetUserSaved() == eUserSavedStatus.User))))
			{
				Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK50122"].FieldElements[occurrenceNumber][eFieldValueKey.System], "");
			}
		}
	}
}
