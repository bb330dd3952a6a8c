/*
 * Handles a click on one of three answers by comparing its number with the reponse preference. A
 * match sets MobScreen to 1 and hides Question, which resumes lighting in the wall's
 * _1v100_mob_light. A mismatch shows Screen de Fin and that component's nb_eteint as the score. It
 * then merges the score into the top three in PlayerPrefs and sets test to 1 for yieldd. Every
 * click also sets the ambient volume to 0.01.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class test : MonoBehaviour
{
	/// <summary>
	/// Static copies of the top three scores, loaded in Start and written back after each wrong
	/// answer.
	/// </summary>
	[NonSerialized]
	public static int best1;

	[NonSerialized]
	public static int best2;

	[NonSerialized]
	public static int best3;

	public int question_numero;

	public int proba;

	public int eteint;

	public GameObject Ecran_de_fin;

	public GameObject Ecran_de_bestscore;

	public void Start()
	{
		Ecran_de_fin = UnityEngine.GameObject.Find("Screen de Fin");
		Ecran_de_bestscore = UnityEngine.GameObject.Find("Best Scores");
		// Clearing test keeps yieldd from showing the ranking before a game has ended.
		UnityEngine.PlayerPrefs.SetInt("test", 0);
		best1 = UnityEngine.PlayerPrefs.GetInt("Best1");
		best2 = UnityEngine.PlayerPrefs.GetInt("Best2");
		best3 = UnityEngine.PlayerPrefs.GetInt("Best3");
	}

	public void OnMouseDown()
	{
		// Each answer object and its label share a case, so clicking the text counts the same as
		// clicking the answer.
		switch (name)
		{
		case "Reponse1":
		case "intitule1":
			// A correct answer only resumes play; nothing is scored until a wrong answer ends the
			// game.
			if (UnityEngine.PlayerPrefs.GetInt("reponse") == 1)
			{
				UnityEngine.PlayerPrefs.SetInt("MobScreen", 1);
				UnityEngine.GameObject.Find("Question").SetActive(false);
			}
			else
			{
				// Logs the score rounded down to a multiple of ten thousand: nb_eteint 37 gives
				// (37 - 7) * 1000 = 30000€.
				UnityEngine.Debug.Log(RuntimeServices.op_Addition(((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint - (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint % 10) * 1000, "€"));
				Ecran_de_fin.SetActive(true);
				Ecran_de_bestscore.SetActive(false);
				// Zero gets its own text so it reads 0 € rather than 0 000 €. Otherwise 37 shows
				// as 37 000 €.
				if ((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint == 0)
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("guiscore").GetComponent(typeof(UnityEngine.GUIText))).text = "0 €";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("guiscore").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint.ToString(), " 000 €");
				}
				UnityEngine.GameObject.Find("Question").SetActive(false);
				// yieldd polls this flag, clears it, then shows the ranking and reloads the scene.
				UnityEngine.PlayerPrefs.SetInt("test", 1);
				// Inserts the score by shifting lower entries down. The checks read PlayerPrefs
				// while the shifts use the static copies, which Start loaded and the writes below
				// keep equal. Comparisons are strict, so a tie does not enter. Example: bests 50,
				// 30, 10 and score 40 fail the first test, pass the second, and become 50, 40, 30.
				if (UnityEngine.PlayerPrefs.GetInt("Best1") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = best2;
					best2 = best1;
					best1 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				else if (UnityEngine.PlayerPrefs.GetInt("Best2") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = best2;
					best2 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				else if (UnityEngine.PlayerPrefs.GetInt("Best3") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				// Persists all three, since yieldd reads the ranking from PlayerPrefs rather than
				// from these statics.
				UnityEngine.PlayerPrefs.SetInt("Best1", best1);
				UnityEngine.PlayerPrefs.SetInt("Best2", best2);
				UnityEngine.PlayerPrefs.SetInt("Best3", best3);
			}
			break;
		// Same handling as the first answer, with answer number 2.
		case "Reponse2":
		case "intitule2":
			if (UnityEngine.PlayerPrefs.GetInt("reponse") == 2)
			{
				UnityEngine.PlayerPrefs.SetInt("MobScreen", 1);
				UnityEngine.GameObject.Find("Question").SetActive(false);
			}
			else
			{
				UnityEngine.Debug.Log(RuntimeServices.op_Addition(((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint - (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint % 10) * 1000, "€"));
				Ecran_de_fin.SetActive(true);
				Ecran_de_bestscore.SetActive(false);
				if ((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint == 0)
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("guiscore").GetComponent(typeof(UnityEngine.GUIText))).text = "0 €";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("guiscore").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint.ToString(), " 000 €");
				}
				UnityEngine.GameObject.Find("Question").SetActive(false);
				UnityEngine.PlayerPrefs.SetInt("test", 1);
				if (UnityEngine.PlayerPrefs.GetInt("Best1") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = best2;
					best2 = best1;
					best1 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				else if (UnityEngine.PlayerPrefs.GetInt("Best2") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = best2;
					best2 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				else if (UnityEngine.PlayerPrefs.GetInt("Best3") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				UnityEngine.PlayerPrefs.SetInt("Best1", best1);
				UnityEngine.PlayerPrefs.SetInt("Best2", best2);
				UnityEngine.PlayerPrefs.SetInt("Best3", best3);
			}
			break;
		// Same handling as the first answer, with answer number 3.
		case "Reponse3":
		case "intitule3":
			if (UnityEngine.PlayerPrefs.GetInt("reponse") == 3)
			{
				UnityEngine.PlayerPrefs.SetInt("MobScreen", 1);
				UnityEngine.GameObject.Find("Question").SetActive(false);
			}
			else
			{
				UnityEngine.Debug.Log(RuntimeServices.op_Addition(((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint - (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint % 10) * 1000, "€"));
				Ecran_de_fin.SetActive(true);
				Ecran_de_bestscore.SetActive(false);
				if ((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint == 0)
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("guiscore").GetComponent(typeof(UnityEngine.GUIText))).text = "0 €";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("guiscore").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition((UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint.ToString(), " 000 €");
				}
				UnityEngine.GameObject.Find("Question").SetActive(false);
				UnityEngine.PlayerPrefs.SetInt("test", 1);
				if (UnityEngine.PlayerPrefs.GetInt("Best1") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = best2;
					best2 = best1;
					best1 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				else if (UnityEngine.PlayerPrefs.GetInt("Best2") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = best2;
					best2 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				else if (UnityEngine.PlayerPrefs.GetInt("Best3") < (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint)
				{
					best3 = (UnityEngine.GameObject.Find("Mur").GetComponent("_1v100_mob_light") as _1v100_mob_light).nb_eteint;
				}
				UnityEngine.PlayerPrefs.SetInt("Best1", best1);
				UnityEngine.PlayerPrefs.SetInt("Best2", best2);
				UnityEngine.PlayerPrefs.SetInt("Best3", best3);
			}
			break;
		}
		((UnityEngine.AudioSource)UnityEngine.GameObject.Find("Son d'ambiance").GetComponent(typeof(UnityEngine.AudioSource))).volume = 0.01f;
	}

	public void Update()
	{
	}
}
