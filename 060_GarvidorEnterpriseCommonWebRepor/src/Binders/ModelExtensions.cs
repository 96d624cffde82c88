/*
 * Two LINQ filters over vehicle check queries. One applies a predicate supplied by the caller. The
 * other keeps rows whose integer type, cast to the enum, is in a given set.
 */
using Garvidor.Enterprise.Common.WebReports.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports.Binders
{
    public static class ModelExtensions
    {
        public static IQueryable<VehicleCheckModel> Filter(this IQueryable<VehicleCheckModel> list, Expression<Func<VehicleCheckModel, bool>> whereExpression)
        {
            return list.Select(t => t).Where(whereExpression);
        }

        public static IQueryable<VehicleCheckModel> Filter(this IQueryable<VehicleCheckModel> list, IEnumerable<VehicleCheckEnum> enumList)
        {
            // An empty enumList yields no rows. The collection is captured by the deferred query,
            // so it is read when the query runs.
            return list.Select(t => t).Where(x => enumList.Contains((VehicleCheckEnum)x.VCTypeInt));
        }
    }
}
