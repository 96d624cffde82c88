/*
 * Wraps a single binding element under a GalvoVanBasicHttpBinding root, the shape expected in a
 * push configuration's WSBinding XML.
 */
using System.Xml.Serialization;
using System;
using System.Xml;

namespace PelveVo.Model
{
    [Serializable]
    [XmlRoot("GalvoVanBasicHttpBinding")]
    public class GalvoVanBasicHttpBinding
    {
        public GalvoVanBasicHttpBinding()
        {
        }

        [XmlElement("binding")]
        public GalvoVanBasicBinding Binding { get; set; }
    }
}
