/*
 * Tests the client's start, login and session handling: startup with and without its data file,
 * failed logins, switching sessions, changing locale, logging out, and rejecting unknown functions
 * or bad input. Each case runs the client once through ProgramRunner. It checks the printed text
 * and, where the order of calls matters, the IMSApiDotNet.log written into the working directory.
 */
using System;
using System.IO;
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class StartAndSessionTests {
        [Fact]
        public void StartPrintsVersionInitialisesAndLogsTheCalls() {
            // LOGIN answers the startup login, so quit alone exercises init, login and shutdown.
            Result run = Run(LOGIN + "quit\n");
            Assert.Contains("IMSApiDotNet stand-in", run.Output);
            Assert.Contains("new session established.\nsessionId: <1>\nlocale: <en_US>", run.Output.Replace("\r", ""));
            Assert.Contains("imsapiInit returned 0", run.Log);
            Assert.Contains("regLogin returned 0", run.Log);
            Assert.Contains("imsapiShutdown returned 0", run.Log);
        }

        [Fact]
        public void StartWithoutTheDataFileEndsTheProgram() {
            // Copies every built file except the data file into a new folder and runs the client
            // from there, so initialisation finds no data.
            string programDir = Path.Combine(Path.GetTempPath(), "testclient-nodata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(programDir);
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory)) {
                if (Path.GetFileName(file) != "standin-data.txt") File.Copy(file, Path.Combine(programDir, Path.GetFileName(file)));
            }
            Result run = Run(LOGIN + "quit\n", programDir);
            Assert.Contains("errorText: <The data file is missing or unreadable.>", run.Output);
            Assert.Contains("Initialization of IMSApi failed. Exit TestClient", run.Output);
            // A failed init ends the program before any login is attempted.
            Assert.DoesNotContain("calling regLogin()", run.Output);
        }

        [Fact]
        public void FailedLoginsOpenNoSession() {
            // The startup login fails on its password. regLogin is then retried with the unknown
            // station 9999 and with registration type X, so none of the three attempts opens a
            // session.
            Result run = Run("1000\n\noperator\nwrong\n\nS\n\n" + "regLogin\n9999\n\noperator\nsecret\n\nS\n\n" + "regLogin\n1000\n\noperator\nsecret\n\nX\n\nquit\n");
            Assert.Contains("errorText: <Unknown user or wrong password.>", run.Output);
            Assert.Contains("errorText: <The station is unknown.>", run.Output);
            Assert.Contains("errorText: <The registration type must be S or U.>", run.Output);
            Assert.DoesNotContain("new session established.", run.Output);
            Assert.Contains("(No active session!)", run.Output);
        }

        [Fact]
        public void SessionsSwitchChangeLocaleAndEndWithLogout() {
            // Session 2 opens as supervisor with type U. The answers 7, x and an over-long number
            // are each rejected before 1 is accepted, and fr_FR then changes only session 1. The
            // first logout ends session 1 and activates 2, the second ends 2, the third fails, and
            // locale without a session is an invalid method.
            Result run = Run(LOGIN
                + "regLogin\n2000\n\nsupervisor\nboss\n\nU\n\n"
                + "session\n7\nx\n99999999999999999999\n1\n"
                + "locale\nfr_FR\n"
                + "session\n1\n"
                + "regLogout\n"
                + "regLogout\n"
                + "regLogout\nlocale\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("sessionId: <2>\nlocale: <de_DE>", output);
            Assert.Contains("1 en_US\n2 de_DE", output);
            Assert.Contains("Wrong sessionId. try again\nWrong sessionId. try again\nWrong sessionId. try again\nsession activated\nsessionId: <1>", output);
            Assert.Contains("1 fr_FR\n2 de_DE", output);
            Assert.Contains("another session now active.\nsessionId: <2>", output);
            Assert.Contains("no session active now!", output);
            Assert.Contains("errorText: <The session is invalid or has ended.>", output);
            Assert.Contains("(No active session!):\nInvalid method.", output);
            Assert.Contains("imsapiShutdown returned 0", run.Log);
        }

        [Fact]
        public void UnknownFunctionIsAnInvalidMethod() {
            // Each invalid answer aborts its call, and the next line is read as a function name.
            // The -1 overflows in the last prompt. The padded, upper-case name still reaches
            // adviceGetAdvice, which is expected to log that it returned 0.
            Result run = Run(LOGIN + "noSuchFunction\nadviceGetAdvice\n1000\nyes\nadviceGetAdvice\n1000\nfalse\nfalse\nfalse\n-1\n  ADVICEGETADVICE \n1000\nfalse\nfalse\nfalse\n0\nquit\n");
            Assert.Contains("Invalid method.", run.Output);
            Assert.Contains("Invalid input: String 'yes' was not recognized as a valid Boolean.", run.Output);
            Assert.Contains("Invalid input: Arithmetic operation resulted in an overflow.", run.Output);
            Assert.Contains("Call function: adviceGetAdvice", run.Output);
            Assert.Contains("adviceGetAdvice returned 0", run.Log);
        }
    }
}
