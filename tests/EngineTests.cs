using System.Collections;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The engine behaviour that the jobs rest on.</summary>
    public class EngineTests
    {
        class Waiter : MonoBehaviour
        {
            public bool done;
            public IEnumerator Wait()
            {
                yield return new WaitForSeconds(0.5f);
                done = true;
            }
        }

        [Fact]
        public void WaitForSecondsStandsStillWhileTimeScaleIsZero()
        {
            using var play = new Play();
            var waiter = new GameObject("waiter").AddComponent<Waiter>();
            waiter.StartCoroutine(waiter.Wait());
            Time.timeScale = 0;
            play.Do("wait 1");
            Assert.False(waiter.done);
            Time.timeScale = 1;
            play.Do("wait 0.6");
            Assert.True(waiter.done);
        }

        [Fact]
        public void ADestroyedObjectEqualsNullAfterTheFrame()
        {
            using var play = new Play();
            var go = new GameObject("doomed");
            Object.Destroy(go);
            Assert.True(go != null);
            play.Do("wait 0.02");
            Assert.True(go == null);
            Assert.False(go);
        }

        [Fact]
        public void ASceneLoadKeepsOnlyDontDestroyOnLoadRoots()
        {
            using var play = new Play();
            var kept = new GameObject("kept");
            var child = new GameObject("child");
            child.transform.parent = kept.transform;
            Object.DontDestroyOnLoad(kept);
            var lost = new GameObject("lost");
            Application.LoadLevel("0.15 - Cutscene");
            play.Do("wait 0.02");
            Assert.True(kept != null && child != null);
            Assert.True(lost == null);
        }
    }
}
