using UnityEngine;

/// <summary>
/// The menu scene's own object beside UIStateManager: shows the chosen car and the tutorial hints,
/// and starts the game. The screens reach it through UIStateManager.RunFunction.
/// </summary>
public class SceneMainMenu : MonoBehaviour
{
	public static int carIndex;

	public static bool IsCarReady;

	public GameObject[] cars;

	public GameObject[] tutorialHints;

	public void ShowCar(int index)
	{
		SceneMainMenu.carIndex = index;
		for (int i = 0; i < this.cars.Length; i++)
		{
			this.cars[i].SetActive(i == index);
		}
		SceneMainMenu.IsCarReady = true;
	}

	/// <summary>
	/// Steps through the cars, wrapping both ways.
	/// </summary>
	public void ChangeCar(int step)
	{
		this.ShowCar((SceneMainMenu.carIndex + step + Var.MAX_CAR_COUNT) % Var.MAX_CAR_COUNT);
	}

	public void Tutorial()
	{
		for (int i = 0; i < this.tutorialHints.Length; i++)
		{
			this.tutorialHints[i].SetActive(i == GamePreferences.TutorialStep);
		}
	}

	/// <summary>
	/// Goes to the loading screen; the race itself is not in this program.
	/// </summary>
	public void StartGame(int level, object data)
	{
		Singleton<UIStateManager>.Instance.GoNext(UIGameLoading.StateName, level, data);
	}
}
