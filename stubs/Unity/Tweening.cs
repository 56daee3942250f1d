// Stand-in for DOTween (DG.Tweening): the one tween the game uses, DOMove, moving a transform's
// position over game time. Not DOTween itself.
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener { }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Engine.StartCoroutine(null, Move(target, target.position, endValue, duration));
            return new Tweener();
        }

        static IEnumerator Move(Transform target, Vector3 from, Vector3 to, float duration)
        {
            for (float elapsed = 0f; elapsed < duration;)
            {
                yield return null;
                elapsed += Time.deltaTime;
                target.position = Vector3.Lerp(from, to, duration <= 0f ? 1f : elapsed / duration);
            }
        }
    }
}
