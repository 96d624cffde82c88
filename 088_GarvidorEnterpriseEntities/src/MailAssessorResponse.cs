/*
 * Records an assessor response: agreed rates, amounts for the claim and salvage, and the response
 * and next-visit dates. It owns one WorkProviderMessage through a composition role. It is declared
 * under the MailAssessorResponse role against MailHeader, the counterpart of MailHeader's own
 * declaration with true. Values live in the shared Attributes collection and are reached through
 * string keys that must match the Attribute constants.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "MAIASR")]
  [Versioned()]
  [Association("WorkProviderMessage", "WorkProviderMessage", 1, AggregationType.Composition, true)]
  [Association("MailAssessorResponse", "MailHeader", 1, AggregationType.None, false)]
  public class MailAssessorResponse : DocumentEntity
  {
    #region IsNull

    private MailAssessorResponseIsNull m_IsNull;

    public MailAssessorResponseIsNull IsNull
    {
      get { return m_IsNull; }
    }

    #endregion

    private void InitialiseAttributes()
    {
      AddAttributeInfo("AgreedRates", 20, typeof(String));
      AddAttributeInfo("Amount", 0, typeof(Currency));
      // DateTime is a value type, so this getter and ResponseDate unbox, and they throw
      // NullReferenceException when the slot holds null rather than a date.
      AddAttributeInfo("DateOfNextVisit", 0, typeof(DateTime));
      AddAttributeInfo("PreAccidentValue", 0, typeof(Currency));
      AddAttributeInfo("ResponseDate", 0, typeof(DateTime));
      AddAttributeInfo("SalvageOffer", 0, typeof(Currency));
      AddAttributeInfo("SalvageValue", 0, typeof(Currency));
    }

    public MailAssessorResponse()
    {
      InitialiseAttributes();
      m_IsNull = new MailAssessorResponseIsNull(Attributes);
    }

    public String AgreedRates
    {
      get { return Attributes["AgreedRates"].Value as String; }
      set { Attributes["AgreedRates"].Value = value; }
    }

    public Currency Amount
    {
      // Amount, PreAccidentValue, SalvageOffer and SalvageValue are cast directly rather than read
      // with as, so a stored value of any other type throws InvalidCastException.
      get { return (Currency)Attributes["Amount"].Value; }
      set { Attributes["Amount"].Value = value; }
    }

    public DateTime DateOfNextVisit
    {
      get { return (DateTime)Attributes["DateOfNextVisit"].Value; }
      set { Attributes["DateOfNextVisit"].Value = value; }
    }

    public Currency PreAccidentValue
    {
      get { return (Currency)Attributes["PreAccidentValue"].Value; }
      set { Attributes["PreAccidentValue"].Value = value; }
    }

    public DateTime ResponseDate
    {
      get { return (DateTime)Attributes["ResponseDate"].Value; }
      set { Attributes["ResponseDate"].Value = value; }
    }

    public Currency SalvageOffer
    {
      get { return (Currency)Attributes["SalvageOffer"].Value; }
      set { Attributes["SalvageOffer"].Value = value; }
    }

    public Currency SalvageValue
    {
      get { return (Currency)Attributes["SalvageValue"].Value; }
      set { Attributes["SalvageValue"].Value = value; }
    }

    /// <summary>
    /// Reading takes the role's single object, while writing goes through AsList.Replace, so
    /// assignment swaps the contents of the role's list rather than storing a field. This is the
    /// only role property in these entities that has a setter.
    /// </summary>
    public WorkProviderMessage WorkProviderMessage
    {
      get { return (WorkProviderMessage)Associated["WorkProviderMessage"].AsObject; }
      set { Associated["WorkProviderMessage"].AsList.Replace(value); }
    }

    #region Attribute names
    public static class Attribute 
    {
      public const String AgreedRates = "AgreedRates";
      public const String Amount = "Amount";
      public const String DateOfNextVisit = "DateOfNextVisit";
      public const String PreAccidentValue = "PreAccidentValue";
      public const String ResponseDate = "ResponseDate";
      public const String SalvageOffer = "SalvageOffer";
      public const String SalvageValue = "SalvageValue";
    }
    #endregion
    #region Role names
    public static class Association 
    {
      public const String WorkProviderMessage = "WorkProviderMessage";
    }
    #endregion
  }
}
