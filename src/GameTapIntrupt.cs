using UnityEngine;

public class GameTapIntrupt : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        AppCount.PauseGame = true;
    }

    public void WaitForTime()
    {
        InitallizeGame.BlockColliders(true);
        AppCount.PauseGame = false;
        gameObject.transform.parent.gameObject.SetActive(false);
    }

}
