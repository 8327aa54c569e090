using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Xml;
using System.Globalization;
using System.Collections.ObjectModel;
using ReviewMyCode.Exception;
using ReviewMyCode.Presenter;

namespace ReviewMyCode.Model
{
    /// <summary>
    /// Review data store class implemented using System.Data.DataSet
    /// Data storage schema used internally is a normalized schema.
    /// Data storage normalization is done by segregating information
    /// in two tables.
    /// </summary>
    public sealed class ReviewLog : IDisposable
    {
        // Table names
        private static string tableNameReview = "Review";               // Table name to hold review data
        /// <summary>
        /// Comments live in their own table, linked by ReviewId, so a review can have any number of
        /// them.
        /// </summary>
        private static string tableNameComment = "Comment";             // Table name to hold review comment data

        // Column names
        private static string nameReviewId = "ReviewId";                // Column name for Review ID
        private static string nameProjectName = "ProjectName";          // Column name for Project name
        private static string nameFileName = "FileName";                // Column name for File name
        private static string nameLineNumber = "LineNumber";            // Column name for Line number of the review item
        private static string nameMethodName = "MethodName";            // Column name for MethodName
        private static string nameSeverity = "Severity";                // Column name for Severity
        private static string nameStatus = "Status";                    // Column name for Review Status
        /// <summary>
        /// The stored column name is spelled this way, so existing log files depend on it.
        /// </summary>
        private static string nameReviwer = "Reviwer";                  // Column name for Reviwer
        private static string nameCreatedOn = "CreatedOn";              // Column name for Review item creation hour and time stamp
        private static string nameReviewComment = "ReviewComment";      // Column name for Review comment

        private static string nameCommentId = "CommentId";              // Column name for Comment ID
        private static string nameCommentAddedBy = "AddedBy";           // Column name for Who added the comment
        private static string nameCommentAddedOn = "AddedOn";           // Column name for Hour and time stamp of comment creation
        private static string nameComment = "Comment";                  // Column name for Comment

        /// <summary>
        /// Represents tables in this DataSet object.
        /// Review table holds review items data.
        /// Comment table holds comment details of Review.
        /// </summary>
        private DataTable dtableReviews;                     // To track review  items

        private DataTable dtableComments;                    // Holds historical information of review log

        /// <summary>
        /// The data set name becomes the root element of the saved XML.
        /// </summary>
        private DataSet dataSet = new DataSet("ReviewLog");  // Data set to hold the 2 tabels

        /// <summary>
        /// Consturctor
        /// </summary>
        public ReviewLog()
        {
            try
            {
                dtableReviews = new DataTable(tableNameReview);
                // The culture affects how the tables compare and sort text, so it follows the
                // user's settings.
                dtableReviews.Locale = CultureInfo.CurrentCulture;
                dataSet.Locale = CultureInfo.CurrentCulture;
                dataSet.Tables.Add(dtableReviews);

                // Create a column to hold the Review Item ID
                DataColumn reviewId = new DataColumn(nameReviewId, typeof(int));
                // IDs run 1, 2, 3 and so on; read-only means only the table itself ever assigns
                // them.
                reviewId.AutoIncrement = true;
                reviewId.AutoIncrementSeed = 1;
                reviewId.AutoIncrementStep = 1;
                reviewId.ReadOnly = true;
                dtableReviews.Columns.Add(reviewId);

                dtableReviews.Columns.Add(nameProjectName);
                dtableReviews.Columns.Add(nameFileName);
                dtableReviews.Columns.Add(nameLineNumber, typeof(int));
                dtableReviews.Columns.Add(nameMethodName);
                dtableReviews.Columns.Add(nameSeverity);
                dtableReviews.Columns.Add(nameStatus);
                dtableReviews.Columns.Add(nameReviwer);
                dtableReviews.Columns.Add(nameCreatedOn);
                dtableReviews.Columns.Add(nameReviewComment);

                // Set the primary key for the tabel
                dtableReviews.PrimaryKey = new DataColumn[] { dtableReviews.Columns[nameReviewId] };

                // Create a table for holding comment items
                DataColumn commentId = new DataColumn(nameCommentId, typeof(int));
                commentId.AutoIncrement = true;
                commentId.AutoIncrementSeed = 1;
                commentId.AutoIncrementStep = 1;
                commentId.ReadOnly = true;
                commentId.Caption = "Id";
                dtableComments = new DataTable(tableNameComment);
                dtableComments.Locale = CultureInfo.CurrentCulture;
                dataSet.Tables.Add(dtableComments);
                dtableComments.Columns.Add(commentId);
                // The foreign key is a plain column with no relation, so deleting a review leaves
                // its comments in place.
                dtableComments.Columns.Add(nameReviewId, typeof(int));
                dtableComments.Columns.Add(nameCommentAddedOn);
                dtableComments.Columns.Add(nameCommentAddedBy);
                dtableComments.Columns.Add(nameComment);

                // Set the primary key for the tabel
                dtableComments.PrimaryKey = new DataColumn[] { dtableComments.Columns[nameCommentId] };
            }
            catch (System.Exception e)
            {
                throw new ReviewMyCodeException(
                    string.Format(CultureInfo.CurrentCulture,
                                   "Failed to initialize review log. {0}",
                                   e.Message),
                    e);
            }
        }

