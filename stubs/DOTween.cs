// DOTween (DG.Tweening): a small working replacement, written from its callers in src/, not the
// library. A tween takes its start value on its first frame and moves linearly to its end value
// over its duration, after its delay, in the engine's frames; it stops when its object is destroyed.
// The scenes' own animations carry ids and wait paused until DOTween.Play plays them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening {

	public delegate void TweenCallback ();

	public enum RotateMode { Fast }

	public class Tween {
		readonly Transform target;
		readonly Func<Vector3> get;
		readonly Action<Vector3> set;
		readonly Func<Vector3, Vector3> end;
		readonly float duration;
		float delay, elapsed;
		bool begun, moving;
		Vector3 from, to;
		internal object id;
		internal bool paused;
		TweenCallback onComplete;

		internal Tween (Transform target, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, float duration) {
			this.target = target;
			this.get = get;
			this.set = set;
			this.end = end;
			this.duration = duration;
			DOTween.tweens.Add (this);
		}

		public Tween SetDelay (float delay) {
			this.delay = delay;
			return this;
		}

		public Tween SetId (object id) {
			this.id = id;
			return this;
		}

		public Tween Pause () {
			paused = true;
			return this;
		}

		public Tween OnComplete (TweenCallback action) {
			onComplete = action;
			return this;
		}

		/// <summary>Moves the tween on by one frame; true once it is over.</summary>
		internal bool Step (float deltaTime) {
			if (target.gameObject.destroyed) return true;
			if (paused) return false;
			if (begun) elapsed += deltaTime;
			begun = true;
			if (elapsed < delay) return false;
			if (!moving) {
				moving = true;
				from = get ();
				to = end (from);
			}
			float t = duration > 0 ? (elapsed - delay) / duration : 1;
			if (t < 1) {
				set (new Vector3 (Mathf.Lerp (from.x, to.x, t), Mathf.Lerp (from.y, to.y, t), Mathf.Lerp (from.z, to.z, t)));
				return false;
			}
			set (to);
			if (onComplete != null) Engine.Try (() => onComplete ());
			return true;
		}
	}

	public static class DOTween {
		internal static readonly List<Tween> tweens = new List<Tween> ();

		/// <summary>Plays the paused tweens with this id and returns how many.</summary>
		public static int Play (object id) {
			var found = tweens.Where (t => t.paused && Equals (t.id, id)).ToList ();
			foreach (var t in found) t.paused = false;
			return found.Count;
		}

		internal static void Step (float deltaTime) {
			foreach (var t in tweens.ToList ()) {
				if (t.Step (deltaTime)) tweens.Remove (t);
			}
		}
	}

	public static class ShortcutExtensions {
		public static Tween DOScale (this Transform t, Vector3 endValue, float duration) {
			return new Tween (t, () => t.localScale, v => t.localScale = v, _ => endValue, duration);
		}

		public static Tween DORotate (this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) {
			return new Tween (t, () => t.eulerAngles, v => t.eulerAngles = v, _ => endValue, duration);
		}

		public static Tween DOMoveX (this Transform t, float endValue, float duration) {
			return new Tween (t, () => t.position, v => t.position = v, p => new Vector3 (endValue, p.y, p.z), duration);
		}

		public static Tween DOMoveY (this Transform t, float endValue, float duration) {
			return new Tween (t, () => t.position, v => t.position = v, p => new Vector3 (p.x, endValue, p.z), duration);
		}
	}
}
