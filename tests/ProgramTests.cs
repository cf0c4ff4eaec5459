/*
 * Runs the built program as a child process and checks its console output; both tests call
 * ReadUntil, which collects lines until a predicate over all lines read so far holds, then kills
 * the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace MFDebugHangTest.Tests
{
    public class ProgramTests
    {
        // Starts the built program as a user would and reads its lines until done, at most 20 seconds;
        // the program must still be running then.
        static List<string> ReadUntil(Func<List<string>, bool> done)
        {
            var process = Process.Start(new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) { RedirectStandardOutput = true });
            var lines = new List<string>();
            try
            {
                using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
                while (!done(lines))
                {
                    // One token covers the whole loop, so all reads together get 20 seconds; once
                    // it is cancelled, .Result throws and the test fails instead of hanging.
                    string line = process.StandardOutput.ReadLineAsync(timeout.Token).AsTask().Result;
                    // A null line means output ended, so the program stopped before done held.
                    Assert.NotNull(line);
                    lines.Add(line);
                }
                Assert.False(process.HasExited);
                return lines;
            }
            finally
            {
                // Runs on pass or failure, so no child process outlives the test.
                process.Kill();
            }
        }

        [Fact]
        public void MainLoopPrintsCounterInOrder()
        {
            var lines = ReadUntil(l => l.Contains("Loop running : 2"));
            Assert.Equal(new[] { "Loop running : 0", "Loop running : 1", "Loop running : 2" }, lines.FindAll(l => l.StartsWith("Loop running")));
        }

        [Fact]
        public void ThrowingThreadKeepsPrinting()
        {
            ReadUntil(l => l.FindAll(x => x == "Testing").Count >= 2);
        }
    }
}
