using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace FentaRel.DownloadService.Proxies
{
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [MessageContract(WrapperName = "DownloadChunkRequest", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  [DebuggerStepThrough]
  public class DownloadChunkRequest
  {
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public int ChunkSize;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    [XmlElement(IsNullable = true)]
    public string CountryCode;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    [XmlElement(IsNullable = true)]
    public string LastVersion;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    [XmlElement(IsNullable = true)]
    public string ManufacturerCode;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    [XmlElement(IsNullable = true)]
    public string ModelNumber;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public long Offset;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public RunModes RunMode;
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    [XmlElement(IsNullable = true)]
    public string FileName;
    [XmlElement(IsNullable = true)]
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string RequestId;
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    [XmlElement(IsNullable = true)]
    public string SessionId;

    public DownloadChunkRequest()
    {
    }

    public DownloadChunkRequest(int ChunkSize, string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, long Offset, RunModes RunMode, string FileName, string RequestId, string SessionId)
    {
      this.ChunkSize = ChunkSize;
      this.CountryCode = CountryCode;
      this.LastVersion = LastVersion;
      this.ManufacturerCode = ManufacturerCode;
      this.ModelNumber = ModelNumber;
      this.Offset = Offset;
      this.RunMode = RunMode;
      this.FileName = FileName;
      this.RequestId = RequestId;
      this.SessionId = SessionId;
    }
  }
}
