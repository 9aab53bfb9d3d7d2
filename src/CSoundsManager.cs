/*
 * Plays the game's music, effects and voice lines from AudioSources assigned in the inspector.
 * Effects go through PlayFX, which does nothing when CSystemConfig.IsSound is off. Voices go
 * through PlayVoice, which checks IsVoice and picks the Korean or English clip by the current game
 * language. Callers choose voice lines by index.
 */
using UnityEngine;

public class CSoundsManager : MonoBehaviour
{
	public AudioSource m_asBGM = null;
	public AudioSource m_asButton = null;
	public AudioSource m_asGameStart = null;
	public AudioSource m_asGameOverByMom = null;
	public AudioSource m_asGameOverByCar = null;
	public AudioSource m_asCoin = null;
	public AudioSource m_asManyCoins = null;
	public AudioSource m_asBoost = null;
	public AudioSource m_asGachaReady = null;
	public AudioSource m_asGachaNews = null;
	public AudioSource m_asGachaAready = null;
	public AudioSource m_asPaper = null;
	public AudioSource m_asDropPaper = null;
	/// <summary>
	/// PlayFootStep indexes this array directly, so its index must be 0 to 7.
	/// </summary>
	public AudioSource[] m_asFootStep = new AudioSource[8];
    /// <summary>
    /// Both voice arrays hold 9 entries, and one index means the same line in each language: 5 is
    /// game start, 6 is caught by mom, 7 or 8 is hit by a car.
    /// </summary>
    public AudioSource[] m_asVoice = new AudioSource[ 9 ];
    public AudioSource[] m_asVoiceEng = new AudioSource[ 9 ];

    /// <summary>
    /// FX 재생
    /// </summary>
    private void PlayFX(AudioSource asFX)
    {
        if (false == CSystemConfig.IsSound())
        {
            return;
        }

        asFX.Play();
    }

	public void PlayBGM()
	{
        if ( false == CSystemConfig.IsSound() )
        {
            return;
        }

        // This keeps a repeated call from restarting music that is already playing.
        if ( true == m_asBGM.isPlaying )
        {
            return;
        }

        m_asBGM.Play();
	}

    /// <summary>
    /// Stop and Pause ignore the sound setting, so music can still be halted after sound is turned
    /// off.
    /// </summary>
    public void StopBGM()
    {
		m_asBGM.Stop();
    }

    public void PauseBGM()
    {
		m_asBGM.Pause();
    }

	public void PlayButton()
	{
        PlayFX(m_asButton);
	}

    public void PlayGameStart()
    {
        if ( false == CSystemConfig.IsVoice() )
        {
            return;
        }

        PlayVoice( 5 );
    }

    public void PlayGameOverByMom()
    {
		PlayFX(m_asGameOverByMom);

        PlayVoice( 6 );
    }

    public void PlayGameOverByCar()
    {
		PlayFX(m_asGameOverByCar);

		// Random.Range with ints excludes the maximum, so it returns 0 or 1, which picks voice 7
		// or 8.
		int nIndex = Random.Range(0, 2);
        int nIndex2 = 0;
        
		if ( nIndex == 0 )
		{
			nIndex2 = 7;
		}
		else
		{
			nIndex2 = 8;
		}

        PlayVoice( nIndex2 );
    }

    /// <summary>
    /// 코인
    /// </summary>
    public void PlayCoin()
    {
        PlayFX(m_asCoin);
    }

    /// <summary>
    /// 코인
    /// </summary>
    public void PlayManyCoins()
    {
        PlayFX(m_asManyCoins);
    }

    /// <summary>
    /// 발자국 소리
    /// </summary>
	public void PlayFootStep(int nIndex)
	{
        PlayFX(m_asFootStep[nIndex]);
	}

    /// <summary>
    /// 부스트
    /// </summary>
    public void PlayBoost()
    {
        PlayFX(m_asBoost);
    }

    public void PlayGachaReady()
    {
        PlayFX(m_asGachaReady);
    }

    public void PlayGacha(bool bNews)
    {
        // The ready loop is stopped first so it does not overlap the result sound.
        m_asGachaReady.Stop();

        if (bNews)
        {
            PlayFX(m_asGachaNews);
        }
        else
        {
            PlayFX(m_asGachaAready);
        }
    }

    /// <summary>
    /// 페이퍼 뿌리는 소리
    /// </summary>
	public void PlayPaper()
	{
        PlayFX(m_asPaper);
	}

    /// <summary>
    /// 페이퍼 떨어지는 소리
    /// </summary>
	public void PlayDropPaper()
	{
        PlayFX(m_asDropPaper);
	}

    /// <summary>
    /// 보이스 재생 
    /// </summary>
	public void PlayVoice( int nIndex )
	{
        if (false == CSystemConfig.IsVoice())
        {
            return;
        }

        // 한글
        if ( CLanguageManager.GetGameLanguage() == (int)eGameLanguage.KOR )
        {
            m_asVoice[nIndex].Play();
        }
        else
        {
            m_asVoiceEng[nIndex].Play();
        }
	}
}
