// The host's commands: send, press, wait, show, quit. It registers the scenes in build order,
// builds each scene from the table in Scenes.cs, and prints scene loads and log lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
    public class GameHost
    {
        readonly TextWriter output;
        static Dictionary<FieldInfo, object> initialStatics;

        public GameHost(TextWriter output)
        {
            this.output = output;
            Engine.Reset();
            ResetStatics();
            PlayerPrefs.Reload();
            Engine.BuildOrder.Clear();
            Engine.BuildOrder.AddRange(Scenes.BuildOrder);
            Engine.SceneBuilder = Scenes.Build;
            Engine.Log = Log;
        }

        /// <summary>A new player process starts with the game's static fields as they were at first load.</summary>
        static void ResetStatics()
        {
            var types = typeof(DataStore).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition).ToList();
            // A closed generic base (MonoSingleton<DungeonGenerator>) has statics of its own.
            types.AddRange(types.Select(t => t.BaseType).Where(b => b != null && b.IsConstructedGenericType && b.Assembly == typeof(DataStore).Assembly).Distinct().ToList());
            var fields = types
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly);
            if (initialStatics == null)
            {
                initialStatics = fields.ToDictionary(f => f, f => f.GetValue(null));
                return;
            }
            foreach (var pair in initialStatics) pair.Key.SetValue(null, pair.Value);
        }

        void Log(LogType type, string message)
        {
            var prefix = type == LogType.Log ? "" : type == LogType.Warning ? "warning: " : type == LogType.Exception ? "exception: " : "error: ";
            output.WriteLine(prefix + message);
        }

        /// <summary>Loads the named scene (or the first of the build order) and runs one frame.</summary>
        public void Start(string scene = null)
        {
            int index = scene == null ? 0 : Engine.BuildOrder.IndexOf(scene);
            if (index < 0) throw new ArgumentException("no scene " + scene);
            Engine.LoadLevelNow(index);
            Engine.Frame();
        }

        /// <summary>Runs one command; false for quit.</summary>
        public bool Execute(string line)
        {
            var parts = line.Trim().Split(' ', 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                case "": return true;
                case "send": Send(rest); return true;
                case "press": Press(rest); return true;
                case "wait": if (TryFloat(rest, out var seconds)) Engine.RunSeconds(seconds); else output.WriteLine("usage: wait SECONDS"); return true;
                case "show": Show(); return true;
                case "quit": return false;
                default: output.WriteLine("unknown command: " + parts[0]); return true;
            }
        }

        public void Quit() => Engine.Quit();

        static bool TryFloat(string s, out float f) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);

        void Send(string args)
        {
            var words = args.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2) { output.WriteLine("usage: send OBJECT MESSAGE [ARG]"); return; }
            var target = Find(words[0]);
            if (target == null) { output.WriteLine("no active object " + words[0]); return; }
            // A message that buttons of the scene send to the target (or a click on a button itself)
            // goes only while one of them is active with its collider on, as a click would.
            var buttons = Engine.SceneObjects().Where(g => g.GetComponents<GenericButtonBehaviour>().Any(b => b.targetObject == target && b.message == words[1])
                || g == target && words[1] == "OnButtonRelease" && g.collider != null).ToList();
            if (buttons.Count > 0 && !buttons.Any(b => b.activeInHierarchy && b.collider.enabled)) { output.WriteLine("not on the screen: " + words[1]); return; }
            if (words.Length > 2) target.SendMessage(words[1], words[2]);
            else target.SendMessage(words[1]);
        }

        /// <summary>The first active object with a component of that class, or with that name or path.</summary>
        public static GameObject Find(string what)
        {
            var active = Engine.SceneObjects().Where(g => g.activeInHierarchy).ToList();
            return active.FirstOrDefault(g => g.GetComponents<Component>().Any(c => c.GetType().Name == what))
                ?? active.FirstOrDefault(g => g.name == what || g.Path == what);
        }

        void Press(string args)
        {
            var words = args.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float seconds = 0;
            if (words.Length == 0 || !Enum.TryParse<KeyCode>(words[0], out var key) || words.Length > 1 && !TryFloat(words[1], out seconds)) { output.WriteLine("usage: press KEY [SECONDS]"); return; }
            int frames = words.Length > 1 ? Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)) : 1;
            Input.Hold(key, frames);
            for (int i = 0; i <= frames; i++) Engine.Frame();
        }

        /// <summary>What the screen shows: the scene, each visible label, each filled or named sprite, floating HUD texts, and on a floor the map (FloorMap).</summary>
        public void Show()
        {
            output.WriteLine("scene: " + Application.loadedLevelName);
            foreach (var root in Engine.Roots().ToList())
                foreach (var go in root.SelfAndDescendants(false))
                {
                    // Scaled to nothing (a closed speech bubble) or slid off by a tween is not on the screen.
                    if (go.transform.lossyScale.x == 0 || go.transform.lossyScale.y == 0 || TweenedOff(go.transform)) continue;
                    foreach (var label in go.GetComponents<UILabel>())
                        if (label.enabled && label.alpha > 0 && label.text != "") output.WriteLine(go.Path + ": " + label.text);
                    foreach (var sprite in go.GetComponents<UISprite>())
                        if (sprite.enabled && sprite.alpha > 0 && (sprite.spriteName != "" || sprite.fillAmount < 1))
                            output.WriteLine(go.Path + ": [" + sprite.spriteName + "]" + (sprite.fillAmount < 1 ? " fill " + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : ""));
                    foreach (var hud in go.GetComponents<HUDText>())
                        foreach (var e in hud.Entries)
                            output.WriteLine(go.Path + ": ~" + e.text);
                }
            FloorMap.Print(output);
        }

        /// <summary>Moved past the screen's edge by a finished tween (a page that GenericHudTweener slid out), or under such an object.</summary>
        static bool TweenedOff(Transform t) => t != null && (t.GetComponent<TweenPosition>() is TweenPosition p && !p.enabled
            && (Math.Abs(p.to.x) >= Screen.width || Math.Abs(p.to.y) >= Screen.height) || TweenedOff(t.parent));
    }
}
