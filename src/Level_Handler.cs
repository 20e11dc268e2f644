/*
 * Shows the mission root and the level object chosen by the integers stored under the PlayerPrefs
 * keys SelectMission and SelectLevel. Start clears IsInstantiated and calls Handle_Missions, which
 * walks missions 1 to 4. It activates the selected entry of Mission, deactivates the others, and
 * hands off to the matching Handle_LevelNN method. Each of those four methods reads SelectLevel
 * again and runs the same activate-one, deactivate-the-rest loop over its own Level_Mission_NN
 * array. The keys are read only when Handle_Missions runs, which Start does once, so they must be
 * written before this component starts.
 */
using UnityEngine;

/// <summary>
/// Mission and level objects are expected to be assigned in the Inspector; the class creates none
/// and only switches existing ones with SetActive.
/// </summary>
public class Level_Handler : MonoBehaviour
{
    /// <summary>
    /// Mission roots, indexed by mission number minus one; Handle_Missions touches indices 0 to 3
    /// on every call, so the array needs at least four entries or SetActive's index throws an
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Mission;
    /// <summary>
    /// Level objects for mission 1, indexed by level minus one; Handle_Level01 visits indices 0
    /// through TotalLevels - 1, so with the default of 8 it needs eight entries. The three arrays
    /// below follow the same layout for missions 2, 3 and 4 and their handlers.
    /// </summary>
    public GameObject[] Level_Mission_01;
    public GameObject[] Level_Mission_02;
    public GameObject[] Level_Mission_03;
    public GameObject[] Level_Mission_04;

    /// <summary>
    /// Guard checked by every branch of the Handle_LevelNN methods; Start sets it to false before
    /// Handle_Missions, and each branch writes false again after its loop, so within this class the
    /// guard is passed whenever a branch is reached.
    /// </summary>
    public bool IsInstantiated;
    /// <summary>
    /// Inclusive upper bound of each level loop. Being public, an Inspector value replaces this
    /// default; only SelectLevel values 1 to 8 reach a loop, whatever this is set to.
    /// </summary>
    public int TotalLevels= 8;

    /// <summary>
    /// Loop counter shared by all four Handle_LevelNN methods; as a field rather than a local it
    /// keeps its last value, TotalLevels + 1 (9 with the default), after a loop ends.
    /// </summary>
    int level;

	// Use this for initialization
	public virtual void Start ()
	{
        // Reset before Handle_Missions so the level guards see false on this first pass.
        IsInstantiated = false;
        // A later change to SelectMission or SelectLevel takes effect only if Handle_Missions is
        // called again.
        Handle_Missions();

	    	
	}

