// Stand-in for NGUI: calls onClick when its object receives OnClick.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	void OnClick()
	{
		if(onClick != null)
		{
			onClick(gameObject);
		}
	}
}
