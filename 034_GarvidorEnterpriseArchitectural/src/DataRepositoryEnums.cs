/*
 * Lists the tags for outgoing and incoming data: payload kind, carrying route and request type.
 */
using Garvidor.Common;

namespace Garvidor.Enterprise.Architectural
{
    public enum SendDataType
    {
        aws_xml_send,
        aws_mail_send,
        aws_image_send,
        // 042's data types, appended
        Latest,
        SnapshotID
    }

    public enum ReceiveDataType
    {
        mq_data,
        Instruction
    }

    public enum SendTransport
    {
        Hub,
        MessageQueue,
        InternalSend,
        // 042's transports, appended so that the earlier values stay
        NetworkDestination,
        ExplicitServers
    }

    /// <summary>
    /// No member sets a number, so values run from zero in declaration order; inserting one shifts
    /// all later values.
    /// </summary>
    public enum SendRequestDataType 
    { 
        TTSAssessment,
        Image, 
        Mail, 
        Assessment, 
        Attachment, 
        PNETExport, 
        PNETUpdateRepairNECD,
        PNETUpdateRepairTRAC,
        PNETUpdateRepairCOMP,
        PNETUpdateRepairPICK,
        PNETExportInvoice,
        CofreWebSendData,
        TicketSendData,
        NewCofreSendData,
        // 042's request types, appended
        Original,
        New,
        BaseSnapshotId,
        SnapshotId
    }

}
