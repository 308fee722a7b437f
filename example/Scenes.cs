// The editor's scenes, built in code: each level's objects and the fields their inspectors set.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Level 0 builds four front-screen objects and level 1 the menu. Every other level builds the
	/// board, and only level 3 gets the touch-test variant, so level 2 and any level above 3 get
	/// the normal game.
	/// </summary>
	public static void Load(int level)
	{
		if (level == 0)
		{
			new GameObject("AdsBootstrap").AddComponent<AdsBootstrap>();
			new GameObject("Play").AddComponent<Play>();
			new GameObject("Instructions").AddComponent<Instructions>();
			new GameObject("Rate").AddComponent<RateApp>();
		}
		else if (level == 1) new GameObject("Menu").AddComponent<Menu>();
		else Game(level == 3);
	}

	/// <summary>
	/// Places an object at a point, turned about the vertical axis by yaw only. With prefab set, it
	/// is built outside the scene, so lookups by name or tag never return it.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, float yaw = 0, string tag = "Untagged", bool prefab = false)
	{
		GameObject go = new GameObject(name, prefab) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		go.transform.rotation = Quaternion.Euler(0, yaw, 0);
		return go;
	}

	/// <summary>
	/// Makes a sliding body: a Rigidbody with drag 2 and the given constraints, a box collider size
	/// wide, size deep and 0.4 high, and an AudioSource.
	/// </summary>
	static GameObject Body(GameObject go, float size, RigidbodyConstraints constraints)
	{
		Rigidbody rb = go.AddComponent<Rigidbody>();
		rb.drag = 2;
		rb.constraints = constraints;
		go.AddComponent<Collider>().size = new Vector3(size, 0.4f, size);
		go.AddComponent<AudioSource>();
		return go;
	}

	static GameObject Piece(string name, float x, float z, bool prefab = false)
	{
		// Pieces sit at height 0.6363317 with vertical motion frozen, are tagged Pieces and carry
		// collision_script; their box is 1.4 across.
		GameObject go = Body(Obj(name, x, 0.6363317f, z, 0, "Pieces", prefab), 1.4f, RigidbodyConstraints.FreezePositionY);
		go.AddComponent<collision_script>();
		return go;
	}

	static UILabel Label(string name, string text)
	{
		UILabel label = new GameObject(name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static void Game(bool touchTest)
	{
		GameObject board = Obj("Board", 0, -0.5f, 0);
		// The board is on layer 8. Its 44 by 44 box is centred at y -0.5 and is 1 high, so its top
		// face is at y 0.
		board.layer = 8;
		board.AddComponent<Collider>().size = new Vector3(44, 1, 44);
		string[] sides = { "Side1", "Side2", "Side3", "Side4" };
		for (int i = 0; i < 4; i++)
		{
			// Side i sits 22.5 from the centre: 0 at +x, 1 at +z, 2 at -x and 3 at -z, all tagged
			// board. Even sides run along z (1 by 46) and odd sides along x (46 by 1), just
			// outside the board's edge at 22.
			GameObject side = Obj(sides[i], i == 0 ? 22.5f : i == 2 ? -22.5f : 0, 0.5f, i == 1 ? 22.5f : i == 3 ? -22.5f : 0, 0, "board");
			side.AddComponent<Collider>().size = i % 2 == 0 ? new Vector3(1, 1, 46) : new Vector3(46, 1, 1);
		}

		// The striker starts at (0, 0.47, -17) with its height and yaw frozen. Its EasyTouchDice
		// is the shooter that most of the wiring below feeds.
		GameObject dice = Body(Obj("Dice", 0, 0.47f, -17, 0, "dice"), 1.6f, RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationY);
		EasyTouchDice shooter = dice.AddComponent<EasyTouchDice>();
		// Holes 1 to 4 are at the corners (20, 20), (-20, 20), (-20, -20) and (20, -20), and each
		// hole's trigger holds the striker.
		GameObject[] holes = { Obj("Hole 1", 20, 0, 20), Obj("Hole 2", -20, 0, 20), Obj("Hole 3", -20, 0, -20), Obj("Hole 4", 20, 0, -20) };
		foreach (GameObject hole in holes) hole.AddComponent<HoleTrigger>().dice = dice;

		// The red piece and the first beige are kept because ShotTrajectory and PushTowardTarget
		// are added to them at the end; the other beige and black pieces ring the centre.
		GameObject red = Piece("thered", 0.6f, 0.4f);
		GameObject beige = Piece("Beige", 2, 2.5f);
		Piece("Beige", -2.5f, 2); Piece("Beige", -2, -2.5f); Piece("Beige", 2.5f, -2);
		Piece("Black", 4.5f, 1); Piece("Black", -1, 4.5f); Piece("Black", -4.5f, -1); Piece("Black", 1, -4.5f);
		// These are prefabs and never enter the scene, so only copies made from them can be found,
		// for example as PointOfHit(Clone).
		GameObject gotoPrefab = Obj("Goto", 0, 0, 0, 0, "Goto", true);
		GameObject pointOfHit = Obj("PointOfHit", 0, 0, 0, 0, "Untagged", true);
		GameObject redPrefab = Piece("Red", 0, 0, true), blackPrefab = Piece("Black", 0, 0, true);

		GameObject normal = Obj("NormalTarget", 0, 0, 0), height = Obj("HeightTarget", 0, 0, 0), directing = Obj("Directing", 0, 0, 0);
		// All three target objects follow the striker, and the camera follows NormalTarget.
		foreach (GameObject follower in new[] { normal, height, directing }) follower.AddComponent<FollowDice>().dice = dice;
		// Tagged MainCamera so that Camera.main finds it; it starts 9 up at z -32, behind the
		// striker's seat.
		GameObject cam = Obj("Main Camera", 0, 9, -32, 0, "MainCamera");
		Camera camera = cam.AddComponent<Camera>();
		SmoothFollow follow = cam.AddComponent<SmoothFollow>();
		follow.target = normal.transform;
		follow.distance = 15;
		follow.height = 8.5f;
		// The touch test puts TestEasyTouch on the camera instead of RotateCamera.
		if (touchTest)
		{
			TestEasyTouch test = cam.AddComponent<TestEasyTouch>();
			test.dice = dice;
			test.cam = camera;
		}
		else
		{
			RotateCamera rotate = cam.AddComponent<RotateCamera>();
			rotate.dice = rotate.therealdice = dice;
			rotate.cam = camera;
			rotate.height_target = height;
			rotate.normal_target = normal;
		}

		GameObject arrows = new GameObject("ArrowMove");
		arrows.AddComponent<ArrowMove>().dice = dice;
		GameObject right = new GameObject("RightArrow"), left = new GameObject("LeftArrow"), pixel = new GameObject("TouchPixel");
		right.AddComponent<GUITexture>();
		right.AddComponent<ArrowRight>();
		left.AddComponent<GUITexture>();
		left.AddComponent<ArrowLeft>();
		// The touch pixel's GUI texture is a 75 by 75 square at (380, 120).
		pixel.AddComponent<GUITexture>().pixelInset = new Rect(380, 120, 75, 75);
		pixel.AddComponent<TouchPixel>();
		new GameObject("AnchorLeft").AddComponent<ScreenAnchor>().type = 1;
		new GameObject("AnchorRight").AddComponent<ScreenAnchor>().type = 2;
		// The ShiftLeft and ShiftRight triggers sit 1.5 units either side of the striker's start.
		Obj("ShiftLeft", -1.5f, 0.47f, -17).AddComponent<ShiftLeft>().dice = dice;
		Obj("ShiftRight", 1.5f, 0.47f, -17).AddComponent<ShiftRight>().dice = dice;

		GameObject pocket = Obj("Pocket", 0, -2, 0);
		pocket.AddComponent<AudioSource>();
		// Points hangs on the pocket. Its black field is the black prefab, while Red is the red
		// piece in the scene.
		Points points = pocket.AddComponent<Points>();
		points.Red = red;
		points.black = blackPrefab;
		points.dice = dice;
		GameObject[] players = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Player1 to Player4 are empty labels, each with a WhichTurn for turns 1 to 4; only
			// players 3 and 4 also get score_disable.
			players[i] = Label("Player" + (i + 1), "").gameObject;
			players[i].AddComponent<SetToZero>();
			WhichTurn which = players[i].AddComponent<WhichTurn>();
			which.dice = dice;
			which.player = players[i];
			which.turnToBe = i + 1;
			if (i < 2) continue;
			score_disable disable = players[i].AddComponent<score_disable>();
			disable.dice = dice;
			disable.other = shooter;
		}
		points.Player1Label = players[0];
		points.Player2Label = players[1];
		points.Player3Label = players[2];
		points.Player4Label = players[3];
		GameObject winning = Label("Winning", "").gameObject;
		// Winning starts inactive, so Find and the host's label command cannot reach it until it
		// is activated.
		winning.active = false;

		shooter.myPrefab = gotoPrefab;
		shooter.ratio = 2;
		shooter.Red = redPrefab;
		shooter.black = blackPrefab;
		shooter.pointofhit = pointOfHit;
		shooter.rightArrow = right;
		shooter.leftArrow = left;
		// The four seats are 17 from the centre, one on each side. The seats at -z, +x, +z and -x
		// have yaw 0, -90, 180 and 90.
		shooter.pos1 = Obj("pos1", 0, 0.47f, -17);
		shooter.pos2 = Obj("pos2", 17, 0.47f, 0, -90);
		shooter.pos3 = Obj("pos3", 0, 0.47f, 17, 180);
		shooter.pos4 = Obj("pos4", -17, 0.47f, 0, 90);
		shooter.hole1 = holes[0];
		shooter.hole2 = holes[1];
		shooter.hole3 = holes[2];
		shooter.hole4 = holes[3];
		// Both hole and scriptHole are the pocket object, not one of the corner holes.
		shooter.hole = shooter.scriptHole = pocket;
		shooter.cams = cam;
		shooter.winning = winning;
		shooter.directingGameObject = directing;

		GameObject touch = new GameObject("EasyTouch");
		EasyTouch easyTouch = touch.AddComponent<EasyTouch>();
		// Every gesture goes to these receivers in this order; a touched object that is not in the
		// list gets it too.
		easyTouch.receivers = new[] { dice, cam, arrows, holes[0], holes[1], holes[2], holes[3], pocket };

		GameObject background = new GameObject("Background");
		// The human and maximum player counts start at 1 and 4.
		UILabel humanNo = Label("Human_List", "1"), maxNo = Label("Max_List", "4");
		Human human = humanNo.gameObject.AddComponent<Human>();
		human.Max = maxNo.gameObject;
		human.MaxLabel = maxNo;
		GameObject slider = new GameObject("Slider"), shoot = new GameObject("Shoot");
		slider.AddComponent<UISlider>();
		shootButton button = shoot.AddComponent<shootButton>();
		button.sliderGameObject = slider;
		button.directionGameObject = directing;
		button.dice = dice;
		// Slider and Shoot start inactive, and until they are activated the host's slider and
		// click commands cannot find them.
		slider.active = shoot.active = false;
		shooter.slider = slider;
		shooter.shootButton = shoot;
		Setup setup = new GameObject("Start").AddComponent<Setup>();
		setup.EasyTouched = touch;
		setup.thetouch = easyTouch;
		setup.background = background;
		setup.Human_List = humanNo.gameObject;
		setup.Max_List = maxNo.gameObject;
		// Setup's own object is its start button.
		setup.start = setup.gameObject;
		setup.HumanNo = humanNo;
		setup.MaxNo = maxNo;
		setup.other = shooter;
		setup.slider = slider;
		setup.shootButton = shoot;

		// The first beige gets a shot trajectory toward Hole 1, and the red piece gets a push
		// toward Hole 1 with force 100.
		ShotTrajectory trajectory = beige.AddComponent<ShotTrajectory>();
		trajectory.hole = holes[0];
		trajectory.dice = dice;
		trajectory.pointofhit = pointOfHit;
		PushTowardTarget push = red.AddComponent<PushTowardTarget>();
		push.target = holes[0];
		push.force = 100;

		// The test sphere and the striker's waypoint path exist only in level 3.
		if (!touchTest) return;
		GameObject sphere = Obj("Sphere", 0, 3, -10);
		sphere.AddComponent<Collider>().size = new Vector3(2, 2, 2);
		sphere.AddComponent<SphereTest>();
		waypointz path = dice.AddComponent<waypointz>();
		path.dice = dice;
		// Three waypoints at striker height, visited in this order.
		path.waypoints = new[] { Obj("Waypoint1", 0, 0.47f, 0), Obj("Waypoint2", 12, 0.47f, 8), Obj("Waypoint3", -10, 0.47f, 10) };
	}
}
