/*
 * Defines an option-list control as a tree view limited to certain item types and visual styles,
 * and gives it its own accessibility object. It adds no behavior of its own; it only overrides
 * what the base tree view asks of derived controls: the item types it prefers, the styles it
 * accepts and the accessible object it exposes.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.OptionList
{
	[Description( "Represents a SmartControl designed to be used as an optionlist." )]
	public class SmartOptionList : SmartTreeView
	{

		#region CONSTRUCTORS

		/// <summary>
		/// This constructor is hidden from editors and passes the caller type to the base; its two
		/// attributes require derived types and linking callers to carry the strong-name identity
		/// for the given public key.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		[StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		public SmartOptionList( Type callerType )
			: base( callerType )
		{
		}

		public SmartOptionList()
		{
		}

		public SmartOptionList( IContainer components )
			:
			base( components )
		{
		}

		#endregion

		#region PROTECTED METHODS

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			// Screen readers see the list with the Outline role and move between its items through
			// that object's child navigation.
			return new SmartOptionListAccessibleObject( this );
		}

		#endregion PROTECTED METHODS

		#region PROTECTED PROPERTIES

		protected override System.Type[] PreferredSmartItemTypes
		{
			get
			{
				// Plain, check box and radio button nodes are the item kinds offered for this
				// control.
				return new Type[] { typeof( Node ), typeof( CheckBoxNode ), typeof( RadioButtonNode ) };
			}
		}

		#endregion PROTECTED PROPERTIES

		#region INTERNAL METHODS

		protected override bool IsUIStyleSupported( UIStyle.UIStyle style )
		{
			// Any style other than these four is reported as unsupported.
			return ( style == Xceed.SmartUI.UIStyle.UIStyle.Classic ||
				style == Xceed.SmartUI.UIStyle.UIStyle.Native ||
				style == Xceed.SmartUI.UIStyle.UIStyle.Office2007 ||
				style == Xceed.SmartUI.UIStyle.UIStyle.Office2010 );
		}

		protected override System.Type[] ExcludedSmartItemTypes
		{
			get
			{
				return null;
			}
		}

		#endregion INTERNAL METHODS
	}
}
