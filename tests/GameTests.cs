using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The game through the player's own scene and the engine's frame loop. The engine's state is static:
// the tests are in one class so that they run one at a time.
public class GameTests
{
	[Fact]
	public void PlayShowsTheQuestionAndExitQuits()
	{
		Engine.Start(Program.BuildScene, "scene");
		cameras cams = Script<cameras>("Cameras");
		// After the first frame, which runs every Start, the question stays hidden until Play.
		Step(0.02f);
		Assert.Null(GameObject.Find("Question"));
		Step(0.02f, "Bouton_Play");
		Assert.Null(GameObject.Find("Bouton_Play"));
		Assert.Null(GameObject.Find("Bouton_Exit"));
		Assert.True(cams.cam_princ.enabled);
		Assert.False(cams.cam_start.enabled);
		Assert.NotNull(GameObject.Find("Question"));
		foreach (string text in new[] { "intitule", "intitule1", "intitule2", "intitule3" })
		{
			Assert.NotEmpty(Script<GUIText>(text).text);
		}
		// tempr asks Questions again every 0.5 s: no new question until a round ends
		PlayerPrefs.SetInt("reponse", 0);
		Step(1f);
		Assert.Equal(0, PlayerPrefs.GetInt("reponse"));

		Engine.Start(Program.BuildScene, "scene");
		Step(0.02f, "Bouton_Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RightAnswerLightsTheScreensOneByOneThenAsksANewQuestion()
	{
		Play();
		_1v100_mob_light mob = Script<_1v100_mob_light>("Mur");
		Renderer[] screens = Enumerable.Range(1, 100).Select(k => Script<Renderer>("Cube_" + (2 + 4 * k).ToString("000"))).ToArray();
		Step(0.02f, "Reponse" + PlayerPrefs.GetInt("reponse"));
		Assert.Null(GameObject.Find("Question"));
		// only a new question sets the answer again
		PlayerPrefs.SetInt("reponse", 0);
		int lit = 0;
		// Capped at 5000 frames, 100 s, so a round that never ends fails instead of hanging.
		for (int frame = 0; frame < 5000 && PlayerPrefs.GetInt("MobScreen") == 1; frame++)
		{
			int red = screens.Count(screen => screen.sharedMaterial == mob.red_light);
			// At most one more screen turns red per frame.
			Assert.InRange(red, lit, lit + 1);
			lit = red;
			Assert.Equal(lit.ToString(), Script<GUIText>("People nb").text);
			Assert.Equal(lit + " 000 €", Script<GUIText>("money text").text);
			Step(0.02f);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("MobScreen"));
		Assert.True(lit > 0);
		Assert.Equal(lit, mob.nb_eteint);
		Assert.Equal(lit, screens.Count(screen => screen.sharedMaterial == mob.off_screen));
		Assert.NotNull(GameObject.Find("Question"));
		// tempr draws it within 0.5 s, maybe in the frame that ends the round
		Step(0.5f);
		Assert.NotEqual(0, PlayerPrefs.GetInt("reponse"));
		Assert.Equal(0, PlayerPrefs.GetInt("random"));
	}

	[Fact]
	public void WrongAnswerShowsTheScoreThenTheBestScoresThenTheMenu()
	{
		// PlayerPrefs are static and outlive earlier tests, so the best scores are set here.
		SetBest(30, 20, 10);
		Play();
		Step(0.02f, WrongAnswer());
		// the end flag is taken once, and no other script writes it
		Assert.Equal(0, PlayerPrefs.GetInt("test"));
		Assert.Null(GameObject.Find("Question"));
		Assert.Null(GameObject.Find("Best Scores"));
		Assert.Equal("0 €", Script<GUIText>("guiscore").text);
		// 245 frames make 4.9 s, so this is still inside the first 5 s wait.
		Step(4.9f);
		Assert.Null(GameObject.Find("guim1"));
		Step(0.2f);
		Assert.Null(GameObject.Find("Votre Score"));
		Assert.Equal("1.\t\t\t\t30 000 €", Script<GUIText>("guim1").text);
		Assert.Equal("2.\t\t\t\t20 000 €", Script<GUIText>("guim2").text);
		Assert.Equal("3.\t\t\t\t10 000 €", Script<GUIText>("guim3").text);
		Step(4.8f);
		Assert.Null(GameObject.Find("Bouton_Play"));
		Step(0.2f);
		Assert.NotNull(GameObject.Find("Bouton_Play"));
		Assert.Null(GameObject.Find("Screen de Fin"));
		Assert.Equal(new[] { 30, 20, 10 }, new[] { test.best1, test.best2, test.best3 });
	}

	[Fact]
	public void ScoreTakesItsRankAmongTheBestScores()
	{
		SetBest(30, 20, 10);
		// 25 takes second place and pushes 10 out; 5 later ranks below all three and changes
		// nothing.
		Lose(25);
		Assert.Equal(new[] { 30, 25, 20 }, Best());
		Lose(35);
		Assert.Equal(new[] { 35, 30, 25 }, Best());
		Lose(27);
		Assert.Equal(new[] { 35, 30, 27 }, Best());
		Lose(5);
		Assert.Equal(new[] { 35, 30, 27 }, Best());
	}

	// The menu, then Bouton_Play.
	private static void Play()
	{
		Engine.Start(Program.BuildScene, "scene");
		Step(0.02f);
		Step(0.02f, "Bouton_Play");
	}

	private static void Lose(int score)
	{
		Play();
		// The score counts thousands of euros: 25 shows as "25 000 €".
		Script<_1v100_mob_light>("Mur").nb_eteint = score;
		Step(0.02f, WrongAnswer());
		Assert.Equal(score + " 000 €", Script<GUIText>("guiscore").text);
	}

	private static string WrongAnswer()
	{
		// The right answer r is 1 to 3; r % 3 + 1 gives 2, 3 or 1, never r.
		return "Reponse" + (PlayerPrefs.GetInt("reponse") % 3 + 1);
	}

	private static void SetBest(int best1, int best2, int best3)
	{
		PlayerPrefs.SetInt("Best1", best1);
		PlayerPrefs.SetInt("Best2", best2);
		PlayerPrefs.SetInt("Best3", best3);
	}

	private static int[] Best()
	{
		return new[] { PlayerPrefs.GetInt("Best1"), PlayerPrefs.GetInt("Best2"), PlayerPrefs.GetInt("Best3") };
	}

	// Frames of 0.02 s, as the player runs them, the clicks in the first.
	private static void Step(float seconds, params string[] clicks)
	{
		Engine.Frame(0.02f, clicks);
		// Math.Round(seconds / 0.02) frames in all, at least one: Step(1f) runs 50, Step(0.5f)
		// runs 25.
		for (int frame = 1; frame < Math.Round(seconds / 0.02f); frame++)
		{
			Engine.Frame(0.02f, new string[0]);
		}
	}

	private static T Script<T>(string name) where T : Component
	{
		// Find sees only active objects, so this throws for a hidden one.
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}
}
