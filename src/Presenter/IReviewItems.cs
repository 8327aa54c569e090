using System.Data;

namespace ReviewMyCode.Presenter
{
    /// <summary>
    /// Represents review items.
    /// </summary>
    public interface IReviewItems
    {
        /// <summary>
        /// Bound directly to the review table of the log.
        /// </summary>
        DataTable Items                 // Property to hold review item list
        {
            get;
            set;
        }
    }
}
