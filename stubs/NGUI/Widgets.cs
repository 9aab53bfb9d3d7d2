// Stand-in for NGUI: the widgets keep what the scripts set; the start prints them on `show`.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField]
	float m_fAlpha = 1f;
	[SerializeField]
	Color m_color = Color.white;

	public float alpha
	{
		get { return m_fAlpha; }
		set { m_fAlpha = value; }
	}

	public Color color
	{
		get { return m_color; }
		set { m_color = value; }
	}
}

public class UILabel : UIWidget
{
	[SerializeField]
	string m_strText = string.Empty;

	public string text
	{
		get { return m_strText; }
		set { m_strText = value; }
	}
}

public class UISprite : UIWidget
{
	[SerializeField]
	string m_strSpriteName = string.Empty;

	public string spriteName
	{
		get { return m_strSpriteName; }
		set { m_strSpriteName = value; }
	}
}

public class UITexture : UIWidget
{
	[SerializeField]
	Texture m_texMain;

	public Texture mainTexture
	{
		get { return m_texMain; }
		set { m_texMain = value; }
	}
}

/// <summary>
/// UIButton is empty here, while NGUI's UIButton also tints on hover and press and calls its
/// onClick list.
/// </summary>
public class UIButton : MonoBehaviour
{
}
