// Runs the game through the host as a player would: typed commands in, printed lines out, with
// PlayerPrefs in a file of the test's own.
using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public sealed class Play : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
        public GameHost Host { get; private set; }

        public Play(string scene = null, params string[] savedKeys)
        {
            if (savedKeys.Length > 0) File.WriteAllLines(PrefsFile, savedKeys);
            Environment.SetEnvironmentVariable("PLAYERPREFS", PrefsFile);
            Host = new GameHost(output);
            Host.Start(scene);
        }

        /// <summary>Runs the commands and returns what they printed.</summary>
        public string Do(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (var c in commands) Host.Execute(c);
            return output.ToString();
        }

        /// <summary>Runs frames until show prints the text (at most the given seconds); returns the last show.</summary>
        public string WaitFor(string text, float seconds = 20)
        {
            string shown = Do("show");
            for (float t = 0; t < seconds && !shown.Contains(text); t += 0.25f) shown = Do("wait 0.25", "show");
            return shown;
        }

        /// <summary>Quits (saving PlayerPrefs) and starts the host again on the same file, as a second run.</summary>
        public void Restart(string scene = null)
        {
            Host.Quit();
            Host = new GameHost(output);
            Host.Start(scene);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS", null);
            File.Delete(PrefsFile);
        }
    }
}
