using System;
using Microsoft.Reporting.WinForms;

namespace Garvidor.Enterprise.Common.WebReports.Binders
{
    public interface IModelBinder
    {
        string ReportCode { get; }

        string ReportDescription { get; }

        void Initialize(string reportCode, string reportDescription, Guid sessionId);

        IModelBinder Create();

        void Bind(ReportsBuilder builder, LocalReport localReport);
    }
}
