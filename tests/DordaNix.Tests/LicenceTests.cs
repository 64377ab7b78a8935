using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;
using Norvatec.Licensing.Models;

namespace DordaNix.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void WriteToTheGameIsRefusedWithoutALicence()
        {
            TestFolders.Use();
            var log = new ListLogger();
            var general = FrameworkLog.GeneralLogger;
            FrameworkLog.GeneralLogger = new FmrteLogger(log);
            try
            {
                // The accessor as it stands once the game's process is open (its constructor opens
                // the process through Win32, which this machine lacks).
                var memory = (ProcessMemoryAccessor)RuntimeHelpers.GetUninitializedObject(typeof(ProcessMemoryAccessor));
                memory.Target = new GameInstall { Format = ToggleState.Memory, GameProcess = Process.GetCurrentProcess() };

                Assert.False(memory.WriteMemory((Address)4096, new byte[] { 1, 2 }, 2u));
                Assert.Contains(log.Messages, m => m.StartsWith("Nothing saved"));
                Assert.Equal((Address)0, memory.Allocate(16u));
            }
            finally
            {
                FrameworkLog.GeneralLogger = general;
            }
        }

        [Fact]
        public void StoredActivationIsNotEnoughWhenTheServerRefuses()
        {
            TestFolders.Use();
            ILicenseStore store = new ActivationStore(null, "LicenceTest");
            store.SetSuccessResponse(new ActivationSuccessResponse
            {
                Token = "token",
                Activation = new ActivationData { SoftwareName = "LicenceTest", LicenseKey = "KEY", MachineId = "M", ExpiresAt = DateTime.UtcNow.AddDays(30) },
            });
            try
            {
                var validator = new LicenseValidator(null, "LicenceTest", "1.0", new Version(1, 0), LoggerProvider.CreateLogger(null));

                Assert.Equal(LicenseStatusEnum.ActivationError, validator.GetLicenseStatus());
            }
            finally
            {
                store.IsActivated();
            }
        }

        internal sealed class ListLogger : ILogger
        {
            internal readonly List<string> Messages = new List<string>();

            public IDisposable BeginScope<TState>(TState state) => null;

            public bool IsEnabled(LogLevel logLevel) => true;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Messages.Add(formatter(state, exception));
        }
    }
}
