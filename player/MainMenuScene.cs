// The main menu: the ad script with its click sound's AudioSource, and the five hangar models with
// turning rotors, in the store's order.
using UnityEngine;

public static class MainMenuScene
{
	public static readonly string[] Aircraft = { "Gunship", "BlackHawk", "Mi24", "Tiger", "F16" };

	public static void Build()
	{
		GameObject menu = global::Build.Object("MainMenu", Vector3.zero);
		menu.AddComponent<AudioSource>();
		ad script = menu.AddComponent<ad>();
		script.Arr_Helicopters = new GameObject[Aircraft.Length];
		for (int i = 0; i < Aircraft.Length; i++)
		{
			GameObject model = global::Build.Object(Aircraft[i], new Vector3(0, 0, 10));
			RotorsAnimation rotors = model.AddComponent<RotorsAnimation>();
			rotors.MainRotor = global::Build.Object("MainRotor", new Vector3(0, 2, 10), model.transform).transform;
			rotors.TailRotor = global::Build.Object("TailRotor", new Vector3(0, 1, 4), model.transform).transform;
			if (Aircraft[i] == AppLevelData.F16_HELI_KEY)
				model.AddComponent<F16_Store_Script>();
			script.Arr_Helicopters[i] = model;
		}
	}
}
