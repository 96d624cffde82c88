/*
 * Declares a price substitutor that adds no behaviour of its own, so everything comes from
 * PriceSubstitutor.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;

namespace Garvidor.Enterprise.Business
{
  public class InpartAlternativePrice : PriceSubstitutor
  {
    public InpartAlternativePrice()
    {
    }
  }
}
