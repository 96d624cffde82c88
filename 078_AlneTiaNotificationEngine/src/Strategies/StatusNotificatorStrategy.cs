/*
 * Builds the email sent when a case changes status. The recipients are the case's ao and insurer
 * responsible users, and the body fills a resource template with case, vehicle, location, insured
 * party and money fields. Unlike the location strategy, it has no case discovery or saved state:
 * FindCases and RegisterNotification always throw NotSupportedException. Callers therefore have to
 * hand BuildReceivers and BuildEmailBody a NotificationInfo that is already filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using AlneTia.NotificationEngine.Properties;

namespace AlneTia.NotificationEngine.Strategies
{
    /// <summary>
    /// Implementation of the INotificatorStrategy for the case status.
    /// </summary>
    class StatusNotificatorStrategy : INotificatorStrategy
    {
        private readonly NotificationContext _notificationContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusNotificatorStrategy"/> class.
        /// </summary>
        /// <param name="notificationContext">The notification context.</param>
        public StatusNotificatorStrategy(NotificationContext notificationContext)
        {
            _notificationContext = notificationContext;
        }

        /// <summary>
        /// Builds a list of responsible for the case.
        /// </summary>
        /// <param name="notificationInfo">The notification information.</param>
        /// <returns>Return a list of users for the receivers list.</returns>
        public SmtpAddress[] BuildReceivers(NotificationInfo notificationInfo)
        {
            // On success exactly two receivers come out, the ao user first and the insurer user
            // second, each kept even if its Email is empty.
            var receivers = new List<SmtpAddress>();
            // A fresh AEPersistence serves only this lookup and is disposed at the end of the
            // block.
            using (var persistence = new AEPersistence())
            {
                // The ids are stored as strings, and new Guid throws FormatException if either is
                // not valid Guid text.
                var aoUserResponsibleID = new Guid(notificationInfo.CaseDetails.AoUserResponsibleID);
                var insurerUserResponsibleID = new Guid(notificationInfo.CaseDetails.InsurerUserResponsibleID);

                // Both responsible users are fetched by one IN query. If the two ids are equal, a
                // single row serves both lookups below.
                var userResult = (EntityList<AeeBusRole>)persistence.Search(@"AeeBusRole.OBID IN (:AoUserResponsibleID, :InsurerUserResponsibleID)", null, typeof(AeeBusRole), new[] { "AoUserResponsibleID", "InsurerUserResponsibleID" },
                    new object[] { aoUserResponsibleID, insurerUserResponsibleID }, 0);

                // An empty result covers the case where neither user exists. A single missing user
                // is caught by the checks that follow.
                if (userResult.Count == 0)
                {
                    throw new ApplicationException("Unable to find responsible users for aoCaseId: " + notificationInfo.CaseDetails.AoCaseId);
                }

                // SingleOrDefault throws if several rows share this OBID.
                AeeBusRole aoUser = userResult.SingleOrDefault(x => x.OBID.Equals(aoUserResponsibleID));
                if (aoUser == null)
                {
                    throw new ApplicationException("Unable to find the AoUserResponsibleID: " + aoUserResponsibleID);
                }
                receivers.Add(new SmtpAddress()
                {
                    Email = aoUser.Email,
                    Title = _notificationContext.CommonRepository.FormatUserName(aoUser.Description, aoUser.Firstname,
                        aoUser.Lastname, aoUser.Login_Name)
                });

                // The insurer user comes from the same query result, so no second database call is
                // made.
                AeeBusRole insurerUser = userResult.SingleOrDefault(x => x.OBID.Equals(insurerUserResponsibleID));
                if (insurerUser == null)
                {
                    throw new ApplicationException("Unable to find the InsurerUserResponsibleID: " + insurerUserResponsibleID);
                }
                receivers.Add(new SmtpAddress()
                {
                    Email = insurerUser.Email,
                    Title = _notificationContext.CommonRepository.FormatUserName(insurerUser.Description, insurerUser.Firstname, insurerUser.Lastname, insurerUser.Login_Name)
                });
            }

            return receivers.ToArray();
        }

        /// <summary>
        /// Finding cases is not supported for the case status.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <returns>Never returns.</returns>
        public Dictionary<Guid, NotificationInfo> FindCases(Guid companyId)
        {
            // Calling this always throws, so this strategy cannot be used to look for cases.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the email subject.
        /// </summary>
        /// <returns>The email subject.</returns>
        public String GetSubject()
        {
            // A fixed Spanish subject, the same for every status notice.
            return "AlneTia – Notificación de cambio de estatus";
        }

        /// <summary>
        /// Builds the email body using the template from the resources.
        /// </summary>
        /// <param name="notificationInfo">The notification information.</param>
        /// <returns>The email body.</returns>
        public string BuildEmailBody(NotificationInfo notificationInfo)
        {
            // The header placeholders match the location email. Replace swaps every occurrence,
            // and a null value removes the placeholder.
            var builder = new StringBuilder(Resources.EmailNotifcationForStatus);
            builder.Replace("#Expediente#", notificationInfo.CaseDetails.AssessmentNumber);
            builder.Replace("#Valuación#", notificationInfo.CaseDetails.ValuationNumber);
            builder.Replace("#Aseguradora#", notificationInfo.CaseDetails.CompanyName);
            builder.Replace("#Fabricante#", notificationInfo.CaseDetails.Manufacturer);
            builder.Replace("#Modelo#", notificationInfo.CaseDetails.Model);
            builder.Replace("#Versión#", notificationInfo.CaseDetails.VehicleVersion);
            builder.Replace("#VIN#", notificationInfo.CaseDetails.VIN);
            builder.Replace("#AñoFabricación#", notificationInfo.CaseDetails.ManufactureYear);
            builder.Replace("#Placa#", notificationInfo.CaseDetails.LicenseNumber);

            // Without a translation, the raw AoCaseStatus value is shown. Both branches wrap the
            // text in single quotes, so a status X appears as 'X'.
            if (notificationInfo.StatusTranslation == null)
            {
                builder.Replace("#NewStatus#", String.Format("'{0}'" , notificationInfo.CaseDetails.AoCaseStatus));
            }
            else
            {
                builder.Replace("#NewStatus#", String.Format("'{0}'", notificationInfo.StatusTranslation.Translate));
            }

            string locationName = String.Empty;
            string entryDate = String.Empty;
            // Location name and entry date stay empty unless both location objects are present,
            // and the date also needs EntryDate.
            if (notificationInfo.Location != null && notificationInfo.VehicleLocationInfo != null)
            {
                locationName = notificationInfo.VehicleLocationInfo.LocationName;
                if (notificationInfo.Location.EntryDate.HasValue)
                {
                    entryDate = notificationInfo.Location.EntryDate.Value.ToString("yyyy-MM-dd hh:mm tt");
                }
            }

            builder.Replace("#TallerOrLot#", locationName);
            builder.Replace("#FechaAccidente#", notificationInfo.CaseDetails.ClaimDate.ToString("yyyy-MM-dd hh:mm tt"));
            builder.Replace("#FechaIngreso#", entryDate);

            // The phone shown is the first non-empty one among business, home and cell. If all are
            // empty, the cell value is used as is.
            var insuredPhone = notificationInfo.CaseDetails.InsuredThirdPartyBusinessPhone;
            if (String.IsNullOrEmpty(insuredPhone))
            {
                insuredPhone = notificationInfo.CaseDetails.InsuredThirdPartyHomePhone;
            }
            if (String.IsNullOrEmpty(insuredPhone))
            {
                insuredPhone = notificationInfo.CaseDetails.InsuredThirdPartyCellPhone;
            }

            builder.Replace("#CausaAccidente#", notificationInfo.CaseDetails.AccidentCause);
            builder.Replace("#AseguradoTercero#", notificationInfo.CaseDetails.InsuredThirdPartyName);
            builder.Replace("#Teléfono#", insuredPhone);
            builder.Replace("#Email#", notificationInfo.CaseDetails.InsuredThirdPartyEmail);
            // {0:C} formats with the current culture's currency symbol and decimals, so this text
            // changes with the machine's culture.
            builder.Replace("#ValorMercado#", String.Format("{0:C}", notificationInfo.CaseDetails.MarketValue));
            builder.Replace("#CalculoValuación#", String.Format("{0:C}", notificationInfo.CaseDetails.CalculationTotalIVA));

            return builder.ToString();
        }

        /// <summary>
        /// Registering the notification state is not supported for the case status.
        /// </summary>
        /// <param name="notificationInfo">The notification information.</param>
        public void RegisterNotification(NotificationInfo notificationInfo)
        {
            // Calling this always throws, and nothing is stored for a status notice.
            throw new NotSupportedException();
        }
    }
}
