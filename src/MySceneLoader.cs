using UnityEngine;

/// <summary>
/// The one place where the menus load scenes and ask which scene is loaded.
/// </summary>
public static class MySceneLoader
{
	public static void LoadLevel(string name)
	{
		Application.LoadLevel(name);
	}

	public static string loadedLevelName()
	{
		return Application.loadedLevelName;
	}
}
