// Runs the game through the host as a player would: typed commands in, printed lines out, with
// PlayerPrefs in a file of the test's own.
using System;
using System.IO;
using System.Linq;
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

        /// <summary>A slot whose tutorials have all run.</summary>
        public static readonly string[] Veteran = { "0s=int:1", "0in=int:1", "0rgpt=int:1", "0rskt=int:1", "0rspt=int:1", "0rmst=int:1", "0rbft=int:1" };

        /// <summary>Three active missions that a test's run cannot complete, so none pays gold or experience meanwhile.</summary>
        public static readonly string[] QuietMissions = { "0maDodge20=int:1", "0maHoleKill5=int:1", "0maChests5=int:1" };

        /// <summary>Starts a run on floor 1 from the first slot, through the menu's home panel, with the extra saved keys given.</summary>
        public static Play EnterDungeon(params string[] keys)
        {
            var play = new Play(null, Veteran.Concat(keys).ToArray());
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 1", "send HomeHandler PlayButton", "send HomeHandler StartButton", "wait 1");
            return play;
        }

        /// <summary>The first object of the scene, active or not, with a component of the type.</summary>
        public static T Find<T>() where T : Component => Engine.SceneObjects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

        /// <summary>The arrow key that walks most nearly along the direction: each is a diagonal of the isometric view.</summary>
        public static string ArrowToward(Vector3 d) => d.x < 0 ? (d.z > 0 ? "UpArrow" : "LeftArrow") : (d.z > 0 ? "RightArrow" : "DownArrow");

        public static PlayerCharacterHandler Player => UnityEngine.Object.FindObjectOfType(typeof(PlayerCharacterHandler)) as PlayerCharacterHandler;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS", null);
            File.Delete(PrefsFile);
        }
    }
}
