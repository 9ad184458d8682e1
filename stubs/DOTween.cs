// Small working replacement for DOTween: Transform.DOMove with OnComplete.
using System;
using UnityEngine;

namespace DG.Tweening {
	public class Tweener {
		public Action complete;
		public void OnComplete(Action action) { complete = action; }
	}

	public static class ShortcutExtensions {
		public static Tweener DOMove(this Transform target, Vector3 end, float duration) {
			var tween = new Tweener();
			var from = target.position;
			var start = Engine.time;
			Action step = null;
			// Moves evenly from where it starts to its end over its duration.
			step = () => {
				var k = Math.Min(1, (float)((Engine.time - start) / (decimal)duration));
				target.position = new Vector3(from.x + (end.x - from.x) * k, from.y + (end.y - from.y) * k, from.z + (end.z - from.z) * k);
				if (k < 1) Engine.Later(0, step);
				else tween.complete?.Invoke();
			};
			Engine.Later(0, step);
			return tween;
		}
	}
}
