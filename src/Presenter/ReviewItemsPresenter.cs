using System;
using System.IO;
using System.Collections.ObjectModel;
using ReviewMyCode.Exception;

namespace ReviewMyCode.Presenter
{
    /// <summary>
    /// Represents presenter class for review items management
    /// </summary>
    public sealed class ReviewItemsPresenter : IDisposable
    {
        // Reviews are logged into "ReviewLog.xml" file. This file
        // is placed under "Reviews" folder which is placed under
        // "Workspace" root. Please note that this path is relative.
        private static string reviewLogDirName = "Reviews";
        /// <summary>
        /// The log path is kept relative so it resolves under whatever solution folder is passed to
        /// the open and save methods.
        /// </summary>
        private static string reviewLogName = "ReviewLog.xml";
        /// <summary>
        /// OpenReviewLog uses this combined path, while SaveReviewLog builds the same path in two
        /// steps so it can create and commit the folder first.
        /// </summary>
        private static string reviewLogRelativePath = Path.Combine(reviewLogDirName, reviewLogName);

        private IReviewItems reviewItems;               // Instace of IReviewItems
        private IReviewItem reviewItem;                 // Instance of IReviewItem
        private ICommentItem commentItem;               // Instance of ICommentItem
        private IReviewMyCodeExceptionHandler reviewMyCodeExceptionHandler;     // Instance of IReviewMyCodeExceptionHandler
        private Model.ReviewLog data;                   // Instance of Data store class holding review items

        // Service provider class instance
        private Service.IScm scm = new Service.Svn();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="reviewItems">IReviewItems instance</param>
        /// <param name="reviewItem">IReviewItem instance</param>
        /// <param name="commentItem">ICommentItem instance</param>
        /// <param name="reviewMyCodeExceptionHandler">IReviewMyCodeExceptionHandler instance</param>
        public ReviewItemsPresenter(
            IReviewItems reviewItems,
            IReviewItem reviewItem,
            ICommentItem commentItem,
            IReviewMyCodeExceptionHandler reviewMyCodeExceptionHandler)
            : this(reviewItems, reviewItem, commentItem, reviewMyCodeExceptionHandler, new Model.ReviewLog())
        {
        }

        /// <summary>
        /// Constructor.
        /// This constructor will be used by unit test project to mock the Review Log data
        /// </summary>
        /// <param name="reviewItems">IReviewItems</param>
        /// <param name="reviewItem">IReviewItem</param>
        /// <param name="commentItem">ICommentItem</param>
        /// <param name="reviewMyCodeExceptionHandler">IReviewMyCodeExceptionHandler</param>
        /// <param name="data">Review Log object</param>
        public ReviewItemsPresenter(
            IReviewItems reviewItems,
            IReviewItem reviewItem,
            ICommentItem commentItem,
            IReviewMyCodeExceptionHandler reviewMyCodeExceptionHandler,
            Model.ReviewLog data)
        {
            // The presenter keeps the view objects and copies values between them and the data
            // store; it never creates them itself.
            this.reviewItems = reviewItems;
            this.reviewItem = reviewItem;
            this.commentItem = commentItem;
            this.reviewMyCodeExceptionHandler = reviewMyCodeExceptionHandler;
            this.data = data;
        }

        #region Public methods

        /// <summary>
        /// Dispose the presenter objects
        /// </summary>
        public void Dispose()
        {
            // Dispose the service provider object
            scm.Dispose();
        }

        /// <summary>
        /// This method will load the Review Items data from the Review
        /// Log object. These items will be shown in the items tab in
        /// the UI control.
        /// </summary>
        public void GetItems()
        {
            try
            {
                // The view is given the live review table, not a copy, so later changes to the
                // table show without reassigning.
                reviewItems.Items = data.ReviewItems;
            }
            catch (ReviewMyCodeException rme)
            {
                reviewMyCodeExceptionHandler.SetException(rme.Message);
            }
        }

