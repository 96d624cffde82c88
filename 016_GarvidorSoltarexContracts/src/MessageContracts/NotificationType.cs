/*
 * Notification states serialized under a fixed contract name with an empty namespace; None is 0
 * and Closed is 3.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [DataContract(Name = "ValdetiaNotificacion.NotificationType", Namespace = "")]
    public enum NotificationType
    {
        [EnumMember] None,
        [EnumMember] Closed = 3,
    }   
}
