// Stand-in for the iTween library: ShakeScale only.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none }

	public static void ShakeScale(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().StartCoroutine(Shake(target.transform, args));
	}

	// A random offset within amount each frame, dying away over time; then the scale is put back.
	static IEnumerator Shake(Transform target, Hashtable args)
	{
		Vector3 start = target.localScale, a = (Vector3)args["amount"];
		float time = (float)args["time"];
		for (float elapsed = 0; elapsed < time; elapsed += Time.deltaTime)
		{
			float left = 1 - elapsed / time;
			target.localScale = new Vector3(start.x + Random.Range(-a.x, a.x) * left, start.y + Random.Range(-a.y, a.y) * left,
				start.z + Random.Range(-a.z, a.z) * left);
			yield return null;
		}
		target.localScale = start;
		((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
	}
}
