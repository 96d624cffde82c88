namespace Garvidor.Architectural.LorbeRex.Legacy
{
    // Message definitions for Message Queue. DO NOT CHANGE! (Other systems must use the same
    // definitions.)
    public enum HeaderFieldEnum
    {
        Uninitialised,
        MsgTypeIdentifier,
        MsgSequence,
        MsgCreatedTime,
        AssessmentNumber,
        Originator,
        Reference,
        InstrResultCode,
        InstrResultMessage,
        VersionNumber
    };

    // Message definitions for Message Queue. DO NOT CHANGE! (Other systems must use the same
    // definitions.)
    public enum MessageTypeEnum
    {
        ERROR,
        MSGTYPE_ANY,
        MSGTYPE_ASSESSMENT,
        MSGTYPE_CONF,
        MSGTYPE_MAIL,
        MSGTYPE_MAIL_EXT, // Extended mail.
        MSGTYPE_PING,
        MSGTYPE_IMAGE,
        MSGTYPE_MAIL_ADMIN,
        MSGTYPE_MAIL_INTADV,
        MSGTYPE_IND_INSTRMAIL
    };
}
