// Stand-in for the CynoRex engine, not the engine: the COM server behind Interop.CynoRex.dll (a device,
// encoder and renderer) cannot be had here. Register() hands this assembly's factory to libole32.so
// (ole32.c), so that `new VideoCapture()` and the other coclasses of Interop.CynoRex.dll create the
// plain classes of this folder. On Windows the installed engine is registered instead.
namespace CynoRex.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;

    public static class Engine
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        private static readonly Factory factory = Create;

        private static readonly Dictionary<Guid, Type> classes = Classes();

        private static readonly object traceLock = new object();

        private static string traceFile;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Factory(ref Guid clsid, out IntPtr unknown);

        // Makes `new` on the interop assembly's coclasses create this folder's classes.
        public static void Register()
        {
            RegisterFactory(factory);
        }

        internal static string TraceFile
        {
            set
            {
                lock (traceLock)
                {
                    traceFile = value;
                }
            }
        }

        // Appends one line, naming the call, to the trace file, where one is set.
        internal static void Trace(string line)
        {
            lock (traceLock)
            {
                if (traceFile != null)
                {
                    File.AppendAllText(traceFile, line + Environment.NewLine);
                }
            }
        }

        [DllImport("ole32.dll")]
        private static extern void RegisterFactory(Factory create);

        // Each CLSID (the Guid of a ...Class in the interop assembly) and the class that stands in for it.
        private static Dictionary<Guid, Type> Classes()
        {
            Dictionary<Guid, Type> map = new Dictionary<Guid, Type>();
            foreach (Type type in typeof(Engine).Assembly.GetTypes())
            {
                if (type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    foreach (Type coclassInterface in type.GetInterfaces())
                    {
                        CoClassAttribute coclass = (CoClassAttribute)Attribute.GetCustomAttribute(coclassInterface, typeof(CoClassAttribute));
                        if (coclass != null)
                        {
                            map[coclass.CoClass.GUID] = type;
                        }
                    }
                }
            }
            return map;
        }

        private static int Create(ref Guid clsid, out IntPtr unknown)
        {
            Type type;
            unknown = IntPtr.Zero;
            if (!classes.TryGetValue(clsid, out type))
            {
                return REGDB_E_CLASSNOTREG;
            }
            unknown = Marshal.GetIUnknownForObject(Activator.CreateInstance(type));
            return 0;
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VideoCaptureUtils : CynoRex.VideoCaptureUtils
    {
        private const int CLASS_E_NOTLICENSED = unchecked((int)0x80040112);

        public void SetTraceFile(string traceFileName)
        {
            Engine.TraceFile = traceFileName;
        }

        // The stand-in has no licensing: it accepts no key, and none is made for it.
        public void SetDeveloperLicenseKey(string licenseKey)
        {
            throw new COMException("The engine's stand-in accepts no licence key.", CLASS_E_NOTLICENSED);
        }
    }
}
