/*
 * A group margin for detail grids that clones itself from a template for each group, picks the
 * element it inherits ambient appearance from, and gates painting on its parent group. Its ambient
 * parent is the master grid itself, or the parent data row of a nested detail grid. For a detail
 * grid with no parent row, it is the DataRowTemplate of the grid that owns the containing list. In
 * a master grid it is visible by default only when there are data rows and detail grids, and it
 * draws only a right border as wide as the grid lines.
 */
using System.Drawing.Design;
using System.Security.Permissions;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  public class DetailGridMargin : GroupMargin
  {
    #region Constructors

    public DetailGridMargin()
    {
    }

    protected DetailGridMargin( DetailGridMargin template, GroupBase parentGroup )
      : base( template, parentGroup )
    {
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Copies this margin as the template for the given group through the protected constructor.
    /// </summary>
    protected internal override GroupMargin CreateInstance( GroupBase parentGroup )
    {
      return new DetailGridMargin( this, parentGroup );
    }

    #endregion

    #region Protected Properties

    public sealed override GridElement AmbientParent
    {
      get
      {
        GridElement ambientParent;

        DetailGrid detailGrid = this.ParentGrid;

        if( detailGrid == null )
          return null;

        if( detailGrid is MasterGrid )
        {
          ambientParent = detailGrid;
        }
        else
        {
          DataRow dataRow = detailGrid.ParentDataRow;

          // With no parent row, climbs through the containing list to its owning DetailGrid and
          // uses that grid's DataRowTemplate; if either link is missing, the result is null.
          if( dataRow == null )
          {
            IStructuredList detailGridContainer = detailGrid.ContainingList;

            if( detailGridContainer == null )
            {
              ambientParent = null;
            }
            else
            {
              detailGrid = detailGridContainer.Parent as DetailGrid;

              ambientParent = ( detailGrid == null ) ? null : detailGrid.DataRowTemplate;
            }
          }
          else
          {
            ambientParent = dataRow;
          }
        }

        return ( ambientParent );
      }
    }

    public override bool IsBackColorAmbient
    {
      get
      {
        // BackColor is inherited from the ambient parent exactly when ShouldSerializeBackColor
        // reports false.
        return !this.ShouldSerializeBackColor();
      }
    }

    /// <summary>
    /// The inheritance demand lets only code signed with the key in the attribute override this
    /// member.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetCanBePaintable()
    {
      GroupBase parentGroup = this.ParentGroup;
      // A missing parent group, or one that cannot be paintable even when its own parent is, makes
      // the margin unpaintable before the base check runs.
      if( ( parentGroup == null ) || !parentGroup.GetCanBePaintableAssumingParentIsPaintable() )
        return false;

      return base.GetCanBePaintable();
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetPaintable()
    {
      GroupBase parentGroup = this.ParentGroup;
      // Same gating as GetCanBePaintable, but against the parent group's current paintable state.
      if( ( parentGroup == null ) || !parentGroup.GetPaintableAssumingParentIsPaintable() )
        return false;

      return base.GetPaintable();
    }

    protected override bool DefaultVisible
    {
      get
      {
        DetailGrid detailGrid = this.ParentGrid;

        if( ( detailGrid != null ) && ( detailGrid is MasterGrid ) )
        {
          // In a master grid with no data rows or without detail grids the margin is hidden by
          // default; other grids keep the base default.
          return ( ( detailGrid.GetDataRowsCore().Count > 0 ) && ( detailGrid.HaveDetailGrids ) );
        }
        else
        {
          return base.DefaultVisible;
        }
      }
    }

    #endregion

    #region Public Properties

    public override Borders Borders
    {
      get
      {
        Borders borders = Borders.Empty;

        GridControl gridControl = this.GridControl;

        if( gridControl != null )
        {
          // The pen width is truncated to an int, so a width of 1.5 gives a 1-pixel right border;
          // without a grid control every border stays empty.
          int lineWidth = ( int )gridControl.GridLinePen.Width;

          borders.Right = lineWidth;
        }

        return borders;
      }
    }
    #endregion
  }
}
