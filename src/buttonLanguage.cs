/*
 * Language picker: the first Click stores the chosen enum's index under "Language", flashes the
 * button black for 0.2 s and then loads the next scene.
 */
using UnityEngine;
using System.Collections;
public class buttonLanguage : MonoBehaviour 
{
	public string whereTo = "title";
	public enum Kieli {english, francais, italy, german, spain, finnish};
	public Kieli kielivalinta;
	int language;
	private bool clicked = false;
	private Renderer rendi;
	private Color origColor;
	
	void Start()
	{
		rendi = GetComponent<Renderer>();
		origColor = rendi.material.color;

		clicked = false;

	}
	
	private void Click()
	{
		//--- one shot only ---
		if(clicked)
		{
			return;
		}
		clicked = true;

		// The enum order fixes the stored index, from english 0 to finnish 5; the localization
		// lookups use this index.
		language = (int)kielivalinta;
		
		PlayerPrefs.SetInt("Language",language);
		PlayerPrefs.Save();
		
		StartCoroutine("ColorChange");
	}
	
    private IEnumerator ColorChange()
    {	
		rendi.material.color = Color.black;
		
		yield return new WaitForSeconds(0.2f);
		
		rendi.material.color = origColor;
		

		Onwards();
    }
	
	
	public void Onwards()
	{
		// A "StartNumber" of exactly 3 sends the player to "rate" instead of whereTo.
		if(PlayerPrefs.GetInt("StartNumber") == 3)
		{
			MySceneLoader.LoadLevel("rate");
		}else{
		MySceneLoader.LoadLevel(whereTo);
		}
	}
}
