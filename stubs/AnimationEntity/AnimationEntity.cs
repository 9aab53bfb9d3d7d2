// Stand-in for the AnimationEntity script: it plays no frames and reports the animation finished
// at once.
using UnityEngine;

public class AnimationEntity : MonoBehaviour
{
	public delegate void OnAnimationFinishDelegate(AnimationEntity animationEntity);

	public void Play(string strAnimationName, OnAnimationFinishDelegate onFinish, bool bOnce)
	{
		if(onFinish != null)
		{
			onFinish(this);
		}
	}
}
