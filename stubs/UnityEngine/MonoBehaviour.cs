// Stand-in for the Unity engine: MonoBehaviour, coroutines and the yield instructions.
using System.Collections;

namespace UnityEngine {
public class MonoBehaviour : Behaviour {
	internal bool awoken, on, started; // Awake ran; OnEnable sent (not yet OnDisable); Start ran
	public bool useGUILayout = true;

	public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCo(this, routine, null);
	public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
	public Coroutine StartCoroutine(string methodName, object value) {
		var m = Host.Find(GetType(), methodName, value != null);
		return Host.StartCo(this, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }), methodName);
	}
	public void StopCoroutine(string methodName) => Host.Stop(this, c => c.name == methodName);
	public void StopAllCoroutines() => Host.Stop(this, c => c.inv == null);

	public void Invoke(string methodName, float time) {
		var c = Host.StartCo(this, Invoking(methodName, time), null);
		if (c != null) c.inv = methodName;
	}
	IEnumerator Invoking(string m, float time) {
		yield return new WaitForSeconds(time);
		Host.Call(this, m);
	}
	public void CancelInvoke() => Host.Stop(this, c => c.inv != null);
	public void CancelInvoke(string methodName) => Host.Stop(this, c => c.inv == methodName);
}

public class YieldInstruction { }
public sealed class Coroutine : YieldInstruction {
	internal MonoBehaviour owner;
	internal IEnumerator e;
	internal string name, inv;  // started by name; Invoke target
	internal object wait;       // what it last yielded
	internal float until;       // WaitForSeconds: resume time
	internal int frame;         // frame of its last step
	internal bool done;
	internal Coroutine waiter;  // the routine that yielded this one
}
public sealed class WaitForSeconds : YieldInstruction {
	internal float s;
	public WaitForSeconds(float seconds) { s = seconds; }
}
public sealed class WaitForEndOfFrame : YieldInstruction { }
public sealed class WaitForFixedUpdate : YieldInstruction { }
}
