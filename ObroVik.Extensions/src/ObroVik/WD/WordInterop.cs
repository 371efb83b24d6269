using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Microsoft.Win32;
using ObroVik.Extensions;

namespace ObroVik.WD
{
    /// <summary>Late-bound access to members of host objects (Word, the add-in module).</summary>
    internal static class LateBinding
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static object Get(object target, string name)
        {
            if (target == null)
                return null;
            try
            {
                PropertyInfo p = FindProperty(target.GetType(), name);
                if (p != null)
                    return p.GetValue(target, null);
                return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);
            }
            catch (TargetInvocationException)
            {
                return null;
            }
            catch (MissingMemberException)
            {
                return null;
            }
            catch (Exception e)
            {
                if (e is ArgumentException || e is NotSupportedException || e is NotImplementedException || e is COMException)
                    return null;
                throw;
            }
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p;
            }
            foreach (Type i in type.GetInterfaces())
            {
                PropertyInfo p = i.GetProperty(name);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p;
            }
            return null;
        }

        internal static int GetInt(object target, string name, int fallback)
        {
            object v = Get(target, name);
            if (v == null)
                return fallback;
            try { return Convert.ToInt32(v); }
            catch { return fallback; }
        }

        /// <summary>A window handle property (Hwnd), whatever integer type the host gives it.</summary>
        internal static IntPtr GetHandle(object target, string name)
        {
            object v = Get(target, name);
            if (v is IntPtr)
                return (IntPtr)v;
            if (v == null)
                return IntPtr.Zero;
            try { return new IntPtr(Convert.ToInt64(v)); }
            catch { return IntPtr.Zero; }
        }
    }

    /// <summary>
    /// Connects the handler methods of an event sink to the events of a source object: through the
    /// COM connection point of the interface when the source is a COM object, otherwise to the
    /// source's .NET events of the same names (late bound, any delegate type).
    /// </summary>
    internal sealed class ConnectionPointConnector : IDisposable
    {
        private readonly object source;
        private readonly IConnectionPoint connectionPoint;
        private readonly int cookie;
        private readonly List<KeyValuePair<EventInfo, Delegate>> bound = new List<KeyValuePair<EventInfo, Delegate>>();

        internal ConnectionPointConnector(IEventSink sink, object source, Guid eventInterface)
        {
            this.source = source;
            if (source == null || sink == null)
                return;
            IConnectionPointContainer cpc = source as IConnectionPointContainer;
            if (cpc != null && Marshal.IsComObject(source))
            {
                cpc.FindConnectionPoint(ref eventInterface, out connectionPoint);
                if (connectionPoint != null)
                {
                    connectionPoint.Advise(sink, out cookie);
                    return;
                }
            }
            foreach (KeyValuePair<string, Action<object[]>> handler in sink.Handlers)
            {
                EventInfo ei = FindEvent(source.GetType(), handler.Key);
                if (ei == null)
                    continue;
                Delegate d = CreateHandler(ei.EventHandlerType, handler.Value);
                ei.AddEventHandler(source, d);
                bound.Add(new KeyValuePair<EventInfo, Delegate>(ei, d));
            }
        }

        internal static EventInfo FindEvent(Type type, string name)
        {
            EventInfo ei = type.GetEvent(name, BindingFlags.Instance | BindingFlags.Public);
            if (ei != null)
                return ei;
            foreach (Type i in type.GetInterfaces())
            {
                ei = i.GetEvent(name);
                if (ei != null)
                    return ei;
            }
            return null;
        }

        /// <summary>
        /// A delegate of the event's type that passes its arguments to the handler as an array;
        /// by-ref arguments (Cancel) are copied back from the array after the handler ran.
        /// </summary>
        internal static Delegate CreateHandler(Type delegateType, Action<object[]> handler)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            ParameterExpression[] pars = new ParameterExpression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                pars[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
            ParameterExpression args = Expression.Variable(typeof(object[]), "args");
            List<Expression> body = new List<Expression>();
            Expression[] items = new Expression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                items[i] = Expression.Convert(pars[i], typeof(object));
            body.Add(Expression.Assign(args, Expression.NewArrayInit(typeof(object), items)));
            body.Add(Expression.Invoke(Expression.Constant(handler), args));
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef)
                {
                    Type elementType = ps[i].ParameterType.GetElementType();
                    body.Add(Expression.Assign(pars[i], Expression.Convert(Expression.ArrayIndex(args, Expression.Constant(i)), elementType)));
                }
            }
            if (invoke.ReturnType != typeof(void))
                body.Add(Expression.Default(invoke.ReturnType));
            return Expression.Lambda(delegateType, Expression.Block(invoke.ReturnType, new ParameterExpression[] { args }, body), pars).Compile();
        }

        public void Dispose()
        {
            if (connectionPoint != null)
            {
                try { connectionPoint.Unadvise(cookie); }
                catch (COMException) { }
            }
            foreach (KeyValuePair<EventInfo, Delegate> b in bound)
            {
                try { b.Key.RemoveEventHandler(source, b.Value); }
                catch (Exception e) { Log.AddException(e.Message, "ConnectionPointConnector.Dispose"); }
            }
            bound.Clear();
        }
    }

    /// <summary>An event sink: the handlers of the source's events, by event name.</summary>
    internal interface IEventSink
    {
        IDictionary<string, Action<object[]>> Handlers { get; }
    }

    /// <summary>The add-in module as the manager sees it (late bound).</summary>
    internal sealed class AddinModuleWrapper : IDisposable
    {
        private object module;

        internal AddinModuleWrapper(object module)
        {
            this.module = module;
        }

        internal object AddinModuleObj
        {
            get { return module; }
        }

        internal object HostApplication
        {
            get { return LateBinding.Get(module, "HostApplication"); }
        }

        /// <summary>The host the module is loaded in (its HostType, else the host application's type).</summary>
        internal ADXHostType HostType
        {
            get
            {
                object type = LateBinding.Get(module, "HostType");
                string name = type != null ? type.ToString() : null;
                if (!String.IsNullOrEmpty(name))
                {
                    if (name.IndexOf("Word", StringComparison.OrdinalIgnoreCase) >= 0) return ADXHostType.Word;
                    if (name.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0) return ADXHostType.Excel;
                    if (name.IndexOf("PowerPoint", StringComparison.OrdinalIgnoreCase) >= 0) return ADXHostType.PowerPoint;
                    if (name.IndexOf("Outlook", StringComparison.OrdinalIgnoreCase) >= 0) return ADXHostType.Outlook;
                }
                object app = HostApplication;
                if (app != null && app.GetType().FullName.IndexOf("Word", StringComparison.OrdinalIgnoreCase) >= 0)
                    return ADXHostType.Word;
                return ADXHostType.Unknown;
            }
        }

        /// <summary>The module derives from one of the named framework module classes.</summary>
        internal bool CheckAddinModuleTypeCompatibility(string[] typeNames)
        {
            for (Type t = module != null ? module.GetType() : null; t != null; t = t.BaseType)
                if (Array.IndexOf(typeNames, t.Name) >= 0)
                    return true;
            return false;
        }

        internal static string GetAddinName(object module)
        {
            object name = LateBinding.Get(module, "AddinName");
            return name != null && name.ToString().Length > 0 ? name.ToString() : (module != null ? module.GetType().FullName : String.Empty);
        }

        /// <summary>The add-in's key under HKCU: the module's RegistryKey if it has one, else Software\{AddinName}.</summary>
        internal static string GetRegistryKeyName(object module)
        {
            object key = LateBinding.Get(module, "RegistryKey");
            if (key is string && ((string)key).Length > 0)
                return (string)key;
            string name = GetAddinName(module);
            return String.IsNullOrEmpty(name) ? null : @"Software\" + name;
        }

        internal static RegistryKey GetRegistryKey(object module)
        {
            string name = GetRegistryKeyName(module);
            return String.IsNullOrEmpty(name) ? null : Registry.CurrentUser.CreateSubKey(name);
        }

        public void Dispose()
        {
            module = null;
        }
    }

    /// <summary>Word's Application object (late bound).</summary>
    internal sealed class WordApplicationWrapper : IDisposable
    {
        private object application;

        internal WordApplicationWrapper(object application)
        {
            this.application = application;
        }

        internal object Object
        {
            get { return application; }
        }

        /// <summary>
        /// From Application.Version ("16.0" …). A host that gives no version is taken as the
        /// current one (2016 and later).
        /// </summary>
        internal ADXWordVersion WordVersion
        {
            get
            {
                if (application == null)
                    return ADXWordVersion.vUnknown;
                object v = LateBinding.Get(application, "Version");
                if (v == null)
                    return ADXWordVersion.v2016;
                string text = v.ToString();
                int dot = text.IndexOf('.');
                int major;
                if (!Int32.TryParse(dot >= 0 ? text.Substring(0, dot) : text, out major))
                    return ADXWordVersion.v2016;
                if (major >= 16) return ADXWordVersion.v2016;
                switch (major)
                {
                    case 9: return ADXWordVersion.v2000;
                    case 10: return ADXWordVersion.v2002;
                    case 11: return ADXWordVersion.v2003;
                    case 12: return ADXWordVersion.v2007;
                    case 14: return ADXWordVersion.v2010;
                    case 15: return ADXWordVersion.v2013;
                    default: return ADXWordVersion.vUnknown;
                }
            }
        }

        internal int DocumentsCount
        {
            get { return LateBinding.GetInt(LateBinding.Get(application, "Documents"), "Count", 0); }
        }

        internal int ProtectedViewWindowsCount
        {
            get { return LateBinding.GetInt(LateBinding.Get(application, "ProtectedViewWindows"), "Count", 0); }
        }

        internal object ActiveWindow
        {
            // Word has no active window without a document (the call fails and gives null).
            get { return LateBinding.Get(application, "ActiveWindow"); }
        }

        /// <summary>The main window of the active document window (Window.Hwnd).</summary>
        internal IntPtr ActiveWindowHandle
        {
            get { return WordContextArgs.HostHandleOf(ActiveWindow); }
        }

        public void Dispose()
        {
            application = null;
        }
    }
}
