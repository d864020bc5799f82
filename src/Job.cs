using System.Collections;
using UnityEngine;

/// <summary>
/// A coroutine run on the JobManager, so it outlives the object that made it and a caller's
/// StopAllCoroutines does not stop it. Make starts it at once, as StartCoroutine does.
/// </summary>
public class Job {
	private IEnumerator coroutine;
	private bool running;
	private JobManager owner;

	/// <summary>
	/// False once the coroutine has ended, was stopped, or died with its JobManager.
	/// </summary>
	public bool IsRunning {
		get { return running && owner != null; }
	}

	private Job(IEnumerator c) {
		coroutine = c;
	}

	public static Job Make(IEnumerator c) {
		Job job = new Job(c);
		job.running = true;
		job.owner = JobManager.Instance;
		job.owner.StartCoroutine(job.Run());
		return job;
	}

	/// <summary>
	/// Safe on a finished job; the coroutine is not resumed again.
	/// </summary>
	public void StopJob() {
		running = false;
	}

	private IEnumerator Run() {
		while(running) {
			if(coroutine.MoveNext()) {
				yield return coroutine.Current;
			} else {
				running = false;
			}
		}
	}
}
