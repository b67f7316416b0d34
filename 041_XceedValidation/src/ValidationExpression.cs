/*
 * Defines the abstract base for validation rules, which subclasses complete with CanEvaluate,
 * Evaluate and Clone. It implements IComponent just far enough for a designer to site it. The site
 * is kept in a lazily created property table under a private static key, ToString reports the
 * site's name, and Dispose and the Disposed event do nothing. The protected Properties,
 * GetPropertyValue, RemovePropertyValue and IsPropertyDefined helpers let subclasses store further
 * values in the same table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;

using Xceed.Utils.Collections;
using Xceed.Utils.Exceptions;
using Xceed.Utils.Licensing;

namespace Xceed.Validation
{
  [TypeConverter( "Xceed.Validation.Design.ValidationExpressionConverter,Xceed.Validation.v1.3.Design,Version=1.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  [System.ComponentModel.DesignTimeVisible( false )]
  [System.ComponentModel.ToolboxItem( false )]
  public abstract class ValidationExpression : IComponent, ICloneable
  {
    private static readonly object SiteFieldKey = new object();

    /// <summary>
    /// Null until the first access through Properties, and reset to null when RemovePropertyValue
    /// takes out the last entry, so an expression with nothing stored carries no table.
    /// </summary>
    private LightHashtable m_properties;

    private string m_name;

    private ValidationLevel m_validationLevel = ValidationLevel.AutomaticAndManual;

    public ValidationExpression()
    {
    }

    public ValidationExpression( ValidationLevel level )
    {
      m_validationLevel = level;
    }

    public abstract bool CanEvaluate( object componentToValidate );

    public abstract bool Evaluate( ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationMessage );

    public abstract object Clone();

    [DefaultValue( ValidationLevel.AutomaticAndManual )]
    public ValidationLevel ValidationLevel
    {
      get { return m_validationLevel; }
      set { m_validationLevel = value; }
    }

    [DefaultValue( null )]
    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    public override string ToString()
    {
      ISite site = ( (IComponent)this ).Site;
      if( site != null )
        return site.Name;
      // Returns null, not the Name property, when the expression has not been sited.
      return null;
    }

    // We must implement an empty event
    // because we want to suppress the Disposed event raised by the framework.
    public event EventHandler Disposed
    {
      add {; }
      remove {; }
    }

    ISite IComponent.Site
    {
      get
      {
        return (ISite)GetPropertyValue( SiteFieldKey );
      }
      set
      {
        // Assigning null stores a null entry rather than removing the key; the getter reads that
        // back as null, just as it would an absent key.
        Properties[SiteFieldKey] = value;
      }
    }

    void IDisposable.Dispose()
    {
    }

    protected IDictionary Properties
    {
      get
      {
        if( m_properties == null )
        {
          m_properties = new LightHashtable();
        }

        return m_properties;
      }
    }

    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;

      return m_properties[key];
    }

    protected void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );

      if( m_properties.Count == 0 )
        m_properties = null;
    }

    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;

      return ( ( m_properties.IndexOf( key ) != -1 ) ? true : false );
    }
  }
}
