// Stand-in for IBM WebSphere MQ (IBM.WMQ): the constants that the project's queue code uses.
namespace IBM.WMQ
{
    public static class MQC
    {
        public const int MQCC_OK = 0;
        public const int MQCC_WARNING = 1;
        public const int MQCC_FAILED = 2;

        public const int MQOO_INPUT_AS_Q_DEF = 0x0001;
        public const int MQOO_BROWSE = 0x0008;
        public const int MQOO_OUTPUT = 0x0010;
        public const int MQOO_INQUIRE = 0x0020;

        public const int MQGMO_NONE = 0x0000;
        public const int MQGMO_NO_WAIT = 0x0000;
        public const int MQGMO_BROWSE_FIRST = 0x0010;
        public const int MQGMO_BROWSE_NEXT = 0x0020;
        public const int MQGMO_ACCEPT_TRUNCATED_MSG = 0x0040;
        public const int MQGMO_MSG_UNDER_CURSOR = 0x0100;
        public const int MQGMO_BROWSE_MSG_UNDER_CURSOR = 0x0800;

        public const int MQMO_NONE = 0x0000;
        public const int MQMO_MATCH_MSG_ID = 0x0001;

        public const int MQPMO_NONE = 0x0000;

        public const int MQRC_NONE = 0;
        public const int MQRC_UNKNOWN_OBJECT_NAME = 2085;
        public const int MQRC_NO_MSG_AVAILABLE = 2033;
        public const int MQRC_TRUNCATED_MSG_ACCEPTED = 2079;
        public const int MQRC_TRUNCATED_MSG_FAILED = 2080;
        public const int MQRC_HCONN_ERROR = 2018;
        public const int MQRC_HOBJ_ERROR = 2019;

        public const string MQFMT_STRING = "MQSTR   ";
    }
}
