// The other main menu: MainMenu1 with its click sound's AudioSource, the four blinking red lights on the
// transparent shader, the two shaders it swaps between, and its four models in the order its code reads them.
using UnityEngine;

public static class MainMenu1Scene
{
	public static readonly string[] Aircraft = { "Gunship", "Mi24", "F16", "BlackHawk" };

	public static void Build()
	{
		GameObject menu = global::Build.Object("MainMenu1", Vector3.zero);
		menu.AddComponent<AudioSource>();
		MainMenu1 script = menu.AddComponent<MainMenu1>();
		script.shaderParticles = new Shader { name = "Mobile/Particles/VertexLit Blended" };
		script.shaderTransparent = new Shader { name = "Transparent/Diffuse" };
		GameObject[] lights = new GameObject[4];
		for (int i = 0; i < lights.Length; i++)
		{
			lights[i] = global::Build.Object("Redlight" + (i + 1), new Vector3(i * 2, 3, 10));
			lights[i].AddComponent<Renderer>().material.shader = script.shaderTransparent;
		}
		script.Redlight1 = lights[0];
		script.Redlight2 = lights[1];
		script.Redlight3 = lights[2];
		script.Redlight4 = lights[3];
		script.Arr_Helicopters = new GameObject[Aircraft.Length];
		for (int i = 0; i < Aircraft.Length; i++)
			script.Arr_Helicopters[i] = global::Build.Object(Aircraft[i], new Vector3(0, 0, 10));
	}
}
