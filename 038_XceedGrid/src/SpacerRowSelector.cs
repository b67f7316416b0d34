using System.Security.Permissions;

namespace Xceed.Grid
{
   /// <summary>
   /// Header for SpacerRow; hot tracking is turned off both locally and for ambient values, so the
   /// header does not highlight under the mouse.
   /// </summary>
   public class SpacerRowSelector : RowSelector
   {
      public SpacerRowSelector()
         : base()
      {
      }

      // This method could be overridden by others RowSelector derived classes
      // to return an instance of the same type than itself.
      protected internal override RowSelector CreateInstance( Row parentRow )
      {
         return new SpacerRowSelector(this, parentRow);
      }

      protected SpacerRowSelector( SpacerRowSelector template, Row parentRow )
         : base( template, parentRow )
      {
      }

      public override bool IsHotTrackingAmbient
      {
         get
         {
            return false;
         }
      }
 
      protected override bool DefaultHotTracking
      {
         get
         {
            return false;
         }
      }
   }
}
