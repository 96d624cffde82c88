/*
 * Carries a WelmelioConfiguration's identifier and five URL strings (contact, home, MyGarvidor,
 * news and support) in serializable form. The constructor fills it from the entity, and CopyBack
 * applies it back.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class WelmelioConfigurationDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      /// <summary>
      /// The URLs are stored as plain strings; none is parsed, validated or made absolute here.
      /// </summary>
      private System.String m_ContactUrl;
      private System.String m_HomeUrl;
      private System.String m_MyGarvidorUrl;
      private System.String m_NewsUrl;
      private System.String m_SupportUrl;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from WelmelioConfiguration to WelmelioConfigurationDataObject
      /// </summary>
      public WelmelioConfigurationDataObject(WelmelioConfiguration copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         // A URL the source flags as null stays null in this object.
         if (!copyFrom.IsNull.ContactUrl) m_ContactUrl= copyFrom.ContactUrl;
         if (!copyFrom.IsNull.HomeUrl) m_HomeUrl= copyFrom.HomeUrl;
         if (!copyFrom.IsNull.MyGarvidorUrl) m_MyGarvidorUrl= copyFrom.MyGarvidorUrl;
         if (!copyFrom.IsNull.NewsUrl) m_NewsUrl= copyFrom.NewsUrl;
         if (!copyFrom.IsNull.SupportUrl) m_SupportUrl= copyFrom.SupportUrl;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public WelmelioConfigurationDataObject()
      {

      }

      /// <summary>
      /// Conversion from WelmelioConfigurationDataObject - back to - WelmelioConfiguration
      /// </summary>
      public void CopyBack(WelmelioConfiguration copyTo)
      {
         // All five URLs are written unconditionally, so a URL missing from the original source is
         // set to null on the target.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.ContactUrl= this.m_ContactUrl;
         copyTo.HomeUrl= this.m_HomeUrl;
         copyTo.MyGarvidorUrl= this.m_MyGarvidorUrl;
         copyTo.NewsUrl= this.m_NewsUrl;
         copyTo.SupportUrl= this.m_SupportUrl;
      }

      #region accessors
      /// <summary>
      /// The setters accept any string, including empty or relative text, and the change reaches
      /// the entity only after CopyBack.
      /// </summary>
      public System.String ContactUrl { get { return m_ContactUrl; } set { m_ContactUrl = value; } }
      public System.String HomeUrl { get { return m_HomeUrl; } set { m_HomeUrl = value; } }
      public System.String MyGarvidorUrl { get { return m_MyGarvidorUrl; } set { m_MyGarvidorUrl = value; } }
      public System.String NewsUrl { get { return m_NewsUrl; } set { m_NewsUrl = value; } }
      public System.String SupportUrl { get { return m_SupportUrl; } set { m_SupportUrl = value; } }
      #endregion accessors
   }
}
