/*
 * Starts on cam_start with Question, Ecran_Noir and Screen de Fin hidden. Once the Jeu Start
 * preference becomes 1, it switches to cam_princ and shows Question and Ecran_Noir.
 */
using System;
using UnityEngine;

[Serializable]
public class cameras : MonoBehaviour
{
	public Camera cam_princ;

	public Camera cam_start;

	public Camera cam_start2;

	public Material mat_noir;

	public GameObject question;

	public GameObject Ecran_noir;

	public GameObject Ecran_de_fin;

	public void Start()
	{
		cam_princ.enabled = false;
		cam_start.enabled = true;
		question = UnityEngine.GameObject.Find("Question");
		question.SetActive(false);
		Ecran_noir = UnityEngine.GameObject.Find("Ecran_Noir");
		Ecran_noir.SetActive(false);
		Ecran_de_fin = UnityEngine.GameObject.Find("Screen de Fin");
		Ecran_de_fin.SetActive(false);
	}

	public void Update()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Jeu Start") == 1)
		{
			cam_princ.enabled = true;
			cam_start.enabled = false;
			question.SetActive(true);
			Ecran_noir.SetActive(true);
			// Clearing the flag makes the switch happen once per start.
			UnityEngine.PlayerPrefs.SetInt("Jeu Start", 0);
		}
	}
}
