// Stand-in for UnityEngine.Animator: parameters (triggers, bools, floats, ints), Play and speed.
// Clips are art and are not here, but the events their clips raise drive attacks, skills and
// interaction: a prefab lists clips, each started by a trigger, a parameter value ("SkillType=3")
// or a state name, with its length and the events it raises; the Animator sends each event with
// SendMessage when its time comes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    [Serializable]
    public class AnimatorClip
    {
        /// <summary>What starts the clip: a trigger name, "Parameter=value", or a state name for Play.</summary>
        public string on;
        public float length = 1;
        public AnimatorClipEvent[] events;
    }

    [Serializable]
    public class AnimatorClipEvent
    {
        public float time;
        public string function;
        public string parameter;
    }

    public struct AnimatorStateInfo
    {
        public float length { get; internal set; }
        public float normalizedTime { get; internal set; }
        internal string name;
        public bool IsName(string n) => name == n;
    }

    public class Animator : Behaviour, IFrameUpdate, ICloneState
    {
        public AnimatorClip[] clips = new AnimatorClip[0];
        public float speed = 1;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly HashSet<string> triggers = new HashSet<string>();
        readonly List<(AnimatorClip clip, float elapsed, HashSet<AnimatorClipEvent> fired)> playing = new List<(AnimatorClip, float, HashSet<AnimatorClipEvent>)>();
        AnimatorClip current;
        float currentElapsed;

        /// <summary>
        /// Unity keeps a trigger set until a transition uses it; here SetTrigger starts each clip
        /// listed for it at once, and the trigger is cleared on the next frame.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); Start(name); }
        public void SetBool(string name, bool value) => Set(name, value, value ? "true" : "false");
        public void SetFloat(string name, float value) => Set(name, value, value.ToString(CultureInfo.InvariantCulture));
        public void SetInteger(string name, int value) => Set(name, value, value.ToString(CultureInfo.InvariantCulture));
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0;
        public void Play(string state) => Play(state, -1, 0);
        public void Play(string state, int layer) => Play(state, layer, 0);
        /// <summary>
        /// The layer and normalizedTime are ignored, so a clip always starts from its beginning;
        /// Unity starts the state at normalizedTime.
        /// </summary>
        public void Play(string state, int layer, float normalizedTime) => Start(state);
        public void CrossFade(string state, float duration) => Start(state);

        void Set(string name, object value, string text)
        {
            bool changed = !parameters.TryGetValue(name, out var old) || !Equals(old, value);
            parameters[name] = value;
            if (changed) Start(name + "=" + text);
        }

        void Start(string key)
        {
            foreach (var clip in clips.Where(c => c.on == key))
            {
                playing.RemoveAll(p => p.clip == clip);
                playing.Add((clip, 0, new HashSet<AnimatorClipEvent>()));
                current = clip;
                currentElapsed = 0;
            }
        }

        void IFrameUpdate.FrameUpdate(float deltaTime)
        {
            triggers.Clear();
            float dt = deltaTime * speed;
            currentElapsed += dt;
            for (int i = 0; i < playing.Count; i++)
            {
                var (clip, elapsed, fired) = playing[i];
                elapsed += dt;
                playing[i] = (clip, elapsed, fired);
                foreach (var ev in clip.events ?? new AnimatorClipEvent[0])
                {
                    if (ev.time > elapsed || fired.Contains(ev)) continue;
                    fired.Add(ev);
                    // An event that no script handles is skipped without a word; Unity logs an
                    // error for an animation event that has no receiver.
                    if (string.IsNullOrEmpty(ev.parameter)) gameObject.SendMessage(ev.function, SendMessageOptions.DontRequireReceiver);
                    else gameObject.SendMessage(ev.function, ev.parameter, SendMessageOptions.DontRequireReceiver);
                    if (destroyed || !gameObject.activeInHierarchy) return;
                }
            }
            playing.RemoveAll(p => p.elapsed >= p.clip.length && (p.clip.events ?? new AnimatorClipEvent[0]).All(p.fired.Contains));
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) =>
            new AnimatorStateInfo { length = current?.length ?? 1, normalizedTime = current == null ? 0 : currentElapsed / current.length, name = current?.on };
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layer) => GetCurrentAnimatorStateInfo(layer);

        void ICloneState.CopyStateTo(object target, Dictionary<Object, Object> map) { }
    }
}
