using UnityEngine;
using System.Collections;

public class CBangManager : MonoBehaviour {

    /// <summary>
    /// Start this instance.
    /// </summary>
    private IEnumerator Start ()
    {
        // The effect lives 1.5 seconds and then destroys itself.
        yield return new WaitForSeconds(1.5f);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update ()
    {
         
    }
}
