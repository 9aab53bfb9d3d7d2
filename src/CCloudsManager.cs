/*
 * Drifts a cloud sideways each frame during PLAY or GAMEOVER, wrapping it between x = 12 and x =
 * -12, and gives it a new random size at each wrap. Action sets the speed and the edge to wrap on
 * and picks the first size. Unlike the cars, the speed is applied unchanged.
 */
using UnityEngine;

public class CCloudsManager : MonoBehaviour {

    private float m_fSpeed;
    private int m_nDir;
    private float m_fRealSpeed;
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

            Direction.x = Direction.x + 1.0f;
            Direction.Normalize();

            

            Direction = Direction * fDelta * m_fRealSpeed;
            this.transform.Translate(Direction);
            vPoz = this.transform.localPosition;

            // The wrap edge depends only on m_nDir; nothing here rotates the cloud, so Translate
            // always pushes it along its local +x.
            if(m_nDir == 0) {
                
                if(vPoz.x > 12f) {
                    vPoz.x = -12f;
                    this.transform.localPosition = vPoz;
                    Resize();
                }
            } else {
                if(vPoz.x < -12f) {
                    vPoz.x = 12f;
                    this.transform.localPosition = vPoz;
                    Resize();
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

        Resize();
    }

    private void Resize()
    {
        // One random factor is used for all three axes, so a cloud keeps its proportions while its
        // size varies between 0.3 and 1.2.
        float fScale = Random.Range(0.3f,1.2f);
        this.transform.localScale = new Vector3(fScale, fScale, fScale);
    }
}
