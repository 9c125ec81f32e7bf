/*
 * Test utilities: reflection access to private fields, fresh temp folders, a polling message pump,
 * and a runner for Program.Main that captures the status text of Form1. It also provides a builder
 * that emits a tiny executable carrying a chosen product version, and LocalServer, an HttpListener
 * on a free loopback port that serves handlers by path and counts requests. The assembly attribute
 * runs tests one at a time, because they change the working folder, static fields and Application
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ValdeNex.Tests
{
    static class Helpers
    {
        public static T Field<T>(object owner, string name)
        {
            // Throws NullReferenceException when no private instance field has that name, and
            // InvalidCastException when its value is not a T.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static string NewFolder()
        {
            // A GUID in "N" format is 32 hex digits with no hyphens, so each call gives a new
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "valdenex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the message loop of this thread until done() or the timeout.</summary>
        public static bool Pump(Func<bool> done, int timeoutMs = 30000)
        {
            // The condition is polled every 10 ms between message pumps.
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checking once more after the loop counts a condition that became true just as the
            // time ran out.
            return done();
        }

        /// <summary>
        /// Calls Program.Main as the launcher is started. Returns the status text of the Form1 it
        /// opens (read once the form is loaded, then the form is closed), or null when no window opened.
        /// </summary>
        public static string RunMain(params string[] args)
        {
            string status = null;
            EventHandler idle = null;
            // The handler runs each time the message loop goes idle. The first time a Form1 is
            // open, it unhooks itself so it reads only once, takes the status label text and
            // closes the form.
            idle = (s, e) =>
            {
                Form1 form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (form == null)
                    return;
                Application.Idle -= idle;
                status = Field<System.Windows.Forms.Label>(form, "lbl_downloadstatus").Text;
                form.Close();
            };
            Application.Idle += idle;
            try
            {
                // Main is looked up as a non-public static method, and exceptions it throws arrive
                // wrapped in TargetInvocationException.
                typeof(Form1).Assembly.GetType("ValdeNex.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { args });
            }
            finally
            {
                // Unhooking again in finally keeps the handler out of later tests when no Form1
                // ever opened.
                Application.Idle -= idle;
            }
            return status;
        }

        /// <summary>
        /// Writes a small managed program with the given product version to path. When started it
        /// writes its arguments to started.txt in its working folder, then runs on for runMs.
        /// </summary>
        public static void WriteProgram(string path, string version, int runMs = 0)
        {
            // The assembly is saved into the target folder; AssemblyBuilderAccess.Save exists only
            // on runtimes that can save dynamic assemblies to disk.
            string dir = Path.GetDirectoryName(Path.GetFullPath(path)), file = Path.GetFileName(path);
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(
                new AssemblyName(Path.GetFileNameWithoutExtension(file)), AssemblyBuilderAccess.Save, dir);
            // DefineVersionInfoResource builds the Win32 version resource from assembly
            // attributes, so the informational version, such as "12.5+abc", becomes the file's
            // product version.
            builder.SetCustomAttribute(new CustomAttributeBuilder(
                typeof(AssemblyInformationalVersionAttribute).GetConstructor(new[] { typeof(string) }), new object[] { version }));
            builder.DefineVersionInfoResource();
            // The module has the same file name as the assembly, which makes a single-file
            // executable.
            var type = builder.DefineDynamicModule(file, file).DefineType("Started", TypeAttributes.Public);
            var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
            var il = main.GetILGenerator();
            // The IL amounts to File.WriteAllText("started.txt", string.Join(" ", args)) followed
            // by Thread.Sleep(runMs). For example, args {"acc1"} writes "acc1", and no args writes
            // an empty file.
            il.Emit(OpCodes.Ldstr, "started.txt");
            il.Emit(OpCodes.Ldstr, " ");
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(string).GetMethod("Join", new[] { typeof(string), typeof(string[]) }));
            il.Emit(OpCodes.Call, typeof(File).GetMethod("WriteAllText", new[] { typeof(string), typeof(string) }));
            il.Emit(OpCodes.Ldc_I4, runMs);
            il.Emit(OpCodes.Call, typeof(Thread).GetMethod("Sleep", new[] { typeof(int) }));
            il.Emit(OpCodes.Ret);
            type.CreateType();
            // Setting the entry point makes the saved file a runnable program.
            builder.SetEntryPoint(main);
            builder.Save(file);
        }
    }

    /// <summary>A file server on 127.0.0.1 with a free port; handlers are chosen by path.</summary>
    sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// Routes are keyed by absolute path, such as "/a.exe"; Hits counts requests per path,
        /// including paths with no route.
        /// </summary>
        readonly HttpListener _listener = new HttpListener();
        public readonly string Url;
        public readonly Dictionary<string, Action<HttpListenerResponse>> Routes = new Dictionary<string, Action<HttpListenerResponse>>();
        public readonly Dictionary<string, int> Hits = new Dictionary<string, int>();

        public LocalServer()
        {
            // Port 0 makes the OS choose a free port, which is read and released so that
            // HttpListener can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            // HttpListener prefixes must end with "/".
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Bytes(string path, byte[] body)
        {
            // The length is set before writing because headers go out with the first body bytes.
            Routes[path] = r => { r.ContentLength64 = body.Length; r.OutputStream.Write(body, 0, body.Length); };
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once the listener is closed, and returning then ends the
                // thread.
                try { context = _listener.GetContext(); }
                catch { return; }
                // Each request runs on the thread pool so that a slow route does not hold up other
                // requests.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    string path = context.Request.Url.AbsolutePath;
                    lock (Hits) Hits[path] = Hits.TryGetValue(path, out int n) ? n + 1 : 1;
                    try
                    {
                        if (Routes.TryGetValue(path, out var route)) route(context.Response);
                        else context.Response.StatusCode = 500;
                        context.Response.Close();
                    }
                    catch { }
                });
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
