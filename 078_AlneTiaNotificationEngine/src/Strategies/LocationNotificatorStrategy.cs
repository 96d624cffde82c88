/*
 * Decides which vehicle cases held in a lot need a days-in-inventory email, and builds the
 * recipients, subject and body for each. FindCases loads the company's Location configuration and
 * its pending lot cases, then works out how much of each case's allowed days has passed. It keeps
 * the cases that reached 100% or a configured percentage, packing case details, location data and
 * the applied percentage into a NotificationInfo. BuildReceivers and BuildEmailBody read that
 * NotificationInfo, and RegisterNotification hands the case id back to the location repository.
 * All repositories come from the NotificationContext given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using AlneTia.NotificationEngine.DataModels;
using AlneTia.NotificationEngine.Properties;
using AlneTia.NotificationEngine.Repositories;

namespace AlneTia.NotificationEngine.Strategies
{
    /// <summary>
    /// Implementation of the INotificatorStrategy for the location cases.
    /// </summary>
    class LocationNotificatorStrategy : INotificatorStrategy
    {
        private readonly NotificationContext _notificationContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationNotificatorStrategy"/> class.
        /// </summary>
        /// <param name="notificationContext">The notification context.</param>
        public LocationNotificatorStrategy(NotificationContext notificationContext)
        {
            _notificationContext = notificationContext;
        }

        /// <summary>
        /// Builds a list of responsible for the case.
        /// <br/>
        /// <b>NOTE:</b> For now add aoSuper and aoLot users, no the configurable ALA user.
        /// </summary>
        /// <param name="notificationInfo">The notification information.</param>
        /// <returns>Return a list of users for the receivers list.</returns>
        public SmtpAddress[] BuildReceivers(NotificationInfo notificationInfo)
        {
            // Receivers are added in a fixed order: the ao responsible user, the insurer
            // responsible user, lot responsibles when the vehicle is in a lot, then supervisors.
            // Duplicates are not removed.
            List<SmtpAddress> receivers = new List<SmtpAddress>();

            // A fresh AEPersistence is opened just for this lookup and disposed when the block
            // ends.
            using (var persistence = new AEPersistence())
            {
                // The case ids are stored as strings, and new Guid throws FormatException if any
                // of them is not valid Guid text.
                var aoCaseId = new Guid(notificationInfo.CaseDetails.AoCaseId);
                var aoUserResponsibleID = new Guid(notificationInfo.CaseDetails.AoUserResponsibleID);
                var insurerUserResponsibleID = new Guid(notificationInfo.CaseDetails.InsurerUserResponsibleID);

                // Both users are fetched by one IN query. If the two ids are equal, a single row
                // serves both lookups below.
                var userResult = (EntityList<AeeBusRole>)persistence.Search(@"AeeBusRole.OBID IN (:AoUserResponsibleID, :InsurerUserResponsibleID)", null, typeof(AeeBusRole), new[] { "AoUserResponsibleID", "InsurerUserResponsibleID" },
                    new object[] { aoUserResponsibleID, insurerUserResponsibleID }, 0);

                // No rows at all means neither user exists. A single missing user is reported
                // separately below.
                if (userResult.Count == 0)
                {
                    throw new ApplicationException("Unable to find responsible users for aoCaseId: " + aoCaseId);
                }

                // SingleOrDefault throws if more than one row has this OBID. The responsible users
                // are added even when their Email is empty, unlike the lists added later.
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

                var locationInfo = _notificationContext.CaseLocationRepository.Get(aoCaseId, true);
                // With no location selected, only the two responsible users and the supervisors
                // are notified.
                if (!String.IsNullOrEmpty(locationInfo.VehicleLocationSelected))
                {
                    // Enum.Parse accepts a member name or its numeric text, and throws
                    // ArgumentException for anything else.
                    var locationValue = (AoVehicleLocationEnum) Enum.Parse(typeof(AoVehicleLocationEnum), locationInfo.VehicleLocationSelected);
                    if (locationValue == AoVehicleLocationEnum.Lot)
                    {
                        // A lot case with no lot company recorded stops the whole receiver build
                        // with an exception.
                        if (String.IsNullOrEmpty(locationInfo.CompanyLotSelected))
                        {
                            throw new ApplicationException("Unable to get the LOT company info");
                        }

                        // Lot responsibles are looked up by the case's CompanyId, and entries
                        // without an email are skipped.
                        var lotList = _notificationContext.CommonRepository.GetLotResponsibleList(new Guid(notificationInfo.CaseDetails.CompanyId));
                        receivers.AddRange(lotList
                            .Where(x => !String.IsNullOrEmpty(x.Email))
                            .Select(user => new SmtpAddress() {Email = user.Email, Title = user.Name})
                            );
                    }
                }


                // Supervisors are added for every case, whatever its location.
                var aoSupervisorList = _notificationContext.CommonRepository.GetAoSupervisorList();
                receivers.AddRange(aoSupervisorList
                    .Where(x => !String.IsNullOrEmpty(x.Email))
                    .Select(user => new SmtpAddress() { Email = user.Email, Title = user.Name })
                    );
            }

            return receivers.ToArray();
        }

        /// <summary>
        /// Finds the cases that are required notification.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <returns>A list of cases to notificate.</returns>
        public Dictionary<Guid, NotificationInfo> FindCases(Guid companyId)
        {
            // The result is keyed by case id.
            var result = new Dictionary<Guid, NotificationInfo>();

            //Find the case configuration for the location
            var configConditions = new CaseConfigConditions()
            {
                CompanyId = companyId,
                ConfigurationType = AoConfigurationTypeEnum.Location
            };
            // First throws InvalidOperationException when the company has no Location
            // configuration, so FindCases fails before reading any case.
            var configInfo = _notificationContext.CaseConfigRepository.GetList(configConditions).First();

            //Read all unsent notification
            var locationCases = _notificationContext.CaseLocationRepository.GetList(new CaseLocationConditions()
            {
                CompanyId = companyId,
                VehicleLocation =  AoVehicleLocationEnum.Lot,
                OnlyPendingNotifications = true
            });

            //Filter the cases that should be notificated
            foreach (var locationCase in locationCases.Where(x => x.EntryDate.HasValue && x.LocationDaysAllowed.HasValue))
            {
				// Check for all, for null cases, for zero value cases.
				if (!locationCase.EntryDate.HasValue ||
                    !locationCase.LocationDaysAllowed.HasValue ||
                    (locationCase.LocationDaysAllowed.Value <= 0))
					continue;

	            // Cases that reach this point have an entry date and a positive day allowance, so
	            // the divisor below is never zero. The span is the entry date minus now, so a
	            // vehicle that entered 15 days ago gives about -15 days. With 30 days allowed, -15
	            // × 100 / 30 = -50, and Math.Abs makes percToNotify 50. The cast truncates, so
	            // 49.9 becomes 49.
	            var daysElapsed = new TimeSpan(locationCase.EntryDate.Value.Ticks - DateTime.Now.Ticks);
	            var daysAllowed = locationCase.LocationDaysAllowed.Value;
	            var percToNotify = (int)Math.Abs(daysElapsed.TotalDays * 100 / daysAllowed);

                //1. Check if the last notification has been sent at this point
                var shouldBeNotified = percToNotify >= 100;
                // 100 is the percentage reported when the allowance is fully used. It is replaced
                // only when a configured threshold triggers the notice.
                var appliedDaysPerc = (decimal)100;
	            // Below 100%, the configured thresholds are tried in list order and the first one
	            // met wins. With thresholds 50 and 80 in that order, a case at 85% is reported at
	            // 50.
	            if (!shouldBeNotified)
	            {
                    //2. Look at the configuration if a notification can be sent now
	                foreach (var daysPerc in configInfo.ListAoConfigPercNotification)
	                {
                        // .Value throws InvalidOperationException if a threshold entry has no
                        // value.
                        shouldBeNotified = percToNotify >= daysPerc.AoLocationPercNotification.Value;
	                    if (shouldBeNotified)
	                    {
	                        appliedDaysPerc = daysPerc.AoLocationPercNotification.Value;
                            break;
	                    }
	                }

                    //3. Check if the defined days is reached
	                if (!shouldBeNotified)
	                    shouldBeNotified = daysElapsed.TotalDays >= daysAllowed;
	            }

	            // For each selected case, the full case details and the address location are
	            // loaded separately.
	            if (shouldBeNotified)
	            {
	                var caseId = new Guid(locationCase.AoCaseId);
                    var caseDetails = _notificationContext.CaseRepository.Get(caseId, true);
                    var locationInfo = _notificationContext.CaseLocationRepository.GetAddressLocation(caseId);
                    // Add throws ArgumentException if the same case id comes up twice among the
                    // location cases.
                    result.Add(caseId, new NotificationInfo()
                    {
                        CaseDetails = caseDetails,
                        Location = locationCase,
                        Configuration = configInfo,
                        VehicleLocationInfo = locationInfo,
                        AppliedPercNotification = appliedDaysPerc
                    });
	            }
            }

            return result;
        }

        /// <summary>
        /// Gets the email subject.
        /// </summary>
        /// <returns>The email subject.</returns>
        public String GetSubject()
        {
            // A fixed Spanish subject, the same for every location notice.
            return "AlneTia – Notificación de límite de días en inventario";
        }

        /// <summary>
        /// Builds the email body using the template from the resources.
        /// </summary>
        /// <param name="notificationInfo">The notification information.</param>
        /// <returns>The email body.</returns>
        public string BuildEmailBody(NotificationInfo notificationInfo)
        {
            // The template comes from the resources. StringBuilder.Replace swaps every occurrence
            // of each placeholder, and a null value removes the placeholder.
            var builder = new StringBuilder(Resources.EmailNotifcationForLocation);
            builder.Replace("#Expediente#", notificationInfo.CaseDetails.AssessmentNumber);
            builder.Replace("#Valuación#", notificationInfo.CaseDetails.ValuationNumber);
            builder.Replace("#Aseguradora#", notificationInfo.CaseDetails.CompanyName);
            builder.Replace("#Fabricante#", notificationInfo.CaseDetails.Manufacturer);
            builder.Replace("#Modelo#", notificationInfo.CaseDetails.Model);
            builder.Replace("#Versión#", notificationInfo.CaseDetails.VehicleVersion);
            builder.Replace("#VIN#", notificationInfo.CaseDetails.VIN);
            builder.Replace("#AñoFabricación#", notificationInfo.CaseDetails.ManufactureYear);
            builder.Replace("#Placa#", notificationInfo.CaseDetails.LicenseNumber);
            // Invariant culture keeps the decimal point fixed, so 75.5 stays "75.5" in any locale.
            builder.Replace("#percentage#", notificationInfo.AppliedPercNotification.ToString(CultureInfo.InvariantCulture));

            string locationName = String.Empty;
            string entryDate = String.Empty;
            string daysUsed = String.Empty;
            string daysLeft = String.Empty;
            // Location fields stay empty strings when either the location or its address info is
            // missing. The day counts also need an entry date.
            if (notificationInfo.Location != null && notificationInfo.VehicleLocationInfo != null)
            {
                locationName = notificationInfo.VehicleLocationInfo.LocationName;

                if (notificationInfo.Location.EntryDate.HasValue)
                {
                    // "hh" is a 12-hour clock with the culture's AM/PM designator, so 14:30 prints
                    // as "02:30 PM" under an English culture.
                    entryDate = notificationInfo.Location.EntryDate.Value.ToString("yyyy-MM-dd hh:mm tt");
                    if (notificationInfo.Location.LocationDaysUsed.HasValue)
                    {
                        daysUsed = notificationInfo.Location.LocationDaysUsed.Value.ToString(CultureInfo.InvariantCulture);
                    }
                    if (notificationInfo.Location.LocationDaysLeft.HasValue)
                    {
                        daysLeft = notificationInfo.Location.LocationDaysLeft.Value.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }

            builder.Replace("#TallerOrLot#", locationName);
            // ClaimDate is formatted directly, with the same 12-hour pattern as the entry date.
            builder.Replace("#FechaAccidente#", notificationInfo.CaseDetails.ClaimDate.ToString("yyyy-MM-dd hh:mm tt"));
            builder.Replace("#FechaIngreso#", entryDate);
            builder.Replace("#DaysLocation#", daysUsed);
            builder.Replace("#NumberDays#", daysLeft);

            return builder.ToString();
        }
        /// <summary>
        /// Saves the notification state.
        /// </summary>
        /// <param name="notificationInfo">The notification information.</param>
        public void RegisterNotification(NotificationInfo notificationInfo)
        {
            // Only the case id is passed on, and the location repository decides what state is
            // stored.
            _notificationContext.CaseLocationRepository.RegisterNotification(new Guid(notificationInfo.CaseDetails.AoCaseId));
        }
    }
}
