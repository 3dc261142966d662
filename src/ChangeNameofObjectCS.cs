/*
 * Turns UI button calls into per-frame flags: ChangeOBJAll raises a static flag that the next
 * Update consumes by calling ActiveobjectListCont.ChangeNameOfObject once and then clearing it.
 */
using UnityEngine;

public class ChangeNameofObjectCS : MonoBehaviour
{
    public static bool StartChanging;
    public static bool StartChangingAll;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (StartChanging)
        {
            StartChanging = false;
        }

        if (StartChangingAll)
        {
            ActiveobjectListCont.ChangeNameOfObject();
            StartChangingAll = false;
        }
    }

    public void ChangeOBJ()
    {
        // ChangeOBJ re-enables touch input through AppCount.CanTouchAgain before raising its own
        // flag.
        AppCount.CanTouchAgain = true;
        StartChanging = true;
    }

    public void ChangeOBJAll()
    {
        StartChangingAll = true;
    }


}
