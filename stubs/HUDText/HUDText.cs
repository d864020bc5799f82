// Stand-in for the HUD Text add-on of NGUI: HUDText.Add keeps each floating text for its duration
// (the host's show prints them); HUDRoot.go is the root that HUD texts are parented under.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
    public struct Entry
    {
        public string text;
        public Color color;
        public bool critical;
        public float until;
    }

    /// <summary>Seconds that an entry shows, before any extra stay time.</summary>
    public float showTime = 1;
    readonly List<Entry> entries = new List<Entry>();

    public IEnumerable<Entry> Entries
    {
        get
        {
            entries.RemoveAll(e => e.until < Time.time);
            return entries;
        }
    }

    public void Add(object obj, Color color) => Add(obj, color, 0f, false);
    public void Add(object obj, Color color, float stayDuration) => Add(obj, color, stayDuration, false);
    public void Add(object obj, Color color, float stayDuration, bool isCritical)
    {
        string text = obj is float f ? Mathf.RoundToInt(f).ToString() : obj?.ToString() ?? "";
        entries.Add(new Entry { text = text, color = color, critical = isCritical, until = Time.time + showTime + stayDuration });
    }
}

public class HUDRoot : MonoBehaviour
{
    public static GameObject go;

    void Awake() { go = gameObject; }
}
