using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test plays through the host: it starts at the menu with a reset engine, types commands and
/// reads what was printed. Open jumps from the menu to a scene's builder, as the build list does.
/// </summary>
public abstract class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Play()
    {
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected string Printed { get { return output.ToString(); } }

    /// <summary>Loads the scene; returns what the load printed.</summary>
    protected string Open(int buildIndex)
    {
        int from = output.GetStringBuilder().Length;
        SceneManager.LoadScene(buildIndex);
        Engine.Frame();
        return output.ToString().Substring(from);
    }

    /// <summary>Types the commands; returns what they printed.</summary>
    protected string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Host.Execute(command);
        }
        return output.ToString().Substring(from);
    }

    protected static GameObject Find(string name)
    {
        return Engine.FindAll(name)[0];
    }

    protected static float Alpha(string name)
    {
        return Find(name).GetComponent<SpriteRenderer>().color.a;
    }

    protected static float Angle(string name)
    {
        return Find(name).transform.localRotation.eulerAngles.z;
    }

    protected static void At(float x, float y, string name)
    {
        Vector3 p = Find(name).transform.position;
        Assert.Equal(x, p.x, 2);
        Assert.Equal(y, p.y, 2);
    }
}
