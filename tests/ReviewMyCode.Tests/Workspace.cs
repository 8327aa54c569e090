/*
 * Builds a throwaway Subversion repository and working copy for tests, then commits a small demo
 * solution to it. The constructor makes a unique temp root, creates the repository, checks it out
 * into "wc", writes the solution files and commits them. Checkout and CommitLog depend on the Url
 * and Solution values set there. Run quotes each argument and fails the test when a command exits
 * nonzero. Dispose removes the whole root, and the assembly attribute makes tests run one at a
 * time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ReviewMyCode.Model;
using ReviewMyCode.Presenter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReviewMyCode.Tests
{
    /// <summary>
    /// A temp svn repository made with svnadmin, a checkout of it holding the Demo solution, and
    /// the stand-in host started on that solution with the add-in registered.
    /// </summary>
    public sealed class Workspace : IDisposable
    {
        public const string Source = "namespace Demo\n{\n    public class Calc\n    {\n        public int Add(int a, int b)\n        {\n            return a + b;\n        }\n    }\n}\n";

        public Workspace()
        {
            this.Root = Path.Combine(Path.GetTempPath(), "rmc-" + Guid.NewGuid().ToString("N"));
            // Turning the repository path into a Uri gives a file URL that svn checkout accepts.
            this.Url = new Uri(Path.Combine(this.Root, "repo")).AbsoluteUri;
            Directory.CreateDirectory(this.Root);
            Run("svnadmin", "create", Path.Combine(this.Root, "repo"));
            // The solution lives at Root/wc/Demo, so the svn add below puts the new Demo folder
            // under version control.
            this.Solution = Path.Combine(this.Checkout("wc"), "Demo");
            Directory.CreateDirectory(this.Solution);
            File.WriteAllText(Path.Combine(this.Solution, "Demo.sln"), "Microsoft Visual Studio Solution File, Format Version 10.00\n");
            File.WriteAllText(Path.Combine(this.Solution, "Demo.csproj"), "<Project />\n");
            File.WriteAllText(Path.Combine(this.Solution, "Calc.cs"), Source);
            Run("svn", "add", this.Solution);
            Run("svn", "commit", "-m", "Demo", this.Solution);
        }

        public string Root { get; private set; }

        public string Url { get; private set; }

        public string Solution { get; private set; }

        public static string Run(string program, params string[] args)
        {
            // Each argument is wrapped in double quotes so a temp path containing spaces stays a
            // single argument.
            ProcessStartInfo start = new ProcessStartInfo(program, string.Join(" ", args.Select(arg => "\"" + arg + "\"")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // The failure message carries the command line and its standard error text.
                Assert.True(process.ExitCode == 0, program + " " + string.Join(" ", args) + ": " + error);
                return output;
            }
        }

        public string Checkout(string name)
        {
            string path = Path.Combine(this.Root, name);
            // Each call makes another independent working copy of the same repository under Root.
            Run("svn", "checkout", this.Url, path);
            return path;
        }

        /// <summary>
        /// Commits a log of three items: Add (High, New, Ann, one comment), Twice (Low, Resolved,
        /// Bob) and Old (Critical, Closed, Ann).
        /// </summary>
        public void CommitLog()
        {
            using (ReviewLog log = new ReviewLog())
            {
                log.AddNewItem(Item("Add", Severity.High, Status.New, "Ann"));
                log.AddNewItem(Item("Twice", Severity.Low, Status.Resolved, "Bob"));
                log.AddNewItem(Item("Old", Severity.Critical, Status.Closed, "Ann"));
                // The item with id "1" is expected to be Add, the first item added.
                IReviewItem first = log.GetItem("1");
                first.CommentLog.Add(new CommentItem { AddedBy = "Bob", AddedOn = DateTime.Now, Comment = "Agreed" });
                // The new comment is written back into the log through UpdateItem before the log
                // is saved.
                log.UpdateItem(first);
                Directory.CreateDirectory(Path.Combine(this.Solution, "Reviews"));
                log.Save(Path.Combine(this.Solution, "Reviews", "ReviewLog.xml"));
            }

            // Only the Reviews folder is new. Committing Solution then includes it along with the
            // saved log.
            Run("svn", "add", Path.Combine(this.Solution, "Reviews"));
            Run("svn", "commit", "-m", "log", this.Solution);
        }

        public static ReviewItem Item(string method, Severity severity, Status status, string reviewer)
        {
            return new ReviewItem
            {
                ProjectName = "Demo", FileName = "Calc.cs", LineNumber = 5, MethodName = method,
                Severity = severity, Status = status, Reviewer = reviewer, CreatedOn = DateTime.Now, ReviewComment = "Check " + method,
            };
        }

        public void Dispose()
        {
            // A recursive delete removes the repository and every checkout under Root.
            Directory.Delete(this.Root, true);
        }
    }
}
