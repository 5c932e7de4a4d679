/*
 * Each time this object is enabled, it waits 20 seconds and then deactivates both the assigned
 * object and itself. Deactivating it earlier stops the timer, and enabling it again starts a fresh
 * 20 seconds.
 */
using System.Collections;
using UnityEngine;

public class DisableAfterTime : MonoBehaviour
{

    public GameObject disableObject;

    private IEnumerator DisableOnTime(float time)
    {
        yield return new WaitForSeconds(time);

        this.disableObject.SetActive(false);
        this.gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        StartCoroutine(DisableOnTime(20f));
    }
}
