/*
 * Scene-change button. Awake localizes its labels, using the Inspector text as the lookup key;
 * Click animates the button, shows the loading text and then loads whereTo.
 */
using UnityEngine;
using System.Collections;
//buttonGoTo///
public class buttonGoToCS : MonoBehaviour 
{
	public string whereTo = "game";
	public string initText = "QUIT";
	string loadText = "LOADING";
	public Material[] materials;
	public TextMesh teksti;
	AudioSource myAudio;
	public Renderer rendi;

	void Awake()
	{
		rendi = GetComponent<Renderer>();


        // initText's own value is the key into the table for the language index stored under
        // "Language".
        initText = string.Empty + LocalizationManager.Instance.data[(PlayerPrefs.GetInt("Language"))][initText];

        loadText = string.Empty + LocalizationManager.Instance.data[(PlayerPrefs.GetInt("Language"))][loadText];
	
		if(GetComponent<AudioSource>() != null)
		{
			myAudio = GetComponent<AudioSource>();
		}

        if (teksti)

        {

            teksti.text = initText;
        }	
	}
	
	IEnumerator Click()
	{
        if (materials.Length > 1)
        {
            rendi.material = materials[1];
        }
		
		// WaitForSeconds uses scaled time, so timeScale is reset to 1 first; otherwise the
		// coroutine would stall in a paused game.
		Time.timeScale = 1.0f;
        if (myAudio != null)
        {
            myAudio.Play();
        }

        yield return new WaitForSeconds(0.1f);
        if (materials.Length > 0)
        {
            rendi.material = materials[0];
        }

        if (teksti)
        {
            teksti.text = loadText;
        }		



		// The short wait lets the loading text render before the scene switch.
		yield return new WaitForSeconds(0.01f);
		
		if(whereTo == "title")
		{	
			// Returning to the title hides the banner.
			AdManager.Instance.PiilotaBanneri();

		}
		
		MySceneLoader.LoadLevel(whereTo);
	}
}
