using System;
using UnityEngine;

[Serializable]
public class clic_bouton : MonoBehaviour
{
	public void Start()
	{
		UnityEngine.PlayerPrefs.SetInt("Jeu Start", 0);
	}

	public void OnMouseDown()
	{
		string text = name;
		string text2 = text;
		if (text2 == "Bouton_Play" || text2 == "Jouer")
		{
			UnityEngine.GameObject.Find("Bouton_Play").SetActive(false);
			UnityEngine.GameObject.Find("Bouton_Exit").SetActive(false);
			UnityEngine.PlayerPrefs.SetInt("Jeu Start", 1);
		}
		else if (text2 == "Bouton_Exit" || text2 == "Quitter")
		{
			UnityEngine.Application.Quit();
		}
	}

	public void Update()
	{
	}
}
