using System;

/// <summary>
/// Details about data to be serialized
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DataSerializable : Attribute {

  /// <summary>
  /// For stubs, which constructor gets called
  /// </summary>
  public Type factory = null;

  /// <summary>
  /// If C# editor is to be used, what the field is called
  /// </summary>
  public string editorName = null;

  /// <summary>
  /// Default value for the field
  /// </summary>
  public int defaultValueInt = 0;

  /// <summary>
  /// Default value for the field
  /// </summary>
  public float defaultValueFloat = 0;


  /// <summary>
  /// Default value for the field
  /// </summary>
  public string defaultValueString = null;

  /// <summary>
  /// Default value for the field
  /// </summary>
  public float defaultValueV1 = 0, defaultValueV2 = 0, defaultValueV3 = 0;

  /// <summary>
  /// Is value serialized in-place in node or with a reference and a node elsewhere in the tree ?
  /// </summary>
  public bool inlineEditing = true;

  /// <summary>
  /// Can value be edited by the user ?
  /// </summary>
  public bool editable = true;

  /// <summary>
  /// Is value visible to the user ?
  /// </summary>
  public bool visible = true;

}
