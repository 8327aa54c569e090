using System.Data;
using ReviewMyCode.Presenter;

namespace ReviewMyCode.Model
{
    /// <summary>
    /// Class to hold all review log items. This data will be
    /// populated to respective places in UI.
    /// </summary>
    public sealed class ReviewItems : IReviewItems
    {
        #region IReviewItems Members

        /// <summary>
        /// The log's review table itself, so view and store share one table.
        /// </summary>
        public DataTable Items                                  // Property to hold review log data
        {
            get;
            set;
        }

        #endregion
    }
}
