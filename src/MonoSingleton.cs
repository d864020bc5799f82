using UnityEngine;

/// <summary>
/// Base for one-per-scene components. Instance falls back to a scene search, so subclasses may
/// declare their own Awake.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T> {
	private static T instance;

	public static T Instance {
		get {
			if(instance == null) {
				instance = FindObjectOfType(typeof(T)) as T;
			}
			return instance;
		}
	}
}
