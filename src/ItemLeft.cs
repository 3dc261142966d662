/*
 * Shows item counts on a UILabel, with Type choosing which. Type 1 mirrors the static counter
 * while CheckUpdated1 is set, and Type 0 shows AppCount.TotalItemLeft on each CheckUpdated. When
 * that total equals counter, play pauses and the level ends as passed one second later.
 */
using System.Collections;
using UnityEngine;

public class ItemLeft : MonoBehaviour
{
    public static int counter;
    public int counterminus;
    public static bool CheckUpdated, CheckUpdated1;

    private bool EndGame;
    public static bool EndGamePlease1, EndGamePlease;
    public int Type;
    // Use this for initialization
    void Start()
    {
        counterminus = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (CheckUpdated1 && Type == 1)
        {
            gameObject.GetComponent<UILabel>().text = counter.ToString();
        }

        if (CheckUpdated && Type == 0)
        {
            gameObject.GetComponent<UILabel>().text = AppCount.TotalItemLeft.ToString();
            CheckUpdated = false;
            if (AppCount.TotalItemLeft == counter)
            {
                print("Print end the game here");
                AppCount.PauseGame = true;
                // The coroutine only sets EndGame; the next Update acts on it.
                StartCoroutine(GameOver());
            }
        }

        if (EndGame)
        {
            // Raising GameOver together with GamePass hands the end screen to GameFinalize's
            // passing branch.
            InitallizeGame.BlockColliders(false);
            AppCount.GameOver = true;
            AppCount.GamePass = true;
            EndGame = false;
        }
    }

    IEnumerator GameOver()
    {
        yield return new WaitForSeconds(1);
        EndGame = true;
    }
}
