/*
 * Gives every test class in the "SqlServer" collection one database server process and a
 * connection string for it. The constructor climbs from the test binary's folder to the folder
 * holding ManuManage.sln. It starts the most recently built SqlServer.dll under dotnet on a
 * loopback port the OS reports as free, then polls that port for up to 60 seconds. SignIn uses the
 * initialized flag and the seeded set so that schema initialization and each seed run once per
 * fixture. Dispose empties the connection pools, stops the process and deletes the database file.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace ManuManage.Tests
{
    // Starts the SQL Server stand-in (stubs/SqlServer) on a free loopback port with a fresh database made from
    // db/schema.sql; all test classes of the "SqlServer" collection share it.
    public class SqlServerFixture : IDisposable
    {
        private readonly Process server;
        /// <summary>
        /// The GUID makes the file name unique to each fixture instance; Dispose deletes it.
        /// </summary>
        private readonly string database = Path.Combine(Path.GetTempPath(), "ManuManage-" + Guid.NewGuid().ToString("N") + ".db");
        /// <summary>
        /// Keyed by the delegate's MethodInfo rather than the delegate itself, because each
        /// test-class constructor builds a new delegate instance for the same lambda.
        /// </summary>
        private readonly HashSet<MethodInfo> seeded = new HashSet<MethodInfo>();
        private bool initialized;

        public SqlServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // If no ancestor holds ManuManage.sln, GetDirectoryName eventually returns null and
            // the loop ends with an exception from Path.Combine.
            while (!File.Exists(Path.Combine(root, "ManuManage.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            // Searches every build configuration below bin; First throws when the stub has not
            // been built at all.
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            // Port 0 lets the OS pick a free port; the listener is stopped at once so the server
            // process can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            this.server = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --database \"{2}\" --schema \"{3}\"",
                dll, port, this.database, Path.Combine(root, "db", "schema.sql")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            this.ConnectionString = string.Format("Data Source=127.0.0.1,{0};Initial Catalog=ManuManage;User ID=sa;Password=sa", port);
            // Retries the TCP connect every 200 ms; the first successful connect returns from the
            // constructor.
            for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(200))
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    // Gives up early when the process has already exited; Dispose runs first so
                    // the process and database file do not outlive the failed fixture.
                    if (this.server.HasExited || DateTime.Now > end)
                    {
                        this.Dispose();
                        throw new InvalidOperationException("The SQL Server stand-in did not start: " + this.server.StandardError.ReadToEnd());
                    }
                }
            }
        }

        public string ConnectionString { get; private set; }

        // Points the program at this database (initialized once) and signs in as the administrator; seed, a test
        // class's own rows, runs once, before the sign-in.
        public void SignIn(Action seed = null)
        {
            // Assigned on every call because other test classes also write this static.
            PMModules.DbConnectionString = this.ConnectionString;
            if (!this.initialized) PMModules.Initialize();
            this.initialized = true;
            // HashSet.Add returns false for a method already seen, so a class's seed is skipped on
            // later calls.
            if (seed != null && this.seeded.Add(seed.Method)) seed();
            UserCensor censor = new UserCensor();
            censor.Login("admin", "admin");
            PMModules.Censor = censor;
        }

        public void Dispose()
        {
            // Pooled connections are closed before the server is killed.
            SqlConnection.ClearAllPools();
            if (!this.server.HasExited)
            {
                this.server.Kill();
            }
            // Waiting for exit before File.Delete keeps the file from still being held by the
            // process.
            this.server.WaitForExit();
            File.Delete(this.database);
        }
    }

    /// <summary>
    /// xUnit builds one SqlServerFixture for every class marked [Collection("SqlServer")] and runs
    /// those classes one after another.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
