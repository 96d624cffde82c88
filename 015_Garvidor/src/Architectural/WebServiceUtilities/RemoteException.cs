using System;

namespace Garvidor.Architectural.WebServiceUtilities {
    /// <summary>
    /// A remote exception is an exception that is thrown by the 
    /// server and deserialized by the client when it has no access 
    /// to the original exception type.
    /// 
    /// The resulting excpetion can be used as if it was the original exception.
    /// However a subexception cannot be handled until the level where 
    /// it is known what the original type was.
    /// 
    /// This kind of works as target in a try-catch block.
    /// 
    /// The remote Exception may not be thrown directly in Java or in Microsoft C#.
    /// Hence this implementation is made.
    /// </summary>
    public class RemoteException : Exception {
        private readonly string m_description = "";
        private readonly string m_originalType;
        public RemoteException(string message, string originalType, string description) : base(message) {
            m_description = description;
            m_originalType = originalType;
        }

        public string Description {
            get {
                return m_description;
            }
        }

        public string OriginalType {
            get {
                return m_originalType;
            }
        }
    }
}
