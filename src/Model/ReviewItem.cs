using System;
using System.Collections.ObjectModel;
using ReviewMyCode.Presenter;

namespace ReviewMyCode.Model
{
    /// <summary>
    /// ReviewItem class holds the properties associated
    /// with a review item.
    /// </summary>
    public sealed class ReviewItem : IReviewItem
    {
        #region IReviewItem Members
        /// <summary>
        /// Holds the table's integer key as text; it stays unset until the item is read back from
        /// the log.
        /// </summary>
        public string Id                                        // Property to hold ID of the review
        {
            get;
            set;
        }

        public string ProjectName                               // Property to hold project name
        {
            get;
            set;
        }

        public string FileName                                  // Property to hold source file name
        {
            get;
            set;
        }

        public string MethodName                                // Property to hold method name
        {
            get;
            set;
        }

        public int LineNumber                                   // Property to hold line number of method
        {
            get;
            set;
        }

        /// <summary>
        /// Author has no column in the log, so it is lost when the log is saved.
        /// </summary>
        public string Author                                    // Property to hold author name
        {
            get;
            set;
        }

        /// <summary>
        /// Stored in the log as the enum name and parsed back by name.
        /// </summary>
        public Status Status                                    // Property to hold review status
        {
            get;
            set;
        }

        public Severity Severity                                // Property to hold review severity
        {
            get;
            set;
        }

        public string ReviewComment                             // Property to hold review comment
        {
            get;
            set;
        }

        public string Reviewer                                  // Property to hold reviewer name
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as text in the current culture, so the log must be read under the same culture it
        /// was written in.
        /// </summary>
        public DateTime CreatedOn                               // Property to hold date and time of review creation
        {
            get;
            set;
        }

        /// <summary>
        /// Filled when an item is read back from the log; UpdateItem stores only the last entry.
        /// </summary>
        public Collection<ICommentItem> CommentLog              // Property to hold comments log
        {
            get;
            set;
        }
        #endregion
    }
}
