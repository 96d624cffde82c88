/*
 * Declares shared lookups: responsible-user lists per company or for the AO side, the insurer
 * list, user-name formatting, and workflow status translations. CompromiseRepository relies on
 * FormatUserName from it to build display names. The status translations can be found either by
 * case id or by status id.
 */
using System;
using System.Collections.Generic;
using AlneTia.NotificationEngine.DataModels;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Repositories
{
    public interface ICommonRepository
    {
        List<ResponsibleUserModel> GetLotResponsibleList(Guid companyOBID);
        List<ResponsibleUserModel> GetInsurerResponsibleList(Guid companyOBID);
        List<ResponsibleUserModel> GetAoResponsibleList();
        List<ResponsibleUserModel> GetAoSupervisorList();
        string FormatUserName(string description, string firstname, string lastname, string loginName);
        List<InsurerModel> GetInsurerList();
        WFStatusTransLation GetStatusTransLationByCaseId(Guid aoAssessmentObid);
        WFStatusTransLation GetStatusTranslationByStatusId(Guid wfStatus);
        WFDefinition GetAoWfDefinition();
    }
}