        /// <summary>
        /// Add a new review item to the data store. After
        /// adding the item, the Items content will be refreshed.
        /// </summary>
        public void AddNewItem()
        {
            // A fresh item is built so the view object is not stored in the log; Id is left unset
            // because the table assigns it.
            IReviewItem item = new Model.ReviewItem();
            item.ProjectName = reviewItem.ProjectName;
            item.FileName = reviewItem.FileName;
            item.LineNumber = reviewItem.LineNumber;
            item.MethodName = reviewItem.MethodName;
            item.Severity = reviewItem.Severity;
            item.Status = reviewItem.Status;
            item.ReviewComment = reviewItem.ReviewComment;
            item.CreatedOn = reviewItem.CreatedOn;
            item.Reviewer = reviewItem.Reviewer;
            try
            {
                data.AddNewItem(item);
                // Reassigning the table makes the view refresh after the new row is added.
                reviewItems.Items = data.ReviewItems;
            }
            catch (ReviewMyCodeException rme)
            {
                reviewMyCodeExceptionHandler.SetException(rme.Message);
            }
        }

        /// <summary>
        /// Update an existing review item matching specified
        /// review ID.
        /// </summary>
        /// <param name="reviewId">Review item ID</param>
        public void UpdateItem(string reviewId)
        {
            // The data store always returns an item, so this check never fails; an unknown ID
            // gives an empty item whose update finds no row and changes nothing.
            IReviewItem reviewItemToUpdate = data.GetItem(reviewId);
            if (null != reviewItemToUpdate)
            {
                // Every field is copied, but the data store only writes Severity and Status here,
                // so the other fields are never saved by an update.
                reviewItemToUpdate.Author = reviewItem.Author;              // Can not change the author
                reviewItemToUpdate.ProjectName = reviewItem.ProjectName;    // Can not change the project name
                reviewItemToUpdate.FileName = reviewItem.FileName;          // Can not change the file name
                reviewItemToUpdate.LineNumber = reviewItem.LineNumber;      // Can not change the line number
                reviewItemToUpdate.MethodName = reviewItem.MethodName;      // Can not change the method name
                reviewItemToUpdate.Severity = reviewItem.Severity;
                reviewItemToUpdate.Status = reviewItem.Status;
                reviewItemToUpdate.ReviewComment = reviewItem.ReviewComment;// Can not change the review comment
                reviewItemToUpdate.Reviewer = reviewItem.Reviewer;          // Can not change the reviewer name
                reviewItemToUpdate.CreatedOn = reviewItem.CreatedOn;        // Can not change the created on value
                reviewItemToUpdate.CommentLog = null;                       // An edit carries no new comment
                
                try
                {
                    // Only the in-memory table changes here; nothing reaches disk until
                    // SaveReviewLog.
                    data.UpdateItem(reviewItemToUpdate);
                }
                catch (ReviewMyCodeException rme)
                {
                    reviewMyCodeExceptionHandler.SetException(rme.Message);
                }
            }
        }

        /// <summary>
        /// Add comment to a review item.
        /// </summary>
        /// <param name="reviewId">Review item ID to which the comment needs to be added</param>
        public void AddCommentToItem(string reviewId)
        {
            // The comment is copied out of the view object so later edits in the view do not
            // change the stored entry.
            ICommentItem newComment = new Model.CommentItem();
            newComment.AddedBy = commentItem.AddedBy;
            newComment.AddedOn = commentItem.AddedOn;
            newComment.Comment = commentItem.Comment;
            IReviewItem matchingReviewItem = data.GetItem(reviewId);
            if (null != matchingReviewItem)
            {
                try
                {
                    // An item loaded by ID always comes with a comment list, but one supplied from
                    // elsewhere may not, so the list is created on demand.
                    if (null == matchingReviewItem.CommentLog)
                    {
                        matchingReviewItem.CommentLog = new Collection<ICommentItem>();
                    }
                    // The new comment must be last, because UpdateItem stores only the final entry
                    // of the list as a new row.
                    matchingReviewItem.CommentLog.Add(newComment);
                    data.UpdateItem(matchingReviewItem);
                }
                catch (ReviewMyCodeException rme)
                {
                    reviewMyCodeExceptionHandler.SetException(rme.Message);
                }
            }
        }

