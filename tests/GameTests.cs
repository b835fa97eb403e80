using UnityEngine;
using UnityEngine.UI;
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
	public void LogoThenTitleAfter3s_GMKept(){
		Assert.StartsWith("Logo |", NewGame("wait 2.9"));
		GameObject gm = GameObject.FindGameObjectWithTag("GM");
		Assert.StartsWith("TitleScreen |", Run("wait 0.2"));
		Assert.Same(gm, GameObject.FindGameObjectWithTag("GM"));
	}

	[Fact]
	public void StartGivesLevel1With3LivesAndMusic(){
		Assert.Equal("Level1 | player 0.00 -1.25 | lives 3 | weed 100 | running | sound on", NewGame("wait 3.5", "click ButtonStart"));
		Assert.True(GM<AudioSource>().isPlaying);
	}

	[Fact]
	public void TapControlChosenOnTheTitle_SavedAndEnabledInTheLevel(){
		NewGame("wait 3.5", "click ButtonPoint");
		ButtonSelectPoint point = GameObject.Find("ButtonPoint").GetComponent<ButtonSelectPoint>();
		Assert.Same(point.pointOn, point.swap.sprite);
		Assert.Same(point.joystickOff, GameObject.Find("ButtonJoystick").GetComponent<ButtonSelectTouchJoystick>().swap.sprite);
		Assert.Equal(1, PlayerPrefs.GetFloat("ControlModePoint"));
		Run("click ButtonStart");
		Assert.True(Player.GetComponent<NavAgentPlayerScript>().enabled);
		Assert.False(Player.GetComponent<Joystick2DScript>().enabled);
	}

	[Fact]
	public void Preferences_JoystickWhenNothingIsSaved_ChoicesReadBackAtTheNextStart(){
		NewGame("wait 3.5");
		Assert.Equal(1, GM<GMControlModeSelect>().touchJoystick);
		Assert.Equal(0, GM<GMControlModeSelect>().pointTouch);
		Run("click ButtonPoint", "click ButtonMute");
		Game.Start();
		Assert.EndsWith("sound off", Run("wait 3.5"));
		Assert.Equal(0, GM<GMControlModeSelect>().touchJoystick);
		Assert.Equal(1, GM<GMControlModeSelect>().pointTouch);
	}

	[Fact]
	public void MuteSwapsTheSpriteAndPausesTheListener_NoMusicThen(){
		Assert.EndsWith("sound off", NewGame("wait 3.5", "click ButtonMute"));
		MuteSoundsButton mute = GameObject.Find("ButtonMute").GetComponent<MuteSoundsButton>();
		Assert.Same(mute.Off, mute.GetComponent<Image>().sprite);
		Assert.Equal(1, GM<GMSoundControl>().mutedGM);
		Assert.EndsWith("sound off", Run("click ButtonStart"));
		Assert.False(GM<AudioSource>().isPlaying);
		Assert.EndsWith("sound on", Run("click ButtonMute"));
	}

	[Fact]
	public void JoystickMovesThePlayerFacingTheWayItGoes(){
		NewGame("wait 3.5", "click ButtonStart");
		Assert.Contains("player 2.00 -1.25", Run("stick 1 0", "wait 1"));
		Animator anim = Player.GetComponentInChildren<Animator>();
		Assert.Equal(-1, Player.localScale.x);
		Assert.True(anim.GetBool("isMoving"));
		Assert.Equal(Quaternion.Euler(90, 0, 0), anim.transform.rotation);
		Assert.Contains("player 2.00 -1.25", Run("stick 0 0", "wait 0.1"));
		Assert.False(anim.GetBool("isMoving"));
		// The same second at half the frame rate covers the same ground.
		Run("stick 0 1");
		for (int frame = 0; frame < 25; frame++) Engine.Frame(0.04f);
		Assert.Contains("player 2.00 0.75", Run("stick 0 0"));
	}

	[Fact]
	public void TapWalksThePlayerToThePoint(){
		NewGame("wait 3.5", "click ButtonPoint", "click ButtonStart");
		Assert.Contains("player 4.00 -1.24", Run("tap 1176 473", "wait 2.5"));
	}

	[Fact]
	public void EnemiesChaseThePlayer_AndFleeWhileDirectionIsMinus1(){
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
	public void CaughtCostsALifeAndItsIcon_AllBackToTheStart_EnemiesOutOneASecond(){
		NewGame("wait 3.5", "click ButtonStart");
		Assert.Contains("lives 2", Touch(Named("Enemy1")));
		Assert.Contains("player 0.00 -1.25", Run("wait 1.6"));
		Assert.Null(GameObject.Find("Life1"));
		Assert.NotNull(GameObject.Find("Life2"));
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")){
			Assert.Equal(new Vector3(-0.1f, 0, 0), enemy.transform.position);
			Assert.False(enemy.GetComponent<NavAgentScript>().enabled);
		}
		Run("wait 1");
		Assert.True(Named("Enemy1").GetComponent<NavAgentScript>().enabled);
		Assert.False(Named("Enemy2").GetComponent<NavAgentScript>().enabled);
	}

	[Fact]
	public void LastLife_EndsTheGameOnTheTitle_NextGameHas3Lives(){
		NewGame("wait 3.5", "click ButtonStart");
		GM<GMLifesScript>().lifes = 0;
		Touch(Named("Enemy1"));
		Assert.StartsWith("TitleScreen |", Run("wait 1.6"));
		Assert.Contains("lives 3", Run("click ButtonStart"));
	}

	[Fact]
	public void PickupMakesEnemiesFlashAndFlee_AFlashingEnemyTouchedDiesAndComesBack(){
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
	public void EachLeafCountsDown_ClearedLevelsLeadToTheEndScreen(){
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

	[Fact]
	public void EndScreenStopsTheMusic_TitleAfter6_5s(){
		NewGame("wait 3.5", "click ButtonStart");
		for (int level = 1; level <= 5; level++) ClearLevel();
		Assert.False(GM<AudioSource>().isPlaying);
		Assert.StartsWith("EndGame |", Run("wait 6.4"));
		Assert.StartsWith("TitleScreen |", Run("wait 0.2"));
	}

	[Fact]
	public void PauseFreezesTheGame_ResumeGivesBackTheJoystick(){
		NewGame("wait 3.5", "click ButtonStart");
		Vector3 enemy = Named("Enemy1").position;
		Assert.Contains("player 0.00 -1.25 | lives 3 | weed 100 | paused", Run("click ButtonPause", "stick 1 0", "wait 1"));
		Assert.Equal(enemy, Named("Enemy1").position);
		Assert.False(Named("Enemy1").GetComponent<NavAgentScript>().enabled);
		Assert.Null(GameObject.Find("CNControl"));
		Assert.Contains("running", Run("stick 0 0", "click ButtonResume"));
		Assert.True(Player.GetComponent<Joystick2DScript>().enabled);
		Assert.NotNull(GameObject.Find("CNControl"));
		Assert.Contains("player 2.0", Run("stick 1 0", "wait 1"));
	}

	[Fact]
	public void Resume_GivesBackTheTapControlWhenThatIsTheChoice(){
		NewGame("wait 3.5", "click ButtonPoint", "click ButtonStart", "click ButtonPause", "click ButtonResume");
		Assert.True(Player.GetComponent<NavAgentPlayerScript>().enabled);
		Assert.True(Player.GetComponent<NavMeshAgent>().enabled);
		Assert.False(Player.GetComponent<Joystick2DScript>().enabled);
	}

	[Fact]
	public void RestartGivesTheSameLevelAfreshWith3Lives(){
		NewGame("wait 3.5", "click ButtonStart");
		Touch(GameObject.FindGameObjectWithTag("Leaf").transform);
		Assert.Contains("lives 2 | weed 99", Touch(Named("Enemy1")));
		Assert.Equal("Level1 | player 0.00 -1.25 | lives 3 | weed 100 | running | sound on", Run("click ButtonPause", "click ButtonRestart"));
	}

	[Fact]
	public void TunnelsCarryPlayerAndEnemiesToTheOtherEnd_NotALeaf(){
		NewGame("wait 3.5", "click ButtonStart");
		Assert.Contains("player 4.50 5.30", Touch(Named("TunnelDown")));
		Transform enemy = Named("Enemy1"), leaf = GameObject.FindGameObjectWithTag("Leaf").transform;
		enemy.position = leaf.position = Named("TunnelUp").position;
		Run("wait 0.02");
		Assert.Equal(-5.5f, enemy.position.z, 1);
		Assert.Equal(new Vector3(4.5f, 0, 6), leaf.position);
	}

	[Fact]
	public void CameraKeeps16To9_LetterboxOn4To3_PillarboxOn21To9(){
		NewGame("wait 3.5");
		Screen.width = 1024;
		Screen.height = 768;
		Run("click ButtonStart");
		Assert.Equal(new Rect { x = 0, y = 0.125f, width = 1, height = 0.75f }, Camera.main.rect);
		Screen.width = 2520;
		Screen.height = 1080;
		Run("click ButtonPause", "click ButtonRestart");
		Assert.Equal(0.119f, Camera.main.rect.x, 3);
		Assert.Equal(0.762f, Camera.main.rect.width, 3);
		Assert.Equal(1, Camera.main.rect.height);
	}
}
