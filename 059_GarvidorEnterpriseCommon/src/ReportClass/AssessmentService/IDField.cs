using System;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    public class IDField
    {
        #region Constructors & Destructors (protected/internal)

        /// <summary>
        /// Initializes a new instance of the <see cref="IDField"/> class.
        /// </summary>
        /// <param name="gByte">The g byte.</param>
        /// <param name="isMicrosoftGuid">if set to <c>true</c> [is microsoft GUID].</param>
        private IDField(byte[] gByte, bool isMicrosoftGuid)
        {
            if (isMicrosoftGuid)
            {
                Value = new Guid(gByte);
                SwapArrayElements(gByte = (byte[])gByte.Clone());
                OracleGUID = new Guid(gByte);
            }
            else
            {
                OracleGUID = new Guid(gByte);
                SwapArrayElements(gByte = (byte[])gByte.Clone());
                Value = new Guid(gByte);
            }
        }

        #endregion

        #region Instance Properties (internal)

        /// <summary>
        /// Gets or sets the oracle GUID.
        /// </summary>
        /// <value>
        /// The oracle GUID.
        /// </value>

        private Guid OracleGUID { get; set; }

        #endregion

        #region Properties (public)

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public Guid Value { get; private set; }

        #endregion

        #region Methods (private)

        /// <summary>
        /// Swaps the array elements.
        /// </summary>
        /// <param name="gByte">The g byte.</param>
        private void SwapArrayElements(byte[] gByte)
        {
            gByte.Swap(0, 3);
            gByte.Swap(1, 2);
            gByte.Swap(4, 5);
            gByte.Swap(6, 7);
        }

        #endregion

        #region Members (public)

        /// <summary>
        /// Returns the oracle byte array.
        /// </summary>
        public byte[] ToOracleByteArray()
        {
            return OracleGUID.ToByteArray();
        }

        /// <summary>
        /// Returns the value as an LDAP string.
        /// </summary>
        public string ToLDAPString()
        {
            return Value.ToString().Replace("-", string.Empty);
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override string ToString()
        {
            return ToLDAPString();
        }

        #endregion

        #region Static Members (public)

        /// <summary>
        /// Creates from oracle byte array.
        /// </summary>
        /// <param name="gByte">The g byte.</param>
        public static IDField CreateFromOracleByteArray(byte[] gByte)
        {
            return new IDField(gByte, false);
        }

        /// <summary>
        /// Creates from microsoft byte array.
        /// </summary>
        /// <param name="gByte">The g byte.</param>
        public static IDField CreateFromMicrosoftByteArray(byte[] gByte)
        {
            return new IDField(gByte, true);
        }

        /// <summary>
        /// Creates from microsoft GUID.
        /// </summary>
        /// <param name="g">The GUID.</param>
        public static IDField CreateFromMicrosoftGuid(Guid g)
        {
            return new IDField(g.ToByteArray(), true);
        }

        /// <summary>
        /// Creates from LDAP GUID string.
        /// </summary>
        /// <param name="id">The id.</param>
        public static IDField CreateFromLDAPGuidString(string id)
        {
            Guid theID = ConvertToGuid(id);
            if (theID.Equals(Guid.Empty))
                return null;

            return CreateFromMicrosoftGuid(theID);
        }

        /// <summary>
        /// Converts to GUID.
        /// </summary>
        /// <param name="s">The s.</param>
        private static Guid ConvertToGuid(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                try
                {
                    return new Guid(s);
                }
                catch
                {
                }
            }
            return Guid.Empty;
        }

        #endregion
    }
}
