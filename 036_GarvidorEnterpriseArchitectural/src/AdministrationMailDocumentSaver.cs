/*
 * Subclasses MailDocumentSaver without adding members; each constructor passes its single
 * argument, a session id or a persistence object, unchanged to the base constructor.
 */
namespace Garvidor.Enterprise.Architectural {
    using System;
    
    public class AdministrationMailDocumentSaver : Garvidor.Enterprise.Architectural.MailDocumentSaver {
        
        public AdministrationMailDocumentSaver(System.Guid sessionId) : 
                base(sessionId) {
        }
        
        public AdministrationMailDocumentSaver(Garvidor.Enterprise.Database.AEPersistence persistence) : 
                base(persistence) {
        }
    }
}
