using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class CLogoManager : MonoBehaviour {

    public AudioSource m_asReally;

	// Use this for initialization
	void Start () {

		// Started by name, so renaming LogoProcess silently stops both the sound and the scene
		// change.
		StartCoroutine("LogoProcess");
		
	}
	
	// Update is called once per frame
	void Update () {

		
	}

	IEnumerator LogoProcess() {
		int nSF = 0;

		yield return new WaitForSeconds(0.5f);

		// A missing key defaults to ON, which plays the sound.
		nSF = SecurityPlayerPrefs.GetInt("Sound", (int)CSystemConfig.SOUND.ON);
		if(nSF == (int)CSystemConfig.SOUND.ON) {
            m_asReally.Play();
		}

		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene("InGame");
	}
}
