/*
 * Music volume button: shows a localized label with the volume as a percentage or OFF, and
 * refreshes it every frame from PlayerPrefs. A click or joystick button 5 steps "MusicVolume" by
 * 0.2, wrapping to 0 after full volume, then tells the object tagged "Audio" to reapply it.
 */
using UnityEngine;
//buttonMusicVolumeCS/// 
public class buttonMusicVolumeCS : MonoBehaviour 
{
	public Material[] materials;
	public TextMesh teksti;
	AudioSource myAudio;
	string konvertoitu;
	public bool disableIfNotPaused = false;
	public Renderer rendi;
	void Awake()
	{
		rendi = GetComponent<Renderer>();
		if(GetComponent<AudioSource>() != null)
		{
			myAudio = GetComponent<AudioSource>();
		}


		konvertoitu = string.Empty + LocalizationManager.Instance.data[(PlayerPrefs.GetInt("Language"))]["MUSIC"];
		
		// Replaces a literal backslash followed by N in the localized text with a real line break.
		konvertoitu = konvertoitu.Replace("\\N", "\n");
		
        if (teksti)
        {
           if(PlayerPrefs.GetFloat ("MusicVolume") > 0)
				{
				 teksti.text = konvertoitu+": "+(PlayerPrefs.GetFloat ("MusicVolume") * 100f) +"%";
				}else{
				 teksti.text = konvertoitu+": OFF";
				}

        }
	}
	
	void Update()
	{
		if(Input.GetButtonDown("joystick 1 button 5"))
		{
			Click ();
		}
			if(PlayerPrefs.GetFloat ("MusicVolume") > 0)
			{
			 teksti.text = konvertoitu+": "+(PlayerPrefs.GetFloat ("MusicVolume") * 100f) +"%";
			}else{
			 teksti.text = konvertoitu+": OFF";
			}
	}
	
	
	void Click()
	{
        if (materials.Length > 1)
        {
            rendi.material = materials[1];
        }

		
        if (myAudio)
        {
            myAudio.Play();
        }

        if (materials.Length > 0)
        {
            rendi.material = materials[0];
        }

		
				// Cycle: 0, 0.2, 0.4 and so on up to 1, then back to 0. The "Mute" key exists only
				// after wrapping to 0 and is removed once the volume rises again.
				if(PlayerPrefs.GetFloat ("MusicVolume") > 0)
				{
					if(PlayerPrefs.GetFloat ("MusicVolume") < 1)
					{
					PlayerPrefs.SetFloat ("MusicVolume", PlayerPrefs.GetFloat ("MusicVolume") + 0.2f);
					PlayerPrefs.DeleteKey("Mute");
					}else{PlayerPrefs.SetFloat ("MusicVolume", 0);
					PlayerPrefs.SetInt("Mute", 0);
					}
				}else{
				PlayerPrefs.SetFloat ("MusicVolume", PlayerPrefs.GetFloat ("MusicVolume") + 0.2f);
					PlayerPrefs.DeleteKey("Mute");
				}

       
		GameObject audioPaikka = GameObject.FindWithTag("Audio");
		
		if(audioPaikka != null)
		{
			// RequireReceiver makes Unity log an error if that object has no SetVolume method.
			audioPaikka.SendMessage("SetVolume", SendMessageOptions.RequireReceiver);
		}



	}
}
