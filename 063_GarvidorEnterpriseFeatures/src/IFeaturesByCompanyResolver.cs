/*
 * Contract for fetching one feature row by work provider and feature code.
 */
using Garvidor.Enterprise.Entities;
using System;

namespace Garvidor.Enterprise.Features
{
    public interface IFeaturesByCompanyResolver
    {
        FeaturesByCompany GetFeature(Guid workProviderObid, string code, bool onlyActive);
    }
}
