using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a fresh run of the host example, started in a scene and played from its commands
public abstract class Play : System.IDisposable
{
    protected Play(string scene)
    {
        // EngineHost is static and shared by every test, which is why parallel runs are off. Reset
        // it before Start so no objects, errors or scene carry over from the last test.
        EngineHost.Reset();
        Program.Start(scene);
    }

    // no script threw while the test played
    public void Dispose()
    {
        Assert.Empty(EngineHost.Errors);
    }

    protected static string Run(params string[] commands)
    {
        // The commands run one after another in the order given, and their outputs are joined in
        // that order.
        return string.Concat(commands.Select(Program.Command));
    }

    protected static PlayerStatus Status { get { return Get<PlayerStatus>("Player"); } }
    protected static EventController Events { get { return Get<EventController>("EventManager"); } }

    protected static T Get<T>(string name) where T : Component
    {
        // Find returns null for an inactive or missing object, and the call then throws. Use Any
        // for those.
        return GameObject.Find(name).GetComponent<T>();
    }

    // active or not
    protected static GameObject Any(string name)
    {
        // Throws if no object has that name.
        return EngineHost.Objects.First(g => g.name == name);
    }

    protected static bool Drawn(string kind, string text)
    {
        return EngineHost.Drawn.Any(c => c.kind == kind && c.text == text);
    }
}
