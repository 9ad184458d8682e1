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
			var last = Engine.time;
			var finish = last + (decimal)duration;
			Action step = null;
			// Each frame covers the share of the way left that it has of the time left.
			step = () => {
				var k = Math.Min(1, (float)((Engine.time - last) / (finish - last)));
				var p = target.position;
				last = Engine.time;
				target.position = new Vector3(p.x + (end.x - p.x) * k, p.y + (end.y - p.y) * k, p.z + (end.z - p.z) * k);
				if (k < 1) Engine.Later(0, step);
				else tween.complete?.Invoke();
			};
			Engine.Later(0, step);
			return tween;
		}
	}
}
