using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs test code in an application domain configured by ElbeDex's App.config, as the program runs:
    /// the runner is created in that domain and the domain unloaded afterwards.
    /// </summary>
    static class ProgramDomain
    {
        public static T Run<TRunner, T>(Func<TRunner, T> run) where TRunner : MarshalByRefObject
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string config = null;
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null && config == null; d = d.Parent)
            {
                string candidate = Path.Combine(d.FullName, "ElbeDex", "App.config");
                if (File.Exists(candidate))
                    config = candidate;
            }
            Assert.NotNull(config);
            AppDomain domain = AppDomain.CreateDomain(typeof(TRunner).Name, null, new AppDomainSetup { ApplicationBase = dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, ConfigurationFile = config });
            int idle = IdleWorkers();
            try
            {
                return run((TRunner)domain.CreateInstanceAndUnwrap(typeof(TRunner).Assembly.FullName, typeof(TRunner).FullName));
            }
            finally
            {
                // The status windows run on thread-pool threads (StatusUtility.Show); unloading the domain while
                // one is still leaving its work item aborts it there, which takes the test host down on Mono.
                for (int wait = 0; wait < 100 && IdleWorkers() < idle; wait++)
                    Thread.Sleep(50);
                AppDomain.Unload(domain);
            }
        }

        private static int IdleWorkers()
        {
            int workers, ports;
            ThreadPool.GetAvailableThreads(out workers, out ports);
            return workers;
        }
    }
}
