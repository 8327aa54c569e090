/*
 * Drives the Code Review Log window through the host. Each test registers the add-in and starts a
 * host on the workspace's Demo solution and Calc.cs. It then clicks the window's tool strip
 * buttons and reads its grids and text boxes by control name. The helpers find controls anywhere
 * in the host's tree, so each name must be unique there. Most tests first commit a review log with
 * CommitLog. Going by the counts asserted below, its items are Add (High, New), Twice (Low,
 * Resolved) and Old (Critical, Closed).
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReviewMyCode.View;
using VisualStudio;
using Xunit;

namespace ReviewMyCode.Tests
{
    /// <summary>
    /// The jobs of the Code Review Log window, run in the stand-in host that loads the add-in.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Registers the add-in in a temp Addins folder, as installed, and starts the host with the
        /// solution and Calc.cs, each when asked for, as the start command does.
        /// </summary>
        private static Host Start(Workspace workspace, bool withSolution = true, bool withDocument = true)
        {
            // The registration is written with [INSTALLED_DIR] replaced by the build folder, the
            // same rewrite InstallTests expects from installutil, so no installer runs here.
            string addIns = Path.Combine(workspace.Root, "Addins");
            Directory.CreateDirectory(addIns);
            string folder = Path.GetDirectoryName(typeof(Connect).Assembly.Location);
            File.WriteAllText(
                Path.Combine(addIns, "ReviewMyCode.AddIn"),
                File.ReadAllText(Path.Combine(folder, "ReviewMyCode.AddIn")).Replace("[INSTALLED_DIR]", folder));
            // A null path leaves the host without a solution to open, or without an active
            // document, in which case ActiveDocument returns null.
            Host host = new Host(withSolution ? Path.Combine(workspace.Solution, "Demo.sln") : null, withDocument ? Path.Combine(workspace.Solution, "Calc.cs") : null);
            // Add-ins load before Show so that their SolutionEvents handlers are already
            // subscribed when OnShown opens the solution and raises Opened.
            host.LoadAddIns(addIns);
            host.Show();
            // Shown is raised through the message queue, so DoEvents lets the solution open before
            // the test reads the window.
            Application.DoEvents();
            return host;
        }

        private static T Find<T>(Host host, string name) where T : Control
        {
            // Single throws unless exactly one control in the host's whole tree has the name.
            return (T)host.Controls.Find(name, true).Single();
        }

        private static ToolStripItem Button(Host host, string name)
        {
            // A name must be on exactly one of the two tool strips; Items[name] gives null on the
            // strip that lacks it.
            return host.Controls.Find("toolStripReviewList", true).Concat(host.Controls.Find("toolStripReviewItem", true))
                .Cast<ToolStrip>().Select(strip => strip.Items[name]).Single(item => item != null);
        }

        private static string Counts(Host host)
        {
            // The four severity button texts in order, for example "0 Critical, 1 High, 0 Medium,
            // 1 Low". The asserts below show they count the rows listed, not the whole log.
            return string.Join(", ", new[] { "toolStripButtonCritical", "toolStripButtonHigh", "toolStripButtonMedium", "toolStripButtonLow" }
                .Select(name => Button(host, name).Text));
        }

        private static string Methods(Host host)
        {
            // Each listed row as method name and status, for example "Add New, Twice Resolved".
            return string.Join(", ", Find<DataGridView>(host, "dataGridViewReviewList").Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells["MethodName"].Value.ToString() + " " + row.Cells["Status"].Value.ToString()));
        }

        private static void OpenItem(Host host, int row)
        {
            DataGridView grid = Find<DataGridView>(host, "dataGridViewReviewList");
            // Setting the current cell picks the item that the item tab will show.
            grid.CurrentCell = grid.Rows[row].Cells[1];
            // Setting tab 0 first makes sure the selected index really changes, since setting the
            // index a TabControl already has raises no change; the switch to tab 1 then shows the
            // picked item.
            Find<TabControl>(host, "tabControlMain").SelectedIndex = 0;
            Find<TabControl>(host, "tabControlMain").SelectedIndex = 1;
        }

        private static void Select(Host host, string name, string item)
        {
            ToolStripComboBox combo = (ToolStripComboBox)Button(host, name);
            // The filters react to the selection itself, so setting SelectedItem is enough without
            // a click.
            combo.SelectedItem = item;
        }

        [Fact]
        public void StartShowsTheToolWindowDisabledUntilASolutionOpens()
        {
            using (Workspace workspace = new Workspace())
            using (Host host = Start(workspace, false))
            {
                // The control sits as CreateToolWindow2 builds it: inside a content panel, inside
                // a frame panel that also holds the caption label.
                Control window = Find<ReviewWindow>(host, "ReviewWindow");
                Assert.Contains(window.Parent.Parent.Controls.OfType<Label>(), label => label.Text == "Code Review Log");
                // Visible reads true only once the frame, created hidden, has been shown, which
                // the add-in does through Window.Visible.
                Assert.True(window.Visible);
                // Without a solution both the main action and New stay disabled.
                Assert.False(Button(host, "toolStripButtonMainAction").Enabled);
                Assert.False(Button(host, "toolStripReviewItemAddNew").Enabled);
            }
        }

        [Fact]
        public void OpeningASolutionListsItsLogWithoutClosedItems()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    // Old is closed and so not listed, and the counts cover only these two rows:
                    // Add is High and Twice is Low.
                    Assert.Equal("Add New, Twice Resolved", Methods(host));
                    Assert.Equal("0 Critical, 1 High, 0 Medium, 1 Low", Counts(host));
                    Assert.Equal("Save", Button(host, "toolStripButtonMainAction").Text);
                    // The reviewer filter has an empty first entry, which selects no reviewer,
                    // followed by Ann and Bob.
                    Assert.Equal(new object[] { string.Empty, "Ann", "Bob" }, ((ToolStripComboBox)Button(host, "toolStripComboBoxReviwer")).Items.Cast<object>());
                }
            }
        }

        [Fact]
        public void OpeningASolutionWithoutLogEnablesOnlySendToReview()
        {
            using (Workspace workspace = new Workspace())
            using (Host host = Start(workspace))
            {
                // With no log the main action reads Send to Review; of these buttons it is the
                // only one enabled.
                Assert.True(Button(host, "toolStripButtonMainAction").Enabled);
                Assert.Equal("Send to Review", Button(host, "toolStripButtonMainAction").Text);
                Assert.False(Button(host, "toolStripButtonHigh").Enabled);
                Assert.False(Button(host, "toolStripReviewItemAddNew").Enabled);
            }
        }

        [Fact]
        public void NewItemTakesTheCodeAtTheCaretAndSaveAddsIt()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    // CaretLine counts the lines up to SelectionStart, giving 7 here, and
                    // FunctionAtCaret takes the nearest declaration at or above that line, which
                    // is Add.
                    Find<TextBox>(host, "textBoxDocument").SelectionStart = Workspace.Source.IndexOf("return", StringComparison.Ordinal);
                    Button(host, "toolStripReviewItemAddNew").PerformClick();
                    // Demo is the name of the first .csproj found going up from the folder of
                    // Calc.cs.
                    Assert.Equal("Demo", Find<TextBox>(host, "textBoxProjectName").Text);
                    Assert.Equal("Calc.cs", Find<TextBox>(host, "textBoxFileName").Text);
                    Assert.Equal("7", Find<TextBox>(host, "textBoxLineNumber").Text);
                    Assert.Equal("Add", Find<TextBox>(host, "textBoxMethodName").Text);
                    // The last argument makes the user name comparison ignore case.
                    Assert.Equal(Environment.UserName, Find<TextBox>(host, "textBoxCreatedBy").Text, true);

                    // The first Save with no review comment puts a prompt in the box instead of
                    // saving; the second Save, with only the prompt there, still adds nothing.
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    Assert.Equal("Enter a review comment here.", Find<TextBox>(host, "textBoxReviewComment").Text);
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    Assert.Equal("Add New, Twice Resolved", Methods(host));

                    Find<TextBox>(host, "textBoxReviewComment").Text = "Overflow";
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    // With a real comment the new Add item joins the end of the list as New.
                    Assert.Equal("Add New, Twice Resolved, Add New", Methods(host));
                }
            }
        }

        [Fact]
        public void NewWithoutAnActiveDocumentSaysSoAndStartsNoItem()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace, true, false))
                {
                    // With no active document, New shows this message and leaves Save disabled, so
                    // no item is started.
                    Button(host, "toolStripReviewItemAddNew").PerformClick();
                    Assert.Equal("Open a source file to review first.", Button(host, "toolStripLabelReviewItemErrorText").Text);
                    Assert.False(Button(host, "toolStripReviewItemSave").Enabled);
                }
            }
        }

        [Fact]
        public void EditingAnItemChangesItsStatusInTheListAndKeepsItsComments()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    OpenItem(host, 0);
                    Assert.Equal("Add", Find<TextBox>(host, "textBoxMethodName").Text);
                    // The status changes in the item tab, and the list row follows after Save.
                    Find<ComboBox>(host, "comboBoxStatus").SelectedItem = "Rejected";
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    Assert.Equal("Add Rejected, Twice Resolved", Methods(host));

                    OpenItem(host, 0);
                    // One row means the comment the item already had survived the status edit.
                    Assert.Equal(1, Find<DataGridView>(host, "dataGridViewComments").Rows.Count);
                }
            }
        }

        [Fact]
        public void CommentShowsWithItsAuthorAndAnEmptyOneIsRefused()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    OpenItem(host, 1);
                    Button(host, "toolStripReviewItemAddComment").PerformClick();
                    TextBox comment = Find<TextBox>(host, "textBoxComment");
                    // The box ends empty after an edit. Save then fills it with a prompt, and a
                    // Save with only the prompt adds no comment.
                    comment.Text = "x";
                    comment.Text = string.Empty;
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    Assert.Equal("Enter a comment here.", comment.Text);
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    Assert.Empty(Find<DataGridView>(host, "dataGridViewComments").Rows.Cast<DataGridViewRow>());

                    comment.Text = "Fixed in r2";
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    DataGridViewRow row = Find<DataGridView>(host, "dataGridViewComments").Rows.Cast<DataGridViewRow>().Single();
                    Assert.Equal("Fixed in r2", row.Cells["Comment"].Value);
                    // AddedBy is the current user, compared ignoring case.
                    Assert.Equal(Environment.UserName, (string)row.Cells["AddedBy"].Value, true);
                }
            }
        }

        [Fact]
        public void CancelLeavesTheLogAsItWas()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    Button(host, "toolStripReviewItemAddNew").PerformClick();
                    Find<TextBox>(host, "textBoxReviewComment").Text = "Never saved";
                    // Cancel drops the unsaved new item: Save is disabled again and the list is
                    // unchanged.
                    Button(host, "toolStripReviewItemCancel").PerformClick();
                    Assert.False(Button(host, "toolStripReviewItemSave").Enabled);
                    Assert.Equal("Add New, Twice Resolved", Methods(host));
                }
            }
        }

        [Fact]
        public void FiltersChangeTheRowsAndTheCounts()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    // Show Closed adds Old, which was hidden until now.
                    Button(host, "toolStripButtonShowClosed").PerformClick();
                    Assert.Equal("Add New, Twice Resolved, Old Closed", Methods(host));

                    // After clicking High and Critical only Add (High) and Old (Critical) are
                    // listed, so Twice (Low) drops out.
                    Button(host, "toolStripButtonHigh").PerformClick();
                    Button(host, "toolStripButtonCritical").PerformClick();
                    Assert.Equal("Add New, Old Closed", Methods(host));

                    // Status Closed leaves only Old, and the counts follow with 1 Critical.
                    Select(host, "toolStripComboBoxStatus", "Closed");
                    Assert.Equal("Old Closed", Methods(host));
                    Assert.Equal("1 Critical, 0 High, 0 Medium, 0 Low", Counts(host));

                    // With the status cleared and reviewer Ann picked, the list is Add and Old,
                    // and the counts again follow those rows.
                    Select(host, "toolStripComboBoxStatus", string.Empty);
                    Select(host, "toolStripComboBoxReviwer", "Ann");
                    Assert.Equal("Add New, Old Closed", Methods(host));
                    Assert.Equal("1 Critical, 1 High, 0 Medium, 0 Low", Counts(host));
                }
            }
        }

        [Fact]
        public void SaveCommitsTheLogAndClosingSavesAChange()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.CommitLog();
                using (Host host = Start(workspace))
                {
                    OpenItem(host, 1);
                    // Row 1 is Twice; once closed it leaves the list, so row 0 below is Add.
                    Find<ComboBox>(host, "comboBoxStatus").SelectedItem = "Closed";
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    // The main action Save commits the log; svn cat reads the repository copy, not
                    // the working copy.
                    Button(host, "toolStripButtonMainAction").PerformClick();
                    Assert.Contains("<Status>Closed</Status>", Workspace.Run("svn", "cat", workspace.Url + "/Demo/Reviews/ReviewLog.xml"));

                    OpenItem(host, 0);
                    Find<ComboBox>(host, "comboBoxStatus").SelectedItem = "Resolved";
                    Button(host, "toolStripReviewItemSave").PerformClick();
                    // Taken before Close, since closing a shown form disposes it and its controls.
                    ToolStripItem mainAction = Button(host, "toolStripButtonMainAction");
                    // Closing raises BeforeClosing and the add-in saves the pending change. Add
                    // was the last item still New, so no New status may remain in the committed
                    // log.
                    host.Close();
                    Assert.DoesNotContain("<Status>New</Status>", Workspace.Run("svn", "cat", workspace.Url + "/Demo/Reviews/ReviewLog.xml"));
                    // After closing, the main action is disabled.
                    Assert.False(mainAction.Enabled);
                }
            }
        }
    }
}
