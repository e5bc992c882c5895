using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plain class rather than a MonoBehaviour, created on the first Instance access so that it is ready
/// in the buttons' Awake. data holds one dictionary per language, in the order of buttonLanguage.Kieli,
/// each mapping a text key to its translation.
/// </summary>
public class LocalizationManager {
	private static LocalizationManager instance = null;
	public List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();

	public static LocalizationManager Instance {
		get {
			if (instance == null)
			{
				instance = new LocalizationManager();
				instance.Lataa();
			}
			return instance;
		}
	}

	/// <summary>
	/// Resources/Localization.csv: the first row holds the keys, then one row per language.
	/// </summary>
	void Lataa () {
		string[] rivit = Resources.Load<TextAsset>("Localization").text.Trim().Split('\n');
		string[] avaimet = rivit[0].Trim().Split(',');
		for (int r = 1; r < rivit.Length; r++) {
			string[] kaannokset = rivit[r].Trim().Split(',');
			Dictionary<string, object> kieli = new Dictionary<string, object>();
			for (int k = 0; k < avaimet.Length; k++) {
				kieli[avaimet[k]] = kaannokset[k];
			}
			data.Add(kieli);
		}
	}
}
