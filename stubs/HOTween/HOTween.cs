// Stand-in for the HOTween tween library: HOTween.To moves the named Vector3 properties of a target
// from their start values to the end values, linear or bounce-out, every frame on scaled time (on
// unscaled time with UpdateType.TimeScaleIndependentUpdate), ends exactly on the end values and
// then calls OnComplete once.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween.Core {
	public enum CallbackType { OnComplete }
}

namespace Holoville.HOTween {
	public enum EaseType { Linear, EaseOutBounce }
	public enum UpdateType { Update, TimeScaleIndependentUpdate }

	public class TweenParms {
		internal List<string> names = new List<string>();
		internal List<Vector3> ends = new List<Vector3>();
		internal EaseType ease;
		internal UpdateType update;
		public TweenParms Prop(string propName, Vector3 endValue) {
			names.Add(propName);
			ends.Add(endValue);
			return this;
		}
		public TweenParms Ease(EaseType easeType) {
			ease = easeType;
			return this;
		}
		public TweenParms UpdateType(UpdateType updateType) {
			update = updateType;
			return this;
		}
	}

	public class Tweener {
		internal object target;
		internal TweenParms parms;
		internal PropertyInfo[] properties;
		internal Vector3[] starts;
		internal float duration, elapsed;
		internal Action onComplete;
		/// <summary>
		/// callbackType is ignored here and the callback always runs on completion, whereas HOTween
		/// picks the moment by callback type.
		/// </summary>
		public Tweener ApplyCallback(CallbackType callbackType, Action callback) {
			onComplete = callback;
			return this;
		}
	}

	public static class HOTween {
		static List<Tweener> tweeners = new List<Tweener>();

		static HOTween() {
			Host.tweens += Update;
		}
		public static Tweener To(object target, float duration, TweenParms parms) {
			Tweener t = new Tweener { target = target, parms = parms, duration = duration };
			// Only Vector3 properties can be tweened in this stub, and a name that is not a
			// property fails right here, while HOTween also tweens fields and other value types.
			t.properties = parms.names.ConvertAll(n => target.GetType().GetProperty(n)).ToArray();
			t.starts = Array.ConvertAll(t.properties, p => (Vector3)p.GetValue(target));
			tweeners.Add(t);
			return t;
		}
		static void Update() {
			foreach (Tweener t in tweeners.ToArray()) {
				// A tween whose target was destroyed dies with it.
				if (t.target is UnityEngine.Object && (UnityEngine.Object)t.target == null) {
					tweeners.Remove(t);
					continue;
				}
				t.elapsed += t.parms.update == UpdateType.TimeScaleIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
				float done = Math.Min(t.elapsed / t.duration, 1);
				float eased = t.parms.ease == EaseType.EaseOutBounce ? BounceOut(done) : done;
				for (int i = 0; i < t.properties.Length; i++) {
					Vector3 end = t.parms.ends[i];
					t.properties[i].SetValue(t.target, done >= 1 ? end : t.starts[i] + (end - t.starts[i]) * eased);
				}
				if (done >= 1) {
					tweeners.Remove(t);
					if (t.onComplete != null) t.onComplete();
				}
			}
		}
		static float BounceOut(float x) {
			if (x < 1 / 2.75f) return 7.5625f * x * x;
			if (x < 2 / 2.75f) return 7.5625f * (x -= 1.5f / 2.75f) * x + 0.75f;
			if (x < 2.5f / 2.75f) return 7.5625f * (x -= 2.25f / 2.75f) * x + 0.9375f;
			return 7.5625f * (x -= 2.625f / 2.75f) * x + 0.984375f;
		}
	}
}
