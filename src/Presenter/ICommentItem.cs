using System;

namespace ReviewMyCode.Presenter
{
    /// <summary>
    /// This interface represents a comment item
    /// </summary>
    public interface ICommentItem
    {
        DateTime AddedOn                        // Property associated with creation date and time of comment
        {
            get;
            set;
        }

        string AddedBy                          // Property associated with comment author name
        {
            get;
            set;
        }

        string Comment                          // Property for holding the comment message
        {
            get;
            set;
        }
    }
}
