/*
 * On start, reads the mission number stored under SelectMission and prints its label; values other
 * than 1 to 4, including the 0 PlayerPrefs returns for a missing key, print nothing.
 */
using UnityEngine;

public class MissionHandler : MonoBehaviour
{
    GameObject player;
    GameObject actionCamera;

    public GameObject[] spawn;

    public virtual void Start()
    {
        Handle_Levels();
    }

    public virtual void Handle_Levels()
    {
        int Mission = PlayerPrefs.GetInt("SelectMission");

        if (Mission == 1)
        {
            print("Mission 1");
        }

        else if (Mission == 2)
        {
            print("Mission 2");
        }

        else if (Mission == 3)
        {
            print("Mission 3");
        }

        else if (Mission == 4)
        {
            print("Mission 4");
        }
    }
}
