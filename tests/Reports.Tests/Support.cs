using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.SqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Reports.Tests
{
    /// <summary>The test database (WINRECS_PGDATABASE, default winrecs); Execute adds or removes test rows.</summary>
    internal static class Database
    {
        internal static readonly string Name = Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";

        internal static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        internal static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// A mail server on 127.0.0.1 (a free port) for the programs' SmtpClient: it accepts every command of one session and
    /// keeps what the client sent.
    /// </summary>
    internal sealed class SmtpSink : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly StringBuilder session = new StringBuilder();
        private readonly ManualResetEvent received = new ManualResetEvent(false);

        internal SmtpSink()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        internal int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The session's text once a message has been taken, or null after the timeout.</summary>
        internal string WaitForMessage(TimeSpan timeout)
        {
            if (!received.WaitOne(timeout)) return null;
            lock (session) return session.ToString();
        }

        private void Serve()
        {
            try
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 test");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        lock (session) session.AppendLine(line);
                        string verb = line.ToUpperInvariant();
                        if (verb.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                lock (session) session.AppendLine(line);
                            }
                            writer.WriteLine("250 taken");
                            received.Set();
                        }
                        else if (verb.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else
                        {
                            writer.WriteLine("250 ok");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>A program of the build started with mono, its user folders under the given home.</summary>
    internal static class Runner
    {
        internal static Process Start(string exePath, string home, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exePath + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(exePath),
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            Process process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        internal static string FindFile(string folder, string name)
        {
            foreach (string file in Directory.GetFiles(folder, name, SearchOption.AllDirectories)) return file;
            return null;
        }

        internal static string NewFolder(string prefix)
        {
            string folder = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
