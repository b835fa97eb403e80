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

	static string Touch(Transform target){
		Player.position = target.position;
		return Run("wait 0.02");
	}

	static string ClearLevel(){
		foreach (GameObject leaf in GameObject.FindGameObjectsWithTag("Leaf")) Touch(leaf.transform);
		return Run("wait 0.04");
	}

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

	[Fact]
	public void Job9_PickupMakesEnemiesFlashAndFlee_AFlashingEnemyTouchedDiesAndComesBack(){
		NewGame("wait 3.5", "click ButtonStart");
		GameObject special = GameObject.FindGameObjectWithTag("Special");
		Transform enemy = Named("Enemy3");
		Touch(special.transform);
		Assert.False(special.activeSelf);
		Assert.True(Player.GetComponents<AudioSource>()[1].isPlaying);
		Assert.True(enemy.GetComponentInChildren<Animator>().GetBool("isFlashing"));
		float before = Distance(enemy);
		Run("wait 1");
		Assert.True(Distance(enemy) > before);
		Touch(enemy);
		Assert.False(enemy.GetComponentInChildren<SpriteRenderer>().enabled);
		Run("wait 1.6");
		Assert.Equal(new Vector3(-0.1f, 0, 0), enemy.position);
		Assert.Contains("lives 3", Run("wait 2"));
		Assert.False(enemy.GetComponentInChildren<Animator>().GetBool("isFlashing"));
		Assert.True(enemy.GetComponentInChildren<SpriteRenderer>().enabled);
	}

	[Fact]
	public void Job10_EachLeafCountsDown_ClearedLevelsLeadToTheEndScreen(){
		NewGame("wait 3.5", "click ButtonStart");
		GameObject[] leaves = GameObject.FindGameObjectsWithTag("Leaf");
		for (int i = 0; i < leaves.Length; i++){
			Assert.Contains("weed " + (99 - i) + " ", Touch(leaves[i].transform));
			Assert.False(leaves[i].activeSelf);
		}
		Assert.Contains("Level2 | player 0.00 -1.25 | lives 3 | weed 98 ", Run("wait 0.04"));
		for (int level = 3; level <= 5; level++) Assert.StartsWith("Level" + level + " |", ClearLevel());
		Assert.StartsWith("EndGame |", ClearLevel());
	}
}
