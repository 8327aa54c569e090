/*
 * Checks that ReviewLog keeps items, edits and comments through a saved file, and that bad input
 * fails with ReviewMyCodeException. The first test saves with one log and reopens with a fresh
 * one, so nothing can come from memory.
 */
using System;
using System.IO;
using System.Linq;
using ReviewMyCode.Exception;
using ReviewMyCode.Model;
using ReviewMyCode.Presenter;
using Xunit;

namespace ReviewMyCode.Tests
{
    /// <summary>
    /// The review log keeps its items and comments across Save and Open.
    /// </summary>
    public class ReviewLogTests
    {
        [Fact]
        public void ItemsChangesAndCommentsSurviveSaveAndOpen()
        {
            string path = Path.GetTempFileName();
            using (ReviewLog log = new ReviewLog())
            {
                log.AddNewItem(Workspace.Item("Add", Severity.Low, Status.New, "Ann"));
                log.AddNewItem(Workspace.Item("Twice", Severity.High, Status.New, "Bob"));
                // Ids are given in order of addition, so the second item added is "2".
                IReviewItem edited = log.GetItem("2");
                edited.Severity = Severity.Critical;
                edited.Status = Status.Resolved;
                edited.CommentLog.Add(new CommentItem { AddedBy = "Ann", AddedOn = DateTime.Now, Comment = "Done" });
                // The edits go back through UpdateItem before Save, so the test does not depend on
                // whether GetItem hands out the stored item itself.
                log.UpdateItem(edited);
                log.Save(path);
            }

            using (ReviewLog log = new ReviewLog())
            {
                log.Open(path);
                IReviewItem item = log.GetItem("2");
                Assert.Equal(2, log.ReviewItems.Rows.Count);
                Assert.Equal("Twice", item.MethodName);
                Assert.Equal(Severity.Critical, item.Severity);
                Assert.Equal(Status.Resolved, item.Status);
                Assert.Equal("Ann: Done", string.Join(", ", item.CommentLog.Select(comment => comment.AddedBy + ": " + comment.Comment)));
                // Item 1 got no comment, so comments must stay with the item they were added to.
                Assert.Empty(log.GetItem("1").CommentLog);

                // After Open the next new item gets "3", so numbering continues after the loaded
                // ids rather than starting again at 1.
                log.AddNewItem(Workspace.Item("Sub", Severity.Low, Status.New, "Ann"));
                Assert.Equal("Sub", log.GetItem("3").MethodName);
            }

            File.Delete(path);
        }

        [Fact]
        public void NonNumericIdAndMissingFileThrowReviewMyCodeException()
        {
            using (ReviewLog log = new ReviewLog())
            {
                log.AddNewItem(Workspace.Item("Add", Severity.Low, Status.New, "Ann"));
                Assert.Throws<ReviewMyCodeException>(() => log.GetItem("one"));
                // The Guid folder is never created, so the file is missing.
                Assert.Throws<ReviewMyCodeException>(() => log.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "ReviewLog.xml")));
            }
        }
    }
}
