/*
 * Maps report layout file names to factories that each build and initialize a new binder, so a
 * caller can get a fresh binder for a layout by its code. The constructor registers three layouts,
 * and each factory captures the session id passed to it. CreateInstance looks up the code and runs
 * that factory with the caller's description.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports.Binders
{
    public class ModelBinderFactory
    {
        /// <summary>
        /// The keys use the default string comparer, so lookups are ordinal and case-sensitive.
        /// Each value builds a new binder on every call.
        /// </summary>
        private readonly Dictionary<string, Func<string, IModelBinder>> BindersCollection = new Dictionary<string, Func<string, IModelBinder>>();

        public ModelBinderFactory(Guid SessionId)
        {
            RegisterBinder<MobileFullBinder>("MobileFullLayout.rdlc", Properties.Resources.ReportName_MobileFull, SessionId);
            RegisterBinder<MFullWOPPBinder>("MFullWOPPLayout.rdlc", Properties.Resources.ReportName_MobileFull_WithoutPiecePrice, SessionId);
            // This reuses the resource description from the previous registration, so both layouts
            // fall back to the same text.
            RegisterBinder<MFullBrasilBinder>("MFullBrasilLayout.rdlc", Properties.Resources.ReportName_MobileFull_WithoutPiecePrice, SessionId);
        }

        private void RegisterBinder<T>(string reportCode, string reportDescription, Guid sessionId) where T : IModelBinder, new()
        {
            // Add throws ArgumentException for a code that is already registered, so each layout
            // code can appear only once.
            BindersCollection.Add(reportCode, f =>
            {
                IModelBinder binder = new T();
                // A null description falls back to the one given at registration. Any non-null
                // value, including an empty string, is passed on unchanged.
                binder.Initialize(reportCode, f ?? reportDescription, sessionId);

                return binder;
            });
        }

        public IModelBinder CreateInstance(string reportCode, string reportDescription)
        {
            // An unregistered code throws KeyNotFoundException, and a null code throws
            // ArgumentNullException.
            return BindersCollection[reportCode](reportDescription);
        }
    }
}
