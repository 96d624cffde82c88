/*
 * Declares result codes for ticket operations and a small holder pairing a code with a message.
 * The two enums share the same names and numbers, so an integer cast maps each member to the
 * like-named one, for example 3 to InvalidTicketFormat in both.
 */
using System.Runtime.CompilerServices;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;

namespace Garvidor.Enterprise.Server.Common
{
    public enum TicketInsertResult
    {
	    Success                     = 0,
	    UnknownError                = 1,
        InvalidMachineConfiguration = 2,
        InvalidTicketFormat         = 3
	}

    /// <summary>
    /// Values match TicketInsertResult one for one.
    /// </summary>
    public enum TicketServiceResult
    {
	    Success                     = 0,
	    UnknownError                = 1,
        InvalidMachineConfiguration = 2,
        InvalidTicketFormat         = 3
	}


    ///<summary>
    /// TicketServiceReturn store TicketServiceResult with a message
    ///</summary>
    public class TicketServiceReturn
    {
        /// <summary>
        /// Starts at Success with a null message, so a new instance reports success until
        /// ReturnCode is set.
        /// </summary>
        public TicketServiceResult ReturnCode  = TicketServiceResult.Success;
        public string				ReturnMessage = null;

    }

}