        /// <summary>
        /// Get the review item matching specified review item.
        /// </summary>
        /// <param name="reviewId">Review item ID</param>
        /// <returns>Matching IReviewItem object, NULL if not found</returns>
        public IReviewItem GetItem(string reviewId)
        {
            // The ID must parse as an integer, or the comment lookup throws and the error goes to
            // the handler instead of back to the caller.
            IReviewItem item = null;
            try
            {
                item = data.GetItem(reviewId);
                if (null != item)
                {
                    // The view object receives a copy of every field, including the comment list,
                    // for display.
                    reviewItem.Id = item.Id;
                    reviewItem.Author = item.Author;
                    reviewItem.ProjectName = item.ProjectName;
                    reviewItem.FileName = item.FileName;
                    reviewItem.LineNumber = item.LineNumber;
                    reviewItem.MethodName = item.MethodName;
                    reviewItem.Severity = item.Severity;
                    reviewItem.Status = item.Status;
                    reviewItem.Reviewer = item.Reviewer;
                    reviewItem.ReviewComment = item.ReviewComment;
                    reviewItem.CreatedOn = item.CreatedOn;
                    reviewItem.CommentLog = item.CommentLog;
                }
            }
            catch (ReviewMyCodeException rme)
            {
                reviewMyCodeExceptionHandler.SetException(rme.Message);
            }
            return item;
        }

        /// <summary>
        /// Update the review log data store, save it to a file
        /// and check it in.
        /// </summary>
        /// <param name="solutionPath">Solution root folder path</param>
        public void SaveReviewLog(string solutionPath)
        {
            try
            {
                // The folder is created and versioned before the file, because a file cannot be
                // added under an unversioned folder.
                string reviewLogDirectory = Path.Combine(solutionPath, reviewLogDirName);
                if(!Directory.Exists(reviewLogDirectory))
                {
                    Directory.CreateDirectory(reviewLogDirectory);
                }
                string reviewLogPath = Path.Combine(reviewLogDirectory, reviewLogName);
                data.Save(reviewLogPath);
                // Committing the folder adds it on first use; later saves find it already
                // versioned and commit whatever changed under it.
                scm.Commit(reviewLogDirectory,
                    "ReviewMyCode: Adding initial review log.");
                // This second commit picks up the file when the folder commit did not include it,
                // for example just after the folder was first added.
                scm.Commit(reviewLogPath,
                    "ReviewMyCode: Updating review log.");
            }
            catch (ReviewMyCodeException rme)
            {
                reviewMyCodeExceptionHandler.SetException(rme.Message);
            }
        }

        /// <summary>
        /// Download the review log from the repository if available,
        /// else initialize empty.
        /// </summary>
        /// <param name="solutionPath">Solution root folder path</param>
        public void OpenReviewLog(string solutionPath)
        {
            // Update runs before Open so the newest committed log is read; if the file is missing,
            // Open throws and the caller receives the exception.
            string reviewLogPath = Path.Combine(solutionPath, reviewLogRelativePath);
            // This call has no catch in this method, so update and load failures reach the caller
            // instead of the exception handler.
            scm.Update(reviewLogPath);
            data.Open(reviewLogPath);
            GetItems();
        }

        /// <summary>
        /// Get the repository URL from the working copy folder.
        /// </summary>
        /// <param name="solutionPath">Working copy directory path</param>
        /// <returns>Repository URL</returns>
        public Uri GetUriFromWorkingCopy(string solutionPath)
        {
            return scm.GetUriFromWorkingCopy(solutionPath);
        }
    }
    #endregion
}
