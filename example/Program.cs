// The start: does Unity's part as the host. It builds the scenes in build order as Unity would load them,
// loads Logo, then runs frames and feeds touches from the commands typed on standard input.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Game {

	const float Step = 0.02f;
	const float DragRadius = 100;
	static readonly int[] leavesOfLevel = { 100, 98, 74, 80, 112 };
	static readonly Vector2 stickBase = new Vector2(200, 200);

	public static void Main(){
		Start();
		Console.WriteLine(Shown());
		string line;
		while ((line = Console.ReadLine()) != null) Console.WriteLine(Command(line));
	}

	public static void Start(){
		Engine.Reset();
		Engine.AddScene("Logo", Logo);
		Engine.AddScene("TitleScreen", Title);
		for (int level = 1; level <= leavesOfLevel.Length; level++){
			int leaves = leavesOfLevel[level - 1];
			Engine.AddScene("Level" + level, () => Level(leaves));
		}
		Engine.AddScene("EndGame", () => new GameObject("EndGame").AddComponent<EndGameScript>());
		Application.LoadLevel("Logo");
		Engine.Frame(0);
	}

	public static string Command(string line){
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float a = 0, b = 0;
		bool two = word.Length == 3 && Number(word[1], out a) && Number(word[2], out b);
		if (word.Length == 2 && word[0] == "wait" && Number(word[1], out a)){
			for (int frame = 0; frame < Math.Round(a / Step); frame++) Engine.Frame(Step);
		} else if (word.Length == 2 && word[0] == "click"){
			Button button = GameObject.Find(word[1])?.GetComponent<Button>();
			if (button != null && button.enabled) button.onClick?.Invoke();
			if (Engine.Frame(Step)) Engine.Frame(Step);
		} else if (two && word[0] == "stick"){
			if (a == 0 && b == 0) Input.touches = new Touch[0];
			else {
				if (Input.touchCount == 0){
					Input.touches = new[] { new Touch { position = stickBase, phase = TouchPhase.Began } };
					Engine.Frame(Step);
				}
				Input.touches = new[] { new Touch { position = new Vector2(stickBase.x + a * DragRadius, stickBase.y + b * DragRadius), phase = TouchPhase.Moved } };
			}
		} else if (two && word[0] == "tap"){
			Touch[] held = Input.touches;
			Input.touches = new[] { new Touch { position = new Vector2(a, b), phase = TouchPhase.Began } };
			Engine.Frame(Step);
			Input.touches = held;
		} else return "usage: wait S | click NAME | stick X Y | tap PX PY";
		return Shown();
	}

	static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	static string Shown(){
		string shown = Application.loadedLevelName;
		WeedCountControl weed = UnityEngine.Object.FindObjectOfType<WeedCountControl>();
		if (weed != null){
			Vector3 player = GameObject.FindGameObjectWithTag("Player").transform.position;
			float lifes = GameObject.FindGameObjectWithTag("GM").GetComponent<GMLifesScript>().lifes;
			shown += string.Format(CultureInfo.InvariantCulture, " | player {0:0.00} {1:0.00} | lives {2} | weed {3}", player.x, player.z, lifes, (float)weed.weedLeft);
		}
		return shown + (Time.timeScale == 0 ? " | paused" : " | running") + (AudioListener.pause ? " | sound off" : " | sound on");
	}

	static GameObject Make(string name, string tag, float x, float z){
		GameObject made = new GameObject(name);
		made.tag = tag;
		made.transform.position = new Vector3(x, 0, z);
		return made;
	}

	static GameObject MakeButton(string name, bool shown = true){
		GameObject made = Make(name, "Untagged", 0, 0);
		made.AddComponent<Image>();
		made.AddComponent<Button>();
		made.SetActive(shown);
		return made;
	}

	static void AddSprite(GameObject owner){
		GameObject sprite = new GameObject(owner.name + "Sprite");
		sprite.transform.parent = owner.transform;
		sprite.AddComponent<Animator>();
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<LockRotation>();
	}

	static void AddMuteButton(){
		MuteSoundsButton mute = MakeButton("ButtonMute").AddComponent<MuteSoundsButton>();
		mute.On = new Sprite();
		mute.Off = new Sprite();
		mute.GetComponent<Button>().onClick = mute.MuteSounds;
	}

	static void Logo(){
		new GameObject("Logo").AddComponent<LogoScript>();
		GameObject gm = Make("GM", "GM", 0, 0);
		gm.AddComponent<DontDestroy>();
		gm.AddComponent<GMLifesScript>();
		gm.AddComponent<GMControlModeSelect>();
		gm.AddComponent<GMSoundControl>();
		gm.AddComponent<AudioSource>();
	}

	static void Title(){
		Sprite joystickOn = new Sprite(), joystickOff = new Sprite(), pointOn = new Sprite(), pointOff = new Sprite();
		ButtonStartGame start = MakeButton("ButtonStart").AddComponent<ButtonStartGame>();
		start.GetComponent<Button>().onClick = start.StartGame;
		ButtonSelectTouchJoystick joystick = MakeButton("ButtonJoystick").AddComponent<ButtonSelectTouchJoystick>();
		joystick.gameObject.tag = "JoystickButton";
		joystick.joystickOn = joystickOn;
		joystick.joystickOff = joystickOff;
		joystick.pointOff = pointOff;
		joystick.GetComponent<Button>().onClick = joystick.SelectJoystick;
		ButtonSelectPoint point = MakeButton("ButtonPoint").AddComponent<ButtonSelectPoint>();
		point.gameObject.tag = "PointButton";
		point.joystickOff = joystickOff;
		point.pointOn = pointOn;
		point.pointOff = pointOff;
		point.GetComponent<Button>().onClick = point.SelectPoint;
		AddMuteButton();
	}

	static void Level(int leaves){
		GameObject player = Make("Player", "Player", 0, -1.25f);
		player.AddComponent<Rigidbody>();
		player.AddComponent<SphereCollider>().radius = 0.2f;
		player.AddComponent<NavMeshAgent>().speed = 2;
		player.AddComponent<ParticleSystem>();
		player.AddComponent<AudioSource>();
		player.AddComponent<AudioSource>();
		player.AddComponent<SoundsPlayerControl>();
		player.AddComponent<NavAgentPlayerScript>();
		Joystick2DScript move = player.AddComponent<Joystick2DScript>();
		move.movementSpeed = 2;
		AddSprite(player);

		GameObject control = Make("CNControl", "CNControl", 0, 0);
		control.AddComponent<Camera>();
		GameObject stick = new GameObject("CNJoystick");
		stick.transform.parent = control.transform;
		move.MovementJoystick = stick.AddComponent<CNJoystick>();
		move.MovementJoystick.dragRadius = DragRadius;

		Transform[] lifes = new Transform[3];
		for (int i = 0; i < 3; i++) lifes[i] = Make("Life" + (i + 1), "Untagged", 0, 0).transform;
		EnemyKillPlayer[] enemies = new EnemyKillPlayer[4];
		for (int i = 0; i < 4; i++){
			GameObject enemy = Make("Enemy" + (i + 1), "Enemy", i - 1.6f, 0);
			enemy.AddComponent<SphereCollider>().radius = 0.2f;
			enemy.AddComponent<NavMeshAgent>().speed = 0.5f;
			enemy.AddComponent<ParticleSystem>();
			for (int sound = 0; sound < 3; sound++) enemy.AddComponent<AudioSource>();
			enemy.AddComponent<NavAgentScript>();
			enemies[i] = enemy.AddComponent<EnemyKillPlayer>();
			AddSprite(enemy);
		}
		for (int i = 0; i < 4; i++){
			enemies[i].player = player.transform;
			enemies[i].life1 = lifes[0];
			enemies[i].life2 = lifes[1];
			enemies[i].life3 = lifes[2];
			enemies[i].otherEnemy1 = enemies[(i + 1) % 4].transform;
			enemies[i].otherEnemy2 = enemies[(i + 2) % 4].transform;
			enemies[i].otherEnemy3 = enemies[(i + 3) % 4].transform;
		}

		ButtonPause pause = MakeButton("ButtonPause").AddComponent<ButtonPause>();
		pause.GetComponent<Button>().onClick = pause.PauseGame;
		pause.enemy1 = enemies[0].transform;
		pause.enemy2 = enemies[1].transform;
		pause.enemy3 = enemies[2].transform;
		pause.enemy4 = enemies[3].transform;
		pause.player = player.transform;
		pause.joystick = control.transform;
		pause.buttonExit = MakeButton("ButtonExit").transform;
		pause.buttonPause = pause.transform;
		pause.buttonResume = MakeButton("ButtonResume", false).transform;
		pause.buttonResume.GetComponent<Button>().onClick = pause.UnpauseGame;
		pause.buttonExitPause = MakeButton("ButtonExitPause", false).transform;
		pause.blackScreen = Make("BlackScreen", "Untagged", 0, 0).transform;
		pause.blackScreen.gameObject.SetActive(false);
		ButtonRestartLevel restart = MakeButton("ButtonRestart", false).AddComponent<ButtonRestartLevel>();
		restart.GetComponent<Button>().onClick = restart.RestartLevel;
		pause.buttonRestart = restart.transform;
		AddMuteButton();

		new GameObject("WeedCount").AddComponent<WeedCountControl>();
		for (int i = 0; i < leaves + 2; i++){
			GameObject pickup = i < leaves ? Make("Leaf", "Leaf", i % 10 * 0.5f - 2.25f, i / 10 * 0.5f + 3) : Make("Special", "Special", i == leaves ? -3 : 3, -3);
			pickup.AddComponent<SphereCollider>().radius = 0.1f;
			pickup.AddComponent<DestroyObjectScript>();
		}

		GameObject down = Make("TunnelDown", "Untagged", 4.5f, -6), up = Make("TunnelUp", "Untagged", 4.5f, 6);
		down.AddComponent<SphereCollider>().radius = 0.2f;
		up.AddComponent<SphereCollider>().radius = 0.2f;
		down.AddComponent<TeletransportDownToUpScript>().TeleportUp = up;
		up.AddComponent<TeletransportUptoDownScript>().TeleportDown = down;

		GameObject view = Make("MainCamera", "MainCamera", 0, 0);
		view.transform.position = new Vector3(0, 10, 0);
		view.AddComponent<Camera>().orthographicSize = 10;
		view.AddComponent<ControllingCameraAspectScript>();
	}
}
