/*
 * Button handlers that switch menu panels by activating one GameObject and hiding another. Play
 * and LoadLevel option 0 both load scene index 1, and options 1 to 3 do nothing. QuitConfirmation
 * exits on 0 and otherwise returns to the main menu.
 */
using UnityEngine;

public class MenuSelect : MonoBehaviour {

	public GameObject startScreen;
	public GameObject mainMenu;
	public GameObject selectLevel;
	public GameObject quit;

	public void StartScreen()
	{
		startScreen.SetActive (false);
		mainMenu.SetActive (true);
	}

	public void Play()
	{
		Application.LoadLevel (1);
	}

	public void SelectLevel()
	{
		mainMenu.SetActive (false);
		selectLevel.SetActive (true);
	}

	public void Quit()
	{
		mainMenu.SetActive (false);
		quit.SetActive (true);
	}

	public void LoadLevel(int option)
	{
		switch(option)
		{
		case 0:
			Application.LoadLevel(1);
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}

	public void QuitConfirmation(int option)
	{
		if (option == 0) {
			Application.Quit();
				} 
		else 
			{
			quit.SetActive(false);
			mainMenu.SetActive(true);
			}
	}
}
