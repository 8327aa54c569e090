using System;
using SharpSvn;
using ReviewMyCode.Exception;

namespace ReviewMyCode.Service
{
    /// <summary>
    /// Abstracts SVN operations by using SharpSVN API
    /// </summary>
    public sealed class Svn : IScm, IDisposable
    {
        // SVN client object
        private SvnClient svnClient;

        #region Constructor

        /// <summary>
        /// Intialize SVN client
        /// </summary>
        public Svn()
        {
            try
            {
                svnClient = new SvnClient();
            }
            catch (SvnException se)
            {
                // Every SVN failure is wrapped in the application's own exception so that callers
                // catch a single type.
                throw new ReviewMyCodeException("SVN client initialization failed.", se);
            }
        }
        #endregion

        #region IScm Members

        /// <summary>
        /// Dispose all SharpSVN objects.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Dispose errors from SVN are swallowed so that tearing down the presenter cannot
                // throw.
                svnClient.Dispose();
            }
            catch (SvnException)
            {
            }
        }

        /// <summary>
        /// Get the remote URL from working copy of a repository folder.
        /// </summary>
        /// <param name="path">Path to the working copy</param>
        /// <returns>Remote URL</returns>
        public Uri GetUriFromWorkingCopy(string path)
        {
            return svnClient.GetUriFromWorkingCopy(path);
        }

        /// <summary>
        /// Commit the files specified in a path to remote repository.
        /// </summary>
        /// <param name="path">Path to the file or folder</param>
        /// <param name="commitMessage">Message associated with the commit</param>
        public void Commit(string path, string commitMessage)
        {
            SvnCommitArgs commitArgs = new SvnCommitArgs();
            commitArgs.LogMessage = commitMessage;
            bool alreadyVersioned = false;
            try
            {
                // The add runs first so an unversioned path becomes versioned before any commit;
                // paths already under control come back as an error.
                alreadyVersioned = svnClient.Add(path);
            }
            catch (SvnException se)
            {
                if (SvnErrorCode.SVN_ERR_ENTRY_EXISTS == se.SvnErrorCode)
                {
                    // An "entry exists" error means the path is already versioned, so it is
                    // committed.
                    alreadyVersioned = true;
                }
                else
                {
                    throw new ReviewMyCodeException("SVN commit operation failed.", se);
                }
            }
            try
            {
                // A commit runs only when Add reports true or the path is already versioned.
                if (alreadyVersioned)
                {
                    svnClient.Commit(path, commitArgs);
                }
            }
            catch (SvnException se)
            {
                throw new ReviewMyCodeException("SVN commit operation failed.", se);
            }
        }

        /// <summary>
        /// Update a working copy with latest revision of specified
        /// file or directory path.
        /// </summary>
        /// <param name="path">Path o the file or folder</param>
        public void Update(string path)
        {
            try
            {
                svnClient.Update(path);
            }
            catch (SvnException se)
            {
                throw new ReviewMyCodeException("SVN update operation failed.", se);
            }
        }
        #endregion
    }
}
