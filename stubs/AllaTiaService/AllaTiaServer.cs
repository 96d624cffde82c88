// Stand-in for the AllaTia update web service, which is not in the tree. It serves the updates
// kept in a folder: every file below <folder>/<component>/ is one update of that component, its
// id made from the component and the file's path, its install path (RelativePath) the folder it
// sits in below the component folder, its content sent in parts of PartSize bytes. Sessions are
// opened and closed for real; a call with an unknown session gets InvalidSession.
// Start: AllaTiaService.exe [port] [folder], default 8092 and <temp>/allatia (setting: ALLATIA_UPDATES).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;
using StandIn;

namespace AllaTiaService
{
    public sealed class AllaTiaServer : IDisposable
    {
        public const int PartSize = 65536;
        private readonly SoapEndpoint endpoint;
        private readonly string folder;
        private readonly HashSet<Guid> sessions = new HashSet<Guid>();

        public AllaTiaServer(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            Url = string.Format("http://localhost:{0}/AllaTia/AllaTiaService.asmx", port);
            endpoint = new SoapEndpoint(string.Format("http://localhost:{0}/AllaTia/", port), this, "http://tempuri.org/");
        }

        public string Url { get; private set; }

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8092;
            string store = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("ALLATIA_UPDATES");
            using (AllaTiaServer server = new AllaTiaServer(port, string.IsNullOrEmpty(store) ? Path.Combine(Path.GetTempPath(), "allatia") : store))
            {
                Console.WriteLine("AllaTia stand-in at " + server.Url + ", updates from " + server.folder);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public ServiceResult OpenSession(string applicationName, string applicationVersion, string companyCode, string loginName)
        {
            Guid sessionId = Guid.NewGuid();
            lock (sessions) sessions.Add(sessionId);
            ServiceResult result = Result(WSResultCode.Success);
            result.SessionId = sessionId;
            return result;
        }

        public ServiceResult CloseSession(Guid sessionId)
        {
            lock (sessions) return Result(sessions.Remove(sessionId) ? WSResultCode.Success : WSResultCode.InvalidSession);
        }

        public ServiceResult GetAvailableUpdates(Guid sessionId, string componentName, out Guid[] updateIds)
        {
            updateIds = null;
            if (!IsOpen(sessionId)) return Result(WSResultCode.InvalidSession);
            List<Guid> ids = new List<Guid>();
            string componentFolder = Path.Combine(folder, componentName ?? string.Empty);
            if (Directory.Exists(componentFolder))
                foreach (string file in Directory.GetFiles(componentFolder, "*", SearchOption.AllDirectories))
                    ids.Add(UpdateId(componentName, file));
            updateIds = ids.ToArray();
            return Result(WSResultCode.Success);
        }

        public ServiceResult GetUpdateDetails(Guid sessionId, Guid updateId, out UpdateInfoDataObject updateInfo)
        {
            updateInfo = null;
            if (!IsOpen(sessionId)) return Result(WSResultCode.InvalidSession);
            string component, file;
            if (!Find(updateId, out component, out file)) return Result(WSResultCode.NotFound);
            FileInfo info = new FileInfo(file);
            string relative = Path.GetDirectoryName(file).Substring(Path.Combine(folder, component).Length).TrimStart(Path.DirectorySeparatorChar);
            updateInfo = new UpdateInfoDataObject
            {
                OBID = updateId,
                Filename = info.Name,
                FileSize = (int)info.Length,
                NumberOfParts = (int)((info.Length + PartSize - 1) / PartSize),
                ContentType = info.Extension.Equals(".zip", StringComparison.OrdinalIgnoreCase) ? "application/zip" : "application/octet-stream",
                RelativePath = relative.Replace(Path.DirectorySeparatorChar, '\\'),
                ServerPath = component,
                UpdateMethod = UpdateMethodEnum.Replace,
                DateAvailable = info.LastWriteTime,
                DateUpdated = info.LastWriteTime,
                DateExpiry = DateTime.Today.AddYears(1),
                Details = string.Empty,
                MinVersion = string.Empty,
                MaxVersion = string.Empty,
                GenerallyAvailable = true
            };
            return Result(WSResultCode.Success);
        }

        public ServiceResult GetUpdateContentBinary(Guid sessionId, Guid updateId, int partNumber, out byte[] content)
        {
            content = null;
            if (!IsOpen(sessionId)) return Result(WSResultCode.InvalidSession);
            string component, file;
            if (!Find(updateId, out component, out file)) return Result(WSResultCode.NotFound);
            using (FileStream stream = File.OpenRead(file))
            {
                long start = (long)partNumber * PartSize;
                if (partNumber < 0 || start >= Math.Max(stream.Length, 1)) return Result(WSResultCode.NotFound);
                stream.Position = start;
                content = new byte[Math.Min(PartSize, stream.Length - start)];
                stream.Read(content, 0, content.Length);
            }
            return Result(WSResultCode.Success);
        }

        public ServiceResult GetMessages(Guid sessionId, out ClientMessageDataObject[] messages)
        {
            messages = IsOpen(sessionId) ? new ClientMessageDataObject[0] : null;
            return Result(messages == null ? WSResultCode.InvalidSession : WSResultCode.Success);
        }

        private bool IsOpen(Guid sessionId)
        {
            lock (sessions) return sessions.Contains(sessionId);
        }

        private static ServiceResult Result(WSResultCode code)
        {
            return new ServiceResult { ResultCode = code, ServerDateTime = DateTime.Now };
        }

        private static Guid UpdateId(string component, string file)
        {
            using (MD5 md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(component.ToLowerInvariant() + "|" + Path.GetFullPath(file))));
        }

        private bool Find(Guid updateId, out string component, out string file)
        {
            foreach (string componentFolder in Directory.GetDirectories(folder))
                foreach (string candidate in Directory.GetFiles(componentFolder, "*", SearchOption.AllDirectories))
                    if (UpdateId(Path.GetFileName(componentFolder), candidate) == updateId)
                    {
                        component = Path.GetFileName(componentFolder);
                        file = candidate;
                        return true;
                    }
            component = file = null;
            return false;
        }

        public void Dispose()
        {
            endpoint.Dispose();
        }
    }
}
