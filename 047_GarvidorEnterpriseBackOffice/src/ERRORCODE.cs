/*
 * Defines the numeric return codes as an int-backed enum built on a base of 0x1000, with BOI_OK as
 * 0 and every failure code above the base. The failure codes fall into four blocks by offset from
 * the base: 0x0001 to 0x0008 for logon, service, configuration, acknowledgement-sequence, queue
 * and message-type faults, and then 0x0100, 0x0200 and 0x0300 blocks of three codes each. Each
 * block follows the same pattern of already-exists or does-not-exist, invalid data, and
 * mail-sending error. A new code in a block takes the next free offset, for example
 * BOI_ERRORCODE_BASE + 0x0009 in the first block.
 */
namespace Garvidor.Enterprise.BackOffice
{
    ///	<summary>
    ///	These are the return codes used by LorbeRex
    ///	</summary>
	public enum ERRORCODE
	{
        ///	<summary>4096</summary>
		BOI_ERRORCODE_BASE                                          = 0x1000,
        ///	<summary>0</summary>
		BOI_OK                                                      = 0x0000,
        ///<summary>0x1001</summary>
		BOI_LOGON_REJECTED                                          = BOI_ERRORCODE_BASE + 0x0001,
		/// <summary>
		/// This name is an alias with the same value as BOI_LOGON_REJECTED (0x1001), so the two
		/// compare equal. Converting 0x1001 back to text may give either name, because .NET does
		/// not say which of two enum names sharing a value ToString returns.
		/// </summary>
		BOI_USER_LOGON_REJECTED                                     = BOI_LOGON_REJECTED,
		///<summary>0x1002</summary>
        BOI_SERVICE_UNAVAILABLE                                     = BOI_ERRORCODE_BASE + 0x0002,
        ///<summary>0x1003</summary>
        BOI_NOT_CONFIGURED                                          = BOI_ERRORCODE_BASE + 0x0003,
        ///<summary>0x1004</summary>
        BOI_ACK_SEQUENCE_ERROR                                      = BOI_ERRORCODE_BASE + 0x0004,
        ///<summary>0x1005</summary>
        BOI_QUEUE_EMPTY                                             = BOI_ERRORCODE_BASE + 0x0005,
        ///<summary>0x1006</summary>
        BOI_MESSAGETYPE_UNKNOWN                                     = BOI_ERRORCODE_BASE + 0x0006,
        ///<summary>0x1007</summary>
        BOI_MESSAGEQUEUE_UNAVAILABLE                                = BOI_ERRORCODE_BASE + 0x0007,
        ///<summary>0x1008</summary>
        BOI_MESSAGETYPE_INVALID                                     = BOI_ERRORCODE_BASE + 0x0008,

        ///<summary>0x1100</summary>
        BOI_IM_ALREADYEXISTS                                        = BOI_ERRORCODE_BASE + 0x0100,
        ///<summary>0x1101</summary>
        BOI_IM_INVALID_DATA                                         = BOI_ERRORCODE_BASE + 0x0101,
        ///<summary>0x1102</summary>
        BOI_IM_ERROR_SENDING_MAIL                                   = BOI_ERRORCODE_BASE + 0x0102,

        ///<summary>0x1200</summary>
        BOI_IAM_DOESNOTEXIST                                        = BOI_ERRORCODE_BASE + 0x0200,
        ///<summary>0x1201</summary>
        BOI_IAM_INVALID_DATA                                        = BOI_ERRORCODE_BASE + 0x0201,
        ///<summary>0x1202</summary>
        BOI_IAM_ERROR_SENDING_MAIL                                  = BOI_ERRORCODE_BASE + 0x0202,

        ///<summary>0x1300</summary>
        BOI_AM_ALREADYEXISTS                                        = BOI_ERRORCODE_BASE + 0x0300,
        ///<summary>0x1301</summary>
        BOI_AM_INVALID_DATA                                         = BOI_ERRORCODE_BASE + 0x0301,
        ///<summary>0x1302</summary>
        BOI_AM_ERROR_SENDING_MAIL                                   = BOI_ERRORCODE_BASE + 0x0302
	}
}
