/*
 * Loads a type from an assembly file in the application base directory and either returns the Type
 * or creates an instance of it. Any failure is traced and turned into null. LogMessages traces a
 * message and then throws it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace PRIRETIA.ACE.LOG.Foundation
{
    public static class Services
    {
        // ----------------------------------------------
        public static object LoadAssembly(string assemblyName, string extension, string typeName, bool createInstance)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName + extension);
            try
            {
                // throwOnError is true, so a missing type ends up in the catch, just as a missing
                // file does.
                Type type = Assembly.LoadFrom(path).GetType(typeName, true);
                // The result is an instance or a Type object, so callers must know which one they
                // asked for.
                return createInstance ? Activator.CreateInstance(type) : type;
            }
            catch (Exception e)
            {
                // Callers get null and report the failure themselves.
                Trace.TraceError("Loading {0} from {1} failed: {2}", typeName, path, e.Message);
                return null;
            }
        }
    }

    public static class LogMessages
    {
        // ----------------------------------------------
        public static void ReportErrorAndThrowException(string message)
        {
            Trace.TraceError(message);
            // The message is traced before the throw so it is logged even if the exception is
            // caught.
            throw new InvalidOperationException(message);
        }
    }
}
