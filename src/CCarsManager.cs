/*
 * Moves a car sideways along x each frame while the game state is PLAY or GAMEOVER, and wraps it
 * from one edge at 12 or -12 back to the other. Action sets the base speed and direction; until it
 * is called the speed is zero and the car stays still. Whenever the global play count differs from
 * the one last recorded, CheckSafeZone recomputes the speed that is actually applied.
 */
using UnityEngine;

public class CCarsManager : MonoBehaviour {


    /// <summary>
    /// Base speed from Action; m_fRealSpeed is the speed applied each frame and may be capped below
    /// it.
    /// </summary>
    private float m_fSpeed;
    private int m_nDir;
    private float m_fRealSpeed;
    /// <summary>
    /// Play count seen at the last CheckSafeZone, starting at 0; a mismatch makes Update recheck
    /// once per new play instead of every frame.
    /// </summary>
    private int nPlayCnt;


    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update ()
    {
        if(CSystemConfig.stateGame == CSystemConfig.STATE.PLAY || CSystemConfig.stateGame == CSystemConfig.STATE.GAMEOVER) {
            float fDelta = 0f;

            fDelta = Time.deltaTime;
            Vector3 vPoz;
            Vector3 Direction = Vector3.zero;

            // Translate uses the car's own axes, so a car turned 180 degrees by Action moves
            // toward -x with this same vector.
            Direction.x = Direction.x + 1.0f;
            Direction.Normalize();
            if(nPlayCnt != CSystemConfig.GetTotalPlayCnt()) {
                CheckSafeZone();
            }

            // Example: speed 4 over a 0.02 s frame moves the car 0.08 units.
            Direction = Direction * fDelta * m_fRealSpeed;
            this.transform.Translate(Direction);
            vPoz = this.transform.localPosition;

            if(m_nDir == 0) {
                
                if(vPoz.x > 12f) {
                    vPoz.x = -12f;
                    this.transform.localPosition = vPoz;
                }
            } else {
                if(vPoz.x < -12f) {
                    vPoz.x = 12f;
                    this.transform.localPosition = vPoz;
                }
            }

        }
    }

    /// <summary>
    /// Action the specified fSpeed and nDir.
    /// </summary>
    /// <param name="fSpeed">F speed.</param>
    /// <param name="nDir">N dir.</param>
    public void Action (float fSpeed, int nDir)
    {
        m_fSpeed = fSpeed;
        m_nDir = nDir;
        m_fRealSpeed = m_fSpeed;

        if(m_nDir == 1) {
            this.transform.localRotation = Quaternion.Euler(new Vector3(0f,180f,0f));
        }
    }

    /// <summary>
    /// Checks the safe zone.
    /// </summary>
    public void CheckSafeZone()
    {
        nPlayCnt = CSystemConfig.GetTotalPlayCnt();
        // Level 10 returns before resetting m_fRealSpeed, so the previous speed stays in effect.
        if(CUserInfo.GetGameLevel() == 10) {
            return;
        }

        // Example: with character option 2 above 0, a base speed of 8 and a maximum of 5 gives 5,
        // while a base speed of 4 stays 4.
        if(CCharactersInfo.GetCharacterStateInfoOption(CUserInfo.GetUsingCharacter(), 2) > 0) {
            if(m_fSpeed > Config.GetMaxCopCarSpeed()) {
                m_fRealSpeed = Config.GetMaxCopCarSpeed();
                return;
            }
        }

        m_fRealSpeed = m_fSpeed;
    }
}
