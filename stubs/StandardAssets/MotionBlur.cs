// Stand-in for Unity's standard-assets MotionBlur image effect: a behaviour that can be enabled;
// there is no picture to blur.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : MonoBehaviour
	{
	}
}
