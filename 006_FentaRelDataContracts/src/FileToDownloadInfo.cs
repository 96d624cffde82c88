/*
 * One file of a model. ClientPath names the local folder the file belongs to (WTB, OffData,
 * RepairTip or VehicleData) in the service's list, and the file's full local path once a local
 * copy is found. Properties carries the country, manufacturer and model the file was listed for.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class FileToDownloadInfo {
        public FileToDownloadInfo() {
            Properties = new Dictionary<string, string>();
        }

        [DataMember] public Guid FileKey { get; set; }

        [DataMember] public string FileName { get; set; }

        [DataMember] public string ClientPath { get; set; }

        [DataMember] public long FileSize { get; set; }

        [DataMember] public string FileHash { get; set; }

        [DataMember] public string LastVersion { get; set; }

        [DataMember] public Dictionary<string, string> Properties { get; set; }
    }
}
