// Stand-in for the SharpSvn binding, which ships only as Windows native builds. It offers the
// members that ReviewMyCode calls and does their work by running Debian's svn client
// non-interactively.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SharpSvn
{
    /// <summary>
    /// Error codes of svn; a failing command carries the number of its first E or W code.
    /// </summary>
    public enum SvnErrorCode
    {
        /// <summary>
        /// The path is already under version control.
        /// </summary>
        SVN_ERR_ENTRY_EXISTS = 150002
    }

    /// <summary>
    /// Arguments of a commit.
    /// </summary>
    public class SvnCommitArgs
    {
        /// <summary>
        /// Gets or sets the log message of the commit.
        /// </summary>
        public string LogMessage
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Thrown when an svn command fails.
    /// </summary>
    [Serializable]
    public class SvnException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">What svn printed on its error stream</param>
        /// <param name="svnErrorCode">The first E or W code that svn printed</param>
        public SvnException(string message, SvnErrorCode svnErrorCode) : base(message)
        {
            this.SvnErrorCode = svnErrorCode;
        }

        /// <summary>
        /// Gets the first E or W code that svn printed, 0 when it printed none.
        /// </summary>
        public SvnErrorCode SvnErrorCode
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Runs svn for the working copy operations of ReviewMyCode.
    /// </summary>
    public class SvnClient : IDisposable
    {
        /// <summary>
        /// Schedules a file or folder for addition; a folder is added with everything under it.
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        /// <returns>true when svn added it</returns>
        public bool Add(string path)
        {
            this.Run("add", path);
            return true;
        }

        /// <summary>
        /// Commits the changes under a path.
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        /// <param name="args">Commit arguments holding the log message</param>
        /// <returns>true when the commit succeeded</returns>
        public bool Commit(string path, SvnCommitArgs args)
        {
            this.Run("commit", "-m", args.LogMessage ?? string.Empty, path);
            return true;
        }

        /// <summary>
        /// Updates a path of a working copy to the newest revision.
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        /// <returns>true when the update succeeded</returns>
        public bool Update(string path)
        {
            this.Run("update", path);
            return true;
        }

        /// <summary>
        /// Gets the repository URL of a working copy path.
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        /// <returns>The URL, or null where the path is not in a working copy</returns>
        public Uri GetUriFromWorkingCopy(string path)
        {
            try
            {
                return new Uri(this.Run("info", "--show-item", "url", path).Trim());
            }
            catch (SvnException)
            {
                return null;
            }
        }

        /// <summary>
        /// Nothing is held between commands.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Runs svn with the arguments given and returns what it printed; a non-zero exit throws
        /// SvnException with svn's first E or W code.
        /// </summary>
        private string Run(params string[] arguments)
        {
            StringBuilder commandLine = new StringBuilder("--non-interactive");
            foreach (string argument in arguments)
            {
                commandLine.Append(" \"").Append(argument.Replace("\"", "\\\"")).Append('"');
            }

            ProcessStartInfo startInfo = new ProcessStartInfo("svn", commandLine.ToString());
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            using (Process process = Process.Start(startInfo))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    Match code = Regex.Match(error.Result, @"\b[EW](\d{6})\b");
                    throw new SvnException(
                        error.Result.Trim(),
                        (SvnErrorCode)(code.Success ? int.Parse(code.Groups[1].Value, CultureInfo.InvariantCulture) : 0));
                }

                return output;
            }
        }
    }
}
