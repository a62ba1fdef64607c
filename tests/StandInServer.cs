/*
 * Starts a server executable from the stubs folder under mono as a child process and gathers its
 * stdout and stderr lines into Output. Its loopback port is found by briefly binding a listener to
 * port 0. The constructor returns only after a TCP connection to that port succeeds; otherwise it
 * kills the process and throws with the captured lines. CopySampleData fills a data folder to pass
 * as data, and Url builds request addresses on the chosen port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Galaxy.Tests
{
    /// <summary>
    /// A stand-in server of stubs/ (ServiceStandIn, GarteBexServer) on a free loopback port with
    /// the given data folder; returns once it takes connections, and is stopped on Dispose.
    /// </summary>
    internal sealed class StandInServer : IDisposable
    {
        /// <summary>
        /// Both the executable path and the sample data path start from this folder, four levels
        /// above the test assembly's folder.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "../../../.."));

        public readonly int Port;
        /// <summary>What the server wrote, a line each (the requests it took).</summary>
        public readonly List<string> Output = new List<string>();
        private readonly Process process;

        public StandInServer(string name, string data)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(Root, "stubs", name, "bin", "Debug", "net48", name + ".exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " --data \"" + data + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Both streams raise events on their own threads, so each handler locks Output before
            // adding a line.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.Add(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.Add(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // There are at most 200 tries 100 ms apart, about 20 seconds in all, and the loop ends
            // early if the process exits.
            for (int i = 0; i < 200 && !process.HasExited; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Dispose();
            lock (Output)
                throw new Exception("The stand-in server " + name + " did not start on port " + Port + ":\n" + string.Join("\n", Output));
        }

        /// <summary>A copy of the stand-in's sample data in the folder, for a server to change.</summary>
        public static string CopySampleData(string name, string folder)
        {
            Directory.CreateDirectory(folder);
            // File.Copy does not overwrite, so a file of the same name already in folder makes
            // this throw.
            foreach (string file in Directory.GetFiles(Path.Combine(Root, "stubs", name, "data")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            return folder;
        }

        public string Url(string path) => "http://127.0.0.1:" + Port + "/" + path;

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }
}
