using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time, each on a fresh engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	static string Run(params string[] commands){
		string shown = null;
		foreach (string command in commands) shown = Game.Command(command);
		return shown;
	}

	// A device with nothing saved, the game started as the README says.
	static string NewGame(params string[] commands){
		PlayerPrefs.DeleteAll();
		Game.Start();
		return Run(commands);
	}

	static T GM<T>() => GameObject.FindGameObjectWithTag("GM").GetComponent<T>();
	static Transform Player => GameObject.FindGameObjectWithTag("Player").transform;
	static Transform Named(string name) => GameObject.Find(name).transform;
	static float Distance(Transform enemy) => (enemy.position - Player.position).magnitude;

	[Fact]
	public void Job1_LogoThenTitleAfter3s_GMKept(){
		Assert.StartsWith("Logo |", NewGame("wait 2.9"));
		GameObject gm = GameObject.FindGameObjectWithTag("GM");
		Assert.StartsWith("TitleScreen |", Run("wait 0.2"));
		Assert.Same(gm, GameObject.FindGameObjectWithTag("GM"));
	}

	[Fact]
	public void Job2_StartGivesLevel1With3LivesAndMusic(){
		Assert.Equal("Level1 | player 0.00 -1.25 | lives 3 | weed 100 | running | sound on", NewGame("wait 3.5", "click ButtonStart"));
		Assert.True(GM<AudioSource>().isPlaying);
	}

	[Fact]
	public void Job7_EnemiesChaseThePlayer_AndFleeWhileDirectionIsMinus1(){
		NewGame("wait 3.5", "click ButtonStart");
		Transform enemy = Named("Enemy3");
		float before = Distance(enemy);
		Run("wait 0.5");
		Assert.True(Distance(enemy) < before - 0.2f);
		enemy.GetComponent<NavAgentScript>().direction = -1;
		before = Distance(enemy);
		Run("wait 0.5");
		Assert.True(Distance(enemy) > before);
	}
}
