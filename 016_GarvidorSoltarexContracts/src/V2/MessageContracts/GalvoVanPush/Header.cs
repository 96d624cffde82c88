/*
 * Two-string header holding a user name and password, sent under the names User and Password that
 * the DataMember attributes fix.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "Header")]
    public class Header
    {
        [DataMember(Name = "User")]
        public string User { get; set; }
        [DataMember(Name = "Password")]
        public string Password { get; set; }
    }
}
