using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Destroys its own object once timegiven seconds have passed after Start.
/// </summary>
public class deactivate : MonoBehaviour
{
    public float timegiven;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(destroylater());

    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator destroylater()
    {
        yield return new WaitForSeconds(timegiven);
        Destroy(this.gameObject);




    }
}
