/*
 * A named application group with a read-only Guid identifier.
 */
using System;


namespace Garvidor.Common.Services.Authentication
{
    public interface IAppGroup
    {
        Guid OBID { get; }
        string GroupName { get; set; }
    }

}
