/*
 * Lazily supplies one JobManager, finding an existing scene instance or creating a host
 * GameObject, and drops the cached reference on quit.
 */
using UnityEngine;

public class JobManager : MonoBehaviour {
	private static JobManager instance;

	public static JobManager Instance{
		get{
			if (!instance) {
				instance = FindObjectOfType (typeof(JobManager)) as JobManager;
				if (!instance) {
					GameObject container = new GameObject ("_JobManager");
					instance = container.AddComponent<JobManager> ();
				}
			}
			return instance;
		}
	}

	void OnApplicationQuit(){
		instance = null;
	}
}
