using System;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    /// <summary>
    /// Keeps information about an update and the decision that has been made about it
    /// </summary>
    public class MaintItem
    {
        #region member variables

        /// <summary>
        /// The ID of the update
        /// </summary>
        private Guid obid;

        /// <summary>
        /// the decision that has been made about this item
        /// </summary>
        private MaintItemDecision decision;

        /// <summary>
        /// the date until which this message will be downloaded
        /// </summary>
        private DateTime dateExpiry;

        /// <summary>
        /// the extra details on a message
        /// </summary>
        private string details;

        #endregion

        public MaintItem(Guid OBID, MaintItemDecision Decision, DateTime DateExpiry)
        {
            this.obid = OBID;
            this.decision = Decision;
            this.dateExpiry = DateExpiry;
        }

        public Guid OBID
        {
            get
            {
                return obid;
            }
            set
            {
                obid = value;
            }
        }

        public MaintItemDecision Decision
        {
            get
            {
                return decision;
            }
            set
            {
                decision = value;
            }
        }

        public DateTime DateExpiry
        {
            get
            {
                return dateExpiry;
            }
            set
            {
                dateExpiry = value;
            }
        }


        public string Details
        {
            get
            {
                return details;
            }
            set
            {
                details = value;
            }
        }
        /// <summary>
        /// Create a maint item from a string. This is quite specific to a CSV file and will
        /// need to change is the underlying store of data changes
        /// </summary>
        /// <param name="line">the line of text from the stream file</param>
        /// <returns>the object created from the passed string</returns>
        public static MaintItem FromString(string line)
        {
            string [] tokens = line.Split(',');
            MaintItem item = null;

            if (tokens.Length >= 3)
            {
                item = new MaintItem(new Guid(tokens[0]), (MaintItemDecision)Enum.Parse(typeof(MaintItemDecision), tokens[1], true), DateTime.ParseExact(tokens[2], "s", null));
            }
            if (tokens.Length >= 4)
            {
                if (item != null) item.Details = Garvidor.Common.Compression.UncompressString(Convert.FromBase64String(tokens[3]));
            }

            return item;
        }

        public override string ToString()
        {
            if (null == Details) Details = string.Empty;

            string encodedXML = Convert.ToBase64String(Garvidor.Common.Compression.CompressString(Details));
            return string.Format("{0},{1},{2},{3}", OBID, Decision, DateExpiry.ToString("s"), encodedXML);
        }
    }
}
