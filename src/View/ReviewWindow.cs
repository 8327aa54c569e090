/*
 * A user control for viewing, adding and editing code review items. It reacts to solution open and
 * close events raised by Connect, and it asks a ReviewItemsPresenter to open and save a review log
 * for the solution's directory. The edited item is exposed through the IReviewItem, IReviewItems
 * and ICommentItem properties. A private ViewState machine decides which buttons and fields are
 * enabled; toolbar clicks and control change events drive it through SetViewState, and it clears
 * the form when needed. The review list grid is bound through a BindingSource whose row filter is
 * rebuilt from the severity buttons, the status and reviewer combos and a show-closed toggle. The
 * severity button captions and the filter combos are recomputed from the rows the grid currently
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EnvDTE;
using ReviewMyCode.Exception;
using ReviewMyCode.Presenter;

namespace ReviewMyCode.View
{
    /// <summary>
    /// Provides a user interface to view, add or edit code review comments.
    /// </summary>
    public partial class ReviewWindow : UserControl, IReviewItem, IReviewItems, ICommentItem, IReviewMyCodeExceptionHandler
    {
        /// <summary>
        /// Save shows these two texts, in red bold, inside the empty input boxes. Save and the
        /// Enter handlers compare a box's text with them, so changing a value here changes what
        /// counts as "still showing the error".
        /// </summary>
        private static string reviewCommentErrorText = "Enter a review comment here.";
        private static string commentErrorText = "Enter a comment here.";

        /// <summary>
        /// The main action button's Text doubles as its mode: the Click handler sends the review
        /// only while the text equals mainActionTextSendToReview. Once the review is initialized,
        /// the text becomes mainActionTextSave.
        /// </summary>
        private static string mainActionTextSendToReview = "Send to Review";
        private static string mainActionToolTipTextSendToReview = "Initiate a review process for this Visual Studio solution.";
        private static string mainActionTextSave = "Save";
        private static string mainActionToolTipTextSave = "Save changes to review log.";
        
        /// <summary>
        /// Used to filter review items by Severity.
        /// </summary>
        private List<Severity> severityFilterValues = new List<Severity>();
        /// <summary>
        /// Used to filter review items by Status.
        /// </summary>
        private List<Status> statusFilterValues = new List<Status>();
        /// <summary>
        /// Used to filter review items by Reviwer.
        /// </summary>
        private List<string> reviwerFilterValues = new List<string>();

        /// <summary>
        /// Backing field for Id. It starts empty, and the presenter calls below pass it as the key
        /// of the item being updated, commented or reloaded.
        /// </summary>
        private string currentItemReviewId = string.Empty;
        private Connect connect;
        
        private ReviewItemsPresenter reviewItemsPresenter;
        /// <summary>
        /// reviewItemsBindingSource carries the row filter for the review list.
        /// reviewItemCommentsBindingSource only feeds the comments grid of the selected item.
        /// </summary>
        private BindingSource reviewItemsBindingSource;
        private BindingSource reviewItemCommentsBindingSource;
        /// <summary>
        /// Holds the last state accepted by SetViewState. Only the Save click handler and
        /// SetViewState's own guard read it.
        /// </summary>
        private ViewState viewState;
        
        // used to track changes in referiew log
        private bool reviewLogHasChanged;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ReviewWindow()
        {
            InitializeComponent();
            // The control passes itself once for each of the presenter's four roles: single item,
            // item list, comment and exception handler.
            reviewItemsPresenter = new ReviewItemsPresenter(this, this, this, this);
            reviewItemsBindingSource = new BindingSource();
            reviewItemCommentsBindingSource = new BindingSource();
            // Starting in SolutionNotLoaded disables every action and clears the grids until a
            // solution opens.
            SetViewState(ViewState.SolutionNotLoaded);
        }

        /// <summary>
        /// Gets or sets the Connect object.
        /// </summary>
        public Connect Connect 
        {
            get
            {
                return this.connect;
            }
            set
            {
                // The two handlers are added on every assignment and never removed here, so each
                // assignment adds another subscription.
                this.connect = value;
                this.connect.SolutionOpenedEventHandler += new SolutionOpenedEventHandler(this.OnSolutionOpened);
                this.connect.SolutionBeforeClosingEventHandler += new SolutionBeforeClosingEventHandler(this.OnSolutionBeforeClosing);
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the review item's project name.
        /// </summary>
        public string ProjectName 
        {
            get
            {
                return this.textBoxProjectName.Text;
            }
            set
            {
                this.textBoxProjectName.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the review item's file name.
        /// </summary>
        public string FileName 
        {
            get
            {
                return this.textBoxFileName.Text;
            }
            set
            {
                this.textBoxFileName.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the review item's method name.
        /// </summary>
        public string MethodName 
        {
            get
            {
                return this.textBoxMethodName.Text;
            }
            set
            {
                this.textBoxMethodName.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the review item's line number.
        /// </summary>
        public int LineNumber 
        {
            get
            {
                // Parses the text box in the current culture, so empty text (left there by
                // InitializeControls) raises a FormatException.
                return int.Parse(this.textBoxLineNumber.Text, CultureInfo.CurrentCulture);
            }
            set
            {
                this.textBoxLineNumber.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the review item's unique identifier.
        /// </summary>
        public string Id 
        {
            get
            {
                return this.currentItemReviewId;
            }
            set
            {
                this.currentItemReviewId = value;
            }
        }

        /// <summary>
        /// Gets or sets the review item's author.
        /// </summary>
        public string Author 
        {
            get
            {
                // Always returns an empty string, and the setter discards its value; no author is
                // stored in this view.
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the review item's review comment.
        /// </summary>
        public string ReviewComment 
        {
            get
            {
                return this.textBoxReviewComment.Text;
            }
            set
            {
                this.textBoxReviewComment.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the review item's reviewer.
        /// </summary>
        public string Reviewer 
        {
            get
            {
                return this.textBoxCreatedBy.Text;
            }
            set
            {
                this.textBoxCreatedBy.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the review item's created timestamp.
        /// </summary>
        public DateTime CreatedOn 
        {
            get
            {
                // Returns the current time rather than the value shown in the box; only the setter
                // uses the text box.
                return DateTime.Now;
            }
            set
            {
                // For example, 5 March at 14:07 in an en-US culture shows as "3/5/2024 2:07 PM";
                // the exact format follows the current culture.
                this.textBoxCreatedOn.Text = 
                    value.ToShortDateString() + " " + value.ToShortTimeString();
            }
        }

        /// <summary>
        /// Gets or sets the review item's status.
        /// </summary>
        public Status Status 
        {
            get
            {
                // The combo's items are the enum names as strings, so the selected item is parsed
                // back. With no selection, SelectedItem is null and Enum.Parse throws.
                return (Status)Enum.Parse(typeof(Status), (string)this.comboBoxStatus.SelectedItem);
            }
            set
            {
                // Selects the combo entry whose text equals the enum name. That change raises
                // SelectedIndexChanged, which pushes the view to ItemBeingEditted unless
                // SetViewState's BeforeItemAdd guard applies.
                this.comboBoxStatus.SelectedItem = Enum.GetName(typeof(Status), value);
            }
        }

        /// <summary>
        /// Gets or sets the review item's severity.
        /// </summary>
        public Severity Severity 
        {
            get
            {
                return (Severity)Enum.Parse(typeof(Severity), (string)this.comboBoxSeverity.SelectedItem);
            }
            set
            {
                this.comboBoxSeverity.SelectedItem = Enum.GetName(typeof(Severity), value);
            }
        }

        /// <summary>
        /// Gets or sets review item's comments.
        /// </summary>
        public System.Collections.ObjectModel.Collection<ICommentItem> CommentLog 
        {
            get
            {
                return null;
            }
            set
            {
                // Binds through the BindingSource and then fixes the headers.
                // SetCommentListProperties only acts once the bound data has produced at least
                // three columns.
                this.reviewItemCommentsBindingSource.DataSource = value;
                this.dataGridViewComments.DataSource = this.reviewItemCommentsBindingSource;
                this.SetCommentListProperties();
            }
        }

        /// <summary>
        /// Gets or sets a collection of review items.
        /// </summary>
        public DataTable Items 
        {
            get 
            {
                return null;
            }
            set 
            {
                // Reapplying the current filter right after binding keeps the user's severity,
                // status, reviewer and show-closed choices when the presenter hands over a new
                // table.
                this.reviewItemsBindingSource.DataSource = value;
                this.dataGridViewReviewList.DataSource = reviewItemsBindingSource; 
                this.SetFilter();
            }
        }

        /// <summary>
        /// Gets or sets a comment.
        /// </summary>
        public string Comment 
        {
            get
            {
                return this.textBoxComment.Text;
            }
            set
            {
                this.textBoxComment.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a review comment's author.
        /// </summary>
        public string AddedBy 
        {
            get
            {
                // Derived from the Windows user name, e.g. "build agent" becomes "Build Agent".
                // The value is recomputed on every read, and the setter discards its value.
                return ReviewWindow.TextToTitleCase(Environment.UserName);
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a review comment's timestamp.
        /// </summary>
        public DateTime AddedOn 
        {
            get
            {
                // Always the moment of reading; the setter discards its value.
                return DateTime.Now;
            }
            set
            {}
        }

        #endregion  

        /// <summary>
        /// Sets error text in the tool bar.
        /// </summary>
        /// <param name="message">Error message.</param>
        public void SetException(string message)
        {
            // Shown on both toolbars so the message is visible on whichever tab is active.
            this.SetErrorText(message);
        }

        #region Delegates

        /// <summary>
        /// Triggered when a SolutionOpend event occurs.
        /// </summary>
        public delegate void SolutionOpenedEventHandler();

        /// <summary>
        /// Triggered when a SolutionBeforeClosing event occurs.
        /// </summary>
        public delegate void SolutionBeforeClosingEventHandler();

        #endregion

        /// <summary>
        /// Sets or clears error text in a text box.
        /// </summary>
        /// <param name="ctrl">Text box to update.</param>
        /// <param name="errorText">Text that is displayed as error text.</param>
        /// <param name="set">If true text is dispalyed, if false the text is cleared.</param>
        private static void SetErrorText(ref TextBox ctrl, string errorText, bool set)
        {
            // The control is passed by ref only so the method can change that field's properties;
            // the same TextBox instance is always kept.
            if (set)
            {
                ctrl.Text = errorText;
                ctrl.ForeColor = Color.Red;
                ctrl.Font = new Font(ctrl.Font, FontStyle.Bold);
            }
            else
            {
                // Clearing resets the colour and weight, but it blanks the text only when the box
                // still holds this exact error text, so anything the user typed is kept.
                ctrl.ForeColor = Color.Black;
                ctrl.Font = new Font(ctrl.Font, FontStyle.Regular); 
                if (errorText == ctrl.Text)
                {
                    ctrl.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Transforms text to title case, first latter of each word is capitalized. 
        /// </summary>
        /// <param name="text">Text to transform.</param>
        /// <returns>Title case text.</returns>
        private static string TextToTitleCase(string text)
        {
            // Returns an empty string when no culture or TextInfo is available.
            // TextInfo.ToTitleCase leaves words that are entirely upper case unchanged, so "ADMIN"
            // stays "ADMIN".
            string titleCaseText = string.Empty;
            TextInfo textInfo = null;
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            if (culture != null)
            {
                textInfo = culture.TextInfo;
            }

            if (textInfo != null)
            {
                titleCaseText = textInfo.ToTitleCase(text);
            }

            return titleCaseText;
        }

        /// <summary>
        /// Joins two row filter expressions with AND, wrapping each in parentheses, e.g. "A='1'"
        /// and "B='2'" give "(A='1') AND (B='2')". If one is empty, the other is returned as is; if
        /// both are empty, the result is empty, meaning no filter.
        /// </summary>
        private static string BuildFilter(string filter1, string filter2)
        {
            string filter = string.Empty;
            if ((!string.IsNullOrEmpty(filter1)) && (!string.IsNullOrEmpty(filter2)))
            {
                filter = string.Format(CultureInfo.CurrentCulture, "({0}) AND ({1})", filter1, filter2);
            }
            else if ((!string.IsNullOrEmpty(filter1)) && (string.IsNullOrEmpty(filter2)))
            {
                filter = filter1;
            }
            else if ((string.IsNullOrEmpty(filter1)) && (!string.IsNullOrEmpty(filter2)))
            {
                filter = filter2;
            }

            return filter;
        }

        /// <summary>
        /// ORs one equality test per value for a single column, e.g. "Severity" with Critical and
        /// High gives "Severity='Critical' OR Severity='High'". An empty list yields an empty
        /// string, which BuildFilter(string, string) treats as no restriction.
        /// </summary>
        private static string BuildFilter(string filtreName, List<string> values)
        {
            string filter = string.Empty;
            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += " OR ";
                }

                // Single quotes are doubled for the row filter syntax, so "it's" becomes 'it''s'.
                // A null value is compared as an empty string.
                filter += string.Format(CultureInfo.CurrentCulture, "{0}='{1}'", filtreName, (value ?? string.Empty).Replace("'", "''"));
            }

            return filter;
        }

        /// <summary>
        /// Called when a solution has finished opening.
        /// </summary>
        private void OnSolutionOpened()
        {
            try
            {
                // The log location is the directory holding the solution file. Only a
                // ReviewMyCodeException is handled here; any other exception leaves this handler.
                this.reviewItemsPresenter.OpenReviewLog(
                    Path.GetDirectoryName(Connect.ApplicationObject.Solution.FullName));
                this.SetViewState(ViewState.ReviewInitialized);
                this.SetReviewListProperties();
            }
            catch (ReviewMyCodeException)
            {
                // Failing to open the log leaves only the "Send to Review" action enabled, so the
                // user can start a review for this solution.
                this.SetViewState(ViewState.ReviewNotInitialized);
            }
        }

        /// <summary>
        /// Called before a solution has closed.
        /// </summary>
        private void OnSolutionBeforeClosing()
        {
            // The flag is set by the review item Save button, so an item change is written before
            // the view resets and the grids are unbound.
            if (this.reviewLogHasChanged)
            {
                this.SaveReviewLog();
                reviewLogHasChanged = false;
            }

            this.SetViewState(ViewState.SolutionNotLoaded);
        }

        #region Event Handlers

        /// <summary>
        /// Keeps the control and both tab pages as wide as the host's Output window, which is looked
        /// up by its window kind. A null result from the lookup would throw here.
        /// </summary>
        private void ReviewWindow_Resize(object sender, EventArgs e)
        {
            Window window = Connect.ApplicationObject.Windows.Item(
                Constants.vsWindowKindOutput);
            this.Width = window.Width;
            this.tabControlMain.Width = this.Width;
            tabPageReviewList.Width = tabControlMain.Width;
            tabPageReviewItem.Width = tabControlMain.Width;
        }

        /// <summary>
        /// Starts a new review item for the code at the caret of the host's active document: its
        /// project, file, line and the function that holds the caret.
        /// </summary>
        private void ToolStripReviewItemAddNew_Click(object sender, EventArgs e)
        {
            // ActiveDocument is null when no document is open, so an error is shown and the state
            // stays unchanged.
            Document document = Connect.ApplicationObject.ActiveDocument;
            if (document == null)
            {
                this.SetErrorText("Open a source file to review first.");
                return;
            }

            // The state is switched before the fields are filled, because
            // SetViewStateForBeforeItemAdd clears every text box and combo; in the reverse order
            // the captured location would be erased.
            this.SetViewState(ViewState.BeforeItemAdd);
            // The caret's active point supplies the line number and the enclosing code element.
            VirtualPoint caret = ((TextSelection)document.Selection).ActivePoint;
            // Asks the code model for the function that contains the caret; the null check below
            // covers a caret outside any function.
            CodeElement function = caret.get_CodeElement(vsCMElement.vsCMElementFunction);
            this.ProjectName = document.ProjectItem.ContainingProject.Name;
            this.FileName = document.Name;
            this.LineNumber = caret.Line;
            this.MethodName = (function != null) ? function.Name : string.Empty;
            // The new item's reviewer is the current Windows user, title-cased through AddedBy.
            this.Reviewer = this.AddedBy;
            this.CreatedOn = DateTime.Now;
        }

        /// <summary>
        /// Commits whatever the current state says is being edited: a new item, changed severity or
        /// status, or a new comment. States not listed in the switch do nothing except mark the log
        /// as changed.
        /// </summary>
        private void ToolStripReviewItemSave_Click(object sender, EventArgs e)
        {
            // track if data has changed so it can be saved before solution is closed
            this.reviewLogHasChanged = true;
    
            // The dirty flag above is set even when validation below rejects the input, so a later
            // solution close still saves the log.
            switch (this.viewState)
            {
                case ViewState.BeforeItemAdd:
                
                    // The placeholder text from the designer counts as non-empty, so only a fully
                    // cleared box or the error text left in it is rejected here.
                    if (this.textBoxReviewComment.Text.Length == 0 || this.textBoxReviewComment.Text == reviewCommentErrorText)
                    {
                        ReviewWindow.SetErrorText(ref this.textBoxReviewComment, reviewCommentErrorText, true);
                        return;
                    }

                    // The presenter reads the new item from this view's properties, so everything
                    // must be filled in before this call.
                    reviewItemsPresenter.AddNewItem();
                    this.SetViewState(ViewState.AfterItemAdd);
                    return;
                
                // Reached after a severity or status combo change on a loaded item; the item is
                // updated under the current Id.
                case ViewState.ItemBeingEditted:
                
                    reviewItemsPresenter.UpdateItem(this.Id);
                    this.SetViewState(ViewState.AfterItemEdit);
                    break;
                
                // Reached once the comment box's text has changed after Comment was clicked.
                case ViewState.ItemBeingCommented:
                    if (this.textBoxComment.Text.Length == 0 || this.textBoxComment.Text == commentErrorText)
                    {
                        ReviewWindow.SetErrorText(ref this.textBoxComment, commentErrorText, true);
                        return;
                    }

                    // The comment is added first; after that, AfterCommentAdd runs, which resets
                    // the form through ReviewInitialized.
                    reviewItemsPresenter.AddCommentToItem(this.Id);
                    this.SetViewState(ViewState.AfterCommentAdd);
                    // Reloading the item refills the fields and the comments grid that the reset
                    // just cleared, so the new comment is shown.
                    this.reviewItemsPresenter.GetItem(this.Id);
                    break;
            }
        }

        /// <summary>
        /// Entering the review comment box removes the red error text and styling left by a failed
        /// Save; text typed by the user is kept.
        /// </summary>
        private void TextBoxReviewComment_Enter(object sender, EventArgs e)
        {
            ReviewWindow.SetErrorText(ref this.textBoxReviewComment, ReviewWindow.reviewCommentErrorText, false);
        }

        private void TextBoxComment_Enter(object sender, EventArgs e)
        {
            ReviewWindow.SetErrorText(ref this.textBoxComment, commentErrorText, false);
        }

        /// <summary>
        /// Runs on every tab switch in either direction. It loads the item only when exactly one
        /// row is selected, using that row's "ReviewId" cell as the key.
        /// </summary>
        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dataGridViewReviewList.SelectedRows.Count == 1)
            {
                reviewItemsPresenter.GetItem(this.dataGridViewReviewList.CurrentRow.Cells["ReviewId"].Value.ToString());
                this.SetViewState(ViewState.BeforeItemEdit);
            }
        }

        /// <summary>
        /// Each severity button toggles its own entry in severityFilterValues; e.g. with Critical
        /// and High checked, the list shows rows of either severity.
        /// </summary>
        private void ToolStripButtonCritical_Click(object sender, EventArgs e)
        {
            // toolStripButtonCritical checked state doesn't change automatically
            this.toolStripButtonCritical.Checked = !this.toolStripButtonCritical.Checked;
            this.SetFilter(Severity.Critical, toolStripButtonCritical.Checked);
        }

        private void ToolStripButtonHigh_Click(object sender, EventArgs e)
        {
            // toolStripButtonHigh checked state doesn't change automatically
            this.toolStripButtonHigh.Checked = !this.toolStripButtonHigh.Checked;
            this.SetFilter(Severity.High, toolStripButtonHigh.Checked);
        }

        private void ToolStripButtonMedium_Click(object sender, EventArgs e)
        {
            // toolStripButtonMedium checked state doesn't change automatically
            this.toolStripButtonMedium.Checked = !this.toolStripButtonMedium.Checked;
            this.SetFilter(Severity.Medium, toolStripButtonMedium.Checked);
        }

        private void ToolStripButtonLow_Click(object sender, EventArgs e)
        {
            // toolStripButtonLow checked state doesn't change automatically
            this.toolStripButtonLow.Checked = !this.toolStripButtonLow.Checked;
            this.SetFilter(Severity.Low, toolStripButtonLow.Checked);
        }

        /// <summary>
        /// Toggling ShowClosed matters only while no status is picked in the status combo, because
        /// only then does SetFilter build its default status list.
        /// </summary>
        private void ToolStripButtonShowClosed_Click(object sender, EventArgs e)
        {
            this.toolStripButtonShowClosed.Checked = !this.toolStripButtonShowClosed.Checked;
            this.SetFilter();
            // Rebuilt after refiltering so the status combo offers only the statuses of rows now
            // visible, including Closed once shown.
            this.GetItemsFromReviewList(ItemsType.Statuses, this.toolStripComboBoxStatus);
        }

        /// <summary>
        /// In "Send to Review" mode, the review mail is started, the view switches to
        /// ReviewInitialized (which relabels the button "Save"), and then the log is saved. In
        /// "Save" mode, only the save runs. A ReviewMyCodeException from either step is shown in
        /// the toolbar.
        /// </summary>
        private void ToolStripButtonMainAction_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.toolStripButtonMainAction.Text == mainActionTextSendToReview)
                {
                    SendToReview();
                    this.SetViewState(ViewState.ReviewInitialized);
                }

                SaveReviewLog();
            }
            catch (ReviewMyCodeException ex)
            {
                this.SetErrorText(ex.Message);
            }
        }

        private void ToolStripReviewItemAddComment_Click(object sender, EventArgs e)
        {
            this.SetViewState(ViewState.BeforeCommentAdd);
        }

        /// <summary>
        /// Any severity or status change marks the item as edited; SetViewState ignores this while
        /// a new item is being added.
        /// </summary>
        private void ComboBoxSeverity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetViewState(ViewState.ItemBeingEditted);
        }

        private void ComboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetViewState(ViewState.ItemBeingEditted);
        }

        /// <summary>
        /// The status combo selects at most one status: the list is emptied before each choice. The
        /// leading empty entry maps to Undefined, which only reapplies the default filter.
        /// </summary>
        private void ToolStripComboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.statusFilterValues.Clear();
            string statusString = toolStripComboBoxStatus.SelectedItem as string;

            if (string.IsNullOrEmpty(statusString))
            {
                this.SetFilter(Status.Undefined, true);
            }
            else
            {
                this.SetFilter((Status)Enum.Parse(typeof(Status), statusString), true);
            }

            // Counts are taken from the grid rows after the new filter has been applied, so each
            // caption shows how many visible rows have that severity.
            this.ShowSeverityCounts(true);
        }

        /// <summary>
        /// Selects at most one reviewer; the empty entry clears the reviewer part of the filter.
        /// </summary>
        private void ToolStripComboBoxReviwer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.reviwerFilterValues.Clear();
            string reviwerString = toolStripComboBoxReviwer.SelectedItem as string;
            if (!string.IsNullOrEmpty(reviwerString))
            {
                reviwerFilterValues.Add(reviwerString);
            }

            this.SetFilter();
            this.ShowSeverityCounts(true);
        }

        /// <summary>
        /// Cancelling returns to ReviewInitialized, which clears every field and discards unsaved
        /// input without calling the presenter.
        /// </summary>
        private void ToolStripReviewItemCancel_Click(object sender, EventArgs e)
        {
            this.SetViewState(ViewState.ReviewInitialized);
        }

        /// <summary>
        /// Fires on any text change, including clearing by InitializeControls or setting Comment,
        /// so the state can become ItemBeingCommented without the user typing.
        /// </summary>
        private void TextBoxComment_TextChanged(object sender, EventArgs e)
        {
            SetViewState(ViewState.ItemBeingCommented);
        }

        #endregion

        /// <summary>
        /// Sets view state.
        /// </summary>
        private void SetViewState(ViewState state)
        {
            // when in BeforeItemAdd state and value of a control changes, prevent transition to ItemBeingEditted state
            if ((viewState == ViewState.BeforeItemAdd) && (state == ViewState.ItemBeingEditted))
            {
                return;
            }

            // The new state is stored before its handler runs. The handlers clear controls, whose
            // change events re-enter SetViewState, so the stored value is whatever the last nested
            // call set.
            viewState = state;
            switch (state)
            {
                case ViewState.SolutionNotLoaded:
                case ViewState.ReviewNotInitialized:
                    this.SetViewStateForReviewNotInitialized(state);
                    break;
                case ViewState.ReviewInitialized:
                    this.SetViewStateForReviewInitialized();
                    break;
                case ViewState.BeforeItemAdd:
                    this.SetViewStateForBeforeItemAdd();
                    break;
                // After an item is added, the view goes straight on to ReviewInitialized through a
                // nested call, so AfterItemAdd is never the resting state.
                case ViewState.AfterItemAdd:
                    this.SetViewState(ViewState.ReviewInitialized);
                    break;
                case ViewState.BeforeItemEdit:
                    this.SetViewStateForBeforeItemEdit();
                    break;
                case ViewState.ItemBeingEditted:
                    this.SetViewStateForItemBeingEditted();
                    break;
                case ViewState.AfterItemEdit:
                    this.SetViewState(ViewState.ReviewInitialized);
                    break;
                case ViewState.BeforeCommentAdd:
                    this.SetViewStateForBeforeCommentAdd();
                    break;
                // No control changes here; the state only tells Save that a comment is pending.
                case ViewState.ItemBeingCommented:
                    break;
                // Disabling the comment box comes first; ReviewInitialized then clears the form
                // and refreshes the counts and filter combos.
                case ViewState.AfterCommentAdd:
                    this.SetViewStateForAfterCommentAdd();
                    this.SetViewState(ViewState.ReviewInitialized);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the view state to SolutionNotLoaded or ReviewNotInitialized.
        /// </summary>
        /// <param name="state">State of the view.</param>
        private void SetViewStateForReviewNotInitialized(ViewState state)
        {
            // The caller already limits state to these two values; in both, every action except
            // the main one is disabled, and the grids are unbound.
            if ((state == ViewState.SolutionNotLoaded) || (state == ViewState.ReviewNotInitialized))
            {
                this.InitializeControls(this.Controls);
                this.toolStripButtonMainAction.Enabled = false;
                this.toolStripButtonCritical.Enabled = false;
                this.toolStripButtonHigh.Enabled = false;
                this.toolStripButtonMedium.Enabled = false;
                this.toolStripButtonLow.Enabled = false;
                this.toolStripButtonShowClosed.Enabled = false;
                this.toolStripComboBoxReviwer.Enabled = false;
                this.toolStripComboBoxStatus.Enabled = false;
                this.toolStripReviewItemAddComment.Enabled = false;
                this.toolStripReviewItemAddNew.Enabled = false;
                this.toolStripReviewItemCancel.Enabled = false;
                this.toolStripReviewItemSave.Enabled = false;
                this.comboBoxSeverity.Enabled = false;
                this.comboBoxStatus.Enabled = false;
                // Unbinding empties the review list, so ShowSeverityCounts(false) below sets every
                // caption to "0 Severity" without reading any rows.
                dataGridViewReviewList.DataSource = null;
                this.dataGridViewComments.DataSource = null;
                this.SetErrorText(string.Empty);
                this.ShowSeverityCounts(false);
           
                // Only ReviewNotInitialized, where a solution is open but its log could not be
                // opened, leaves "Send to Review" clickable.
                if (state == ViewState.ReviewNotInitialized)
                {
                    this.toolStripButtonMainAction.Enabled = true;
                }

                toolStripButtonMainAction.Text = mainActionTextSendToReview;
                toolStripButtonMainAction.ToolTipText = mainActionToolTipTextSendToReview;
            }
        }

        private void SetViewStateForReviewInitialized()
        {
            // Clearing the controls can raise their change events. The Enabled assignments that
            // follow run afterwards, so they decide the final state of each button.
            this.InitializeControls(this.Controls);
            this.toolStripButtonMainAction.Enabled = true;
            this.toolStripButtonCritical.Enabled = true;
            this.toolStripButtonHigh.Enabled = true;
            this.toolStripButtonMedium.Enabled = true;
            this.toolStripButtonLow.Enabled = true;
            this.toolStripButtonShowClosed.Enabled = true;
            this.toolStripComboBoxReviwer.Enabled = true;
            this.toolStripComboBoxStatus.Enabled = true;
            this.toolStripReviewItemAddComment.Enabled = false;
            this.toolStripReviewItemCancel.Enabled = false;
            this.toolStripReviewItemSave.Enabled = false;
            this.toolStripReviewItemAddNew.Enabled = true;
            this.textBoxReviewComment.Enabled = false;
            this.comboBoxSeverity.Enabled = false;
            this.comboBoxStatus.Enabled = false;
            this.ShowSeverityCounts(true);
            // Both combos are rebuilt from the currently visible grid rows, after the severity
            // counts.
            this.GetItemsFromReviewList(ItemsType.Reviwers, this.toolStripComboBoxReviwer);
            this.GetItemsFromReviewList(ItemsType.Statuses, this.toolStripComboBoxStatus);
            // From now on, the main action saves the log instead of sending a review request.
            toolStripButtonMainAction.Text = mainActionTextSave;
            toolStripButtonMainAction.ToolTipText = mainActionToolTipTextSave;
        }

        /// <summary>
        /// Clears the form and unbinds the comments grid so the new item starts with no comments;
        /// Add New is disabled until the add is saved or cancelled.
        /// </summary>
        private void SetViewStateForBeforeItemAdd()
        {
            this.InitializeControls(this.Controls);
            this.toolStripButtonMainAction.Enabled = true;
            this.toolStripButtonCritical.Enabled = true;
            this.toolStripButtonHigh.Enabled = true;
            this.toolStripButtonMedium.Enabled = true;
            this.toolStripButtonLow.Enabled = true;
            this.toolStripButtonShowClosed.Enabled = true;
            this.toolStripComboBoxReviwer.Enabled = true;
            this.toolStripComboBoxStatus.Enabled = true;
            this.toolStripReviewItemAddComment.Enabled = false;
            this.toolStripReviewItemAddNew.Enabled = false;
            this.toolStripReviewItemCancel.Enabled = true;
            this.toolStripReviewItemSave.Enabled = true;
            this.textBoxReviewComment.Enabled = true;
            this.comboBoxSeverity.Enabled = true;
            this.comboBoxStatus.Enabled = true;
            this.dataGridViewComments.DataSource = null;
            this.SetErrorText(string.Empty);
            this.textBoxReviewComment.Focus();
        }

        /// <summary>
        /// No InitializeControls call here, so the values of the item just loaded stay visible.
        /// Save stays disabled until a severity or status change moves the view to
        /// ItemBeingEditted.
        /// </summary>
        private void SetViewStateForBeforeItemEdit()
        {
            this.toolStripButtonMainAction.Enabled = true;
            this.toolStripButtonCritical.Enabled = true;
            this.toolStripButtonHigh.Enabled = true;
            this.toolStripButtonMedium.Enabled = true;
            this.toolStripButtonLow.Enabled = true;
            this.toolStripButtonShowClosed.Enabled = true;
            this.toolStripComboBoxReviwer.Enabled = true;
            this.toolStripComboBoxStatus.Enabled = true;
            this.toolStripReviewItemAddComment.Enabled = true;
            this.toolStripReviewItemAddNew.Enabled = true;
            this.toolStripReviewItemCancel.Enabled = false;
            this.toolStripReviewItemSave.Enabled = false;
            this.textBoxReviewComment.Enabled = false;
            this.comboBoxSeverity.Enabled = true;
            this.comboBoxStatus.Enabled = true;
            this.textBoxComment.Enabled = false;
            this.SetErrorText(string.Empty);
        }

        /// <summary>
        /// Only adds Save and Cancel to whatever the previous state enabled.
        /// </summary>
        private void SetViewStateForItemBeingEditted()
        {
            this.toolStripReviewItemCancel.Enabled = true;
            this.toolStripReviewItemSave.Enabled = true;
        }

        /// <summary>
        /// Locks severity and status so that Save, in ItemBeingCommented, only adds the comment.
        /// </summary>
        private void SetViewStateForBeforeCommentAdd()
        {
            this.toolStripReviewItemAddNew.Enabled = false;
            this.toolStripReviewItemAddComment.Enabled = false;
            this.toolStripReviewItemCancel.Enabled = true;
            this.toolStripReviewItemSave.Enabled = true;
            this.comboBoxSeverity.Enabled = false;
            this.comboBoxStatus.Enabled = false;
            this.textBoxComment.Enabled = true;
            this.SetErrorText(string.Empty); 
            this.textBoxComment.Focus();
            // Resets the comment box's error styling; the text is cleared only if it still holds
            // commentErrorText.
            ReviewWindow.SetErrorText(ref this.textBoxComment, commentErrorText, false);
        }

        /// <summary>
        /// The comment box is disabled again after a comment is saved.
        /// </summary>
        private void SetViewStateForAfterCommentAdd()
        {
            this.textBoxComment.Enabled = false;
        }
        
        /// <summary>
        /// Iterates control collection and clears all text and selections
        /// </summary>
        /// <param name="controls">Control collection.</param>
        private void InitializeControls(ControlCollection controls)
        {
            // Walks the control tree of this control recursively. ToolStrip items are not in
            // Controls, so the toolbar combos are not touched.
            foreach (Control control in controls)
            {
                // The exact type is compared, so subclasses of TextBox or ComboBox are skipped.
                // Every ComboBox reset to index 0 must already have at least one item.
                if (ReferenceEquals(control.GetType(), typeof(TextBox)))
                {
                    (control as TextBox).Text = string.Empty;                   
                }

                else if (ReferenceEquals(control.GetType(), typeof(ComboBox)))
                {
                    (control as ComboBox).SelectedIndex = 0; 
                }

                // Tab pages and group boxes are containers, so recursion reaches the fields inside
                // them.
                if (control.HasChildren)
                {
                    this.InitializeControls(control.Controls);
                }
            }
        }

        /// <summary>
        /// An empty string clears both error labels.
        /// </summary>
        private void SetErrorText(string errorText)
        {
            this.toolStripReviewItemsLabelErrorText.Text = errorText;
            this.toolStripLabelReviewItemErrorText.Text = errorText;
        }

        /// <summary>
        /// Adding a severity already in the list, or removing one not in it, leaves the list as it
        /// is; the filter is reapplied either way.
        /// </summary>
        private void SetFilter(Severity severity, bool set)
        {
            if (set && (!severityFilterValues.Contains(severity)))
            {
                severityFilterValues.Add(severity);
            }
            else if (!set && severityFilterValues.Contains(severity))
            {
                severityFilterValues.Remove(severity);
            }

            this.SetFilter();
        }

        /// <summary>
        /// Undefined never enters the list; passing it only reapplies the filter.
        /// </summary>
        private void SetFilter(Status status, bool set)
        {
            if (status != Status.Undefined)
            {
                if (set && (!statusFilterValues.Contains(status)))
                {
                    statusFilterValues.Add(status);
                }
                else if (!set && statusFilterValues.Contains(status))
                {
                    statusFilterValues.Remove(status);
                }
            }

            this.SetFilter();
        }

        /// <summary>
        /// Builds the complete row filter from the four filter inputs and assigns it to the review
        /// list's BindingSource.
        /// </summary>
        private void SetFilter()
        {
            // The filter is reset to empty first; appending the built string to that empty value
            // is the same as assigning it.
            reviewItemsBindingSource.Filter = string.Empty;

            List<string> statuses = statusFilterValues.ConvertAll<string>(
                delegate(Status status)
                {
                    return Enum.GetName(typeof(Status), status);
                });

            List<string> severitys = severityFilterValues.ConvertAll<string>(
                delegate(Severity severity)
                {
                    return Enum.GetName(typeof(Severity), severity);
                });

            string severityFilter = ReviewWindow.BuildFilter("Severity", severitys);
            string reviwerFilter = ReviewWindow.BuildFilter("Reviwer", reviwerFilterValues);
            string statusFilter = string.Empty;

            // With no status chosen, every status except Undefined is listed, and Closed only when
            // ShowClosed is checked. For example, with statuses New and Resolved besides those
            // two, this builds "Status='New' OR Status='Resolved'".
            if (statusFilterValues.Count == 0)
            {
                // by default include every status except closed
                foreach (Status status in Enum.GetValues(typeof(Status)))
                {
                    if (status != Status.Undefined)
                    {
                        // if toolStripButtonShowClosed is checked filter closed items
                        if ((status != Status.Closed) || toolStripButtonShowClosed.Checked)
                        {
                            if (!string.IsNullOrEmpty(statusFilter))
                            {
                                statusFilter += " OR ";
                            }

                            statusFilter += string.Format(CultureInfo.CurrentCulture, "{0}='{1}'", "Status", status);
                        }
                    }
                }
            }
            else
            {
                // A chosen status replaces the default list entirely, so Closed items can be shown
                // this way even with ShowClosed unchecked.
                statusFilter = ReviewWindow.BuildFilter("Status", statuses);
            }

            // The first join combines status with severity; the reviewer part is added on the next
            // line.
            string filter = ReviewWindow.BuildFilter(statusFilter, severityFilter);
            filter = ReviewWindow.BuildFilter(filter, reviwerFilter);
            // For example, a default status list, Critical checked and reviewer "Tester" give
            // "((Status='New' OR ...) AND (Severity='Critical')) AND (Reviwer='Tester')".
            reviewItemsBindingSource.Filter += filter; 
        }

        /// <summary>
        /// Opens a mailto link with no recipient, a fixed subject, and a body naming the solution's
        /// path in its working copy.
        /// </summary>
        private void SendToReview()
        {
            string toMailAddress = string.Empty;
            string subject = "Code review task assigned";

            string solutionPath = Directory.GetParent(Connect.ApplicationObject.Solution.FullName).FullName;

            // The presenter resolves the solution folder to a repository address; a null result
            // means the folder is not a working copy.
            Uri solutionSvnUri = this.reviewItemsPresenter.GetUriFromWorkingCopy(solutionPath);

            string svnPath = string.Empty;
            if (solutionSvnUri != null)
            {
                svnPath = solutionSvnUri.AbsolutePath;
            }
            else
            {
                // Without a working copy, an error is shown, but the mail is still opened, with an
                // empty path in its body.
                this.SetErrorText(
                    string.Format(CultureInfo.CurrentCulture, "The project: {0} is not controlled by SVN.", solutionPath));
            }
            
            // Process.Start hands the mailto link to the system's default mail handler.
            System.Diagnostics.Process.Start("mailto:" + toMailAddress + "?subject=" + subject + "&body=" + 
                string.Format(CultureInfo.CurrentCulture, "Solution's SVN path: {0}", svnPath));
        }

        /// <summary>
        /// Uses the same solution directory as OpenReviewLog, so the log is written where it was
        /// read.
        /// </summary>
        private void SaveReviewLog()
        {
            this.reviewItemsPresenter.SaveReviewLog(Path.GetDirectoryName(
                Connect.ApplicationObject.Solution.FullName));
        }

        /// <summary>
        /// Sets data grid control properties.
        /// </summary>
        private void SetReviewListProperties()
        {
            // Columns are styled by position, so this depends on the order of the bound columns; a
            // table with fewer than ten columns is left untouched.
            if (this.dataGridViewReviewList.Columns.Count >= 10)
            {
                this.dataGridViewReviewList.Columns[0].Width = 40;
                this.dataGridViewReviewList.Columns[0].HeaderText = "Id";
                this.dataGridViewReviewList.Columns[1].Width = 250; // project
                this.dataGridViewReviewList.Columns[1].HeaderText = "Project";
                this.dataGridViewReviewList.Columns[2].Width = 170; // file
                this.dataGridViewReviewList.Columns[2].HeaderText = "File";
                this.dataGridViewReviewList.Columns[3].Width = 40; // line
                this.dataGridViewReviewList.Columns[3].HeaderText = "Line";
                this.dataGridViewReviewList.Columns[4].Width = 250; // method
                this.dataGridViewReviewList.Columns[4].HeaderText = "Method";
                this.dataGridViewReviewList.Columns[5].Width = 80; // severity
                this.dataGridViewReviewList.Columns[5].HeaderText = "Severity";
                this.dataGridViewReviewList.Columns[6].Width = 80; // status
                this.dataGridViewReviewList.Columns[6].HeaderText = "Status";
                this.dataGridViewReviewList.Columns[7].Width = 80; // reviwer
                this.dataGridViewReviewList.Columns[7].HeaderText = "Reviwer";
                this.dataGridViewReviewList.Columns[8].Width = 130; // createdon
                this.dataGridViewReviewList.Columns[8].HeaderText = "Created On";
                // The last column gets no fixed width, so with Fill sizing it takes up the
                // remaining space.
                this.dataGridViewReviewList.Columns[9].HeaderText = "Comment";
            }
        }

        /// <summary>
        /// Sets data grid control properties.
        /// </summary>
        private void SetCommentListProperties()
        {
            // Like the review list, styled by position and skipped when fewer than three columns
            // are bound.
            if (this.dataGridViewComments.Columns.Count >= 3)
            {
                this.dataGridViewComments.Columns[0].Width = 130;
                this.dataGridViewComments.Columns[0].HeaderText = "Added On";
                this.dataGridViewComments.Columns[1].Width = 80;
                this.dataGridViewComments.Columns[1].HeaderText = "Added By";
                this.dataGridViewComments.Columns[2].HeaderText = "Comment";
            }
        }

        /// <summary>
        /// Rewrites all four severity captions as "&lt;count&gt; &lt;name&gt;", e.g. "3 High". With
        /// countItems false, each caption becomes "0 &lt;name&gt;".
        /// </summary>
        private void ShowSeverityCounts(bool countItems)
        {
            Array severitys = Enum.GetValues(typeof(Severity));
            foreach (Severity severity in severitys)
            {
                int itemsCount = 0;
                if (countItems)
                {
                    itemsCount = this.GetItemsCount(severity);
                }

                string severityString = string.Format(CultureInfo.CurrentCulture, "{0} {1}", 
                    itemsCount, Enum.GetName(typeof(Severity), severity));
                // Severity values without a matching button fall to default and are not shown.
                switch (severity)
                {
                    case Severity.Critical:
                        this.toolStripButtonCritical.Text = severityString;
                        break;
                    case Severity.High:
                        this.toolStripButtonHigh.Text = severityString;
                        break;
                    case Severity.Medium:
                        this.toolStripButtonMedium.Text = severityString;
                        break;
                    case Severity.Low:
                        this.toolStripButtonLow.Text = severityString;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Counts the visible grid rows whose "Severity" cell text equals the enum name. The grid
        /// follows the filtered BindingSource, so hidden rows are not counted.
        /// </summary>
        private int GetItemsCount(Severity severity)
        {
            int count = 0;
            for (int row = 0; row < dataGridViewReviewList.Rows.Count; row++)
            {
                // Each row's Severity cell value is converted to text; a null cell value would
                // throw here.
                if (Enum.GetName(typeof(Severity), severity) == dataGridViewReviewList.Rows[row].Cells["Severity"].Value.ToString())
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Refills a toolbar combo with the distinct values of one grid column, in order of first
        /// appearance among the visible rows.
        /// </summary>
        private void GetItemsFromReviewList(ItemsType itemsType, ToolStripComboBox comboBox)
        {
            comboBox.Items.Clear();           
            // The leading empty entry is what the combo handlers treat as "no filter" for that
            // column.
            comboBox.Items.Add(string.Empty);

            string cellName = string.Empty;
            switch (itemsType)
            {
                case ItemsType.Reviwers:
                    cellName = "Reviwer";
                    break;
                case ItemsType.Statuses:
                    cellName = "Status";
                    break;
                default:
                    break;
            }

            for (int row = 0; row < dataGridViewReviewList.Rows.Count; row++)
            {
                // Duplicates are skipped through Items.Contains, so each value appears once after
                // the empty entry.
                string value = dataGridViewReviewList.Rows[row].Cells[cellName].Value.ToString();
                if (!comboBox.Items.Contains(value))
                {
                    comboBox.Items.Add(value);
                }
            }
        }

        /// <summary>
        /// Selects the grid column GetItemsFromReviewList reads; All maps to no column name.
        /// </summary>
        private enum ItemsType
        {
            All,
            Reviwers,
            Statuses
        } 

        /// <summary>
        /// The states of the review window. The After... states are passed through on the way to
        /// ReviewInitialized, and SetViewState chooses the enabled controls for the others.
        /// </summary>
        private enum ViewState
        {
            SolutionNotLoaded,
            ReviewNotInitialized,
            ReviewInitialized,
            BeforeItemAdd,
            AfterItemAdd,
            BeforeItemEdit,
            ItemBeingEditted,
            AfterItemEdit,
            BeforeCommentAdd,
            ItemBeingCommented,
            AfterCommentAdd
        }
    }
}
