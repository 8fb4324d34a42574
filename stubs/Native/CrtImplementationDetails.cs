// Stand-in for the C++/CLI runtime's start-up types (<CrtImplementationDetails>) that Module1
// names: the load exceptions, the module uninitializer and the state markers.
using System;
using System.Collections.Generic;

namespace CrtImplementationDetails
{
    // Native objects that Module1 reaches only through pointers and byte offsets.
    public struct LanguageSupport { }

    public struct StringRoot { }

    // Module1 takes its module handle from this type.
    public static class ThisModule { }

    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    // Thrown when cleaning up after a failed load fails again; keeps both exceptions.
    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; private set; }
    }

    // Runs the registered handlers, last added first, when the domain unloads or the process exits.
    public sealed class ModuleUninitializer
    {
        public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += Uninitialize;
            AppDomain.CurrentDomain.ProcessExit += Uninitialize;
        }

        public void AddHandler(EventHandler handler)
        {
            lock (handlers)
                handlers.Push(handler);
        }

        private void Uninitialize(object sender, EventArgs e)
        {
            lock (handlers)
                while (handlers.Count > 0)
                    handlers.Pop()(sender, e);
        }
    }
}

namespace CrtImplementationDetails.Progress
{
    public enum State
    {
        Uninitialized
    }
}
