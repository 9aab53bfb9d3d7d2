// Stand-in for NGUI: moves localPosition from `from` to the target over the duration.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float m_fTime;

	void Update()
	{
		m_fTime += Time.deltaTime;
		// The factor grows linearly here, while NGUI's tweener reshapes it through an animation
		// curve.
		float fFactor = duration > 0f ? m_fTime / duration : 1f;
		transform.localPosition = Vector3.Lerp(from, to, fFactor);
		if(fFactor >= 1f)
		{
			enabled = false;
		}
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if(tween == null)
		{
			tween = go.AddComponent<TweenPosition>();
		}
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.m_fTime = 0f;
		tween.enabled = true;
		return tween;
	}
}
