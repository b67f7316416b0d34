namespace Xceed.Grid.Editors
{
  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorFittedWidth</strong> event.
  /// </summary>
  public delegate void QueryEditorFittedWidthEventHandler( object sender, QueryEditorFittedWidthEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorFittedHeightEventHandler</strong> event.
  /// </summary>
  public delegate void QueryEditorFittedHeightEventHandler( object sender, QueryEditorFittedHeightEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorActivationKey</strong> event.
  /// </summary>
  public delegate void QueryEditorActivationKeyEventHandler( object sender, QueryEditorActivationKeyEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorActivationChar</strong> event.
  /// </summary>
  public delegate void QueryEditorActivationCharEventHandler( object sender, QueryEditorActivationCharEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorInputKey</strong> event.
  /// </summary>
  public delegate void QueryEditorInputKeyEventHandler( object sender, QueryEditorInputKeyEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorInputChar</strong> event.
  /// </summary>
  public delegate void QueryEditorInputCharEventHandler( object sender, QueryEditorInputCharEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>QueryEditorBounds</strong> event.
  /// </summary>
  public delegate void QueryEditorBoundsEventHandler( object sender, QueryEditorBoundsEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>ActivatingControl</strong> event.
  /// </summary>
  public delegate void ActivatingControlEventHandler( object sender, ActivatingControlEventArgs e );

  /// <summary>
  /// Represents a method that will handle a cell editor event.
  /// </summary>
  public delegate void CellEditorEventHandler( object sender, CellEditorEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>SettingControlValue</strong> event.
  /// </summary>
  public delegate void SettingControlValueEventHandler( object sender, SettingControlValueEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>GettingControlValue</strong> event.
  /// </summary>
  public delegate void GettingControlValueEventHandler( object sender, GettingControlValueEventArgs e );

  /// <summary>
  /// Represents a method that will handle the <strong>GettingEditorControlValue</strong> event.
  /// </summary>
  public delegate void GettingEditorControlValueEventHandler( object sender, GettingEditorControlValueEventArgs e );
}
