using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Testclient.Tests {
    /// <summary>Runs the built test client as a child process in a fresh working directory.</summary>
    internal static class ProgramRunner {
        public const string LOGIN = "1000\n\noperator\nsecret\n\nS\n\n";

        public sealed class Result {
            /// <summary>What the program printed, each run of spaces (the prompt padding) cut to one.</summary>
            public string Output;
            public string Log;
        }

        /// <summary>Starts the program from programDir (the test's own output by default), writes the input, returns what it printed.</summary>
        public static Result Run(string input, string programDir = null) {
            string workDir = Path.Combine(Path.GetTempPath(), "testclient-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(workDir);
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(programDir ?? AppContext.BaseDirectory, "Testclient.dll") + "\"") {
                WorkingDirectory = workDir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(start)) {
                process.StandardInput.Write(input.Replace("\n", Environment.NewLine));
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                Assert.True(process.WaitForExit(60000), "the program did not end in time");
                string log = Path.Combine(workDir, "IMSApiDotNet.log");
                return new Result { Output = Regex.Replace(output.Result + error.Result, " {2,}", " "), Log = File.Exists(log) ? File.ReadAllText(log) : "" };
            }
        }
    }
}
