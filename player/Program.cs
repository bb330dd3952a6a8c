// The Unity player's part: builds scene "scene" and runs its frames, about 50 a second, until
// Application.Quit; each line typed on standard input is the name of an object to click.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// A background thread reads standard input while the main thread steps frames; the concurrent
	/// queue is all they share, and the loop ends once Application.Quit sets Engine.quit.
	/// </summary>
	public static int Main()
	{
		ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
		// Set as background so the process can end while ReadLine still waits; ReadLine returns
		// null at end of input, which ends this thread.
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				typed.Enqueue(line.Trim());
			}
		}) { IsBackground = true }.Start();
		Engine.Start(BuildScene, "scene");
		while (!Engine.quit)
		{
			string click;
			// A new list each frame, so each typed name is clicked once, in typed order.
			List<string> clicks = new List<string>();
			while (typed.TryDequeue(out click))
			{
				clicks.Add(click);
			}
			// Game time advances a fixed 0.02 s a frame however long the frame took; the sleep
			// only paces the loop.
			Engine.Frame(0.02f, clicks);
			Thread.Sleep(20);
		}
		return 0;
	}

	// The scene as the Unity editor made it: its objects, their scripts and the fields that the inspector sets.
	public static void BuildScene(string scene)
	{
		GameObject question = Make("Question", null);
		question.AddComponent<Questions>();
		Make("intitule", question).AddComponent<GUIText>();
		for (int num = 1; num <= 3; num++)
		{
			// Questions.Start finds its text objects by "intitule" plus 1 to 3, so these names
			// must keep that pattern.
			Make("Reponse" + num, question).AddComponent<test>();
			GameObject intitule = Make("intitule" + num, question);
			intitule.AddComponent<GUIText>();
			intitule.AddComponent<test>();
		}
		GameObject fin = Make("Screen de Fin", null);
		Make("guiscore", Make("Votre Score", fin)).AddComponent<GUIText>();
		GameObject best = Make("Best Scores", fin);
		for (int num = 1; num <= 3; num++)
		{
			Make("guim" + num, best).AddComponent<GUIText>();
		}
		Make("Fin de partie", null).AddComponent<yieldd>();
		GameObject elimination = Make("Elimination gui", null);
		Make("People nb", elimination).AddComponent<GUIText>();
		Make("money text", elimination).AddComponent<GUIText>();
		Make("Son d'ambiance", null).AddComponent<AudioSource>();
		Make("Ecran_Noir", null);
		GameObject mur = Make("Mur", null);
		_1v100_mob_light mob = mur.AddComponent<_1v100_mob_light>();
		mob.red_light = new Material();
		mob.off_screen = new Material();
		mob.bip = mur.AddComponent<AudioSource>();
		Material screen = new Material();
		for (int k = 1; k <= 100; k++)
		{
			// For k = 1 the name is Cube_006 and for k = 100 Cube_402; all hundred renderers share
			// one material.
			Make("Cube_" + (2 + 4 * k).ToString("000"), mur).AddComponent<Renderer>().material = screen;
		}
		Make("Bouton_Play", null).AddComponent<clic_bouton>();
		Make("Bouton_Exit", null).AddComponent<clic_bouton>();
		Make("Minuteur", null).AddComponent<tempr>().scrip = question;
		GameObject vues = Make("Cameras", null);
		cameras cams = vues.AddComponent<cameras>();
		cams.cam_princ = vues.AddComponent<Camera>();
		cams.cam_start = vues.AddComponent<Camera>();
		cams.cam_start2 = vues.AddComponent<Camera>();
	}

	/// <summary>
	/// The GameObject constructor registers the object with the engine, and a child made here is
	/// inactive whenever its parent is.
	/// </summary>
	private static GameObject Make(string name, GameObject parent)
	{
		GameObject made = new GameObject(name);
		if (parent != null)
		{
			made.transform.parent = parent.transform;
		}
		return made;
	}
}
