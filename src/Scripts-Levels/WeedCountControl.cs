/*
 * Tracks how many weed leaves remain in the current level and moves to the next scene once none
 * are left. Start picks the count from the loaded scene's name, each leaf pickup elsewhere lowers
 * it by one, and Update checks it every frame.
 */
using UnityEngine;

public class WeedCountControl : MonoBehaviour {

    /// <summary>
    /// Obscured float type; it is assigned and compared here like a plain float.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat weedLeft;
	
	void Start()
    {
		// The level ends only when this count reaches zero, so it must not exceed the leaves a
		// player can collect in that scene; scenes not named here get no value.
		if (Application.loadedLevelName == "Level1")
        {
            weedLeft = 100;
        }

		if (Application.loadedLevelName == "Level2")
		{
            weedLeft = 98;
		}

		if (Application.loadedLevelName == "Level3")
		{
            weedLeft = 74;
		}

		if (Application.loadedLevelName == "Level4")
		{
            weedLeft = 80;
		}

		if (Application.loadedLevelName == "Level5")
		{
            weedLeft = 112;
		}

		if (Application.loadedLevelName == "Level6")
		{
            weedLeft = 30;
		}

		if (Application.loadedLevelName == "Level7")
		{
            weedLeft = 28;
		}

		if (Application.loadedLevelName == "Level8")
		{
            weedLeft = 32;
		}

		if (Application.loadedLevelName == "Level9")
		{
            weedLeft = 42;
		}

		if (Application.loadedLevelName == "Level10")
		{
            weedLeft = 36;
		}
		
		if (Application.loadedLevelName == "Level11")
		{
            weedLeft = 48;
		}

		if (Application.loadedLevelName == "Level12")
		{
            weedLeft = 49;
		}

		if (Application.loadedLevelName == "Level13")
		{
            weedLeft = 52;
		}

		if (Application.loadedLevelName == "Level14")
		{
            weedLeft = 53;
		}

		if (Application.loadedLevelName == "Level15")
		{
            weedLeft = 78;
		}

		if (Application.loadedLevelName == "Level16")
		{
            weedLeft = 41;
		}

		if (Application.loadedLevelName == "Level17")
		{
            weedLeft = 44;
		}

		if (Application.loadedLevelName == "Level18")
		{
            weedLeft = 96;
		}

		if (Application.loadedLevelName == "Level19")
		{
            weedLeft = 41;
		}

		if (Application.loadedLevelName == "Level20")
		{
            weedLeft = 44;
		}
	}
	
	void Update()
	{
		// Example: Level3 starts at 74, so the 74th leaf pickup brings it to 0 and the next Update
		// loads Level4.
		if (weedLeft <= 0)
		{
			if (Application.loadedLevelName == "Level1")
			{
				Application.LoadLevel("Level2");
			}

			if (Application.loadedLevelName == "Level2")
			{
				Application.LoadLevel("Level3");
			}

			if (Application.loadedLevelName == "Level3")
			{
				Application.LoadLevel("Level4");
			}
			
			if (Application.loadedLevelName == "Level4")
			{
				Application.LoadLevel("Level5");
			}

			// Levels 1 to 5 form one run that ends at the EndGame scene.
			if (Application.loadedLevelName == "Level5")
			{
				Application.LoadLevel("EndGame");
			}
			
			// Level6 is not reached from Level5; levels 6 to 20 form a second run that also ends
			// at EndGame.
			if (Application.loadedLevelName == "Level6")
			{
				Application.LoadLevel("Level7");
			}
			
			if (Application.loadedLevelName == "Level7")
			{
				Application.LoadLevel("Level8");
			}
			
			if (Application.loadedLevelName == "Level8")
			{
				Application.LoadLevel("Level9");
			}
			
			if (Application.loadedLevelName == "Level9")
			{
				Application.LoadLevel("Level10");
			}
			
			if (Application.loadedLevelName == "Level10")
			{
				Application.LoadLevel("Level11");
			}
			
			if (Application.loadedLevelName == "Level11")
			{
				Application.LoadLevel("Level12");
			}
			
			if (Application.loadedLevelName == "Level12")
			{
				Application.LoadLevel("Level13");
			}
			
			if (Application.loadedLevelName == "Level13")
			{
				Application.LoadLevel("Level14");
			}
			
			if (Application.loadedLevelName == "Level14")
			{
				Application.LoadLevel("Level15");
			}
			
			if (Application.loadedLevelName == "Level15")
			{
				Application.LoadLevel("Level16");
			}
			
			if (Application.loadedLevelName == "Level16")
			{
				Application.LoadLevel("Level17");
			}
			
			if (Application.loadedLevelName == "Level17")
			{
				Application.LoadLevel("Level18");
			}
			
			if (Application.loadedLevelName == "Level18")
			{
				Application.LoadLevel("Level19");
			}
			
			if (Application.loadedLevelName == "Level19")
			{
				Application.LoadLevel("Level20");
			}

			// A scene not listed here loads nothing even when the count is zero.
			if (Application.loadedLevelName == "Level20")
			{
				Application.LoadLevel("EndGame");
			}

		}
	}
}
