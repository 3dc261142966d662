using UnityEngine;
using System.Collections.Generic;
 
public class CSVReader : MonoBehaviour
{
 
    // Use this for initialization
    void Start ()
    {       
        // Each row comes back as a dictionary keyed by column name.
        List<Dictionary<string,object>> data = CSVReaderMain.Read("maindata");
       
        for(int i=0; i< data.Count; i++)
        {
            // Every row needs name, age, speed and description columns, or the indexer throws
            // KeyNotFoundException.
            print("name "+data[i]["name"]+" age "+data[i]["age"] +" speed "+data[i]["speed"]+" desc "+data[i]["description"]);
        }
    }
   
    // Update is called once per frame
    void Update ()
    {
       
    }
}
