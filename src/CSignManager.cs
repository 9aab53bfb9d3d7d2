/*
 * Changes the texture on a sign mesh by index: Start loads four textures from Resources, and Show
 * picks one of them.
 */
using UnityEngine;

public class CSignManager : MonoBehaviour {
	public MeshRenderer m_mrSign;
	private Texture[] m_texSign = new Texture[4];

	void Start () {
		Debug.Log(m_mrSign.materials[0].name);
		
		// 사인 텍스처 불러오기
		for (int i=0; i<m_texSign.Length; ++i) {
			string tempstr = "Textures/sign_" + i.ToString("000");
			m_texSign[i] = Resources.Load(tempstr) as Texture;
		}
	}

	public void Show(int nIndex) {
		switch (nIndex) {
			case 4 :
			case 5 :
			// Indices 4, 5 and 6 map to sign_001 to sign_003, so 5 gives sign_002. Every other
			// index shows sign_000.
			case 6 : m_mrSign.material.mainTexture = m_texSign[nIndex - 3]; break;

			default: m_mrSign.material.mainTexture = m_texSign[0]; break;
		}
	}
}
