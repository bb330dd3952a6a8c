/*
 * Waits for the test preference to become 1, then starts a coroutine. After five seconds, the
 * coroutine swaps Votre Score for Best Scores and writes Best1 to Best3 into guim1 to guim3 as
 * rank, tabs and amount followed by 000 €. After five more seconds it reloads the scene named
 * scene.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class yieldd : MonoBehaviour
{
	public GameObject Ecran_de_fin;

	public GameObject Ecran_de_selfscore;

	public GameObject Ecran_de_bestscore;

	public void Start()
	{
		Ecran_de_fin = UnityEngine.GameObject.Find("Screen de Fin");
		Ecran_de_selfscore = UnityEngine.GameObject.Find("Votre Score");
		Ecran_de_bestscore = UnityEngine.GameObject.Find("Best Scores");
	}

	public void Update()
	{
		if (UnityEngine.PlayerPrefs.GetInt("test") == 1)
		{
			// Resetting the flag before starting the coroutine keeps the next frame from starting
			// a second copy.
			UnityEngine.PlayerPrefs.SetInt("test", 0);
			StartCoroutine_Auto(test());
		}
	}

	public IEnumerator test()
	{
		yield return new UnityEngine.WaitForSeconds(5f);
		Ecran_de_selfscore.SetActive(false);
		Ecran_de_bestscore.SetActive(true);
		((UnityEngine.GUIText)UnityEngine.GameObject.Find("guim1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("1.\t\t\t\t", UnityEngine.PlayerPrefs.GetInt("Best1")) + " 000 €";
		((UnityEngine.GUIText)UnityEngine.GameObject.Find("guim2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("2.\t\t\t\t", UnityEngine.PlayerPrefs.GetInt("Best2")) + " 000 €";
		((UnityEngine.GUIText)UnityEngine.GameObject.Find("guim3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("3.\t\t\t\t", UnityEngine.PlayerPrefs.GetInt("Best3")) + " 000 €";
		yield return new UnityEngine.WaitForSeconds(5f);
		SceneManager.LoadScene("scene");
	}
}
