// Stand-in for DOTween's animation component (no tweening here): records which way the tween
// last ran so the example and the tests can read it.
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        /// <summary>
        /// "Forward", "Backwards" or "Restart"; null until the tween first runs.
        /// </summary>
        public string LastRun;

        public void DOPlayForward()
        {
            LastRun = "Forward";
        }

        public void DOPlayBackwards()
        {
            LastRun = "Backwards";
        }

        public void DORestart(bool fromHere)
        {
            LastRun = "Restart";
        }
    }
}
