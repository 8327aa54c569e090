using System;

namespace ReviewMyCode.Service
{
    /// <summary>
    /// Provides interface to abstract source controL operations
    /// </summary>
    public interface IScm : IDisposable
    {
        /// <summary>
        /// Get the remote URI from the working copy of a repository
        /// </summary>
        /// <param name="path">Path to the working copy</param>
        /// <returns>Remote URI from which file or folder specified is fetched</returns>
        Uri GetUriFromWorkingCopy(string path);

        /// <summary>
        /// Get the latest version of the file or folder specified
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        void Update(string path);

        /// <summary>
        /// Commit local changes in the file or folder in the path
        /// specified
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        /// <param name="commitMessage">Message associated with the commit</param>
        void Commit(string path, string commitMessage);
    }
}
