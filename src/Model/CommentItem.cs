using System;
using ReviewMyCode.Presenter;

namespace ReviewMyCode.Model
{
    /// <summary>
    /// This class contains fields to hold an review comment.
    /// </summary>
    public sealed class CommentItem : ICommentItem
    {
        #region ICommentItem Members

        /// <summary>
        /// Stored as text in the current culture, like CreatedOn.
        /// </summary>
        public DateTime AddedOn                                 // Property to hold date of creation
        {
            get;
            set;
        }

        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string AddedBy                                   // Property to hold name of the comment author
        {
            get;
            set;
        }

        /// <summary>
        /// Stored verbatim.
        /// </summary>
        public string Comment                                   // Property to hold comment message
        {
            get;
            set;
        }

        #endregion
    }
}