    /// <summary>
    /// Handle_Missions and each Handle_LevelNN are virtual, so a subclass can replace how objects
    /// are chosen while Start keeps the same call order.
    /// </summary>
    public virtual void Handle_Missions()
    {
        // Every mission index is visited, so the roots that are not selected are switched off in
        // the same pass. Example: SelectMission = 3 deactivates Mission[0] and Mission[1],
        // activates Mission[2], runs Handle_Level03 and then deactivates Mission[3].
        for (int missionNumber = 1; missionNumber < 5; missionNumber++)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, which matches no mission number, so
            // with no selection stored all four roots are deactivated and no level handler runs.
            if (PlayerPrefs.GetInt("SelectMission") == missionNumber) // check whether mission selected
            {
                // The root is activated before its level handler runs, so the level children are
                // toggled under a parent that is already active.
                Mission[missionNumber - 1].SetActive(true);
                // Adding a fifth mission would need a branch here, a loop bound of 6, a fifth
                // Mission entry and a matching level array and handler.
                if (missionNumber == 1) // messing conditions for mission number 1 to 4
                {
                    Handle_Level01();
                }
                else if (missionNumber == 2)
                {
                    Handle_Level02();
                }
                else if (missionNumber == 3)
                {
                    Handle_Level03();
                }
                else if (missionNumber == 4)
                {
                    Handle_Level04();
                }

            }
            else
            {
                // Missions after the selected one still land here, because the loop keeps running
                // after the dispatch above.
                Mission[missionNumber - 1].SetActive(false);
            }

        }
        

    }

    /// <summary>
    /// Selects the level object for mission 1. The chain on SelectLevel only decides whether a loop
    /// runs at all; the bodies for levels 1 to 8 are identical, and the object to show is picked by
    /// comparing SelectLevel with the counter inside the loop.
    /// </summary>
    public virtual void Handle_Level01()
    {
        // Read once for the branch choice; the loop reads the key again on every pass, and nothing
        // in between writes it, so both see the same value.
        int Level = PlayerPrefs.GetInt("SelectLevel");

        // Values outside 1 to 8, including 0 from a missing key, match no branch, so all level
        // objects of this mission keep whatever active state they already had.
        if (Level == 1)
        {
            // A subclass or other script that sets IsInstantiated to true makes every branch skip
            // its loop and leave the levels untouched.
            if (IsInstantiated == false)
            {
				// Example with SelectLevel = 3 and TotalLevels = 8: counters 1, 2 and 4 to 8
				// deactivate indices 0, 1 and 3 to 7, and counter 3 activates index 2, leaving one
				// level object on.
				for (level = 1; level <= TotalLevels; level++){

                    if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        // Inside this branch SelectLevel - 1 equals level - 1, so this is the same
                        // element the else branch would index.
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        // Deactivation reaches every other index up to TotalLevels - 1, so an
                        // array shorter than TotalLevels throws partway through, after the earlier
                        // elements have already been switched.
                        Level_Mission_01[level-1].SetActive(false);
                    }

		
				}
                // Written back to false after the loop, leaving the guard in the state Start set.
                IsInstantiated = false;
            }
        }

        else if (Level == 2)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
		
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }
				}
                IsInstantiated = false;
            }
        }

        else if (Level == 3)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }	
				}



                IsInstantiated = false;
            }
        }

        else if (Level == 4)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }
					
				}

                
                IsInstantiated = false;
            }
        }

        else if (Level == 5)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 6)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 7)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }
					
				}
	
                IsInstantiated = false;
            }
        }

        else if (Level == 8)
        {
            // Level 8 is the highest branch; if TotalLevels is raised above 8, the loop in any
            // branch also deactivates index 8 and upward, which the array must then hold.
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_01[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_01[level-1].SetActive(false);
                    }

				}

                IsInstantiated = false;
            }
        }
    }


    /// <summary>
    /// Same procedure as Handle_Level01, applied to Level_Mission_02; Handle_Missions calls it only
    /// when SelectMission is 2, after activating Mission[1].
    /// </summary>
    public virtual void Handle_Level02()
    {
        int Level = PlayerPrefs.GetInt("SelectLevel");

        if (Level == 1)
        {
            if (IsInstantiated == false)
            {
				// Example with SelectLevel = 1: counter 1 activates Level_Mission_02[0], and
				// counters 2 to 8 deactivate indices 1 to 7.
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 2)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 3)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}
 

                IsInstantiated = false;
            }
        }

        else if (Level == 4)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}
                
                IsInstantiated = false;
            }
        }

        else if (Level == 5)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 6)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 7)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 8)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_02[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_02[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }
    }


    /// <summary>
    /// Same procedure applied to Level_Mission_03, reached when SelectMission is 3 and Mission[2]
    /// has just been activated.
    /// </summary>
    public virtual void Handle_Level03()
    {
        int Level = PlayerPrefs.GetInt("SelectLevel");

        if (Level == 1)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}


                IsInstantiated = false;
            }
        }

        else if (Level == 2)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}


                IsInstantiated = false;
            }
        }

        else if (Level == 3)
        {
            if (IsInstantiated == false)
            {
             	// With SelectLevel = 3 this branch shows Level_Mission_03[2] and hides the seven
             	// other entries from index 0 to 7.
             	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}
	
                IsInstantiated = false;
            }
        }

        else if (Level == 4)
        {
            if (IsInstantiated == false)
            {
           		for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}

               
                IsInstantiated = false;
            }
        }

        else if (Level == 5)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 6)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 7)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 8)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_03[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_03[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }
    }

    /// <summary>
    /// Same procedure applied to Level_Mission_04, reached when SelectMission is 4, the last value
    /// Handle_Missions dispatches.
    /// </summary>
    public virtual void Handle_Level04()
    {

        int Level = PlayerPrefs.GetInt("SelectLevel");

        // As in the other handlers, only SelectLevel values 1 to 8 reach a loop here; any other
        // value leaves Level_Mission_04 untouched.
        if (Level == 1)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
				}
                IsInstantiated = false;
            }
        }

        else if (Level == 2)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 3)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }

					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 4)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
					
				}
                IsInstantiated = false;
            }
        }

        else if (Level == 5)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 6)
        {
            if (IsInstantiated == false)
            {
            	for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 7)
        {
            if (IsInstantiated == false)
            {
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
					
				}

                IsInstantiated = false;
            }
        }

        else if (Level == 8)
        {
            if (IsInstantiated == false)
            {
				// Example with SelectLevel = 8: counters 1 to 7 deactivate indices 0 to 6, and
				// counter 8 activates Level_Mission_04[7], the last index the default bound
				// reaches.
				for (level = 1; level <= TotalLevels; level++){
					
					if(PlayerPrefs.GetInt("SelectLevel") == level)
                    {
                        Level_Mission_04[PlayerPrefs.GetInt("SelectLevel")-1].SetActive(true);
                    }
                    else
                    {
                        Level_Mission_04[level-1].SetActive(false);
                    }
					
				}

                // After this write the shared level counter holds TotalLevels + 1 and
                // IsInstantiated is false, the same end state every other branch leaves.
                IsInstantiated = false;
            }
        }
    }
}
