using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;

namespace FentaRel.DownloadService.Proxies
{
  [MessageContract(WrapperName = "DownloadFileResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  [DebuggerStepThrough]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public class DownloadFileResponse
  {
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public bool CanCancel;
    [XmlElement(IsNullable = true)]
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public string FileName;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public bool IsCompleted;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public bool IsSuccessful;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public long Length;
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public MessageCodes MessageCode;
    [XmlElement(IsNullable = true)]
    [MessageHeader(Namespace = "http://tempuri.org/")]
    public string MessageText;
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public Stream FileByteStream;

    public DownloadFileResponse()
    {
    }

    public DownloadFileResponse(bool CanCancel, string FileName, bool IsCompleted, bool IsSuccessful, long Length, MessageCodes MessageCode, string MessageText, Stream FileByteStream)
    {
      this.CanCancel = CanCancel;
      this.FileName = FileName;
      this.IsCompleted = IsCompleted;
      this.IsSuccessful = IsSuccessful;
      this.Length = Length;
      this.MessageCode = MessageCode;
      this.MessageText = MessageText;
      this.FileByteStream = FileByteStream;
    }
  }
}
