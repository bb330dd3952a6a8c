/*
 * Draws a random row of a fixed question table, writes its question and three answers into GUIText
 * objects found by name, and stores the right answer's number and the difficulty in PlayerPrefs. A
 * draw happens only while question_numero is -1 or "random" is 1. Each draw resets "random" to 0,
 * so the next draw waits until it is set to 1 again.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Questions : MonoBehaviour
{
	// The question, its three answers, the number of the right answer and the difficulty (1 to 3).
	private object[][] questions = new object[][]
	{
		new object[] { "Quelle est la capitale de l'Australie ?", "Sydney", "Canberra", "Melbourne", 2, 2 },
		new object[] { "Combien de côtés a un hexagone ?", "5", "6", "8", 2, 1 },
		new object[] { "Qui a peint La Joconde ?", "Léonard de Vinci", "Michel-Ange", "Raphaël", 1, 1 },
		new object[] { "En quelle année a eu lieu la prise de la Bastille ?", "1789", "1792", "1799", 1, 1 },
		new object[] { "Quel est le plus long fleuve de France ?", "La Seine", "Le Rhône", "La Loire", 3, 2 },
		new object[] { "Quel est le symbole chimique de l'or ?", "Ag", "Au", "Or", 2, 2 },
		new object[] { "Qui a écrit Les Misérables ?", "Émile Zola", "Victor Hugo", "Honoré de Balzac", 2, 1 },
		new object[] { "Quelle planète est la plus proche du Soleil ?", "Vénus", "Mars", "Mercure", 3, 2 },
		new object[] { "Combien d'os compte le squelette d'un adulte ?", "206", "212", "198", 1, 3 },
		new object[] { "Quelle est la capitale du Kazakhstan ?", "Astana", "Almaty", "Bichkek", 1, 3 }
	};

	public int question_numero = -1;

	public void Start()
	{
		if (question_numero == -1 || UnityEngine.PlayerPrefs.GetInt("random") == 1)
		{
			// Range excludes its maximum, so with ten rows this gives 0 to 9.
			question_numero = UnityEngine.Random.Range(0, questions.Length);
			((UnityEngine.GUIText)UnityEngine.GameObject.Find("intitule").GetComponent(typeof(UnityEngine.GUIText))).text = (string)questions[question_numero][0];
			// Indices 1 to 3 of a row are the answers; for num = 2 the target is "intitule2".
			for (int num = 1; num <= 3; num++)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find(RuntimeServices.op_Addition("intitule", num)).GetComponent(typeof(UnityEngine.GUIText))).text = (string)questions[question_numero][num];
			}
			// Index 4 is the right answer's number, 1 to 3; the casts unbox the stored ints.
			UnityEngine.PlayerPrefs.SetInt("reponse", (int)questions[question_numero][4]);
			UnityEngine.PlayerPrefs.SetInt("Current Difficulty", (int)questions[question_numero][5]);
			UnityEngine.PlayerPrefs.SetInt("random", 0);
		}
	}
}
