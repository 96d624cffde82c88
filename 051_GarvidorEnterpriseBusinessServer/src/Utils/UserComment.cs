/*
 * Holds one observation row, a guide number and its merged text, and orders rows by guide number,
 * compared ordinally, then by text, so sorting a list places identical rows next to each other.
 */
using System;

namespace Garvidor.Enterprise.Business.ServerReports.Utils
{
    /// <summary>
    /// Utils UserComment
    /// </summary>
    public class UserComment : System.IComparable, System.IComparable<UserComment>
    {
        public string commentGuideNumber = string.Empty;
        public string commentDescriptionLine = string.Empty;

        public UserComment(string commentGuideNum, string commentDescLine)
        {
            commentGuideNumber = commentGuideNum;
            commentDescriptionLine = commentDescLine;
        }

        int System.IComparable.CompareTo(object obj)
        {
            UserComment uComment = obj as UserComment;

            // Any object that isn't a UserComment, null included, sorts before this one.
            if (uComment == null)
                return -1; 

            return CompareTo(uComment);

        }

        public int CompareTo(UserComment item)
        {
            // A null item sorts after this one; equal guide numbers fall through to a
            // culture-aware comparison of the text.
            if (item == null)
            {
                return 1;
            }
            else if (commentGuideNumber != item.commentGuideNumber)
            {
                return string.Compare(commentGuideNumber, item.commentGuideNumber, StringComparison.Ordinal); 
            }
            else if (commentGuideNumber == item.commentGuideNumber)
            {
                return commentDescriptionLine.CompareTo(item.commentDescriptionLine); 
            }
            else
            {
                return 1;
            }
        }
    }
}