        #region Public methods
        public DataTable ReviewItems                            // Property to hold the review items
        {
            get
            {
                return dtableReviews;
            }
        }

        /// <summary>
        /// Dispose ADO data tables
        /// </summary>
        public void Dispose()
        {
            dtableReviews.Dispose();
            dtableComments.Dispose();
            dataSet.Dispose();
        }

        /// <summary>
        /// Add a new items to the review log
        /// </summary>
        /// <param name="reviewItem">Review item</param>
        public void AddNewItem(IReviewItem reviewItem)
        {
            try
            {
                // Create a new row with the items in the review item object
                DataRow row = dtableReviews.NewRow();
                row[nameProjectName] = reviewItem.ProjectName;
                row[nameFileName] = reviewItem.FileName;
                row[nameLineNumber] = reviewItem.LineNumber;
                row[nameMethodName] = reviewItem.MethodName;
                // Enums are stored as their names, and GetItem reads them back with Enum.Parse.
                row[nameSeverity] = reviewItem.Severity;
                row[nameStatus] = reviewItem.Status;
                row[nameReviwer] = reviewItem.Reviewer;
                // The date is stored as text, and GetItem parses it with the current culture.
                row[nameCreatedOn] = reviewItem.CreatedOn;
                row[nameReviewComment] = reviewItem.ReviewComment;

                // Add the row to table
                dtableReviews.Rows.Add(row);
            }
            catch (System.Exception e)
            {
                throw new ReviewMyCodeException(
                    string.Format(CultureInfo.CurrentCulture,
                                    "Failed to add review item. {0}",
                                    e.Message),
                    e);
            }
        }

