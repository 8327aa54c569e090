// Stand-in for Visual Studio 2008, the program that loads the ReviewMyCode add-in. It is not the
// real IDE: it loads the registered add-ins, offers one solution, one read-only source document
// and the tool windows, and answers only the DTE members that the add-in calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using EnvDTE;
using EnvDTE80;
using Extensibility;

namespace VisualStudio
{
    /// <summary>
    /// The main window of the stand-in host and the DTE objects it hands to the add-ins.
    /// </summary>
    public class Host : Form
    {
        private string solutionPath;
        private string documentPath;
        private string solutionFullName = string.Empty;
        private TextBox textBoxDocument;
        private _dispSolutionEvents_OpenedEventHandler opened;
        private _dispSolutionEvents_BeforeClosingEventHandler beforeClosing;
        private DTE2 dte;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="solutionPath">Solution to open after start, or null</param>
        /// <param name="documentPath">Source file shown as the active document, or null</param>
        public Host(string solutionPath, string documentPath)
        {
            this.solutionPath = solutionPath;
            this.documentPath = documentPath;
            this.Text = "Visual Studio 2008 stand-in";
            this.Size = new Size(1280, 800);
            this.textBoxDocument = new TextBox();
            this.textBoxDocument.Name = "textBoxDocument";
            this.textBoxDocument.Multiline = true;
            this.textBoxDocument.ReadOnly = true;
            this.textBoxDocument.WordWrap = false;
            this.textBoxDocument.ScrollBars = ScrollBars.Both;
            this.textBoxDocument.Font = new Font(FontFamily.GenericMonospace, 9);
            this.textBoxDocument.Dock = DockStyle.Fill;
            if (documentPath != null)
            {
                this.textBoxDocument.Text = File.ReadAllText(documentPath).Replace("\r\n", "\n").Replace("\n", "\r\n");
            }

            this.Controls.Add(this.textBoxDocument);

            SolutionEvents solutionEvents = HostObject.Create<SolutionEvents>(new Dictionary<string, Func<object[], object>>
            {
                { "add_Opened", args => this.opened += (_dispSolutionEvents_OpenedEventHandler)args[0] },
                { "add_BeforeClosing", args => this.beforeClosing += (_dispSolutionEvents_BeforeClosingEventHandler)args[0] },
            });
            Events events = HostObject.Create<Events>(new Dictionary<string, Func<object[], object>>
            {
                { "get_SolutionEvents", args => solutionEvents },
            });
            Solution solution = HostObject.Create<Solution>(new Dictionary<string, Func<object[], object>>
            {
                { "get_FullName", args => this.solutionFullName },
            });
            Windows2 windows = HostObject.Create<Windows2>(new Dictionary<string, Func<object[], object>>
            {
                { "CreateToolWindow2", args => this.CreateToolWindow2(args) },
                { "Item", args => CreateWindow(this) },
            });
            Document document = (documentPath == null) ? null : this.CreateDocument();
            this.dte = HostObject.Create<DTE2>(new Dictionary<string, Func<object[], object>>
            {
                { "get_Windows", args => windows },
                { "get_Events", args => events },
                { "get_Solution", args => solution },
                { "get_ActiveDocument", args => document },
            });
        }

        /// <summary>
        /// Loads every add-in registered by a *.AddIn file in the folder, as Visual Studio does at
        /// start: creates its class and calls OnConnection, then OnStartupComplete.
        /// </summary>
        /// <param name="folder">The folder of the *.AddIn files</param>
        public void LoadAddIns(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(folder, "*.AddIn"))
            {
                XmlDocument registration = new XmlDocument();
                registration.Load(file);
                string assemblyPath = registration.GetElementsByTagName("Assembly")[0].InnerText.Trim().Replace('\\', Path.DirectorySeparatorChar);
                string className = registration.GetElementsByTagName("FullClassName")[0].InnerText.Trim();
                // What the add-in loads by name, such as its resource reader, comes from its folder.
                AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                {
                    string dependency = Path.Combine(Path.GetDirectoryName(assemblyPath), new AssemblyName(e.Name).Name + ".dll");
                    return File.Exists(dependency) ? Assembly.LoadFrom(dependency) : null;
                };
                IDTExtensibility2 addIn = (IDTExtensibility2)Assembly.LoadFrom(assemblyPath).CreateInstance(className);
                Array custom = new object[0];
                addIn.OnConnection(this.dte, ext_ConnectMode.ext_cm_Startup, HostObject.Create<AddIn>(new Dictionary<string, Func<object[], object>>()), ref custom);
                addIn.OnStartupComplete(ref custom);
            }
        }

