/*
 * Entry point: installs global exception handlers, then checks that the settings and error-log
 * paths can be read and written. It initializes logging with the combined result, logs any
 * exceptions gathered during those checks, and then starts the Avalonia desktop application.
 * Start-up failures are collected in one shared field rather than thrown, so the application still
 * starts.
 */
using System;

using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Threading.Tasks;
using Avalonia;

using Norvatec.Framework;
using Norvatec.Framework.Logging;
using Norvatec.Mvvm.ViewModels.Activation;

namespace DordaNix
{
    class Program
    {
        internal static Exception StartUpException;

        /// <summary>
        /// Start-up checks and logging come first, so even a failed start leaves a log; then the
        /// desktop application runs until its main window closes.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            // Both checks run separately, so a failure on the settings path is recorded even when
            // the log path fails too. Logging is told the checks passed only if both return true.
            var canWriteSettings = CanReadWriteFilePath(() => AppPaths.ConfigFilePath);
            var canWriteLog = CanReadWriteFilePath(() => AppPaths.ErrorLogPath);
            FrameworkLog.Initialize(canWriteSettings && canWriteLog);
            if (StartUpException != null)
            {
                FrameworkLog.GeneralLogger.Error(StartUpException);
            }

            BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
        }

        static bool CanReadWriteFilePath(Func<string> filePathFunc)
        {
            try
            {
                // A null delegate or an empty path returns false without recording anything. Only
                // thrown exceptions, from the path getter or a denied permission demand, are
                // recorded.
                var path = filePathFunc?.Invoke();
                if (string.IsNullOrEmpty(path))
                    return false;

                new FileIOPermission(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, path).Demand();

                return true;
            }
            catch (Exception exception)
            {
                AddStartUpException(exception);
            }

            return false;
        }

        private static void AddStartUpException(Exception ex)
        {
            // The first exception is kept as it is, and the second wraps both in an
            // AggregateException. Later ones are appended to that list, so A, B, C yields one
            // aggregate of A, B and C rather than nested aggregates.
            if (StartUpException == null)
            {
                StartUpException = ex;
            }
            else if (StartUpException is AggregateException)
            {
                var exceptions = ((AggregateException) StartUpException).InnerExceptions.ToList();
                exceptions.Add(ex);
                StartUpException = new AggregateException(exceptions);
            }
            else
            {
                StartUpException = new AggregateException(StartUpException, ex);
            }
        }

        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            FrameworkLog.GeneralLogger.Fatal(e.Exception);
            Console.WriteLine(e.Exception?.Message);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            FrameworkLog.GeneralLogger.Fatal(e.ExceptionObject as Exception);
            Console.WriteLine(e.ExceptionObject);
        }
        
        // Avalonia configuration, don't remove; also used by visual designer.
        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .LogToTrace();
    }
}