        /// <summary>
        /// Update an existing review item.
        /// </summary>
        /// <param name="reviewItem">Review item to be updated</param>
        public void UpdateItem(IReviewItem reviewItem)
        {
            try
            {
                // A string ID works here because the table converts the key to the int column
                // type.
                DataRow row = dtableReviews.Rows.Find(reviewItem.Id);
                if (null != row)
                {
                    row[nameSeverity] = reviewItem.Severity;
                    row[nameStatus] = reviewItem.Status;
                    if (null != reviewItem.CommentLog && reviewItem.CommentLog.Count > 0)
                    {
                        // Only the last comment is written, so calling this twice for the same
                        // list stores the last comment twice.
                        ICommentItem latestComment = reviewItem.CommentLog.ElementAt(reviewItem.CommentLog.Count - 1);
                        DataRow commentRow = dtableComments.NewRow();
                        commentRow[nameReviewId] = reviewItem.Id;
                        commentRow[nameCommentAddedOn] = latestComment.AddedOn;
                        commentRow[nameCommentAddedBy] = latestComment.AddedBy;
                        commentRow[nameComment] = latestComment.Comment;
                        dtableComments.Rows.Add(commentRow);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw new ReviewMyCodeException(
                    string.Format(CultureInfo.CurrentCulture,
                                    "Failed to update review item. ID = {0}. {1}",
                                    reviewItem.Id,
                                    e.Message),
                    e);
            }
        }
        
        /// <summary>
        /// Get a review item matching specified review ID
        /// </summary>
        /// <param name="reviewId">Review item ID</param>
        /// <returns>Matching review item</returns>
        public IReviewItem GetItem(string reviewId)
        {
            IReviewItem item = new ReviewItem();
            try
            {
                DataRow row = dtableReviews.Rows.Find(reviewId);
                if (null != row)
                {
                    item.Id = row[nameReviewId].ToString();
                    item.ProjectName = row[nameProjectName].ToString();
                    item.FileName = row[nameFileName].ToString();
                    // The line number is read back through text, so an empty value makes the parse
                    // throw.
                    item.LineNumber = Int32.Parse(row[nameLineNumber].ToString(), CultureInfo.CurrentCulture);
                    item.MethodName = row[nameMethodName].ToString();
                    item.Severity = (Severity)Enum.Parse(typeof(Severity), row[nameSeverity].ToString());
                    item.Status = (Status)Enum.Parse(typeof(Status), row[nameStatus].ToString());
                    item.Reviewer = row[nameReviwer].ToString();
                    item.CreatedOn = DateTime.Parse(row[nameCreatedOn].ToString(), CultureInfo.CurrentCulture);
                    item.ReviewComment = row[nameReviewComment].ToString();
                    item.CommentLog = new Collection<ICommentItem>();
                    // The ID is parsed once per comment row, and a non-numeric ID throws the
                    // wrapped exception.
                    var comments = dtableComments.AsEnumerable().Where(commentData => commentData.Field<int>(nameReviewId) == Int32.Parse(reviewId, CultureInfo.CurrentCulture));
                    foreach (var commentRow in comments.ToList())
                    {
                        ICommentItem comment = new CommentItem();
                        comment.AddedOn = DateTime.Parse(commentRow[nameCommentAddedOn].ToString(), CultureInfo.CurrentCulture);
                        comment.AddedBy = commentRow[nameCommentAddedBy].ToString();
                        comment.Comment = commentRow[nameComment].ToString();
                        item.CommentLog.Add(comment);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw new ReviewMyCodeException(
                    string.Format(CultureInfo.CurrentCulture,
                                    "Failed to get review record. ID = {0}. {1}",
                                    reviewId,
                                    e.Message),
                    e);
            }
            // When no row matches, this returns an empty item rather than null.
            return item;
        }

        /// <summary>
        /// Save the review log into a file
        /// </summary>
        /// <param name="path">Path to the file</param>
        public void Save(string path)
        {
            // The schema is written too, so a reload restores the column types and the
            // auto-increment keys.
            dataSet.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Open review log from a file
        /// </summary>
        /// <param name="path">Path to the file</param>
        public void Open(string path)
        {
            try
            {
                // Clearing first stops a reload from adding duplicate rows.
                dataSet.Clear();
                FileStream fs = new FileStream(path, FileMode.Open);
                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver keep the reader from fetching or
                // expanding external content.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                settings.CloseInput = true;
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    dataSet.ReadXml(reader);
                }
                // The reader closes the stream when it is disposed, also when reading throws, so
                // this close only repeats it.
                fs.Close();
            }
            catch (System.Exception e)
            {
                throw new ReviewMyCodeException(
                    string.Format(CultureInfo.CurrentCulture,
                                    "Failed to load review log from: {0}. {1}",
                                    path,
                                    e.Message),
                    e);
            }
        }
        #endregion
    }
}