        /// <summary>
        /// Opens the solution given at start, if any, and raises SolutionEvents.Opened.
        /// </summary>
        public void OpenSolution()
        {
            if (this.solutionPath != null)
            {
                this.solutionFullName = this.solutionPath;
                this.Text = Path.GetFileNameWithoutExtension(this.solutionPath) + " - " + this.Text;
                if (this.opened != null)
                {
                    this.opened();
                }
            }
        }

        /// <summary>
        /// The solution opens once the main window shows.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.OpenSolution();
        }

        /// <summary>
        /// Closing the main window closes the solution first.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.solutionFullName.Length > 0 && this.beforeClosing != null)
            {
                this.beforeClosing();
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// A window whose Visible shows or hides the control and whose Width is the control's.
        /// </summary>
        private static Window CreateWindow(Control control)
        {
            return HostObject.Create<Window>(new Dictionary<string, Func<object[], object>>
            {
                { "get_Width", args => control.Width },
                { "set_Visible", args => control.Visible = (bool)args[0] },
            });
        }

        /// <summary>
        /// Creates the named control from the assembly file, docks it under its caption and hands
        /// it back through the last argument.
        /// </summary>
        private Window CreateToolWindow2(object[] args)
        {
            Control control = (Control)Assembly.LoadFrom((string)args[1]).CreateInstance((string)args[2]);
            Panel frame = new Panel();
            frame.Dock = DockStyle.Bottom;
            frame.Height = 320;
            frame.Visible = false;
            Panel content = new Panel();
            content.Dock = DockStyle.Fill;
            content.AutoScroll = true;
            content.Controls.Add(control);
            content.Resize += (sender, e) => control.Size = content.ClientSize;
            Label caption = new Label();
            caption.Text = (string)args[3];
            caption.Dock = DockStyle.Top;
            caption.BackColor = SystemColors.ActiveCaption;
            frame.Controls.Add(content);
            frame.Controls.Add(caption);
            this.Controls.Add(frame);
            control.Size = content.ClientSize;
            args[5] = control;
            return CreateWindow(frame);
        }

        /// <summary>
        /// The active document: the source file, its project and the caret of the text box.
        /// </summary>
        private Document CreateDocument()
        {
            string folder = Path.GetDirectoryName(this.documentPath);
            while (folder != null && Directory.GetFiles(folder, "*.csproj").Length == 0)
            {
                folder = Path.GetDirectoryName(folder);
            }

            // A file outside every project belongs to Visual Studio's Miscellaneous Files.
            string projectName = (folder == null) ? "Miscellaneous Files" : Path.GetFileNameWithoutExtension(Directory.GetFiles(folder, "*.csproj")[0]);
            Project project = HostObject.Create<Project>(new Dictionary<string, Func<object[], object>>
            {
                { "get_Name", args => projectName },
            });
            ProjectItem projectItem = HostObject.Create<ProjectItem>(new Dictionary<string, Func<object[], object>>
            {
                { "get_ContainingProject", args => project },
            });
            VirtualPoint caret = HostObject.Create<VirtualPoint>(new Dictionary<string, Func<object[], object>>
            {
                { "get_Line", args => this.CaretLine() },
                { "get_CodeElement", args => this.FunctionAtCaret() },
            });
            TextSelection selection = HostObject.Create<TextSelection>(new Dictionary<string, Func<object[], object>>
            {
                { "get_ActivePoint", args => caret },
            });
            return HostObject.Create<Document>(new Dictionary<string, Func<object[], object>>
            {
                { "get_Name", args => Path.GetFileName(this.documentPath) },
                { "get_ProjectItem", args => projectItem },
                { "get_Selection", args => selection },
            });
        }

        /// <summary>
        /// The line of the caret, counted from 1.
        /// </summary>
        private int CaretLine()
        {
            return this.textBoxDocument.Text.Substring(0, this.textBoxDocument.SelectionStart).Split('\n').Length;
        }

        /// <summary>
        /// The function code element at the caret: the nearest method declaration at or above the
        /// caret's line, found by a plain text scan; null when there is none.
        /// </summary>
        private CodeElement FunctionAtCaret()
        {
            Regex declaration = new Regex(@"^\s*(?:(?:public|private|protected|internal|static|virtual|override|abstract|sealed|extern|unsafe|new|partial)\s+)+(?:[\w<>\[\],\.\?]+\s+)?(\w+)\s*\(");
            Match match = this.textBoxDocument.Lines.Take(this.CaretLine()).Reverse()
                .Select(line => declaration.Match(line)).FirstOrDefault(found => found.Success);
            if (match == null)
            {
                return null;
            }

            return HostObject.Create<CodeElement>(new Dictionary<string, Func<object[], object>>
            {
                { "get_Name", args => match.Groups[1].Value },
            });
        }
    }
}
