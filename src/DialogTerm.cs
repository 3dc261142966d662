/*
 * On Start, fills the attached UILabel with a dialog string from PlayerPrefs, looked up by an ID
 * that type assembles from the scene index, level and object name. For types 0 to 2 it also reads
 * a character number and tells SwipeCharacter to switch to it.
 */
using UnityEngine;

public class DialogTerm : MonoBehaviour
{
    private string CSV_ID;
    public int type;
    // Use this for initialization
    void Start()
    {
        print("Dialog" + CSV_ID);

        if (type == 0)
        {
            // Example: scene 3, level 2 and object "Line1" give the ID "3_2_1_Line1", read as
            // "Dialog3_2_1_Line1" and "Dialogterm3_2_1_Line1".
            CSV_ID = Application.loadedLevel.ToString() + "_" + AppCount.Level.ToString() + "_1_" + gameObject.name;
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("Dialog" + CSV_ID);
            // The Dialogterm entry must hold an integer; int.Parse throws on anything else.
            SwipeCharacter.charactertype = int.Parse(PlayerPrefs.GetString("Dialogterm" + CSV_ID));
            SwipeCharacter.characterchange = true;
        }
        else if (type == 1)
        {
            CSV_ID = Application.loadedLevel.ToString() + "_" + gameObject.name;
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("Dialog" + CSV_ID);

            SwipeCharacter.charactertype = int.Parse(PlayerPrefs.GetString("Dialogterm" + CSV_ID));
            SwipeCharacter.characterchange = true;
        }
        else if (type == 2)
        {
            int nextlevel = Application.loadedLevel + 1;
            // Type 2 keys on the next scene and the last played level: scene 4, Lastplayedlevel 7
            // and object "A" give "5_7_2_A".
            CSV_ID = nextlevel.ToString() + "_" + PlayerPrefs.GetInt("Lastplayedlevel").ToString() + "_2_" + gameObject.name;
            print("CSV_ID vlaues are here <> " + CSV_ID);
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("Dialog" + CSV_ID);
            SwipeCharacter.charactertype = int.Parse(PlayerPrefs.GetString("Dialogterm" + CSV_ID));
            SwipeCharacter.characterchange = true;
        }
        else if (type == 3)
        {
            // Type 3 shows one fixed language entry and does not touch the character.
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG24");
        }
        else if (type == 5)
        {
            // Type 5 keys on the parent's name instead of scene or level, under the fixed prefix
            // 88, and sets no character.
            CSV_ID = "88_" + gameObject.transform.parent.gameObject.name + "_" + gameObject.name;
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("Dialog" + CSV_ID);
        }


    }

    // Update is called once per frame
    void Update()
    {
    }
}
