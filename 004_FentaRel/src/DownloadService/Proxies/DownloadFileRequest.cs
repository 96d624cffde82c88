using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace FentaRel.DownloadService.Proxies
{
  [MessageContract(WrapperName = "DownloadFileRequest", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [DebuggerStepThrough]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public class DownloadFileRequest
  {
    [XmlElement(IsNullable = true)]
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public string CountryCode;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    [XmlElement(IsNullable = true)]
    public string ManufacturerCode;
    [XmlElement(IsNullable = true)]
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public string ModelNumber;
    [XmlElement(IsNullable = true)]
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string FileName;
    [XmlElement(IsNullable = true)]
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string RequestId;
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    [XmlElement(IsNullable = true)]
    public string SessionId;
    [XmlElement(IsNullable = true)]
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public string LastVersion;

    public DownloadFileRequest()
    {
    }

    public DownloadFileRequest(string CountryCode, string LastVersion, string ManufacturerCode, string ModelNumber, string FileName, string RequestId, string SessionId)
    {
      this.CountryCode = CountryCode;
      this.LastVersion = LastVersion;
      this.ManufacturerCode = ManufacturerCode;
      this.ModelNumber = ModelNumber;
      this.FileName = FileName;
      this.RequestId = RequestId;
      this.SessionId = SessionId;
    }
  }
}
