/*
 * Gives the service tests one shared environment. Local SQL, mobile-access and HR API servers run
 * on fixed ports, and the service itself runs under mono-service from a fresh temp copy of its
 * build output. The constructor starts the servers, adds two credential profiles, starts the
 * service and logs in to the HR server, so every later Send carries that token. Tests act as an
 * operator through Send, CreateCardholder and Save. They observe results through the HR server's
 * records, the database via Rows and the service log, polling with Eventually. Dispose stops the
 * service before the servers it calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using HrApiStandIn;
using MobileAccessStandIn;
using Newtonsoft.Json;
using Siemens.EvraVik.API.Model.Identity;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Tests in the Service collection share one ServiceFixture, created before the first of them
    /// and disposed after the last.
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }

    /// <summary>
    /// The three stand-ins on the ports GartaTec.exe.config names, and the service started from a copy of
    /// its build output by mono-service, as the README starts it.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        /// <summary>
        /// Matched against the OnStart log line; this text is the only outcome StartService starts
        /// again for.
        /// </summary>
        public const string MonoSelfHostFault = "could not start: reasonOne or more errors occurred. (Object reference not set to an instance of an object)";
        public readonly TdsServer Sql = new TdsServer(14330, "sipass", "sipass-password");
        public readonly MobileAccessService Cloud = new MobileAccessService(8745, "gartatec-adapter", "gartatec-secret");
        public readonly HrApiServer Hr = new HrApiServer(8744, "hradapter", "hradapter-password");
        public readonly ServiceProcess Service = new ServiceProcess();
        private readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://localhost:8744/api/V1/hr/") };
        /// <summary>
        /// Incremented once for each start that ended in the self-host fault and was tried again.
        /// </summary>
        public int SelfHostFaults;

        /// <summary>The HR API session of the running service.</summary>
        public HrApiStandIn.Session ServiceSession { get; private set; }

        public ServiceFixture()
        {
            // Start runs on a thread of its own, away from the test thread; any exception it
            // throws comes back wrapped in AggregateException.
            OnOwnThread(Start);
        }

        /// <summary>
        /// Runs the work on a new thread: Mono's WCF can leave a completed TransactionScope on a test thread,
        /// and then every database connection opened on that thread throws.
        /// </summary>
        private static T OnOwnThread<T>(Func<T> work)
        {
            // result and error are captured by the lambda and read only after Join, which makes
            // the thread's writes visible here.
            T result = default(T);
            Exception error = null;
            var thread = new Thread(() => { try { result = work(); } catch (Exception e) { error = e; } });
            thread.Start();
            thread.Join();
            if (error != null)
                throw new AggregateException(error);
            return result;
        }

        private bool Start()
        {
            Sql.Start();
            Cloud.Start();
            Hr.CredentialProfiles.Add(new CredentialProfile { Name = "P100", Token = "7", CardTechnologyCode = 14, PINModeValue = new PinModeValue { Type = 1 } });
            Hr.CredentialProfiles.Add(new CredentialProfile { Name = "P200", Token = "8", CardTechnologyCode = 14, PINModeValue = new PinModeValue { Type = 1 } });
            Hr.Start();
            StartService();
            var login = Send(HttpMethod.Post, "authentication", new { UserName = "hradapter", Password = "hradapter-password" });
            // The login answer's Token is split at colons and only its first part becomes the
            // Authorization header on every later request.
            http.DefaultRequestHeaders.Add("Authorization", JsonConvert.DeserializeAnonymousType(login, new { Token = "" }).Token.Split(':')[0]);
            return true;
        }

        /// <summary>Starts the service; a start is repeated only when the log shows Mono's self-host fault.</summary>
        public void StartService()
        {
            // At most six starts, attempts 0 to 5; the sixth returns with whatever outcome it had.
            for (int attempt = 0; ; attempt++)
            {
                var before = Hr.Sessions;
                Service.Start();
                // Waits up to 60 seconds for the OnStart line, which reports either success or the
                // failure reason; no such line throws TimeoutException.
                string outcome = Service.WaitForLog(l => l.Contains("OnStart | SiPass HID MA Adapter Service"), 60);
                // The service's session is the last one with two subscriptions that was not in the
                // earlier set; it is null if there is none.
                ServiceSession = Hr.Sessions.Except(before).LastOrDefault(s => s.Subscriptions.Count == 2);
                // Returns on success, on any failure other than the self-host fault, or on the
                // last attempt, so only the self-host fault leads to another start.
                if (outcome.Contains("started successfully") || !outcome.Contains(MonoSelfHostFault) || attempt == 5)
                    return;
                SelfHostFaults++;
                // Under mono-service the process does not always end after that fault: end it here.
                if (!Service.WaitForExit(10))
                    Service.Kill();
            }
        }

        public string Send(HttpMethod method, string resource, object body = null)
        {
            var request = new HttpRequestMessage(method, resource);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // Blocks on the send; a non-success status throws HttpRequestException, so callers
            // only ever see bodies of successful calls.
            var response = http.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>An operator creates a cardholder; returns its id.</summary>
        public int CreateCardholder(string email, string part, string first = "Ann")
        {
            // The cardholder is posted with Token "-1"; the id is the Token in the server's
            // answer, parsed as an int, so an answer with a non-numeric token throws.
            var cardholder = new Cardholder
            {
                Token = "-1", FirstName = first, LastName = "Lee", EmployeeNumber = "E-" + email,
                PersonalDetails = new PersonalDetails { ContactDetails = new ContactDetails { Email = email } },
                CustomFields = new[] { new CustomFields { FieldName = "CustomDropdownControl1__CF", FieldValue = part } }
            };
            return int.Parse(JsonConvert.DeserializeObject<Cardholder>(Send(HttpMethod.Post, "Cardholders", cardholder)).Token);
        }

        public Cardholder Cardholder(int id) => Hr.Cardholders.FirstOrDefault(c => c.Token == id.ToString());

        /// <summary>
        /// A null cardholder gives null; a cardholder without the field throws from First.
        /// </summary>
        public static string Field(Cardholder cardholder, string name) => cardholder?.CustomFields.First(f => f.FieldName == name).FieldValue;

        /// <summary>
        /// Read from the HR server's own record of the cardholder, not through the API.
        /// </summary>
        public string Status(int id) => Field(Cardholder(id), "CustomTextBoxControl1__CF");

        /// <summary>An operator changes a cardholder and saves it.</summary>
        public void Save(int id, Action<Cardholder> change)
        {
            // The change is applied to the cardholder as the API returns it, and the whole object
            // is then written back with PUT.
            var cardholder = JsonConvert.DeserializeObject<Cardholder>(Send(HttpMethod.Get, "Cardholders?id=" + id));
            change(cardholder);
            Send(HttpMethod.Put, "Cardholders?id=" + id, cardholder);
        }

        /// <summary>Rows of a query on the service's database, each as its column values.</summary>
        public List<object[]> Rows(string sql, int id) => OnOwnThread(() =>
        {
            // Runs on a thread of its own, as the fixture's start does; @id is the only parameter
            // a query can use.
            using (var connection = new SqlConnection("Data Source=localhost,14330;Initial Catalog=HID_SiPassDb2;User ID=sipass;Password=sipass-password"))
            using (var command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@id", id);
                connection.Open();
                var rows = new List<object[]>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        // GetValues fills one array per row in column order, with DBNull.Value
                        // where a column is NULL.
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        });

        /// <summary>
        /// Checks the condition first and then every 250 ms; once the limit has passed it throws
        /// TimeoutException with the given text instead of waiting forever.
        /// </summary>
        public static void Eventually(Func<bool> condition, int seconds, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException(what);
                Thread.Sleep(250);
            }
        }

        public void Dispose()
        {
            // The service stops first, while the servers it calls are still running; the SQL
            // server is stopped on a thread of its own.
            Service.Stop();
            Hr.Stop();
            Cloud.Stop();
            OnOwnThread(() => { Sql.Stop(); return true; });
        }
    }

    /// <summary>GartaTec.exe run by mono-service from a fresh copy of the build output.</summary>
    public sealed class ServiceProcess
    {
        private Process process;
        public string Directory { get; private set; }

        public static string BuildOutput
        {
            get
            {
                // Trimming the trailing slash makes Name the last folder rather than an empty
                // string.
                var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
                var root = bin;
                // Walks up from the test output to the folder holding the solution file; the
                // output must sit beneath it.
                while (!File.Exists(Path.Combine(root.FullName, "GartaTec.sln")))
                    root = root.Parent;
                // Copies the last two folder names of the test output; for example, tests output
                // in Debug/net48 maps to the service project's bin/Debug/net48.
                return Path.Combine(root.FullName, "GartaTec", "bin", bin.Parent.Name, bin.Name);
            }
        }

        /// <summary>
        /// Empty until the service has created its log file.
        /// </summary>
        public string Log => File.Exists(LogFile) ? ReadShared(LogFile) : "";

        private string LogFile => Path.Combine(Directory, "logs", "GartaTec.log");

        /// <summary>Copies the build output, lets the caller change its config, and starts it.</summary>
        public void Start(Func<string, string> config = null)
        {
            // A new folder for every start, so each run gets an unchanged config and no old log.
            Directory = Path.Combine(Path.GetTempPath(), "gartatec-" + Guid.NewGuid().ToString("N"));
            foreach (var file in System.IO.Directory.GetFiles(BuildOutput, "*", SearchOption.AllDirectories))
            {
                // Matches a forward slash, the separator of the Unix paths this runs on.
                if (file.Contains("/logs/"))
                    continue; // left by a run of the build output itself
                // The relative path is whatever follows BuildOutput and its separator.
                var target = Path.Combine(Directory, file.Substring(BuildOutput.Length + 1));
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            var configFile = Path.Combine(Directory, "GartaTec.exe.config");
            if (config != null)
                File.WriteAllText(configFile, config(File.ReadAllText(configFile)));
            // Both the lock file, which holds the process id, and the working directory lie inside
            // the copy.
            var start = new ProcessStartInfo("mono-service", "--debug -l:" + Path.Combine(Directory, "service.lock") + " -d:" + Directory + " GartaTec.exe")
            {
                UseShellExecute = false, WorkingDirectory = Directory, RedirectStandardOutput = true, RedirectStandardError = true
            };
            // MONO_IOMAP=all makes Mono treat backslashes and letter case in file paths leniently.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["MONO_THREADS_PER_CPU"] = "50"; // see README: Mono's self-host and its thread pool
            process = Process.Start(start);
            // Output and error are read asynchronously and discarded, so the service cannot block
            // on a full pipe.
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public string WaitForLog(Func<string, bool> line, int seconds)
        {
            string found = null;
            // Rereads the whole log on every poll and keeps the first matching line; if none
            // appears in time, it throws TimeoutException naming the log file.
            ServiceFixture.Eventually(() => (found = Log.Split('\n').FirstOrDefault(line)) != null, seconds, "no such line in " + LogFile);
            return found;
        }

        /// <summary>
        /// Seconds are turned into the milliseconds Process.WaitForExit takes; false means the
        /// process is still running.
        /// </summary>
        public bool WaitForExit(int seconds = 60) => process.WaitForExit(seconds * 1000);

        public bool HasExited => process.HasExited;

        public void Kill()
        {
            // Waiting after Kill makes sure the process is gone before anything starts again.
            process.Kill();
            process.WaitForExit();
        }

        /// <summary>SIGTERM, as `kill $(cat service.lock)` sends it: mono-service calls OnStop.</summary>
        public void Stop()
        {
            // Nothing to stop if the service never started or has already ended.
            if (process == null || process.HasExited)
                return;
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            // Gives OnStop the default 60 seconds before killing the process.
            if (!WaitForExit())
                Kill();
        }

        private static string ReadShared(string path)
        {
            // ReadWrite sharing lets the file be read while the service still has it open for
            // writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(stream).ReadToEnd();
        }
    }
}
