using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using EnvDTE80;
using EnvDTE;
using Extensibility;

namespace ReviewMyCode.View
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Static, so the tool window control and other code can reach the host through
        /// Connect.ApplicationObject; it is null until something assigns it.
        /// </summary>
        static EnvDTE80.DTE2 applicationObject;
        private EnvDTE.AddIn addInInstance;
        private Window toolWindow;
        private SolutionEvents solutionEvents;

        public Connect()
        {
        }

        public event ReviewWindow.SolutionOpenedEventHandler SolutionOpenedEventHandlerEvent;
        public event ReviewWindow.SolutionBeforeClosingEventHandler SolutionBeforeClosingEventHandlerEvent;

        public static EnvDTE80.DTE2 ApplicationObject
        {
            get { return applicationObject; }
            set { applicationObject = value; }
        }
        
        /// <summary>
        /// Exposes the event's backing delegate, so assigning here replaces every subscriber rather
        /// than adding one.
        /// </summary>
        public ReviewWindow.SolutionOpenedEventHandler SolutionOpenedEventHandler
        {
            get { return SolutionOpenedEventHandlerEvent; }
            set { SolutionOpenedEventHandlerEvent = value; }
        }
        public ReviewWindow.SolutionBeforeClosingEventHandler SolutionBeforeClosingEventHandler
        {
            get { return SolutionBeforeClosingEventHandlerEvent; }
            set { SolutionBeforeClosingEventHandlerEvent = value; }
        }

        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            ApplicationObject = (DTE2)application;
            this.addInInstance = (AddIn)addInInst;
            this.solutionEvents = ApplicationObject.Events.SolutionEvents;
            this.solutionEvents.Opened += new _dispSolutionEvents_OpenedEventHandler(this.OnSolutionOpened);
            this.solutionEvents.BeforeClosing += new _dispSolutionEvents_BeforeClosingEventHandler(this.OnSolutionBeforeClosing);
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='RemoveMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(Extensibility.ext_DisconnectMode RemoveMode, ref Array custom)
        {
        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />	
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref Array custom)
        {
            // Any failure while creating or showing the tool window is caught and reported in a
            // message box, so the host keeps running without the window.
            try {
                Object obj = null;
                // Identifies this tool window to the host; changing it makes the host treat it as
                // a different window.
                String guid = "{36E0FFCB-6A99-4f08-92E6-0EEA1C2CE1F1}";
                Windows2 toolWindows = (Windows2)ApplicationObject.Windows;
                Assembly executingAssembly = Assembly.GetExecutingAssembly();

                // The host instantiates the named control type from this assembly's file and
                // returns the instance through obj; the type name must match ReviewWindow's full
                // name.
                toolWindow = toolWindows.CreateToolWindow2(
                    addInInstance,
                    executingAssembly.Location,
                    "ReviewMyCode.View.ReviewWindow",
                    "Code Review Log",
                    guid,
                    ref obj);

                toolWindow.Visible = true;

                // obj may be null or another type if the control could not be created, so the
                // back-reference is set only on a real ReviewWindow.
                if (obj is ReviewWindow) {
                    ReviewWindow window = (ReviewWindow)obj;
                    window.Connect = this;
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(
                    String.Format(System.Globalization.CultureInfo.CurrentCulture, "Failed to initialize. {0}", ex.Message),
                    "Review My Code",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref Array custom)
        {
        }

        /// <summary>
        /// Copying the delegate before the null check keeps a concurrent unsubscribe from nulling
        /// it between the check and the call.
        /// </summary>
        private void OnSolutionOpened()
        {
            var handler = SolutionOpenedEventHandler;
            
            if (handler != null)
                handler();
        }

        private void OnSolutionBeforeClosing()
        {
            var handler = SolutionBeforeClosingEventHandler;

            if (handler != null)
                handler();
        }
    }
}
