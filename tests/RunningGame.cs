using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.SmallBasic.Library;
using Xunit;

/// <summary>
/// One game in a process of its own, started as Program starts it. The test side reads the text
/// window's lines, the game's static fields (through that process), and presses the mouse with xdotool.
/// </summary>
internal sealed class RunningGame : IDisposable
{
    private readonly Process process;
    private readonly List<string> frames = new List<string>();
    private int lineNumber;
    private string ticker;
    private string y;

    public RunningGame()
    {
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests.exe") + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        process = Process.Start(start);
        process.OutputDataReceived += (sender, e) => ReadLine(e.Data);
        process.BeginOutputReadLine();
        Until(() => Frames.Length > 0);
        Xdotool("search --sync --onlyvisible --name ^Game$ mousemove --window %1 512 384");
    }

    /// <summary>The process's entry: runs the game, and answers each query on standard input
    /// ("name" or "name:index", space-separated) with the fields' values on standard error.</summary>
    public static void Main()
    {
        var game = Assembly.Load("Game");
        new Thread(() =>
        {
            var type = game.GetType("_SmallBasicProgram");
            for (string query; (query = Console.ReadLine()) != null;)
            {
                var values = query.Split(' ').Select(item =>
                {
                    var parts = item.Split(':');
                    var value = (Primitive)type.GetField(parts[0], BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    return parts.Length > 1 ? Primitive.GetArrayValue(value, parts[1]) : value;
                });
                Console.Error.WriteLine("=" + string.Join(" ", values));
            }
            Environment.Exit(0);
        }) { IsBackground = true }.Start();
        game.EntryPoint.Invoke(null, null);
    }

    /// <summary>"y gameover" as the text window shows them before each frame: index k is after k frames.</summary>
    public string[] Frames
    {
        get { lock (frames) return frames.ToArray(); }
    }

    public int[] Ys
    {
        get { return Frames.Select(frame => int.Parse(frame.Split(' ')[0])).ToArray(); }
    }

    /// <summary>The text window writes the ticker, the bird's y and gameover on every spin; a frame
    /// runs on the spin whose ticker is 80.</summary>
    private void ReadLine(string text)
    {
        switch (lineNumber++ % 3)
        {
            case 0: ticker = text; break;
            case 1: y = text; break;
            default:
                if (ticker == "80")
                {
                    lock (frames) frames.Add(y + " " + text);
                }
                break;
        }
    }

    public string[] Read(string query)
    {
        process.StandardInput.WriteLine(query);
        string answer;
        while (!(answer = process.StandardError.ReadLine()).StartsWith("="))
        {
        }
        return answer.Substring(1).Split(' ');
    }

    public int Number(string field)
    {
        return int.Parse(Read(field)[0]);
    }

    public void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
            Assert.False(process.HasExited, "the game ended");
            Thread.Sleep(2);
        }
    }

    public void Down()
    {
        Xdotool("mousedown 1");
    }

    public void Up()
    {
        Xdotool("mouseup 1");
    }

    /// <summary>One press that a frame sees, then a release that a frame sees, unless the round ends.</summary>
    public void Press()
    {
        Down();
        Until(() => Read("hold gameover").Contains("true"));
        Up();
        Until(() =>
        {
            var state = Read("hold gameover");
            return state[0] == "false" || state[1] == "true";
        });
    }

    /// <summary>Presses to keep the bird in the gap of the pipe ahead until the condition holds;
    /// fails if the round ends first.</summary>
    public void Fly(Func<bool> until)
    {
        Until(() =>
        {
            if (until())
            {
                return true;
            }
            // The bird's y and speed are read with the pipes: the text window's lines can lag.
            var state = Read("pipes:0 pipes:1 pipes:2 pipes:3 pipes:4 pipes:5 movieclip:1 yspeed gameover");
            Assert.Equal("false", state[8]);
            var pipes = state.Take(6).Select(int.Parse).ToArray();
            var ahead = new[] { 0, 2, 4 }.Where(i => pipes[i] > 140).OrderBy(i => pipes[i]).First();
            if (int.Parse(state[6]) + 2 * int.Parse(state[7]) > pipes[ahead + 1] + 4)
            {
                Press();
            }
            return false;
        });
    }

    private static void Xdotool(string arguments)
    {
        using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
        {
            xdotool.WaitForExit();
        }
    }

    public void Dispose()
    {
        Up();
        process.Kill();
        process.WaitForExit();
        process.Dispose();
    }
}
