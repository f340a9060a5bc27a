/*
 * Stand-in for the Skalarki IO Profiler's framework assembly (SkalarkiIOProfiler.Framework and
 * SkalarkiIOProfiler.IO), which no registry serves. It holds only the types and members that the
 * MD80 Jalrero module uses; the host program itself is not rebuilt.
 */
using System;

namespace SkalarkiIOProfiler.Framework
{
    public enum EventType
    {
        Digital,
        Display,
        Output,
        OutputSignalChanged
    }

    public class ModuleFunction
    {
        public ModuleFunction(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ModuleEvent
    {
        public ModuleEvent(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /* What a module is to the host: listed, loaded, started, driven and stopped. */
    public interface IModule
    {
        string Name { get; }
        string Description { get; }
        string Author { get; }
        Version Version { get; }
        ModuleFunction[] Functions { get; }
        ModuleEvent[] Events { get; }

        void Load(IModuleParent moduleParent);
        void Unload();
        void Start(string[] usingFunctionsNames, string[] expectingEventsNames);
        void StartFireEvents();
        void ExecuteFunction(string functionName, object[] parameters);
        void Stop();
    }

    /* What the host is to a module: it takes the module's events, errors and display brightness. */
    public interface IModuleParent
    {
        void FireEvent(IModule module, EventType eventType, string eventName, object value);
        void ReportError(IModule module, Exception exception);
        void SetDisplaysBrightness(IModule module, IO.DeviceType deviceType, byte brightness);
    }
}

namespace SkalarkiIOProfiler.IO
{
    public enum DeviceType
    {
        PFlare,
        IFlare,
        Main
    }
}
