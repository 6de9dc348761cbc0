using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Caldelio.Tests
{
    /// <summary>
    /// Starts the device stand-in (stubs/DeviceStandIn) for a test: Modbus TCP on a port of
    /// 127.0.0.1 and Modbus RTU on a socat pseudo-terminal pair, whose other end is RtuPort.
    /// Lines the stand-in logs (one a request) are kept in Log.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        static int next;
        readonly List<Process> processes = new List<Process>();
        readonly List<string> log = new List<string>();

        public readonly int TcpPort;
        public readonly string RtuPort;

        public StandIn(params string[] stations)
            : this(null, stations)
        {
        }

        /// <summary>
        /// The calibrator instead of stations: it answers on RtuPort, with identity as its
        /// "*IDN?" line (the stand-in's own where identity is null).
        /// </summary>
        public static StandIn Calibrator(string identity)
        {
            return new StandIn(identity ?? "", new string[0]);
        }

        StandIn(string calibrator, string[] stations)
        {
            // Ports and device names also carry the test process's id: test runs may go side by side.
            int id = Process.GetCurrentProcess().Id;
            int n = Interlocked.Increment(ref next);
            TcpPort = 20000 + id % 400 * 100 + n % 100;
            string device = "/tmp/caldelio-test-dev" + id + "-" + n;
            RtuPort = "/tmp/caldelio-test-app" + id + "-" + n;
            Start("socat", "pty,raw,echo=0,link=" + device + " pty,raw,echo=0,link=" + RtuPort, null);
            Wait(() => File.Exists(device) && File.Exists(RtuPort));

            string exe = Environment.GetEnvironmentVariable("CALDELIO_STANDIN") ?? "build/standin/DeviceStandIn.exe";
            string args = "\"" + exe + "\" --tcp " + TcpPort + " --rtu " + device;
            foreach (string s in stations)
                args += (s.Contains("=") ? " --reg " : " --station ") + s;
            if (calibrator != null)
                args = "\"" + exe + "\" --calibrator " + device + (calibrator == "" ? "" : " --calibrator-id " + calibrator);
            Start("mono", args, log);
            Wait(() => Seen(calibrator == null ? "RTU on" : "calibrator on"));
        }

        void Start(string file, string args, List<string> lines)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            Process p = new Process();
            p.StartInfo = psi;
            if (lines != null)
                p.OutputDataReceived += (o, e) => { if (e.Data != null) lock (log) lines.Add(e.Data); };
            p.Start();
            p.BeginOutputReadLine();
            processes.Add(p);
        }

        static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
            if (!done())
                throw new TimeoutException("device stand-in did not start");
        }

        /// <summary>
        /// True when the stand-in has logged a line containing text. Its output arrives on another
        /// thread, so a line is waited for a second before it counts as missing.
        /// </summary>
        public bool Logged(string text)
        {
            for (int i = 0; i < 50; i++)
            {
                if (Seen(text))
                    return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>
        /// How many lines the stand-in has logged containing text, once the first has come and a
        /// moment more has passed (a repeated telegram follows the first closely).
        /// </summary>
        public int Count(string text)
        {
            if (Logged(text))
                Thread.Sleep(500);
            lock (log)
                return log.FindAll(l => l.Contains(text)).Count;
        }

        bool Seen(string text)
        {
            lock (log)
                return log.Exists(l => l.Contains(text));
        }

        public void Dispose()
        {
            foreach (Process p in processes)
            {
                try { p.Kill(); p.WaitForExit(2000); } catch { }
            }
        }
    }
}
