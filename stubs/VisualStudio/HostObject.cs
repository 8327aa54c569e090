// Part of the stand-in for Visual Studio 2008 (see Host.cs): one host object that answers the
// EnvDTE interfaces from a small table of members and fails on any other call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    /// <summary>
    /// Serves any interop interface through a transparent proxy. Each member is looked up by its
    /// method name (get_Name, add_Opened, Item, ...); its function gets the call's arguments and may
    /// change them to hand back ref arguments.
    /// </summary>
    public sealed class HostObject : RealProxy, IRemotingTypeInfo
    {
        private Dictionary<string, Func<object[], object>> members;

        private HostObject(Type type, Dictionary<string, Func<object[], object>> members)
            : base(type)
        {
            this.TypeName = type.FullName;
            this.members = members;
        }

        /// <summary>
        /// Gets or sets the name of the interface the object was made for.
        /// </summary>
        public string TypeName
        {
            get;
            set;
        }

        /// <summary>
        /// Creates a host object that serves the members given.
        /// </summary>
        public static T Create<T>(Dictionary<string, Func<object[], object>> members)
        {
            return (T)new HostObject(typeof(T), members).GetTransparentProxy();
        }

        /// <summary>
        /// Any interop interface may be asked for, as Visual Studio's objects answer several.
        /// </summary>
        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }

        /// <summary>
        /// Runs the member that the call names.
        /// </summary>
        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Func<object[], object> member;
            if (!this.members.TryGetValue(call.MethodName, out member))
            {
                return new ReturnMessage(
                    new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "The stand-in host does not serve {0}.{1}.", this.TypeName, call.MethodName)),
                    call);
            }

            try
            {
                object[] args = call.Args;
                object result = member(args);
                if (((MethodInfo)call.MethodBase).ReturnType == typeof(void))
                {
                    result = null;
                }

                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
