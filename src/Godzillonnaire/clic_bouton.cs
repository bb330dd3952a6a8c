/*
 * Handles clicks on menu objects by their name. Play hides both buttons and sets Jeu Start to 1,
 * exit quits the application, and Start clears the flag first.
 */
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
		if (name == "Bouton_Play" || name == "Jouer")
		{
			UnityEngine.GameObject.Find("Bouton_Play").SetActive(false);
			UnityEngine.GameObject.Find("Bouton_Exit").SetActive(false);
			UnityEngine.PlayerPrefs.SetInt("Jeu Start", 1);
		}
		else if (name == "Bouton_Exit" || name == "Quitter")
		{
			UnityEngine.Application.Quit();
		}
	}

	public void Update()
	{
	}
}
