#region File header
//    $Workfile:: HeaderField.cs                                               $
//    $Date:: 25/03/04 11:24                                                   $
//    $Revision:: 1                                                            $
#endregion

using System;

namespace Garvidor.Architectural.LorbeRex.Legacy
{
	/// <summary>
	/// Legacy representation of the HD data type header field.
	/// </summary>
	public class HeaderField
	{
    /// <summary>
    /// The enum representation of  name of this HeaderField.
    /// </summary>
    protected HeaderFieldEnum m_name;


    /// <summary>
    /// The value contained within this HeaderField.
    /// </summary>
    protected String m_value;


    /// <summary>
    /// Default contructor for the HeaderField class.
    /// It sets both the m_name and the m_value protected properties to uninitialised.
    /// </summary>
    public HeaderField() : this(HeaderFieldEnum.Uninitialised, String.Empty)
    {}


    /// <summary>
    /// Constructor with "name" parameter.
    /// </summary>
    /// <param name="name">The name of this HeaderField.</param>
    public HeaderField(HeaderFieldEnum name)
    {
      m_value = String.Empty;
      m_name = name;
    }
   

    /// <summary>
    /// The full contructor initialising both the Name and the Value properties.
    /// </summary>
    /// <param name="name">The name of this HeaderField.</param>
    /// <param name="value">The value of this HeaderField.</param>
    public HeaderField(HeaderFieldEnum name, String value)
    {
      m_value = value;
      m_name = name;
    }

    public override string ToString()
    {
      return String.Format("<{0}>{1}</{0}>", Name, Value);
    }

    /// <summary>
    /// Get or set the Value of this HeaderField.
    /// </summary>
    public String Value
    {
      get
      {
        return m_value;
      }
      set
      {
        if (String.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("Value");
        }

        m_value = value;
      }
    }


    /// <summary>
    /// Get or set the Name attribute, aka type, of this HeaderField.
    /// </summary>
    public HeaderFieldEnum Name
    {
      get
      {
        return m_name;
      }
      set
      {
        m_name = value;
      }
    }
  }
}
