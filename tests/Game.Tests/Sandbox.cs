using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using UnityEngine;

// The engine stand-in and the game keep their state in statics, as in one Unity process. A test that calls
// Sandbox.Enter runs again in a fresh load of the game's assemblies, as a new process of the player would.
static class Sandbox
{
    static readonly string[] sFresh = { "Game", "UnityEngine", "GameServer", "Game.Tests", "protobuf-net", "LitJson" };

    public static bool Inside
    {
        get { return AssemblyLoadContext.GetLoadContext(typeof(Sandbox).Assembly).Name == "sandbox"; }
    }

    // Outside: runs the calling test on a new instance of its class in a new load and returns true.
    // Inside: returns false, and the test goes on.
    public static bool Enter(object iTest, [CallerMemberName] string iMethod = null)
    {
        if (Inside)
            return false;
        Assembly tests = new Context().LoadFromAssemblyName(typeof(Sandbox).Assembly.GetName());
        Type type = tests.GetType(iTest.GetType().FullName);
        object copy = null;
        try
        {
            copy = Activator.CreateInstance(type);
            type.GetMethod(iMethod).Invoke(copy, null);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        finally
        {
            (copy as IDisposable)?.Dispose();
        }
        return true;
    }

    class Context : AssemblyLoadContext
    {
        public Context() : base("sandbox") { }

        protected override Assembly Load(AssemblyName iName)
        {
            if (Array.IndexOf(sFresh, iName.Name) < 0)
                return null;
            return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, iName.Name + ".dll"));
        }
    }

    public static string ResourcesDir()
    {
        DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "002_Algorithms", "Resources")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "002_Algorithms", "Resources");
    }

    // A copy of the shipped Resources under iDir whose setup.xml names the mode and, online, the server's port.
    public static string CopyResources(string iDir, bool iLocal, int iPort = 0)
    {
        string source = ResourcesDir();
        string resources = Path.Combine(iDir, "Resources");
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(resources, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
        }
        string setup = Path.Combine(resources, "setup.xml");
        string xml = Regex.Replace(File.ReadAllText(setup), "local=\"\\w+\"", "local=\"" + (iLocal ? "true" : "false") + "\"");
        if (iPort > 0)
            xml = Regex.Replace(xml, "port=\"\\d+\"", "port=\"" + iPort + "\"");
        File.WriteAllText(setup, xml);
        return resources;
    }

    // The touch on a button: what NGUI's camera sends it (OnClick), then a frame.
    public static void Click(Component iButton)
    {
        iButton.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        EngineHost.Frame();
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
