/*
 * Lists the files of the requested model, each with its hash and the folder it belongs to.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class GetFilesToDownloadResponse : BaseResponse {
        [DataMember] public FileToDownloadInfo[] FilesToDownload { get; set; }
    }
}
