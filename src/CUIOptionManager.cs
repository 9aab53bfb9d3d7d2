/*
 * Runs the options panel and a language sub-panel, keeping only one of them active at a time. Show
 * fills the button labels from CLanguageManager and CSystemConfig. The click handlers change
 * voice, quality level or game language. The voice and quality handlers then refresh their own
 * label.
 */
using UnityEngine;

public class CUIOptionManager : MonoBehaviour 
{
	public UILabel m_uiLabelBtnShowIntro;
	public UILabel m_uiLabelBtnQuality;
	public UILabel m_uiLabelVoice;
	public GameObject m_goCartoon;
	public GameObject m_goOption;
	public GameObject m_goLanguage;
	public UILabel m_uiLabelLanguageExplain;
	
	public void Show()
	{
		if(m_goLanguage.activeSelf)
		{
			m_goLanguage.SetActive(false);
		}
		if (!m_goOption.activeSelf)
		{
			m_goOption.SetActive(true);
		}
		m_uiLabelBtnShowIntro.text = CLanguageManager.GetLanguage("OptionBtnIntro");
		UpdateLabelQuality();
		UpdateLabelVoice();
	}

	/// <summary>
	/// Any level other than LOW is labelled "NORMAL".
	/// </summary>
	private void UpdateLabelQuality()
	{
		if(CSystemConfig.GetConsoleLv() == (int)CSystemConfig.CONSOLE_LEVEL.LOW)
		{
			m_uiLabelBtnQuality.text = "LOW";
		}
		else
		{
			m_uiLabelBtnQuality.text = "NORMAL";
		}
	}

	private void UpdateLabelVoice()
	{
		if(CSystemConfig.IsVoice())
		{
			m_uiLabelVoice.text = "ON";
		}
		else
		{
			m_uiLabelVoice.text = "OFF";
		}
	}

	public void OnClickVoice()
	{
		if(CSystemConfig.IsVoice())
		{
			CSystemConfig.SetVoice(false);
		}
		else
		{
			CSystemConfig.SetVoice(true);
		}
		UpdateLabelVoice();
	}

	public void OnClickQuality()
	{
		// Steps the console level up by one and wraps past NORMAL back to LOW. For example, at
		// NORMAL the value NORMAL + 1 exceeds NORMAL, so LOW is stored.
		int nConsoleLv = CSystemConfig.GetConsoleLv() + 1;
		if(nConsoleLv > (int)CSystemConfig.CONSOLE_LEVEL.NORMAL)
		{
			nConsoleLv = (int)CSystemConfig.CONSOLE_LEVEL.LOW;
		}
		CSystemConfig.SetConsoleLv(nConsoleLv);
		UpdateLabelQuality();
	}

	public void OnClickShowIntro()
	{
		if (!m_goCartoon.activeSelf)
		{
			m_goCartoon.SetActive(true);
		}
		m_goCartoon.GetComponent<CUICartoonManager>().Show(false);
	}

	/// <summary>
	/// Swaps the option panel for the language panel and writes its explanation text.
	/// </summary>
	public void OnClickLanguage()
	{
		if(m_goOption.activeSelf)
		{
			m_goOption.SetActive(false);
		}
		if(!m_goLanguage.activeSelf)
		{
			m_goLanguage.SetActive(true);
		}
		m_uiLabelLanguageExplain.text = CLanguageManager.GetLanguage("LanguageExplain000");
	}

	/// <summary>
	/// Returns to the option panel before storing the chosen language index through
	/// CLanguageManager.SetGameLanguage.
	/// </summary>
	public void OnClickChangeLanguage(int nIndex)
	{
		if(m_goLanguage.activeSelf)
		{
			m_goLanguage.SetActive(false);
		}
		if(!m_goOption.activeSelf)
		{
			m_goOption.SetActive(true);
		}
		CLanguageManager.SetGameLanguage(nIndex);
	}
}
