/*
 * Runs the presenter against a real svn working copy and checks which failures it throws and which
 * it reports. The class is its own exception handler: SetException collects each reported message
 * in errors, and the tests compare that list at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ReviewMyCode.Exception;
using ReviewMyCode.Model;
using ReviewMyCode.Presenter;
using Xunit;

namespace ReviewMyCode.Tests
{
    /// <summary>
    /// The presenter keeps the review log in the solution's svn working copy.
    /// </summary>
    public class SvnTests : IReviewMyCodeExceptionHandler
    {
        private List<string> errors = new List<string>();

        public void SetException(string message)
        {
            this.errors.Add(message);
        }

        /// <summary>
        /// Every presenter here reports to this test's errors list, whatever items object it is
        /// given.
        /// </summary>
        private ReviewItemsPresenter Presenter(ReviewItems items)
        {
            return new ReviewItemsPresenter(items, Workspace.Item("Add", Severity.High, Status.New, "Ann"), new CommentItem(), this);
        }

        [Fact]
        public void SavedLogReachesASecondCheckout()
        {
            using (Workspace workspace = new Workspace())
            {
                ReviewItems items = new ReviewItems();
                using (ReviewItemsPresenter presenter = this.Presenter(items))
                {
                    presenter.AddNewItem();
                    // The second save finds the log already under version control; errors staying
                    // empty below means that case is not reported as a failure.
                    presenter.SaveReviewLog(workspace.Solution);
                    presenter.AddNewItem();
                    presenter.SaveReviewLog(workspace.Solution);
                    // The solution folder is the working copy of the repository's Demo folder.
                    Assert.Equal(new Uri(workspace.Url + "/Demo"), presenter.GetUriFromWorkingCopy(workspace.Solution));
                }

                Assert.Empty(this.errors);
                ReviewItems other = new ReviewItems();
                using (ReviewItemsPresenter presenter = this.Presenter(other))
                {
                    // A second, separate checkout sees both items only if both saves reached the
                    // repository.
                    presenter.OpenReviewLog(Path.Combine(workspace.Checkout("other"), "Demo"));
                }

                Assert.Equal(2, other.Items.Rows.Count);
            }
        }

        [Fact]
        public void AFolderOutsideSvnFailsToOpenAndToSave()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (ReviewItemsPresenter presenter = this.Presenter(new ReviewItems()))
            {
                Assert.Throws<ReviewMyCodeException>(() => presenter.OpenReviewLog(folder));
                // Save does not throw here; its failure goes to SetException, unlike the failure
                // of Open above.
                presenter.SaveReviewLog(folder);
                Assert.Null(presenter.GetUriFromWorkingCopy(folder));
            }

            // The commit failure is the only message: Open failed by exception, and the URL lookup
            // returns null because SvnClient turns its SvnException into null.
            Assert.Equal(new[] { "SVN commit operation failed." }, this.errors);
            Directory.Delete(folder, true);
        }
    }
}
