using System;
using System.Collections.ObjectModel;

namespace ReviewMyCode.Presenter
{
    /// <summary>
    /// Interface to represents a single review item.
    /// </summary>
    public interface IReviewItem
    {
        string Id                       // Property to hold ID of the review log
        {
            get;
            set;
        }

        string ProjectName              // Property to hold project name associated with a review item
        {
            get;
            set;
        }

        string FileName                 // Property to hold file name associated with a review item
        {
            get;
            set;
        }

        string MethodName               // Property to hold method name associated with a review item
        {
            get;
            set;
        }

        /// <summary>
        /// The line within the file that the review item points to.
        /// </summary>
        int LineNumber                  // Property to hold method locator line number
        {
            get;
            set;
        }

        /// <summary>
        /// Not persisted by the review log.
        /// </summary>
        string Author                   // Property to hold author of the method
        {
            get;
            set;
        }

        Status Status                   // Property to hold review status
        {
            get;
            set;
        }

        Severity Severity               // Property to hold the severity
        {
            get;
            set;
        }

        string ReviewComment            // Property to hold review comment
        {
            get;
            set;
        }

        string Reviewer                 // Property to hold reviewer name
        {
            get;
            set;
        }

        DateTime CreatedOn              // Property to hold reviewed date and time
        {
            get;
            set;
        }

        /// <summary>
        /// May be null for new items; the log keeps it in a separate table keyed by ReviewId.
        /// </summary>
        Collection<ICommentItem> CommentLog      // Property to hold review comments
        {
            get;
            set;
        }
    }
}
