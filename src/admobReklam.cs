/*
 * On scene start, a coroutine requests an interstitial ad, checks once per second until it is
 * ready, then displays it.
 */
using UnityEngine;
using System.Collections;

public class admobReklam : MonoBehaviour
{
    void Start()
    {
            StartCoroutine("ReklamGetir");
    }

    IEnumerator ReklamGetir()
    {
        bool wait = true;

        AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");

        while (wait)
        {
            wait = !AdMob.isInterstitalReady();
            // The wait also runs after readiness is seen, so the ad shows about one second after
            // becoming ready.
            yield return new WaitForSeconds(1f);
        }

        if (!wait)
        {
            AdMob.displayInterstital();
        }
    }
}
