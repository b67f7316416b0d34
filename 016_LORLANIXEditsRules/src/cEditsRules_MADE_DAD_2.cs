/*
 * Wraps individual edit rules as classes derived from cEdit, each tied by its constructor to an
 * edit code such as "M18 76A" or "M30 61D" that is handed to the base class. At validation time
 * every class asks MADE_EditMethodFactory for the rule provider matching the record's fiscal year,
 * then forwards the messages collection and a fixed set of field values read from Module.Fields to
 * the provider method with the same rule suffix. The comparison logic and message creation happen
 * inside that provider, not here, so these classes only choose which fields reach which rule. If
 * the factory returns null for a fiscal year, the null-conditional call skips the rule and this
 * class adds nothing to messages. Classes ending in A pass only the field under test, B adds
 * context fields, and C usually pairs the field with FK10306.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utils.Logging;
using Microsoft.Data.SqlClient;
using System.Reflection;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Rule for edit code "M18 76A"; it checks FK12020 on its own, with no other field for context.
	/// </summary>
	public class MADE_DAD_StartSecondStageDate_M18_76_A : cEdit
	{
		/// <summary>
		/// externalOccurrence defaults to false here, so callers may build this edit from the
		/// module alone; the flag is passed straight to cEdit unchanged.
		/// </summary>
		public MADE_DAD_StartSecondStageDate_M18_76_A(IModule module, bool externalOccurrence = false)
			: base(module, "M18 76A", externalOccurrence)
		{

		}

		/// <summary>
		/// The occurrenceNumber argument is not passed on to the provider; the provider receives
		/// values fetched with a fixed argument of 1.
		/// </summary>
		public override void Validate(int occurrenceNumber, IMessages messages)
		{
            // Because the call uses ?., a null provider from Create also means the Module.Fields
            // lookups in the argument list are never evaluated, so a missing field key causes no
            // lookup in that case.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageDate_M18_76_A(messages,
                Module.Fields["FK12020"].FieldEdit(1));
        }
    }

	/// <summary>
	/// Rule "M18 76B" checks FK12020 together with FK10903; it is the only M18 76 variant that
	/// reads FK10903.
	/// </summary>
	public class MADE_DAD_StartSecondStageDate_M18_76_B : cEdit
	{
		public MADE_DAD_StartSecondStageDate_M18_76_B(IModule module, bool externalOccurrence = false)
			: base(module, "M18 76B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// FK10903 is read through FieldEdits() with no argument, unlike the single-value
			// FieldEdit(1) calls, so the provider receives whatever that method returns for the
			// whole field rather than one value.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageDate_M18_76_B(messages,
				Module.Fields["FK12020"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits());
		}
	}

	/// <summary>
	/// Rule "M18 76C" relates FK12020 to FK12017; the provider method takes them in that order, so
	/// swapping the two lines changes which value is treated as the field under test.
	/// </summary>
	public class MADE_DAD_StartSecondStageDate_M18_76_C : cEdit
	{
		public MADE_DAD_StartSecondStageDate_M18_76_C(IModule module, bool externalOccurrence = false)
			: base(module, "M18 76C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageDate_M18_76_C(messages,
				Module.Fields["FK12020"].FieldEdit(1),
				Module.Fields["FK12017"].FieldEdit(1));
		}
	}

	/// <summary>
	/// Rule "M18 77A" applies the single-field check to FK12021 instead of FK12020.
	/// </summary>
	public class MADE_DAD_StartSecondStageTime_M18_77_A : cEdit
	{
		public MADE_DAD_StartSecondStageTime_M18_77_A(IModule module, bool externalOccurrence = false)
			: base(module, "M18 77A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageTime_M18_77_A(messages,
				Module.Fields["FK12021"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M18 77B" mirrors 76B: FK12021 is checked with FK10903 from FieldEdits() as context.
	/// </summary>
	public class MADE_DAD_StartSecondStageTime_M18_77_B : cEdit
	{
		public MADE_DAD_StartSecondStageTime_M18_77_B(IModule module, bool externalOccurrence = false)
			: base(module, "M18 77B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageTime_M18_77_B(messages,
				Module.Fields["FK12021"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits());
		}
	}

	/// <summary>
	/// Rule "M30 61A" checks FK12105 alone. Its constructor has no default for externalOccurrence,
	/// so every caller must supply the flag explicitly, unlike the M18 classes above.
	/// </summary>
	public class MADE_DAD_RoutineCare_M30_61_A : cEdit
	{
		public MADE_DAD_RoutineCare_M30_61_A(IModule module, bool externalOccurrence)
			: base(module, "M30 61A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The provider is resolved afresh from the record's FiscalYear on every Validate call,
			// so a record in another fiscal year can reach a different provider without any change
			// to this class.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_A(messages,
				Module.Fields["FK12105"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 61B" checks FK12105 against three context fields; the same trio of FK10903,
	/// FK10602 and FK10306 recurs in every M30 B variant in this group except 73B.
	/// </summary>
	public class MADE_DAD_RoutineCare_M30_61_B : cEdit
	{
		public MADE_DAD_RoutineCare_M30_61_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 61B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The argument order is fixed: field under test, then FK10903 from FieldEdits(), then
			// FK10602 and FK10306 from FieldEdit(1); the provider signature must match this order.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_B(messages,
				Module.Fields["FK12105"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 61C" pairs FK12105 with FK10306 only.
	/// </summary>
	public class MADE_DAD_RoutineCare_M30_61_C : cEdit
	{
		public MADE_DAD_RoutineCare_M30_61_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 61C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_C(messages,
				Module.Fields["FK12105"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rules "M30 61D", "61E" and "61F" all pass the same seven consecutive fields FK12105 through
	/// FK12111, so they differ only in which provider method evaluates them.
	/// </summary>
	public class MADE_DAD_RoutineCare_M30_61_D : cEdit
	{
		public MADE_DAD_RoutineCare_M30_61_D(IModule module, bool externalOccurrence)
			: base(module, "M30 61D", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// FK12105 to FK12111 are also the fields checked individually by the A variants of
			// rules 61 through 67, so this call gives the provider the whole block at once.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_D(messages,
				Module.Fields["FK12105"].FieldEdit(1),
				Module.Fields["FK12106"].FieldEdit(1),
				Module.Fields["FK12107"].FieldEdit(1),
				Module.Fields["FK12108"].FieldEdit(1),
				Module.Fields["FK12109"].FieldEdit(1),
				Module.Fields["FK12110"].FieldEdit(1),
				Module.Fields["FK12111"].FieldEdit(1));
		}
	}

	/// <summary>
	/// Same seven-field input as 61D; only the provider method RoutineCare_M30_61_E decides the
	/// outcome.
	/// </summary>
	public class MADE_DAD_RoutineCare_M30_61_E : cEdit
	{
		public MADE_DAD_RoutineCare_M30_61_E(IModule module, bool externalOccurrence)
			: base(module, "M30 61E", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// Adding or removing a field in this block requires the same change in the provider's
			// RoutineCare_M30_61_E signature, since arguments are positional.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_E(messages,
				Module.Fields["FK12105"].FieldEdit(1),
				Module.Fields["FK12106"].FieldEdit(1),
				Module.Fields["FK12107"].FieldEdit(1),
				Module.Fields["FK12108"].FieldEdit(1),
				Module.Fields["FK12109"].FieldEdit(1),
				Module.Fields["FK12110"].FieldEdit(1),
				Module.Fields["FK12111"].FieldEdit(1));
		}
	}

	/// <summary>
	/// Third rule over the same FK12105 to FK12111 block, evaluated by RoutineCare_M30_61_F.
	/// </summary>
	public class MADE_DAD_RoutineCare_M30_61_F : cEdit
	{
		public MADE_DAD_RoutineCare_M30_61_F(IModule module, bool externalOccurrence)
			: base(module, "M30 61F", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_F(messages,
				Module.Fields["FK12105"].FieldEdit(1),
				Module.Fields["FK12106"].FieldEdit(1),
				Module.Fields["FK12107"].FieldEdit(1),
				Module.Fields["FK12108"].FieldEdit(1),
				Module.Fields["FK12109"].FieldEdit(1),
				Module.Fields["FK12110"].FieldEdit(1),
				Module.Fields["FK12111"].FieldEdit(1));
		}
	}

	/// <summary>
	/// Rule "M30 62A" checks FK12106 alone; externalOccurrence must be given explicitly.
	/// </summary>
	public class MADE_DAD_FreeFlowOxygen_M30_62_A : cEdit
	{
		public MADE_DAD_FreeFlowOxygen_M30_62_A(IModule module, bool externalOccurrence)
			: base(module, "M30 62A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FreeFlowOxygen_M30_62_A(messages,
				Module.Fields["FK12106"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 62B" checks FK12106 with the shared FK10903, FK10602 and FK10306 context.
	/// </summary>
	public class MADE_DAD_FreeFlowOxygen_M30_62_B : cEdit
	{
		public MADE_DAD_FreeFlowOxygen_M30_62_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 62B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FreeFlowOxygen_M30_62_B(messages,
				Module.Fields["FK12106"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 62C" pairs FK12106 with FK10306.
	/// </summary>
	public class MADE_DAD_FreeFlowOxygen_M30_62_C : cEdit
	{
		public MADE_DAD_FreeFlowOxygen_M30_62_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 62C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FreeFlowOxygen_M30_62_C(messages,
				Module.Fields["FK12106"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 63A" checks FK12107 alone.
	/// </summary>
	public class MADE_DAD_BagVentilation_M30_63_A : cEdit
	{
		public MADE_DAD_BagVentilation_M30_63_A(IModule module, bool externalOccurrence)
			: base(module, "M30 63A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BagVentilation_M30_63_A(messages,
				Module.Fields["FK12107"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 63B" checks FK12107 with the FK10903, FK10602 and FK10306 context.
	/// </summary>
	public class MADE_DAD_BagVentilation_M30_63_B : cEdit
	{
		public MADE_DAD_BagVentilation_M30_63_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 63B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BagVentilation_M30_63_B(messages,
				Module.Fields["FK12107"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 63C" pairs FK12107 with FK10306.
	/// </summary>
	public class MADE_DAD_BagVentilation_M30_63_C : cEdit
	{
		public MADE_DAD_BagVentilation_M30_63_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 63C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BagVentilation_M30_63_C(messages,
				Module.Fields["FK12107"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 64A" checks FK12108 alone.
	/// </summary>
	public class MADE_DAD_Intubation_M30_64_A : cEdit
	{
		public MADE_DAD_Intubation_M30_64_A(IModule module, bool externalOccurrence)
			: base(module, "M30 64A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intubation_M30_64_A(messages,
				Module.Fields["FK12108"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 64B" checks FK12108 with the shared three context fields.
	/// </summary>
	public class MADE_DAD_Intubation_M30_64_B : cEdit
	{
		public MADE_DAD_Intubation_M30_64_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 64B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intubation_M30_64_B(messages,
				Module.Fields["FK12108"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 64C" pairs FK12108 with FK10306.
	/// </summary>
	public class MADE_DAD_Intubation_M30_64_C : cEdit
	{
		public MADE_DAD_Intubation_M30_64_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 64C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intubation_M30_64_C(messages,
				Module.Fields["FK12108"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 65A" checks FK12109 alone.
	/// </summary>
	public class MADE_DAD_MedicationsAdministered_M30_65_A : cEdit
	{
		public MADE_DAD_MedicationsAdministered_M30_65_A(IModule module, bool externalOccurrence)
			: base(module, "M30 65A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicationsAdministered_M30_65_A(messages,
				Module.Fields["FK12109"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 65B" checks FK12109 with FK10903, FK10602 and FK10306.
	/// </summary>
	public class MADE_DAD_MedicationsAdministered_M30_65_B : cEdit
	{
		public MADE_DAD_MedicationsAdministered_M30_65_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 65B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicationsAdministered_M30_65_B(messages,
				Module.Fields["FK12109"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 65C" pairs FK12109 with FK10306.
	/// </summary>
	public class MADE_DAD_MedicationsAdministered_M30_65_C : cEdit
	{
		public MADE_DAD_MedicationsAdministered_M30_65_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 65C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicationsAdministered_M30_65_C(messages,
				Module.Fields["FK12109"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 66A" checks FK12110 alone.
	/// </summary>
	public class MADE_DAD_NarconMaloxone_M30_66_A : cEdit
	{
		public MADE_DAD_NarconMaloxone_M30_66_A(IModule module, bool externalOccurrence)
			: base(module, "M30 66A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NarconMaloxone_M30_66_A(messages,
				Module.Fields["FK12110"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 66B" checks FK12110 with the shared context fields.
	/// </summary>
	public class MADE_DAD_NarconMaloxone_M30_66_B : cEdit
	{
		public MADE_DAD_NarconMaloxone_M30_66_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 66B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NarconMaloxone_M30_66_B(messages,
				Module.Fields["FK12110"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 66C" pairs FK12110 with FK10306.
	/// </summary>
	public class MADE_DAD_NarconMaloxone_M30_66_C : cEdit
	{
		public MADE_DAD_NarconMaloxone_M30_66_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 66C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NarconMaloxone_M30_66_C(messages,
				Module.Fields["FK12110"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 67A" checks FK12111, the last field of the block used by 61D to 61F.
	/// </summary>
	public class MADE_DAD_ChestCompressions_M30_67_A : cEdit
	{
		public MADE_DAD_ChestCompressions_M30_67_A(IModule module, bool externalOccurrence)
			: base(module, "M30 67A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChestCompressions_M30_67_A(messages,
				Module.Fields["FK12111"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 67B" checks FK12111 with FK10903, FK10602 and FK10306.
	/// </summary>
	public class MADE_DAD_ChestCompressions_M30_67_B : cEdit
	{
		public MADE_DAD_ChestCompressions_M30_67_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 67B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChestCompressions_M30_67_B(messages,
				Module.Fields["FK12111"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 67C" pairs FK12111 with FK10306.
	/// </summary>
	public class MADE_DAD_ChestCompressions_M30_67_C : cEdit
	{
		public MADE_DAD_ChestCompressions_M30_67_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 67C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChestCompressions_M30_67_C(messages,
				Module.Fields["FK12111"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 68A" checks FK12112, which lies outside the seven-field block passed to 61D to
	/// 61F.
	/// </summary>
	public class MADE_DAD_Feeding_M30_68_A : cEdit
	{
		public MADE_DAD_Feeding_M30_68_A(IModule module, bool externalOccurrence)
			: base(module, "M30 68A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Feeding_M30_68_A(messages,
				Module.Fields["FK12112"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 68B" checks FK12112 with the shared three context fields.
	/// </summary>
	public class MADE_DAD_Feeding_M30_68_B : cEdit
	{
		public MADE_DAD_Feeding_M30_68_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 68B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Feeding_M30_68_B(messages,
				Module.Fields["FK12112"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 68C" pairs FK12112 with FK10306.
	/// </summary>
	public class MADE_DAD_Feeding_M30_68_C : cEdit
	{
		public MADE_DAD_Feeding_M30_68_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 68C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Feeding_M30_68_C(messages,
				Module.Fields["FK12112"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 69A" checks FK12113 alone.
	/// </summary>
	public class MADE_DAD_Meconium_M30_69_A : cEdit
	{
		public MADE_DAD_Meconium_M30_69_A(IModule module, bool externalOccurrence)
			: base(module, "M30 69A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Meconium_M30_69_A(messages,
				Module.Fields["FK12113"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 69B" checks FK12113 with FK10903, FK10602 and FK10306.
	/// </summary>
	public class MADE_DAD_Meconium_M30_69_B : cEdit
	{
		public MADE_DAD_Meconium_M30_69_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 69B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Meconium_M30_69_B(messages,
				Module.Fields["FK12113"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 69C" pairs FK12113 with FK10306.
	/// </summary>
	public class MADE_DAD_Meconium_M30_69_C : cEdit
	{
		public MADE_DAD_Meconium_M30_69_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 69C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Meconium_M30_69_C(messages,
				Module.Fields["FK12113"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 70A" checks FK12114 alone.
	/// </summary>
	public class MADE_DAD_Apgar1Min_M30_70_A : cEdit
	{
		public MADE_DAD_Apgar1Min_M30_70_A(IModule module, bool externalOccurrence)
			: base(module, "M30 70A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Apgar1Min_M30_70_A(messages,
				Module.Fields["FK12114"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 70B" checks FK12114 with the shared context fields.
	/// </summary>
	public class MADE_DAD_Apgar1Min_M30_70_B : cEdit
	{
		public MADE_DAD_Apgar1Min_M30_70_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 70B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Apgar1Min_M30_70_B(messages,
				Module.Fields["FK12114"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 70C" pairs FK12114 with FK10306.
	/// </summary>
	public class MADE_DAD_Apgar1Min_M30_70_C : cEdit
	{
		public MADE_DAD_Apgar1Min_M30_70_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 70C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Apgar1Min_M30_70_C(messages,
				Module.Fields["FK12114"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 71A" checks FK12115 alone.
	/// </summary>
	public class MADE_DAD_Apgar5Min_M30_71_A : cEdit
	{
		public MADE_DAD_Apgar5Min_M30_71_A(IModule module, bool externalOccurrence)
			: base(module, "M30 71A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Apgar5Min_M30_71_A(messages,
				Module.Fields["FK12115"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 71B" checks FK12115 with FK10903, FK10602 and FK10306.
	/// </summary>
	public class MADE_DAD_Apgar5Min_M30_71_B : cEdit
	{
		public MADE_DAD_Apgar5Min_M30_71_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 71B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Apgar5Min_M30_71_B(messages,
				Module.Fields["FK12115"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 71C" pairs FK12115 with FK10306.
	/// </summary>
	public class MADE_DAD_Apgar5Min_M30_71_C : cEdit
	{
		public MADE_DAD_Apgar5Min_M30_71_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 71C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Apgar5Min_M30_71_C(messages,
				Module.Fields["FK12115"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 72A" checks FK12116 alone.
	/// </summary>
	public class MADE_DAD_Gestation_M30_72_A : cEdit
	{
		public MADE_DAD_Gestation_M30_72_A(IModule module, bool externalOccurrence)
			: base(module, "M30 72A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gestation_M30_72_A(messages,
				Module.Fields["FK12116"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 72B" checks FK12116 with the shared three context fields.
	/// </summary>
	public class MADE_DAD_Gestation_M30_72_B : cEdit
	{
		public MADE_DAD_Gestation_M30_72_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 72B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gestation_M30_72_B(messages,
				Module.Fields["FK12116"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 72C" differs from the other C variants: besides FK12116 and FK10306 it also passes
	/// FK12008.
	/// </summary>
	public class MADE_DAD_Gestation_M30_72_C : cEdit
	{
		public MADE_DAD_Gestation_M30_72_C(IModule module, bool externalOccurrence = false)
			: base(module, "M30 72C", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// FK12008 is passed third, after FK10306, so the provider's Gestation_M30_72_C must
			// take three field arguments in this order.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gestation_M30_72_C(messages,
				Module.Fields["FK12116"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK12008"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 73A" checks FK12117 alone.
	/// </summary>
	public class MADE_DAD_MotherPHIN_M30_73_A : cEdit
	{
		public MADE_DAD_MotherPHIN_M30_73_A(IModule module, bool externalOccurrence)
			: base(module, "M30 73A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MotherPHIN_M30_73_A(messages,
				Module.Fields["FK12117"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 73B" extends the usual B context with FK10108 and FK10107, giving the provider six
	/// field arguments; no C variant is defined for rule 73 here.
	/// </summary>
	public class MADE_DAD_MotherPHIN_M30_73_B : cEdit
	{
		public MADE_DAD_MotherPHIN_M30_73_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 73B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The two extra fields follow FK10306 with FK10108 before FK10107; the provider
			// signature depends on this order.
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MotherPHIN_M30_73_B(messages,
				Module.Fields["FK12117"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK10108"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 74A" checks FK12104 alone.
	/// </summary>
	public class MADE_DAD_Position_M30_74_A : cEdit
	{
		public MADE_DAD_Position_M30_74_A(IModule module, bool externalOccurrence)
			: base(module, "M30 74A", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Position_M30_74_A(messages,
				Module.Fields["FK12104"].FieldEdit(1));
        }
	}

	/// <summary>
	/// Rule "M30 74B" checks FK12104 with FK10903, FK10602 and FK10306; no C variant is defined for
	/// rule 74 here.
	/// </summary>
	public class MADE_DAD_Position_M30_74_B : cEdit
	{
		public MADE_DAD_Position_M30_74_B(IModule module, bool externalOccurrence = false)
			: base(module, "M30 74B", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Position_M30_74_B(messages,
				Module.Fields["FK12104"].FieldEdit(1),
				Module.Fields["FK10903"].FieldEdits(),
				Module.Fields["FK10602"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1));
        }
	}

}
