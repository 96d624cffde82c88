/*
 * Holds a user name and password parsed from a push configuration's ClientCredentials XML; the
 * helper copies both into WCF ClientCredentials.
 */
using System.Xml.Serialization;
using System;
using System.Security.Cryptography;

namespace PelveVo.Model
{
    [Serializable]
    [XmlRoot("ZendarexClientCredentials")]
    public class ZendarexClientCredentials
    {
        [XmlElement("userName")]
        public string UserName { get; set; }

        [XmlElement("password")]
        public string Password { get; set; }
    }
}
