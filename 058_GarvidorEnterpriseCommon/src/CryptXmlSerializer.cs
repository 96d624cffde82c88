/*
 * Wraps XmlSerializer so that objects are written as encrypted XML text and read back from either
 * encrypted or plain XML. Serializing first produces ordinary XML in a memory buffer, turns it
 * into a string, encrypts that string with the key given at construction and writes the result.
 * Deserializing decrypts and then parses; on any failure it parses the original input as
 * unencrypted XML. BaseSecurityInfo uses it with the user name as the key. These methods hide
 * rather than override the base ones, so a caller holding the object as a plain XmlSerializer gets
 * the unencrypted base behaviour.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Class that Encrypts and Decrypts the serialization
    /// </summary>
    public class CryptXmlSerializer : XmlSerializer
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CryptXmlSerializer"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="encryptionKey">The encryption key.</param>
        public CryptXmlSerializer(Type type, string encryptionKey)
            : base(type)
        {
            // The type is kept for the plain-XML fallback, which builds a fresh XmlSerializer for
            // it.
            this.m_type = type;
            this.m_encryptionKey = encryptionKey;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Serializes the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="serializableObject">The serializable object.</param>
        public void Serialize(Stream stream, Object serializableObject)
        {
            using(MemoryStream mem = new MemoryStream())
            {
                // The base writes unencrypted XML into the private buffer first, and only the
                // encrypted form reaches the caller's stream.
                base.Serialize(mem, serializableObject);

                mem.Seek(0, SeekOrigin.Begin);
                byte[] reader = new byte[mem.Length];
                int buffered=0;
                // Reads are repeated until the array holds the buffer's full length, so the
                // decoded text covers the whole XML document.
                while(buffered < reader.Length)
                {
                    buffered += mem.Read(reader, buffered, reader.Length);
                }

                string text = UTF8Encoding.UTF8.GetString(reader);
                string encryptedText = Garvidor.Common.Encryption.EncryptString(text, this.m_encryptionKey);
                // The caller's stream receives the UTF-8 bytes of the encrypted text. It is
                // neither rewound nor closed here.
                stream.Write(UTF8Encoding.UTF8.GetBytes(encryptedText), 0, encryptedText.Length);                
                mem.Close();
            }
        }

        /// <summary>
        /// Serializes the specified text writer.
        /// </summary>
        /// <param name="textWriter">The text writer.</param>
        /// <param name="serializableObject">The serializable object.</param>
        public void Serialize(TextWriter textWriter, Object serializableObject)
        {
			using(MemoryStream mem = new MemoryStream())
			{
				base.Serialize(mem, serializableObject);
                        
				mem.Seek(0, SeekOrigin.Begin);
                // GetBuffer can return an array longer than the data written, so only mem.Length
                // bytes are decoded.
                string text = UTF8Encoding.UTF8.GetString(mem.GetBuffer(), 0, (int)mem.Length);
				string encryptedText = Garvidor.Common.Encryption.EncryptString(text, this.m_encryptionKey);
				textWriter.Write(UTF8Encoding.UTF8.GetChars(UTF8Encoding.UTF8.GetBytes(encryptedText)),0, encryptedText.Length);                
				mem.Close();
			}
        }

        /// <summary>
        /// Deserializes the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public object Deserialize(Stream stream)
        {
            object obj = null;
            try
            {
                // The whole stream is read in one call sized by Length, so the stream must support
                // Length. It must also support seeking for the fallback to work.
                byte[] tmp = new byte[stream.Length];
                stream.Read(tmp, 0, (int)stream.Length);
                string text = Garvidor.Common.Encryption.DecryptString(UTF8Encoding.UTF8.GetString(tmp), this.m_encryptionKey);
                using(MemoryStream mem = new MemoryStream(UTF8Encoding.UTF8.GetBytes(text)))
                {
                    obj = base.Deserialize(mem);
                    mem.Close();
                }
            }
            catch
            {
                //Retrieve old decrypted information
                stream.Seek(0, SeekOrigin.Begin);
                // Any failure in decrypting or parsing lands here. The stream is rewound and read
                // as ordinary XML, so unencrypted input is still accepted. A failure in this
                // fallback propagates to the caller.
                XmlSerializer xml = new XmlSerializer(m_type);
                obj = xml.Deserialize(stream);
            }

            return obj;
        }

        /// <summary>
        /// Deserializes the specified tr.
        /// </summary>
        /// <param name="tr">The tr.</param>
        /// <returns></returns>
        public object Deserialize(TextReader tr)
        {
            object obj = null;

            // The text is read once up front because a TextReader cannot be rewound. The same
            // string feeds both the decrypt attempt and the plain-XML fallback.
            string text = tr.ReadToEnd();
            
            try
            {
                string decryptedText = Garvidor.Common.Encryption.DecryptString(text, this.m_encryptionKey);
                using(MemoryStream mem = new MemoryStream(UTF8Encoding.UTF8.GetBytes(decryptedText)))
                {
                    obj = base.Deserialize(mem);
                    mem.Close();
                }
            }
            catch(Exception)
            {
                //Retrieve non decrypted
                using(MemoryStream mem = new MemoryStream(UTF8Encoding.UTF8.GetBytes(text)))
                {
                    XmlSerializer xml = new XmlSerializer(m_type);
                    obj = xml.Deserialize(mem);
                    mem.Close();
                }
            }
            return obj;
        }
        #endregion

        #region Private Members
        private Type m_type;
        string m_encryptionKey = string.Empty;

        #endregion
    }
}
