namespace Garvidor.Common.Services.Authentication.Resources {
    
    /// <summary>
    ///   A strongly-typed resource class for the authentication service's mail texts
    ///   (MessageTemplates.resx).
    /// </summary>
    internal class MessageTemplates {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MessageTemplates() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garvidor.Common.Services.Authentication.Resources.MessageTemplates", typeof(MessageTemplates).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Subject of the password reset mail; {0} is the product short name.
        /// </summary>
        internal static string EmailSubjectYourPwdHasBeenReset {
            get {
                return ResourceManager.GetString("EmailSubjectYourPwdHasBeenReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Body of the password reset mail, with the #...# place holders that GetPasswordResetEmailText fills.
        /// </summary>
        internal static string PasswordResetEmail {
            get {
                return ResourceManager.GetString("PasswordResetEmail", resourceCulture);
            }
        }
    }
}
