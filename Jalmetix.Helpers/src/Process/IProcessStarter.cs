using System;

namespace Jalmetix.Helpers.Process
{
    /// <summary>
    /// Starts files and programs as new processes.
    /// </summary>
    public interface IProcessStarter
    {
        /// <summary>
        /// Runs a shell verb such as "open" on a file; null when no new process was started.
        /// </summary>
        IProcess DoFileVerb(string file, string verb, string workingDirectory);

        /// <summary>
        /// Starts a program with the given arguments.
        /// </summary>
        IProcess LaunchExecutable(string executable, string arguments, string workingDirectory);
    }

    /// <summary>
    /// A started process.
    /// </summary>
    public interface IProcess : IDisposable
    {
        /// <summary>
        /// Blocks until the process has exited.
        /// </summary>
        void WaitForExit();
    }

    /// <summary>
    /// Process tools beyond starting; none are needed yet.
    /// </summary>
    public interface IProcessToolBox
    {
    }

    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IProcessToolBox IFactory.New_ProcessToolBox()
        {
            return new ProcessStarter();
        }

        IProcessStarter IFactory.New_ProcessStarter()
        {
            return new ProcessStarter();
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }

    /// <summary>
    /// Starts processes through System.Diagnostics.Process.
    /// </summary>
    internal class ProcessStarter : IProcessStarter, IProcessToolBox
    {
        IProcess IProcessStarter.DoFileVerb(string file, string verb, string workingDirectory)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(file);
            info.Verb = verb;
            info.WorkingDirectory = workingDirectory;
            info.UseShellExecute = true;
            // Mono's shell execute opens no documents on Unix; there the desktop's opener, xdg-open,
            // does "open", given the path with '/' separators.
            if (verb == "open" && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                info = new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + file.Replace('\\', '/') + "\"");
                info.WorkingDirectory = workingDirectory;
                info.UseShellExecute = false;
            }
            return Wrap(System.Diagnostics.Process.Start(info));
        }

        IProcess IProcessStarter.LaunchExecutable(string executable, string arguments, string workingDirectory)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(executable, arguments);
            info.WorkingDirectory = workingDirectory;
            info.UseShellExecute = false;
            return Wrap(System.Diagnostics.Process.Start(info));
        }

        private static IProcess Wrap(System.Diagnostics.Process process)
        {
            return process == null ? null : new StartedProcess(process);
        }
    }

    /// <summary>
    /// The IProcess over System.Diagnostics.Process.
    /// </summary>
    internal class StartedProcess : IProcess
    {
        private System.Diagnostics.Process process;

        public StartedProcess(System.Diagnostics.Process process)
        {
            this.process = process;
        }

        void IProcess.WaitForExit()
        {
            process.WaitForExit();
        }

        void IDisposable.Dispose()
        {
            process.Dispose();
        }
    }
}
