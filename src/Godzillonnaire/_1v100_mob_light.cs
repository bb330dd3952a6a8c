/*
 * Runs the lighting rounds on the wall. While the MobScreen preference is 1, it lights randomly
 * chosen Cube_ objects one at a time with red_light, tags each one Red Screen and beeps, until
 * nb_faux of them are lit. It then turns every tagged cube to off_screen, adds the count to
 * nb_eteint, clears MobScreen and shows Question again. nb_faux is recomputed every frame, so it
 * shrinks as nb_eteint grows.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class _1v100_mob_light : MonoBehaviour
{
	public Material red_light;

	public Material off_screen;

	public int x;

	public int i;

	public string @string;

	public float minuteur;

	public float minuteur_elim;

	public float intervalle;

	public int nb_faux;

	public int nb_eteint;

	public object question_numero;

	public GameObject elim_screen;

	public int test;

	public int test2;

	public int random;

	private GameObject Questions;

	public AudioSource bip;

	public void Start()
	{
		// Range with int arguments excludes the maximum, so intervalle is 0.1 to 0.9 seconds
		// between two lit cubes.
		intervalle = UnityEngine.Random.Range(1, 10);
		intervalle /= 10f;
		Questions = UnityEngine.GameObject.Find("Question");
		// The first round's offset to nb_faux is -4 to 1; later rounds use 2 to 6.
		random = UnityEngine.Random.Range(-4, 2);
		elim_screen = UnityEngine.GameObject.Find("Elimination gui");
		elim_screen.SetActive(false);
	}

	public void Update()
	{
		// Example: difficulty 2 with nb_eteint 0 gives 2*100*100 = 20000, so nb_faux is 20 plus
		// random after the integer division below.
		test = UnityEngine.PlayerPrefs.GetInt("Current Difficulty") * (100 - nb_eteint) * (100 - nb_eteint);
		UnityEngine.PlayerPrefs.SetInt("nb_faux", test / 1000 + random);
		nb_faux = UnityEngine.PlayerPrefs.GetInt("nb_faux");
		minuteur += UnityEngine.Time.deltaTime;
		if (i < nb_faux && UnityEngine.PlayerPrefs.GetInt("MobScreen") == 1)
		{
			minuteur_elim += UnityEngine.Time.deltaTime;
			// minuteur_elim only ever grows here, so once 1.5 s of lit phase have passed,
			// intervalle alone paces each pick.
			if (!(minuteur_elim < 1.5f) && !(minuteur <= intervalle))
			{
				// x runs from 6 to 402 in steps of 4 and is zero-padded to three digits, so 6
				// gives Cube_006 and 42 gives Cube_042.
				x = 2 + UnityEngine.Random.Range(1, 101) * 4;
				if (x < 10)
				{
					@string = RuntimeServices.op_Addition("Cube_00", x);
				}
				else
				{
					@string = ((x >= 100) ? RuntimeServices.op_Addition("Cube_", x) : RuntimeServices.op_Addition("Cube_0", x));
				}
				if (((UnityEngine.Renderer)UnityEngine.GameObject.Find(@string).GetComponent(typeof(UnityEngine.Renderer))).sharedMaterial == red_light || ((UnityEngine.Renderer)UnityEngine.GameObject.Find(@string).GetComponent(typeof(UnityEngine.Renderer))).sharedMaterial == off_screen)
				{
					// A cube that is already lit or off does not count. i-- cancels the i++ below,
					// and minuteur is set just under intervalle so another cube is tried a frame
					// later.
					i--;
					minuteur = intervalle - 0.01f;
				}
				else
				{
					((UnityEngine.Renderer)UnityEngine.GameObject.Find(@string).GetComponent(typeof(UnityEngine.Renderer))).material = red_light;
					UnityEngine.GameObject.Find(@string).tag = "Red Screen";
					minuteur = 0f;
					intervalle = UnityEngine.Random.Range(1, 10);
					intervalle /= 10f;
					bip.Play();
				}
				i++;
			}
		}
		else if (i == nb_faux)
		{
			GameObject[] array = UnityEngine.GameObject.FindGameObjectsWithTag("Red Screen");
			foreach (GameObject red_screen in array)
			{
				((UnityEngine.Renderer)red_screen.GetComponent(typeof(UnityEngine.Renderer))).material = off_screen;
			}
			// i equals nb_faux here, so nb_eteint grows by this round's count, which lowers
			// nb_faux for the next round.
			nb_eteint += i;
			i = 0;
			random = UnityEngine.Random.Range(2, 7);
			UnityEngine.PlayerPrefs.SetInt("MobScreen", 0);
			UnityEngine.PlayerPrefs.SetInt("random", 1);
			Questions.SetActive(true);
			((UnityEngine.AudioSource)UnityEngine.GameObject.Find("Son d'ambiance").GetComponent(typeof(UnityEngine.AudioSource))).volume = 0.05f;
		}
		if (UnityEngine.PlayerPrefs.GetInt("MobScreen") == 1)
		{
			elim_screen.SetActive(true);
			((UnityEngine.GUIText)UnityEngine.GameObject.Find("People nb").GetComponent(typeof(UnityEngine.GUIText))).text = (nb_eteint + i).ToString();
			((UnityEngine.GUIText)UnityEngine.GameObject.Find("money text").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition((nb_eteint + i).ToString(), " 000 €");
		}
		if (UnityEngine.PlayerPrefs.GetInt("MobScreen") == 0)
		{
			elim_screen.SetActive(false);
		}
	}
}
