/*
 * The base of the AllaTia client: it keeps the connection to the update web service and the
 * session on it, asks the server for the update ids of a component, keeps the last ids of each
 * component in memory, records the decisions in the component's history file and starts the
 * download of the new updates. DownloadOnDemandMaintenanceManager overrides the session and
 * throttle handling; the ClaimsCentre client creates this class directly.
 */
using System;
using System.Collections;
using System.Net;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
	public class MaintenanceManager
	{
		// Hours between two online checks of a component that has no update target of its own
		private const double DefaultCheckPeriodHours = 24.0;

		private readonly string m_applicationName;
		private readonly string m_applicationVersion;
		private readonly string m_historyDataPath;
		private readonly string m_loginName;
		private readonly string m_companyId;
		private string m_url;
		private IWebProxy m_proxy;
		private bool m_disableUpdates;
		private readonly Hashtable m_updateTargets = new Hashtable();
		private readonly Hashtable m_availableUpdates = new Hashtable();
		private readonly Hashtable m_throttles = new Hashtable();

		protected AllaTiaService m_webService;
		protected Guid m_sessionId = Guid.Empty;
		protected DateTime m_serverDateTime = DateTime.Now;
		protected readonly object m_updateLock = new object();
		protected ClientMessageDataObject[] m_availableMessages;

		public MaintenanceManager(string applicationName, string applicationVersion, string historyDataPath)
			: this(applicationName, applicationVersion, historyDataPath, null, null)
		{
		}

		public MaintenanceManager(string applicationName, string applicationVersion, string historyDataPath, string loginName, string companyId)
		{
			m_applicationName = applicationName;
			m_applicationVersion = applicationVersion;
			m_historyDataPath = historyDataPath;
			m_loginName = loginName;
			m_companyId = companyId;
		}

		public string ApplicationName { get { return m_applicationName; } }
		public string HistoryDataPath { get { return m_historyDataPath; } }
		public Guid SessionId { get { return m_sessionId; } }
		public bool IsSessionOpen { get { return m_sessionId != Guid.Empty; } }

		public virtual bool DisableUpdates
		{
			get { return m_disableUpdates; }
			set { m_disableUpdates = value; }
		}

		/// <summary>
		/// Sets the service address and the proxy that every web service created afterwards uses.
		/// </summary>
		public void InitialiseComms(string url, IWebProxy proxy)
		{
			m_url = url;
			m_proxy = proxy;
			m_webService = null;
		}

		protected void EnsureInitialised()
		{
			if (String.IsNullOrEmpty(m_url))
				throw new AllaTiaClientException("The AllaTia service address is not set; call InitialiseComms first");
		}

		internal AllaTiaService CreateWebService()
		{
			EnsureInitialised();
			AllaTiaService service = new DisableKeepAliveAllaTiaService();
			service.Url = m_url;
			if (m_proxy != null)
				service.Proxy = m_proxy;
			return service;
		}

		public virtual void OpenSession(string CompanyCode, string LoginName)
		{
			EnsureInitialised();
			if (m_webService == null)
				m_webService = CreateWebService();

			ServiceResult result = m_webService.OpenSession(m_applicationName, m_applicationVersion, CompanyCode, LoginName);
			CheckResult(result, "open a session");
			m_sessionId = result.SessionId;
		}

		protected void EnsureSession()
		{
			if (!IsSessionOpen)
				OpenSession(m_companyId, m_loginName);
		}

		/// <summary>
		/// A session in use by a running download stays open; the last download to end leaves it
		/// to the next close.
		/// </summary>
		public virtual void CloseSession()
		{
			lock (m_throttles)
			{
				foreach (int running in m_throttles.Values)
					if (running > 0) return;
			}

			if (IsSessionOpen && m_webService != null)
			{
				try
				{
					m_webService.CloseSession(m_sessionId);
				}
				finally
				{
					m_sessionId = Guid.Empty;
				}
			}
			m_sessionId = Guid.Empty;
		}

		public virtual void IncrementThrottle(string ComponentName)
		{
			lock (m_throttles)
				m_throttles[ComponentName] = GetThrottle(ComponentName) + 1;
		}

		public virtual void DecrementThrottle(string ComponentName)
		{
			lock (m_throttles)
				m_throttles[ComponentName] = Math.Max(0, GetThrottle(ComponentName) - 1);
		}

		private int GetThrottle(string ComponentName)
		{
			object running = m_throttles[ComponentName];
			return running == null ? 0 : (int)running;
		}

		private void CheckResult(ServiceResult result, string action)
		{
			if (result.ResultCode == WSResultCode.Success)
			{
				m_serverDateTime = result.ServerDateTime;
				return;
			}

			if (result.ResultCode == WSResultCode.InvalidSession)
				m_sessionId = Guid.Empty;

			AllaTiaLog.Log(m_historyDataPath, "Could not " + action + ": " + result.ResultCode + " " + result.ExceptionMessage + " : " + result.ExceptionDetail);
			throw new AllaTiaClientException("Could not " + action + ": " + result.ResultCode + " " + result.ExceptionMessage);
		}

		/// <summary>
		/// Asks the server for the ids of every update available for the component.
		/// </summary>
		protected Guid[] GetAvailableUpdateIds(string componentName)
		{
			EnsureSession();
			Guid[] updateIds;
			ServiceResult result = m_webService.GetAvailableUpdates(m_sessionId, componentName, out updateIds);
			CheckResult(result, "get the updates of " + componentName);
			return updateIds ?? new Guid[0];
		}

		/// <summary>
		/// Returns the ids kept from the last online check while the component's check period
		/// runs; once it has passed, asks the server again and records the check.
		/// </summary>
		protected Guid[] GetCachedUpdateIds(string componentName)
		{
			if (DisableUpdates)
				return new Guid[0];

			object period = m_updateTargets[componentName];
			double checkPeriodHours = period == null ? DefaultCheckPeriodHours : (double)period;
			MaintItemHistory history = new MaintItemHistory(m_applicationName, componentName, m_historyDataPath);

			lock (m_updateLock)
			{
				Guid[] cached = m_availableUpdates[componentName] as Guid[];
				if (cached != null && history.LastOnlineCheck.AddHours(checkPeriodHours) > DateTime.Now)
					return cached;
			}

			Guid[] updateIds = GetAvailableUpdateIds(componentName);
			lock (m_updateLock)
				m_availableUpdates[componentName] = updateIds;
			UpdateLastCheckTime(componentName);
			return updateIds;
		}

		internal virtual Guid[] GetNewUpdateIds(string componentName)
		{
			MaintItemHistory history = new MaintItemHistory(m_applicationName, componentName, m_historyDataPath);
			Guid[] availableUpdateIds = GetAvailableUpdateIds(componentName);
			history.CurrentServerTime = m_serverDateTime;
			return history.Filter(availableUpdateIds, MaintItemDecision.New);
		}

		public virtual Guid[] GetNewCachedUpdateIds(string componentName)
		{
			MaintItemHistory history = new MaintItemHistory(m_applicationName, componentName, m_historyDataPath);
			Guid[] availableUpdateIds = GetCachedUpdateIds(componentName);
			history.CurrentServerTime = m_serverDateTime;
			return history.Filter(availableUpdateIds, MaintItemDecision.New);
		}

		internal virtual UpdateInfoDataObject GetUpdateDetail(Guid updateId, string component)
		{
			EnsureSession();
			UpdateInfoDataObject updateInfo;
			ServiceResult result = m_webService.GetUpdateDetails(m_sessionId, updateId, out updateInfo);
			CheckResult(result, "get update details for update id " + updateId);

			MaintItemHistory updateHistory = new MaintItemHistory(m_applicationName, component, m_historyDataPath);
			updateHistory.AppendNewItem(updateInfo.OBID, updateInfo.DateExpiry, updateInfo.Details);
			return updateInfo;
		}

		public void UpdateLastCheckTime(string componentName)
		{
			MaintItemHistory history = new MaintItemHistory(m_applicationName, componentName, m_historyDataPath);
			history.LastOnlineCheck = DateTime.Now;
			history.SaveHistory();
		}

		public void MarkItemHistory(Guid[] itemIds, string componentName, MaintItemDecision decision)
		{
			MaintItemHistory history = new MaintItemHistory(m_applicationName, componentName, m_historyDataPath);
			foreach (Guid itemId in itemIds)
				history.DecideForItem(itemId, decision);
			history.SaveHistory();
		}

		/// <summary>
		/// Returns a download manager for the component's new updates; its Start runs the download.
		/// </summary>
		public DownloadManager DownloadNewUpdates(string componentName, string targetPath)
		{
			return new DownloadManager(this, componentName, targetPath);
		}

		public void LogException(string message, Exception exception)
		{
			AllaTiaLog.Log(m_historyDataPath, message + ": " + exception);
		}

		protected void AddUpdateTarget(string componentName, double checkPeriodHours)
		{
			m_updateTargets[componentName] = checkPeriodHours;
		}

		protected ClientMessageDataObject[] GetMessageList()
		{
			EnsureSession();
			ClientMessageDataObject[] messages;
			ServiceResult result = m_webService.GetMessages(m_sessionId, out messages);
			CheckResult(result, "get the message list");
			return messages;
		}

		/// <summary>
		/// The update ids of every target component, from the server, by component name.
		/// </summary>
		protected Hashtable GetInternalUpdatesLists()
		{
			Hashtable updates = new Hashtable();
			foreach (string componentName in new ArrayList(m_updateTargets.Keys))
				updates[componentName] = GetAvailableUpdateIds(componentName);
			return updates;
		}

		protected void RefreshAvailableUpdates(Hashtable newUpdates)
		{
			foreach (DictionaryEntry entry in newUpdates)
			{
				m_availableUpdates[entry.Key] = entry.Value;
				UpdateLastCheckTime((string)entry.Key);
			}
		}
	}
}
