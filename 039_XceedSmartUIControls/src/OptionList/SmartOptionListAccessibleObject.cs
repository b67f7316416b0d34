/*
 * Gives the option list the Outline accessible role and lets assistive tools step by index to the
 * child before or after a given child.
 */
using System.Windows.Forms;

using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OptionList
{
	internal class SmartOptionListAccessibleObject : SmartControlAccessibleObject, IAccessibleChildNavigationSupport
	{
		public SmartOptionListAccessibleObject( SmartOptionList smartOptionList )
			: base( smartOptionList )
		{
		}

		#region PROPERTIES

		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.Outline;
			}
		}

		#endregion PROPERTIES

		#region METHODS

		/// <summary>
		/// For a reference child at index 3, Up or Previous returns GetChild(2) and Down or Next
		/// returns GetChild(4); Left, Right, FirstChild, LastChild and every other direction return
		/// null.
		/// </summary>
		AccessibleObject IAccessibleChildNavigationSupport.NavigateTo( AccessibleObject referenceChild, AccessibleNavigation direction )
		{
			switch( direction )
			{
				case AccessibleNavigation.Up:
				case AccessibleNavigation.Previous:
					return this.GetChild( GetChildIndex( referenceChild ) - 1 );

				case AccessibleNavigation.Down:
				case AccessibleNavigation.Next:
					return this.GetChild( GetChildIndex( referenceChild ) + 1 );
			}

			return null;
		}

		#endregion METHODS
	}
}
