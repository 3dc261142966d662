/*
 * Shows detect_time on the attached TextMesh as "- value" whenever change is set. Two seconds
 * later it blanks the text and resets detect_time to zero.
 */
using System.Collections;
using UnityEngine;

public class DetectTime : MonoBehaviour
{
    public float detect_time;
    public bool change;
    public bool change1;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (change)
        {

            gameObject.GetComponent<TextMesh>().text = "- " + detect_time;
            change1 = true;

            change = false;
        }
        if (change1)
        {
            // Stopping earlier coroutines makes a repeated change restart the two-second
            // countdown, so the text is not blanked early.
            StopAllCoroutines();
            StartCoroutine(rest());
            change1 = false;
        }
    }
    IEnumerator rest()
    {

        yield return new WaitForSeconds(2f);

        gameObject.GetComponent<TextMesh>().text = " ";
        detect_time = 0;
        change1 = false;
    }
}
