/*
 * Builds numbered level layouts by spawning prefab copies at fixed positions and clearing the
 * previous layout first. Outside code calls StartNextLevel, which advances currentLevel, restores
 * the default lighting, destroys the objects tagged Ball, Shadow, CanDanger, WoodBox and Can, and
 * then calls CansInstantiate. CansInstantiate wraps the counter past numberOfLevels back to 1 and
 * dispatches to exactly one LevelNN method. Each LevelNN places its cans, boards and props, writes
 * the target count into gameController.cansInLevel and sets the visibility of signDanger and
 * signArrow. After the spawn, StartNextLevel resets the shot timer on ballImpulseController, flags
 * gameController for a new ball and plays the blackScrReloadLvl tween. The lighting reset has to
 * run before the level method so that a level's own light settings win.
 */
using UnityEngine;

public class CansInstantiateScript : MonoBehaviour {
	
	/// <summary>
	/// Starts at 0 as an int field default, so the first StartNextLevel call raises it to 1 and
	/// loads Level01. Only StartNextLevel and CansInstantiate change it, so it is at least 1
	/// whenever the dispatch chain runs.
	/// </summary>
	int currentLevel;
	/// <summary>
	/// Must match the highest branch in CansInstantiate. A larger value lets the counter reach
	/// numbers that no branch handles, so nothing spawns. A smaller value wraps back to 1 before
	/// the last levels are reached.
	/// </summary>
	int numberOfLevels = 45;
	/// <summary>
	/// Prefab references assigned outside this class. The LevelNN methods only instantiate copies
	/// of them, and the copies are what StartNextLevel later destroys by tag.
	/// </summary>
	public GameObject redCan;
	public GameObject greenCan;
	public GameObject greenCanSpecial;
	public GameObject greenCanSpecial2;
	public GameObject blueCan;
	public GameObject woodBox1;
	public GameObject woodBox2;
	public GameObject woodBox3;
	/// <summary>
	/// Both lights are restored in StartNextLevel before each level and are then recoloured or
	/// rotated by individual LevelNN methods.
	/// </summary>
	public GameObject spotLight1;
	public GameObject dirLight;
	/// <summary>
	/// signDanger and signArrow are scene objects that are toggled rather than spawned, so their
	/// state carries over unless a level sets it. Every LevelNN sets both of them.
	/// </summary>
	public GameObject signDanger;
	public GameObject signArrow;
	/// <summary>
	/// Level16, Level31 and Level34 spawn mayatnik at this prefab's own transform.position. Level35
	/// spawns it at mayatnikWithCan's position instead.
	/// </summary>
	public GameObject mayatnik;
	public GameObject mayatnikWithCan;
	/// <summary>
	/// Receives the Multiplier call, the countOfShootings increment and needNewBall on each level
	/// switch, plus the per-level cansInLevel target.
	/// </summary>
	public GameController gameController;
	public BallImpulseController ballImpulseController;
	public GameObject plane1;
	public GameObject plane2;
	public GameObject plane3;
	public GameObject plane4;
	public GameObject plane5;
	public GameObject mechanism1RedCan;
	public GameObject mechanism1GreenCanRight;
	public GameObject canDanger;
	/// <summary>
	/// Played forward once at the end of every StartNextLevel call, after the new layout has been
	/// spawned.
	/// </summary>
	public UIPlayTween blackScrReloadLvl;
	public GameObject transporter;
	public GameObject transporter2;
	public GameObject mayatnikSmall;
	public GameObject mechanismInputBall;
	public GameObject mechanismInputBall2;
	public GameObject ballRails;
	public GameObject redBall;
	public GameObject electrButtons;
	
	/// <summary>
	/// Opaque white, used both as the directional light's default colour and as the spot light's
	/// reset colour in StartNextLevel.
	/// </summary>
	Color dirLightColor1 = new Color(1f, 1f, 1f, 1f);
	/// <summary>
	/// Together with dirLightRot, this alternate directional-light setup is applied only by Level09
	/// and Level22. StartNextLevel restores dirLightColor1 and dirLightStartRot on the next switch,
	/// so the change lasts exactly one level.
	/// </summary>
	Color dirLightColor2 = new Color(0.451f, 0.4353f, 0.8471f, 1f);
	/// <summary>
	/// Euler angles in degrees, passed through Quaternion.Euler. The default rotation is restored
	/// on every level switch.
	/// </summary>
	Vector3 dirLightStartRot = new Vector3(1.688891f, 351.2489f, 11.71217f);
	Vector3 dirLightRot = new Vector3(6.128874f, 328.5043f, 10.1399f);
	/// <summary>
	/// The floor heights step by roughly 3.57 units each; for example, 6.117754 - 2.54419 =
	/// 3.573564. Cans placed in stacked rows use consecutive values from this set.
	/// </summary>
	float y1Floor = 2.54419f; // высота 1-го этажа пола для инстанса банок и болванок
	float y2Floor = 6.117754f; // высота 2-го этажа пола для инстанса банок и болванок
	float y3Floor = 9.687139f; // высота 3-го этажа пола для инстанса банок и болванок
	float y4Floor = 13.248465f; // высота 4-го этажа пола для инстанса банок и болванок
	float y5Floor = 16.809792f; // высота 5-го этажа пола для инстанса банок и болванок
	
	/// <summary>
	/// Entry point for switching levels. The order is: bump the counters, restore the lights,
	/// destroy the old objects, spawn the new layout, then reset the ball state and start the fade.
	/// The lights must be reset before CansInstantiate, because Level09, Level22 and several other
	/// levels overwrite them.
	/// </summary>
	public void StartNextLevel () {
		// Runs on every switch, including the wrap from the last level back to Level01.
		gameController.Multiplier();
		gameController.countOfShootings ++;
		// Incremented before CansInstantiate, which then maps a value of 46 back to 1.
		currentLevel ++;
		// Puts the directional light back to its default colour and rotation, so a level that
		// changed them affects only itself.
		dirLight.light.color = dirLightColor1;
		dirLight.transform.rotation = Quaternion.Euler(dirLightStartRot);
		spotLight1.light.color = dirLightColor1;
		// FindWithTag returns a single active object with the tag, so only one Ball is removed
		// here.
		GameObject ball = GameObject.FindWithTag("Ball");
		Destroy(ball);
		// Destroy is deferred until the end of the current frame. The old objects therefore still
		// exist while CansInstantiate spawns the new ones in this same call, and anything that
		// counts tagged objects during this frame sees both sets.
		GameObject[] shadows = GameObject.FindGameObjectsWithTag("Shadow");
		foreach (GameObject sadow in shadows){
			Destroy(sadow);
		}
		// Danger cans are cleared on their own tag. Levels such as Level39 to Level45 spawn them
		// without adding them to cansInLevel.
		GameObject[] cansDanger = GameObject.FindGameObjectsWithTag("CanDanger");
		foreach (GameObject canDanger in cansDanger){
			Destroy(canDanger);
		}
		// Only objects carrying the Ball, Shadow, CanDanger, WoodBox or Can tag are removed by
		// this method. Other spawned prefabs, such as planes and mechanisms, are not touched here.
		GameObject[] woodBox = GameObject.FindGameObjectsWithTag("WoodBox");
		foreach (GameObject box in woodBox){
			Destroy(box);
		}
		GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
		foreach (GameObject can in cans){
			Destroy(can);
		}
		// Runs after every destroy loop has been issued, so each level method starts from a fresh
		// layout apart from the deferred destruction described above.
		CansInstantiate();
		// Both fields are written after the spawn. What they trigger is up to
		// BallImpulseController and GameController.
		ballImpulseController.startShootTime = 1f;
		gameController.needNewBall = true;
		// Passing true plays the tween forward.
		blackScrReloadLvl.Play(true);
	}
	
	/// <summary>
	/// Wraps the counter, then runs exactly one LevelNN method. For example, after Level45 the
	/// counter arrives as 46, is reset to 1, and Level01 runs.
	/// </summary>
	void CansInstantiate() {
		// The test is strictly greater, so currentLevel 45 still runs Level45 and only 46 wraps.
		if (currentLevel > numberOfLevels) {
			currentLevel = 1;
		}
		// One branch per level from 1 to 45. A new level needs both a branch here and a higher
		// numberOfLevels.
		if (currentLevel == 1) {
			Level01 ();
		} else if (currentLevel == 2) {
			Level02 ();
		} else if (currentLevel == 3) {
			Level03 ();
		} else if (currentLevel == 4) {
			Level04 ();
		} else if (currentLevel == 5) {
			Level05 ();
		} else if (currentLevel == 6) {
			Level06 ();
		} else if (currentLevel == 7) {
			Level07 ();
		} else if (currentLevel == 8) {
			Level08 ();
		} else if (currentLevel == 9) {
			Level09 ();
		} else if (currentLevel == 10) {
			Level10 ();
		} else if (currentLevel == 11) {
			Level11 ();
		} else if (currentLevel == 12) {
			Level12 ();
		} else if (currentLevel == 13) {
			Level13 ();
		} else if (currentLevel == 14) {
			Level14 ();
		} else if (currentLevel == 15) {
			Level15 ();
		} else if (currentLevel == 16) {
			Level16 ();
		} else if (currentLevel == 17) {
			Level17 ();
		} else if (currentLevel == 18) {
			Level18 ();
		}  else if (currentLevel == 19) {
			Level19 ();
		} else if (currentLevel == 20) {
			Level20 ();
		} else if (currentLevel == 21) {
			Level21 ();
		} else if (currentLevel == 22) {
			Level22 ();
		} else if (currentLevel == 23) {
			Level23 ();
		} else if (currentLevel == 24) {
			Level24 ();
		} else if (currentLevel == 25) {
			Level25 ();
		} else if (currentLevel == 26) {
			Level26 ();
		} else if (currentLevel == 27) {
			Level27 ();
		} else if (currentLevel == 28) {
			Level28 ();
		} else if (currentLevel == 29) {
			Level29 ();
		} else if (currentLevel == 30) {
			Level30 ();
		} else if (currentLevel == 31) {
			Level31 ();
		} else if (currentLevel == 32) {
			Level32 ();
		} else if (currentLevel == 33) {
			Level33 ();
		} else if (currentLevel == 34) {
			Level34 ();
		} else if (currentLevel == 35) {
			Level35 ();
		} else if (currentLevel == 36) {
			Level36 ();
		} else if (currentLevel == 37) {
			Level37 ();
		} else if (currentLevel == 38) {
			Level38 ();
		} else if (currentLevel == 39) {
			Level39 ();
		} else if (currentLevel == 40) {
			Level40 ();
		} else if (currentLevel == 41) {
			Level41 ();
		} else if (currentLevel == 42) {
			Level42 ();
		} else if (currentLevel == 43) {
			Level43 ();
		} else if (currentLevel == 44) {
			Level44 ();
		} else if (currentLevel == 45) {
			Level45 ();
		}
	}
	
	/// <summary>
	/// Builds a three-can triangle: two blue cans at x ±1.5 on the first floor and one centred on
	/// the second. Like the other simple layouts, it uses the z = 65 row.
	/// </summary>
	void Level01 () {
		Instantiate(blueCan, new Vector3(-1.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y2Floor, 65f), Quaternion.identity);
		// Three, matching the three clones above. Where a level's count matches its spawns, the
		// count covers redCan, blueCan, greenCan and the greenCanSpecial variants, but not
		// canDanger or boxes.
		gameController.cansInLevel = 3;
		// Up to Level21, signDanger is turned on in exactly the levels that spawn redCan directly.
		// From Level22 onward, every level turns it on.
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		// The arrow is repositioned only in levels that show it. Most use this position, and
		// Level09 uses its own.
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A 1-2-1 diamond across floors one to three, giving four cans.
	/// </summary>
	void Level02 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y3Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 4;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Rows of two on three floors. The middle pair is pulled in to x ±1.25 while the outer rows
	/// sit at ±2, giving six cans.
	/// </summary>
	void Level03 () {
		Instantiate(blueCan, new Vector3(-2f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.25f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.25f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-2f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2f, y3Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 6;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// The first level with a greenCan, placed at the left end of the bottom row. The count of 5
	/// includes it alongside four blue cans.
	/// </summary>
	void Level04 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y2Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 5;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// The first level with a redCan, placed on the second floor at x = -3.5, which is also why
	/// signDanger is turned on.
	/// </summary>
	void Level05 () {
		Instantiate(redCan, new Vector3(-3.5f, y2Floor, 65f), Quaternion.identity);
		// i runs -1, 0, 1, giving blue cans at x = -3, 0 and 3. They use the literal height
		// 2.540988 rather than y1Floor (2.54419).
		for (int i = -1; i < 2; i++){
			Instantiate(blueCan, new Vector3(i * 3, 2.540988f, 65f), Quaternion.identity);
		}
		Instantiate(greenCan, new Vector3(2.5f, y2Floor, 65f), Quaternion.identity);
		// Five: one red, three from the loop and one green.
		gameController.cansInLevel = 5;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// An uneven eight-can layout of three, three and two cans. Level19 reuses these exact
	/// positions with different can colours.
	/// </summary>
	void Level06 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.9f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(4f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-0.75f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.15f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.25f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.9f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(4f, y3Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 8;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Stacks cans up to the fourth floor, with the red can on the third. The arrow is hidden, so
	/// its position is left unchanged.
	/// </summary>
	void Level07 () {
		Instantiate(blueCan, new Vector3(-1.75f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.8f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-2.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-2.75f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.75f, y4Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 5;
		signDanger.SetActive(true);
		signArrow.SetActive(false);
	}
	
	/// <summary>
	/// Rows of four, three and two cans give nine. Level21 reuses all nine positions.
	/// </summary>
	void Level08 () {
		Instantiate(redCan, new Vector3(-1.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(4.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(0f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(3f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y3Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 9;
		signDanger.SetActive(true);
		signArrow.SetActive(false);
	}
	
	/// <summary>
	/// Switches to the alternate directional light. StartNextLevel undoes this on the next switch.
	/// </summary>
	void Level09 () {
		dirLight.light.color = dirLightColor2;
		dirLight.transform.rotation = Quaternion.Euler(dirLightRot);
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y3Floor, 65f), Quaternion.identity);
		// The red can starts off to the side at x = 15.22, turned 90 degrees about X. The cast
		// keeps a GameObject reference so the force below can be applied to it.
		GameObject canClone = Instantiate(redCan, new Vector3(15.22f, 3.75f, 60.426f), Quaternion.Euler(new Vector3 (90, 0, 0))) as GameObject;
		Instantiate(woodBox3, new Vector3(-2.16847f, -0.5237010f, 60.6174f), Quaternion.Euler(new Vector3(276.7250f, 270, 180)));
		// The force is applied at the can's own position, so it adds no torque. VelocityChange
		// ignores mass, so the can simply gains a velocity of -0.1 along x.
		canClone.rigidbody.AddForceAtPosition(new Vector3(-0.1f, 0f, 0f), canClone.transform.position, ForceMode.VelocityChange);
		// Seven: the six-can pyramid plus the sliding red can. The woodBox3 clone is not counted.
		gameController.cansInLevel = 7;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		// This is the only level that moves the arrow to this nearer position.
		signArrow.transform.position = new Vector3(0f, -1.9f, 58.98f);
	}
	
	void Level10 () {
		// The bottom board is kept as a reference because its collider is resized right after it
		// spawns.
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(0f, 4.3505f, 65f), Quaternion.Euler(new Vector3(0f, -71.70544f, 0f))) as GameObject;
		// The collider is read from the clone, so the resize changes this instance only, not the
		// woodBox2 prefab.
		BoxCollider boxColl = woodBoxClone.GetComponent<BoxCollider>();
		// Only the x extent becomes 2, while y and z keep the clone's current collider size.
		Vector3 boxSize = new Vector3(2f, boxColl.size.y, boxColl.size.z);
		boxColl.size = boxSize;
		Instantiate(woodBox2, new Vector3(0f, 8.28f, 65f), Quaternion.Euler(new Vector3(-0.3852844f, 13.58284f, 91.59428f)));
		Instantiate(greenCan, new Vector3(-2.5f, 10.43907f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2.5f, 10.43907f, 65f), Quaternion.identity);
		// Two cans sit on top of the board stack. The boards are WoodBox-tagged and are not
		// counted.
		gameController.cansInLevel = 2;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Two woodBox1 supports carry a scaled woodBox2 plank, with three cans standing on top at
	/// height 6.842234.
	/// </summary>
	void Level11 () {
		Instantiate(woodBox1, new Vector3(-3.21f, 2.537150f, 65f), Quaternion.Euler(new Vector3(0f, 193.48f, 0f)));
		Instantiate(woodBox1, new Vector3(1.27f, 2.537150f, 65f), Quaternion.Euler(new Vector3(0f, -27.95f, 0f)));
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(-0.8218173f, 4.691276f, 65.09349f), Quaternion.Euler(new Vector3(0, 6.49f, -90f))) as GameObject;
		// Overrides the prefab's scale on this one plank. The same scale is reused in Level12,
		// Level24 and Level25.
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 9.03f, 2.520283f);
		Instantiate(redCan, new Vector3(-4.914038f, 6.842234f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.094303f, 6.842234f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.117729f, 6.842234f, 65f), Quaternion.identity);
		gameController.cansInLevel = 3;
		signDanger.SetActive(true);
		signArrow.SetActive(false);
	}
	
	/// <summary>
	/// A rotated woodBox2 on the left and a scaled plank above it. Three cans sit on the plank and
	/// three more stand on the floors to the right, for a total of six.
	/// </summary>
	void Level12 () {
		Instantiate(woodBox2, new Vector3(-2.85f, 4.350522f, 65f), Quaternion.Euler(new Vector3(0f, -71.70544f, 0f)));
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(0f, 8.280000f, 65f), Quaternion.Euler(new Vector3(0f, 193.480f, 270f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 9.03f, 2.520283f);
		Instantiate(blueCan, new Vector3(4.206186f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2.806347f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(7.124159f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3.404203f, 10.42807f, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-0.2199454f, 10.42807f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.184606f, 10.42807f, 65f), Quaternion.identity);
		gameController.cansInLevel = 6;
		signDanger.SetActive(true);
		signArrow.SetActive(false);
	}
	
	/// <summary>
	/// Two green cans at the far edges and one blue can in the centre, all on the first floor.
	/// </summary>
	void Level13 () {
		Instantiate(greenCan, new Vector3(-6f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(6f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 3;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Builds a scaffold of woodBox1 and woodBox2 pieces at varied angles. Only the blue can and
	/// the two green cans count, giving 3.
	/// </summary>
	void Level14 () {
		Instantiate(blueCan, new Vector3(-7.459545f, y1Floor, 65f), Quaternion.identity);
		Instantiate(woodBox1, new Vector3(-3.21f, 2.537150f, 65f), Quaternion.Euler(new Vector3(0f, 193.48f, 0f)));
		Instantiate(woodBox1, new Vector3(1.27f, 2.537150f, 65f), Quaternion.Euler(new Vector3(0f, 332.05f, 0f)));
		Instantiate(woodBox1, new Vector3(7.897161f, 2.537150f, 65.48775f), Quaternion.Euler(new Vector3(0f, 22.01f, 0f)));
		Instantiate(woodBox2, new Vector3(-2.4f, 4.7197f, 64.56f), Quaternion.Euler(new Vector3(0f, 18.70f, 90f)));
		Instantiate(woodBox2, new Vector3(5.043154f, 4.7197f, 65.24628f), Quaternion.Euler(new Vector3(0f, -14.45f, 90f)));
		Instantiate(greenCan, new Vector3(-2.78395f, 6.883583f, 65f), Quaternion.identity);
		Instantiate(woodBox1, new Vector3(0.2762764f, 6.884241f, 64.35558f), Quaternion.Euler(new Vector3(0f, 14.27f, 0f)));
		Instantiate(woodBox1, new Vector3(6.4f, 6.884241f, 65.48775f), Quaternion.Euler(new Vector3(0f, 14.27f, 0f)));
		Instantiate(woodBox2, new Vector3(3.04f, 9.04f, 65.24628f), Quaternion.Euler(new Vector3(0f, -21.41f, 90f)));
		Instantiate(greenCan, new Vector3(3.184606f, 11.19762f, 65f), Quaternion.identity);
		gameController.cansInLevel = 3;
		signDanger.SetActive(false);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Uses its own heights, 2.551317 and 6.240543, instead of the floor fields.
	/// </summary>
	void Level15 () {
		Instantiate(blueCan, new Vector3(-1.5f, 2.551317f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, 2.551317f, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(0f, 6.240543f, 65f), Quaternion.identity);
		gameController.cansInLevel = 3;
		// Changes the spot light. StartNextLevel sets it back to dirLightColor1 before the next
		// level.
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(false);
	}
	
	/// <summary>
	/// A 1-2-1 diamond like Level02, with one side of the middle row turned red.
	/// </summary>
	void Level16 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y3Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 4;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		// Spawned at the prefab's own stored position. The count of 4 covers only the four cans.
		Instantiate(mayatnik, mayatnik.transform.position, Quaternion.identity);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A five-can pyramid with a red can on top of the right side, plus a green can set apart at x
	/// = -7. Six in all.
	/// </summary>
	void Level17 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-7f, y1Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 6;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Builds nine cans from floor one to floor four.
	/// </summary>
	void Level18 () {
		Instantiate(blueCan, new Vector3(-4.5f, y1Floor, 65f), Quaternion.identity);
		// i runs 0 and 1, giving blue cans at x = 0 and 3 between the explicit ones at -4.5 and
		// the rows above.
		for (int i = 0; i < 2; i++){
			Instantiate(blueCan, new Vector3(i * 3, y1Floor, 65f), Quaternion.identity);
		}
		Instantiate(blueCan, new Vector3(3.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-0.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(0f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y4Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 9;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Uses the same eight positions as Level06, but red cans take the places of Level06's green
	/// can (x = 4, first floor) and its top-left blue can. It also darkens the spot light.
	/// </summary>
	void Level19 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.9f, y1Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(4f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-0.75f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.15f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.25f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-4.9f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(4f, y3Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 8;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Six cans: two blue and one green on the bottom, then a green, red and blue column up to the
	/// fourth floor.
	/// </summary>
	void Level20 () {
		Instantiate(blueCan, new Vector3(-1.75f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.25f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-0.25f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-0.75f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-0.25f, y4Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 6;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Level08's nine positions with red cans at two of them, plus a red can on the fourth floor,
	/// giving a count of 10.
	/// </summary>
	void Level21 () {
		Instantiate(redCan, new Vector3(-1.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(4.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y3Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y3Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(0f, y4Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 10;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Combines the alternate directional light from Level09 with the same six-can pyramid, and
	/// adds a mayatnikWithCan copy at the prefab's stored position.
	/// </summary>
	void Level22 () {
		dirLight.light.color = dirLightColor2;
		dirLight.transform.rotation = Quaternion.Euler(dirLightRot);
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.5f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y3Floor, 65f), Quaternion.identity);
		// The clone reference is stored but not read again in this method.
		GameObject mayatnikWithCanClone = Instantiate(mayatnikWithCan, mayatnikWithCan.transform.position, Quaternion.identity) as GameObject;
		gameController.cansInLevel = 7;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Level10's two boards plus a third one higher up. Cans sit on two levels of the stack, with
	/// one more blue can on the floor to the left.
	/// </summary>
	void Level23 () {
		Instantiate(woodBox2, new Vector3(0f, 4.3505f, 65f), Quaternion.Euler(new Vector3(0f, -71.70544f, 0f)));
		Instantiate(woodBox2, new Vector3(0f, 8.28f, 65f), Quaternion.Euler(new Vector3(-0.3852844f, 13.58284f, 91.59428f)));
		Instantiate(woodBox2, new Vector3(-0.0218812f, 12.57559f, 65f), Quaternion.Euler(new Vector3(0.07581981f, 13.63602f, 90.02759f)));
		Instantiate(greenCan, new Vector3(-2.5f, 10.43907f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2.5f, 10.43907f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, 14.7505f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3.690531f, y1Floor, 65f), Quaternion.identity);
		// Four: one green and three blue cans.
		gameController.cansInLevel = 4;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Level11's layout with the right-hand woodBox1 support replaced by a blue can at the same x.
	/// That can also counts, so the total is 4.
	/// </summary>
	void Level24 () {
		Instantiate(woodBox1, new Vector3(-3.21f, 2.537150f, 65f), Quaternion.Euler(new Vector3(0f, 193.48f, 0f)));
		Instantiate(blueCan, new Vector3(1.27f, y1Floor, 65f), Quaternion.identity);
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(-0.8218173f, 4.691276f, 65.09349f), Quaternion.Euler(new Vector3(0, 6.49f, -90f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 9.03f, 2.520283f);
		Instantiate(redCan, new Vector3(-4.914038f, 6.842234f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.094303f, 6.842234f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.117729f, 6.842234f, 65f), Quaternion.identity);
		gameController.cansInLevel = 4;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Level12's arrangement with the lower right blue can moved to x = 3.8 and the top red can
	/// made green. A mayatnikWithCan copy is added at its prefab position.
	/// </summary>
	void Level25 () {
		Instantiate(woodBox2, new Vector3(-2.85f, 4.350522f, 65f), Quaternion.Euler(new Vector3(0f, -71.70544f, 0f)));
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(0f, 8.280000f, 65f), Quaternion.Euler(new Vector3(0f, 193.480f, 270f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 9.03f, 2.520283f);
		Instantiate(blueCan, new Vector3(3.8f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2.806347f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(7.124159f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-3.404203f, 10.42807f, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-0.2199454f, 10.42807f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.184606f, 10.42807f, 65f), Quaternion.identity);
		Instantiate(mayatnikWithCan, mayatnikWithCan.transform.position, Quaternion.identity);
		gameController.cansInLevel = 7;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(false);
	}
	
	/// <summary>
	/// Two plane copies extend the scene. Two green cans stand further back at z = 70.87614 and
	/// three cans stand in the usual row.
	/// </summary>
	void Level26 () {
		Instantiate(plane1, new Vector3(0.570540f, -8.63f, 0f), Quaternion.identity);
		Instantiate(plane2, new Vector3(14.07f, 2.13f, 0f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-6.160082f, 14.11422f, 70.87614f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(5.328631f, 8.883163f, 70.87614f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-4.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(4.5f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 5;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Two tall woodBox2 pillars with woodBox1 caps carry a 15-unit plank. Cans are placed on the
	/// floor, on the plank and on top, giving nine: six blue, one red and two green.
	/// </summary>
	void Level27 () {
		Instantiate(woodBox2, new Vector3(-8.672885f, 4.350522f, 64.79951f), Quaternion.Euler(new Vector3(0f, -37.22809f, 0f)));
		Instantiate(woodBox2, new Vector3(2.195851f, 4.350522f, 64.79951f), Quaternion.Euler(new Vector3(0f, 19.51711f, 0f)));
		Instantiate(woodBox1, new Vector3(-8.521844f, 9.754343f, 64.79951f), Quaternion.Euler(Vector3.zero));
		Instantiate(woodBox1, new Vector3(2.175817f, 9.754343f, 64.79951f), Quaternion.Euler(Vector3.zero));
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(-3.030009f, 11.90879f, 64.79951f), Quaternion.Euler(new Vector3(0f, 13.31439f, 90f))) as GameObject;
		// The second scale component is 15 here, against 9.03 in the shorter planks of other
		// levels.
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 15f, 2.520283f);
		Instantiate(blueCan, new Vector3(-4.951635f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-2.017092f, y1Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-3.399502f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(5.861433f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(8.697757f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(7.170652f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-7.393644f, 14.08507f, 64.86990f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.350365f, 14.08507f, 64.28698f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-3.927163f, 17.67501f, 64.28698f), Quaternion.identity);
		gameController.cansInLevel = 9;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A rotated board topped by a horizontal one. Cans are placed on the floor and on the top
	/// board, giving two blue, two green and one red.
	/// </summary>
	void Level28 () {
		Instantiate(woodBox2, new Vector3(3.522974f, 4.350523f, 64.79951f), Quaternion.Euler(new Vector3(0f, 68.2657f, 0f)));
		Instantiate(woodBox2, new Vector3(3.44488f, 8.321566f, 64.79951f), Quaternion.Euler(new Vector3(0f, 0f, 90f)));
		Instantiate(blueCan, new Vector3(-9.292533f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-6.357989f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(0.624908f, y1Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(0.5980854f, 10.52268f, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(6.421148f, 10.52268f, 65f), Quaternion.identity);
		gameController.cansInLevel = 5;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A single plane1 copy, with cans at the back row (z = 70.87614) directly behind two of the
	/// front cans at x = 0.3014779 and 8.480617.
	/// </summary>
	void Level29 () {
		// plane1 is placed at x = 15.03 here, against 0.570540 in Level26.
		Instantiate(plane1, new Vector3(15.03f, -8.63f, 0f), Quaternion.identity);
		Instantiate(redCan, new Vector3(0.3014779f, 14.11422f, 70.87614f), Quaternion.identity);
		Instantiate(redCan, new Vector3(8.480617f, 14.11422f, 70.87614f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(0.3014779f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(8.480617f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-7.389748f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-4.877303f, y1Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 6;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// The mechanism is placed far back at z = 162.5349 and turned 180 degrees about Y. The cans
	/// are spread between the front row and z of about 76 to 78.
	/// </summary>
	void Level30 () {
		Instantiate(mechanism1RedCan, new Vector3(4.970000f, 0.488842f, 162.5349f), Quaternion.Euler(new Vector3(0f, 180f, 0f)));
		Instantiate(plane1, new Vector3(-3.66f, -11.01000f, 4.6f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-8.480000f, 11.71741f, 75.87640f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0.4661848f, 12.20840f, 78.38373f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-5.520f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(8.100f, y1Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 5;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// The plane copy carries a red and a green can at z = 70.87614. A small three-can stack sits
	/// on the right, and a mayatnik copy hangs at its prefab position. Five cans counted.
	/// </summary>
	void Level31 () {
		Instantiate(plane2, new Vector3(1.920000f, 2.130000f, 0f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-8.390000f, 8.878230f, 70.87614f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-5.527823f, 8.878230f, 70.87614f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(5.028901f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(8.083794f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(7.219275f, y2Floor, 65f), Quaternion.identity);
		Instantiate(mayatnik, mayatnik.transform.position, Quaternion.identity);
		gameController.cansInLevel = 5;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Same mechanism spot as Level30 but with mechanism1GreenCanRight at x = -12.1. plane1 is
	/// pushed further right and down.
	/// </summary>
	void Level32 () {
		Instantiate(mechanism1GreenCanRight, new Vector3(-12.1f, 0.488842f, 162.5349f), Quaternion.Euler(new Vector3(0f, 180f, 0f)));
		Instantiate(plane1, new Vector3(19.6f, -13.47000f, 4.6f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-6.300643f, 12.32926f, 75.70958f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(4.685248f, 9.231254f, 75.48179f), Quaternion.identity);
		Instantiate(redCan, new Vector3(5.028901f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(8.098178f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(6.560887f, y2Floor, 65f), Quaternion.identity);
		gameController.cansInLevel = 6;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Builds a three-storey frame from scaled woodBox1 posts and woodBox2 beams. Cans stand on the
	/// floor, on each beam and on the topmost beam, giving five.
	/// </summary>
	void Level33 () {
		GameObject woodBoxClone = Instantiate(woodBox1, new Vector3(-3.327095f, 3.245441f, 64.79951f), Quaternion.Euler(Vector3.zero)) as GameObject;
		// Each clone keeps its own scale override. The posts shorten by storey (4.924632,
		// 4.309052, 4.185937) and the upper beams stretch to 15.
		woodBoxClone.transform.localScale = new Vector3(0.7108302f, 4.924632f, 2.507608f);
		GameObject woodBoxClone2 = Instantiate(woodBox1, new Vector3(3.322443f, 3.245441f, 64.79951f), Quaternion.Euler(Vector3.zero)) as GameObject;
		woodBoxClone2.transform.localScale = new Vector3(0.7108302f, 4.924632f, 2.507608f);
		GameObject woodBoxClone3 = Instantiate(woodBox2, new Vector3(-0.02523259f, 6.06447f, 64.49089f), Quaternion.Euler(new Vector3(0, -2.13031f, 90f))) as GameObject;
		woodBoxClone3.transform.localScale = new Vector3(0.7124999f, 7.2f, 2.520283f);
		GameObject woodBoxClone4 = Instantiate(woodBox1, new Vector3(-3.327095f, 8.578238f, 64.79951f), Quaternion.Euler(Vector3.zero)) as GameObject;
		woodBoxClone4.transform.localScale = new Vector3(0.7108302f, 4.309052f, 2.507608f);
		GameObject woodBoxClone5 = Instantiate(woodBox1, new Vector3(3.322443f, 8.578238f, 64.79951f), Quaternion.Euler(Vector3.zero)) as GameObject;
		woodBoxClone5.transform.localScale = new Vector3(0.7108302f, 4.309052f, 2.507608f);
		GameObject woodBoxClone6 = Instantiate(woodBox2, new Vector3(0.007727329f, 11.12063f, 64.20843f), Quaternion.Euler(new Vector3(0, 1.195847f, 90f))) as GameObject;
		woodBoxClone6.transform.localScale = new Vector3(0.7124999f, 15f, 2.520283f);
		GameObject woodBoxClone7 = Instantiate(woodBox1, new Vector3(-5.25011f, 13.59883f, 64.79951f), Quaternion.Euler(Vector3.zero)) as GameObject;
		woodBoxClone7.transform.localScale = new Vector3(0.7108302f, 4.185937f, 2.507608f);
		GameObject woodBoxClone8 = Instantiate(woodBox1, new Vector3(5.06355f, 13.59883f, 64.79951f), Quaternion.Euler(Vector3.zero)) as GameObject;
		woodBoxClone8.transform.localScale = new Vector3(0.7108302f, 4.185937f, 2.507608f);
		GameObject woodBoxClone9 = Instantiate(woodBox2, new Vector3(0.007726759f, 16.07625f, 64.20843f), Quaternion.Euler(new Vector3(0, 1.195847f, 90f))) as GameObject;
		woodBoxClone9.transform.localScale = new Vector3(0.7124999f, 15f, 2.520283f);
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(0f, 8.231001f, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-2.616836f, 13.27716f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2.268659f, 13.27716f, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(0f, 18.22707f, 65f), Quaternion.identity);
		gameController.cansInLevel = 5;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Level32's mechanism and can positions with a plane2 copy, different can colours at the back,
	/// and a mayatnik added.
	/// </summary>
	void Level34 () {
		Instantiate(mechanism1GreenCanRight, new Vector3(-12.1f, 0.488842f, 162.5349f), Quaternion.Euler(new Vector3(0f, 180f, 0f)));
		Instantiate(plane2, new Vector3(14.19194f, 2.13f, 0f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(-6.300643f, 12.32926f, 75.70958f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(5.723131f, 8.865162f, 71.07067f), Quaternion.identity);
		Instantiate(redCan, new Vector3(5.028901f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(8.098178f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(6.560887f, y2Floor, 65f), Quaternion.identity);
		Instantiate(mayatnik, mayatnik.transform.position, Quaternion.identity);
		gameController.cansInLevel = 6;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// The rotation passed to Instantiate is replaced on the next line, so the clone ends up at
	/// 126.4255 degrees about Y.
	/// </summary>
	void Level35 () {
		GameObject mechanismClone = Instantiate(mechanism1RedCan, new Vector3(-64.53473f, 0.488842f, 126.729f), Quaternion.Euler(new Vector3(0f, 180f, 0f))) as GameObject;
		mechanismClone.transform.rotation = Quaternion.Euler(new Vector3(0f, 126.4255f, 0f));
		Instantiate(greenCan, new Vector3(2.031989f, 12.16673f, 72.00000f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-5.028901f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-8.098178f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-6.560887f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-6.560887f, y3Floor, 65f), Quaternion.identity);
		// The mayatnik copy is placed at mayatnikWithCan's stored position, not at mayatnik's own.
		Instantiate(mayatnik, mayatnikWithCan.transform.position, Quaternion.identity);
		gameController.cansInLevel = 6;
		// A level-specific spot light colour. It is reset to dirLightColor1 on the next switch.
		spotLight1.light.color = new Color(0.8825f, 0.8314f, 0.4078f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	void Level36 () {
		// Builds a chain of props: a ball input mechanism on the left, a transporter, rails with a
		// red ball, a second special green can linked to that ball, and a set of buttons further
		// back.
		Instantiate(mechanismInputBall, new Vector3(-11.74f, 4.432209f, 63.87695f), Quaternion.Euler(new Vector3(0, 0f, 23.26964f)));
		Instantiate(blueCan, new Vector3(0.6f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(6.999609f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCanSpecial, new Vector3(-0.8703427f, y2Floor, 65f), Quaternion.identity);
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(-5.21631f, 8.292859f, 65f), Quaternion.Euler(new Vector3(0, 0f, 90.13251f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 8.46605f, 2.520283f);
		Instantiate(transporter, new Vector3(7.263716f, 8.866957f, 68.75565f), Quaternion.Euler(new Vector3(0, 0f, 45f)));
		Instantiate(ballRails, new Vector3(7.045574f, 17.60636f, 64.48464f), Quaternion.Euler(new Vector3(0, 0f, 17.89771f)));
		// The special can is kept in a reference so the message below can reach it.
		GameObject greenCanSpecial2Clone = Instantiate(greenCanSpecial2, new Vector3(-0.5389072f, 16.38335f, 65.75765f), Quaternion.Euler(new Vector3(0, 0, 287.9f))) as GameObject;
		GameObject redBallClone = Instantiate(redBall, new Vector3(2.562764f, 17.66267f, 65.93648f), Quaternion.identity) as GameObject;
		// Passes the clone's name, which Unity gives as the prefab name followed by (Clone).
		// SendMessage is called without options, so Unity logs an error if no component on the
		// target has a SetiTweenTarget method.
		greenCanSpecial2Clone.SendMessage("SetiTweenTarget", redBallClone.name);
		Instantiate(electrButtons, new Vector3(10.31166f, 4.37888f, 89.8967f), Quaternion.identity);
		gameController.cansInLevel = 5;
		// Uses plain white instead of the darker levels' colour. Resetting to dirLightColor1 also
		// gives white.
		spotLight1.light.color = Color.white;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Three cans at the front and a long, steeply tilted woodBox3 ramp leading to a special green
	/// can. Also places a plane3 copy, rails with a red ball, a second input mechanism and buttons.
	/// </summary>
	void Level37 () {
		Instantiate(blueCan, new Vector3(-3.205306f, y1Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-0.5764933f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.539157f, y2Floor, 65f), Quaternion.identity);
		GameObject woodBoxClone = Instantiate(woodBox3, new Vector3(-19.38483f, 11.87414f, 70.31524f), Quaternion.Euler(new Vector3(276.4225f, 90.00008f, 0f))) as GameObject;
		// Stretches the ramp to 39 along its second axis. This applies to this clone only.
		woodBoxClone.transform.localScale = new Vector3(2.362499f, 39f, 0.937293f);
		// Vector3.forward times an angle gives Euler angles about the z axis only, so this is a
		// tilt of 353.6224 degrees in the view plane.
		Instantiate(greenCanSpecial, new Vector3(-3.329389f, 12.37227f, 70.10853f), Quaternion.Euler(Vector3.forward * 353.6224f));
		Instantiate(plane3, new Vector3(-1.5f, 22.18015f, 59.09531f), Quaternion.Euler(Vector3.forward * 205f));
		Instantiate(ballRails, new Vector3(6.612221f, 17.33474f, 68.80283f), Quaternion.Euler(new Vector3(0, 0, 7.500094f)));
		Instantiate(mechanismInputBall2, new Vector3(8.94482f, 4.502996f, 67.99792f), Quaternion.Euler(new Vector3(0, 180f, 23.26964f)));
		GameObject redBallClone = Instantiate(redBall, new Vector3(6.38517f, 18.81823f, 70.25467f), Quaternion.identity) as GameObject;
		// Turns physics on for the new ball right away, so it starts under simulation from its
		// spawn point on the rails.
		redBallClone.rigidbody.isKinematic = false;
		Instantiate(electrButtons, new Vector3(-10.13055f, 4.227597f, 89.8967f), Quaternion.identity);
		// Four: two blue, one red and the special green can.
		gameController.cansInLevel = 4;
		spotLight1.light.color = Color.white;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Builds four woodBox1 pieces as fixed scenery rather than physics objects. Each one goes
	/// through the same steps: remove the rigidbody, mark the clone and its first child static, and
	/// disable shadows on the child's renderer.
	/// </summary>
	void Level38 () {
		GameObject woodBoxClone = Instantiate(woodBox1, new Vector3(-12.09787f, 11.39888f, 72.69859f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7108302f, 12.81227f, 2.507608f);
		// Destroying a component is also deferred to the end of the frame, so the rigidbody still
		// exists for the rest of this call.
		Destroy(woodBoxClone.rigidbody);
		woodBoxClone.isStatic = true;
		// Assumes the woodBox1 prefab has a child at index 0. GetChild throws if it does not.
		GameObject child = woodBoxClone.transform.GetChild(0).gameObject;
		child.isStatic = true;
		// Shadows are turned off on the child renderer only, which is where these boards are
		// drawn.
		child.renderer.castShadows = false;
		child.renderer.receiveShadows = false;
		
		// A shorter piece (3.57465) placed just above and to the right of the first.
		GameObject woodBoxClone2 = Instantiate(woodBox1, new Vector3(-0.7546754f, 12.44020f, 72.69859f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone2.transform.localScale = new Vector3(0.7108302f, 3.57465f, 2.507608f);
		Destroy(woodBoxClone2.rigidbody);
		woodBoxClone2.isStatic = true;
		GameObject child2 = woodBoxClone2.transform.GetChild(0).gameObject;
		child2.isStatic = true;
		child2.renderer.castShadows = false;
		child2.renderer.receiveShadows = false;
		
		// The angled piece, tilted 110.6925 degrees about z, with the same length as the first.
		GameObject woodBoxClone3 = Instantiate(woodBox1, new Vector3(1.754953f, 9.219397f, 72.69859f), Quaternion.Euler(new Vector3(0f, 0f, 110.6925f))) as GameObject;
		woodBoxClone3.transform.localScale = new Vector3(0.7108302f, 12.81227f, 2.507608f);
		Destroy(woodBoxClone3.rigidbody);
		woodBoxClone3.isStatic = true;
		GameObject child3 = woodBoxClone3.transform.GetChild(0).gameObject;
		child3.isStatic = true;
		child3.renderer.castShadows = false;
		child3.renderer.receiveShadows = false;
		
		// An upright short piece on the right side.
		GameObject woodBoxClone4 = Instantiate(woodBox1, new Vector3(7.625166f, 12.76065f, 72.65212f), Quaternion.Euler(Vector3.zero)) as GameObject;
		woodBoxClone4.transform.localScale = new Vector3(0.7108302f, 3.57465f, 2.507608f);
		Destroy(woodBoxClone4.rigidbody);
		woodBoxClone4.isStatic = true;
		GameObject child4 = woodBoxClone4.transform.GetChild(0).gameObject;
		child4.isStatic = true;
		child4.renderer.castShadows = false;
		child4.renderer.receiveShadows = false;
		
		Instantiate(mechanismInputBall, new Vector3(-11.74f, 4.432209f, 70.430080f), Quaternion.Euler(new Vector3(0, 0f, 23.26964f)));
		
		Instantiate(transporter2, new Vector3(7.220437f, 5.511591f, 68.75565f), Quaternion.Euler(new Vector3(0, 0f, 33.65326f)));
		
		GameObject greenCanSpecial2Clone = Instantiate(greenCanSpecial2, new Vector3(-9.802559f, 13.5658f, 72.81597f), Quaternion.identity) as GameObject;
		// This special can stays kinematic for the rest of the level, since nothing later in this
		// method releases it.
		greenCanSpecial2Clone.rigidbody.isKinematic = true;
		
		GameObject mayatnikSmallClone = Instantiate(mayatnikSmall, new Vector3(-7.631089f, 33.52558f, 73.27161f), Quaternion.identity) as GameObject;
		// The small pendulum's first child is held kinematic while the remaining objects are
		// created.
		mayatnikSmallClone.transform.GetChild(0).rigidbody.isKinematic = true;
		
		GameObject redBallClone = Instantiate(redBall, new Vector3(-0.6665816f, 14.04888f, 72.54181f), Quaternion.identity) as GameObject;
		// Same name-based hand-off as in Level36, so the special can receives the red ball clone's
		// name.
		greenCanSpecial2Clone.SendMessage("SetiTweenTarget", redBallClone.name);
		
		Instantiate(blueCan, new Vector3(-2.461751f, y1Floor, 65f), Quaternion.identity);
		
		Instantiate(blueCan, new Vector3(7.547717f, y1Floor, 65f), Quaternion.identity);
		
		// Both bodies are switched back within the same call. No physics step runs between the two
		// assignments, so they enter simulation non-kinematic.
		redBallClone.rigidbody.isKinematic = false;
		mayatnikSmallClone.transform.GetChild(0).rigidbody.isKinematic = false;
		// The count is 4, while the cans spawned directly here are the two blue cans and the
		// special green can.
		gameController.cansInLevel = 4;
		spotLight1.light.color = new Color(0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Three danger cans and a long board form the base, with counted cans stacked on and beside
	/// it.
	/// </summary>
	void Level39 () {
		GameObject canDangerClone = Instantiate(canDanger, new Vector3(-4.194973f, y1Floor, 65f), Quaternion.identity) as GameObject;
		// Only this first danger can is made kinematic and given mass 0.8. The second and third
		// keep their prefab settings.
		canDangerClone.rigidbody.isKinematic = true;
		canDangerClone.rigidbody.mass = 0.8f;
		Instantiate(canDanger, new Vector3(4.363345f, y1Floor, 65f), Quaternion.identity);
		
		GameObject woodBoxClone = Instantiate(woodBox1, new Vector3(-4.1631f, 4.667223f, 65f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7108302f, 11.44f, 2.507608f);
		// Discrete collision detection is set on this scaled board only.
		woodBoxClone.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		
		Instantiate(canDanger, new Vector3(3.686069f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-4.194973f, 6.791040f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-4.194973f, 10.35450f, 65f), Quaternion.identity);
		// Both side blue cans are made kinematic as they spawn and are released again just below,
		// in the same call, with no physics step in between.
		GameObject blueCanClone = Instantiate(blueCan, new Vector3(-7.694973f, 6.791040f, 65f), Quaternion.identity) as GameObject;
		blueCanClone.rigidbody.isKinematic = true;
		GameObject blueCanClone2 = Instantiate(blueCan, new Vector3(-0.6949730f, 6.791040f, 65f), Quaternion.identity) as GameObject;
		blueCanClone2.rigidbody.isKinematic = true;
		
		blueCanClone.rigidbody.isKinematic = false;
		blueCanClone2.rigidbody.isKinematic = false;
		// Four: the red can and three blue cans. The three danger cans are not counted.
		gameController.cansInLevel = 4;
		// A level-specific spot light colour that the next switch resets.
		spotLight1.light.color = new Color(1f, 0.7843f, 0.655f, 1f);
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Two angled woodBox1 posts carry a wide beam with three danger cans on top. The counted cans
	/// stand on the floor beneath it.
	/// </summary>
	void Level40 () {
		GameObject woodBoxClone = Instantiate(woodBox1, new Vector3(-7.986710f, 3.124099f, 65f), Quaternion.Euler(new Vector3(0f, 9.118073f, 0f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7108302f, 4.736411f, 2.507608f);
		woodBoxClone.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		GameObject woodBoxClone2 = Instantiate(woodBox1, new Vector3(4.436440f, 3.124099f, 65f), Quaternion.Euler(new Vector3(0f, -5.971512f, 0f))) as GameObject;
		woodBoxClone2.transform.localScale = new Vector3(0.7108302f, 4.736411f, 2.507608f);
		woodBoxClone2.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		GameObject woodBoxClone3 = Instantiate(woodBox1, new Vector3(-1.498899f, 5.935534f, 65.14234f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		// This beam also gets a thicker first scale component (0.9298983), unlike the other
		// woodBox1 overrides.
		woodBoxClone3.transform.localScale = new Vector3(0.9298983f, 16.54041f, 2.507608f);
		woodBoxClone3.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		Instantiate(greenCanSpecial, new Vector3(-5.537081f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.124723f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.741161f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(8.581442f, y1Floor, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-7.888803f, 8.168998f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-1.763986f, 8.168998f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(4.439770f, 8.168998f, 65f), Quaternion.identity);
		// Four: the special green can, two blue cans and one green can. The danger cans on the
		// beam are excluded.
		gameController.cansInLevel = 4;
		spotLight1.light.color = Color.white;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A kinematic danger can on the floor anchors the stack. Blue cans sit on two raised rows, and
	/// a plank above them holds the red can on top.
	/// </summary>
	void Level41 () {
		GameObject canDangerClone = Instantiate(canDanger, new Vector3(0f, y1Floor, 65f), Quaternion.identity) as GameObject;
		canDangerClone.rigidbody.isKinematic = true;
		canDangerClone.rigidbody.mass = 0.8f;
		Instantiate(blueCan, new Vector3(-1.313704f, 6.105668f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.313704f, 6.105668f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, 9.673962f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-2.476033f, 9.673962f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(2.476033f, 9.673962f, 65f), Quaternion.identity);
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(0f, 11.81344f, 65f), Quaternion.Euler(new Vector3(0, 0f, 90f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 9.629999f, 2.520283f);
		woodBoxClone.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		Instantiate(redCan, new Vector3(0f, 13.93805f, 65f), Quaternion.identity);
		// Six: five blue cans and the red one.
		gameController.cansInLevel = 6;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Two light woodBox2 posts carry a woodBox1 beam. The cans are split between the floor and the
	/// beam, and danger cans sit at both ends above.
	/// </summary>
	void Level42 () {
		GameObject canDangerClone = Instantiate(canDanger, new Vector3(-8.212934f, y1Floor, 65f), Quaternion.identity) as GameObject;
		// Mass is set here but the can stays non-kinematic, unlike the first danger can in Level39
		// and Level41.
		canDangerClone.rigidbody.mass = 0.8f;
		Instantiate(blueCan, new Vector3(-4.996680f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCanSpecial, new Vector3(-6.604807f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(3.101388f, y1Floor, 65f), Quaternion.identity);
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(-0.4020319f, 4.887512f, 65f), Quaternion.Euler(new Vector3(0, 14.32141f, 0f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 8.263124f, 2.520283f);
		woodBoxClone.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		// The posts get mass 0.4 and the beam 0.25, making this frame lighter than the prefab
		// defaults used by other levels.
		woodBoxClone.rigidbody.mass = 0.4f;
		GameObject woodBoxClone2 = Instantiate(woodBox2, new Vector3(7.121706f, 4.887512f, 65f), Quaternion.Euler(new Vector3(0, -16.76518f, 0f))) as GameObject;
		woodBoxClone2.transform.localScale = new Vector3(0.7124999f, 8.263124f, 2.520283f);
		woodBoxClone2.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		woodBoxClone2.rigidbody.mass = 0.4f;
		GameObject woodBoxClone3 = Instantiate(woodBox1, new Vector3(3.445986f, 9.353113f, 65f), Quaternion.Euler(new Vector3(0, 0f, 90f))) as GameObject;
		woodBoxClone3.transform.localScale = new Vector3(0.7108302f, 12.01977f, 2.507608f);
		woodBoxClone3.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		woodBoxClone3.rigidbody.mass = 0.25f;
		Instantiate(greenCanSpecial, new Vector3(3.101388f, 11.47727f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-0.6892263f, 11.47727f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(7.179137f, 11.47727f, 65f), Quaternion.identity);
		// Four: two blue cans and two special green cans.
		gameController.cansInLevel = 4;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// Builds two storeys of angled woodBox2 posts with woodBox1 beams. A special green can sits in
	/// the middle of each storey and a single danger can sits on top.
	/// </summary>
	void Level43 () {
		Instantiate(greenCan, new Vector3(-8.511486f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(8.511486f, y1Floor, 65f), Quaternion.identity);
		Instantiate(greenCanSpecial, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		GameObject woodBoxClone = Instantiate(woodBox2, new Vector3(-4.659319f, 3.040498f, 65f), Quaternion.Euler(new Vector3(0, 7.745826f, 0f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7124999f, 4.663474f, 2.520283f);
		woodBoxClone.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		GameObject woodBoxClone2 = Instantiate(woodBox2, new Vector3(4.659319f, 3.040498f, 65f), Quaternion.Euler(new Vector3(0, -12.00612f, 0f))) as GameObject;
		woodBoxClone2.transform.localScale = new Vector3(0.7124999f, 4.663474f, 2.520283f);
		woodBoxClone2.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		// The lower beam spans x = 0 at height 5.728755. It is 12.01977 long, matching the beam in
		// Level42.
		GameObject woodBoxClone3 = Instantiate(woodBox1, new Vector3(0f, 5.728755f, 65f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone3.transform.localScale = new Vector3(0.7108302f, 12.01977f, 2.507608f);
		woodBoxClone3.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		Instantiate(greenCanSpecial, new Vector3(0f, 7.919756f, 65f), Quaternion.identity);
		GameObject woodBoxClone4 = Instantiate(woodBox2, new Vector3(-3.463058f, 8.423668f, 65f), Quaternion.Euler(new Vector3(0, -17.02599f, 0f))) as GameObject;
		woodBoxClone4.transform.localScale = new Vector3(0.7124999f, 4.663474f, 2.520283f);
		woodBoxClone4.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		GameObject woodBoxClone5 = Instantiate(woodBox2, new Vector3(3.463058f, 8.423668f, 65f), Quaternion.Euler(new Vector3(0, 11.81287f, 0f))) as GameObject;
		woodBoxClone5.transform.localScale = new Vector3(0.7124999f, 4.663474f, 2.520283f);
		woodBoxClone5.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		GameObject woodBoxClone6 = Instantiate(woodBox1, new Vector3(0f, 11.12355f, 65f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone6.transform.localScale = new Vector3(0.7108302f, 10.06656f, 2.507608f);
		woodBoxClone6.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		Instantiate(canDanger, new Vector3(0f, 13.27196f, 65f), Quaternion.identity);
		// Four: two green cans at the edges and two special green cans. The danger can on top is
		// not counted.
		gameController.cansInLevel = 4;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A static eight-can tower in the row, plus three moving plane copies behind it that carry
	/// more cans.
	/// </summary>
	void Level44 () {
		Instantiate(blueCan, new Vector3(-1.841015f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.841015f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y2Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(-3.045205f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(-1.841015f, y3Floor, 65f), Quaternion.identity);
		Instantiate(redCan, new Vector3(3.045205f, y2Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(1.841015f, y3Floor, 65f), Quaternion.identity);
		Instantiate(greenCan, new Vector3(0f, y4Floor, 65f), Quaternion.identity);
		
		// The plane5 copy starts at height 16.5. SetMovePoint is given the same x and z with
		// height 24.3.
		GameObject planeClone = Instantiate(plane5, new Vector3(-2.111792f, 16.5f, 60.84045f), 
			Quaternion.Euler(new Vector3(0f, 0f, 180f))) as GameObject;
		// DontRequireReceiver means that if the plane has no SetMovePoint handler, nothing happens
		// and no error is logged.
		planeClone.SendMessage("SetMovePoint", new Vector3(-2.111792f, 24.3f, 60.84045f), SendMessageOptions.DontRequireReceiver);
		// Both plane4 copies start at height 24.4 and are given 14.9 as their target height. They
		// mirror each other at x ±7.168115.
		GameObject planeClone2 = Instantiate(plane4, new Vector3(-7.168115f, 24.4f, 60.84045f), 
			Quaternion.Euler(new Vector3(0f, 0f, 180f))) as GameObject;
		planeClone2.SendMessage("SetMovePoint", new Vector3(-7.168115f, 14.9f, 60.84045f), SendMessageOptions.DontRequireReceiver);
		GameObject planeClone3 = Instantiate(plane4, new Vector3(7.168115f, 24.4f, 60.84045f), 
			Quaternion.Euler(new Vector3(0f, 0f, 180f))) as GameObject;
		planeClone3.SendMessage("SetMovePoint", new Vector3(7.168115f, 14.9f, 60.84045f), SendMessageOptions.DontRequireReceiver);
		
		GameObject canDangerClone = Instantiate(canDanger, new Vector3(0f, 3.635647f, 60.60634f), Quaternion.identity) as GameObject;
		// Setting transform.parent keeps the world position, so each can stays where it was
		// spawned and then moves with its plane.
		canDangerClone.transform.parent = planeClone.transform;
		GameObject canDangerClone2 = Instantiate(canDanger, new Vector3(-8.912033f, 11.53565f, 60.60634f), Quaternion.identity) as GameObject;
		canDangerClone2.transform.parent = planeClone2.transform;
		GameObject greenCanSpecialClone = Instantiate(greenCanSpecial, new Vector3(-5.418429f, 11.53565f, 60.60634f), Quaternion.identity) as GameObject;
		// Both moving special cans share this exact name, which distinguishes them from the
		// prefab's default clone name.
		greenCanSpecialClone.name = "CanSpecialMoving";
		greenCanSpecialClone.transform.parent = planeClone2.transform;
		GameObject greenCanSpecialClone2 = Instantiate(greenCanSpecial, new Vector3(5.453702f, 11.53565f, 60.60634f), Quaternion.identity) as GameObject;
		greenCanSpecialClone2.name = "CanSpecialMoving";
		greenCanSpecialClone2.transform.parent = planeClone3.transform;
		GameObject canDangerClone3 = Instantiate(canDanger, new Vector3(8.947305f, 11.53565f, 60.60634f), Quaternion.identity) as GameObject;
		canDangerClone3.transform.parent = planeClone3.transform;
		
		// Ten: the eight cans of the tower plus the two special green cans on the planes. The
		// three danger cans are excluded.
		gameController.cansInLevel = 10;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
	
	/// <summary>
	/// A mirrored layout. Rows of danger cans flank a central blue column, and two storeys of
	/// woodBox1 beams hold special green cans at the ends and centre.
	/// </summary>
	void Level45 () {
		Instantiate(blueCan, new Vector3(0f, y1Floor, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, y2Floor, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-8.117744f, y1Floor, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-4.295314f, y1Floor, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(8.117744f, y1Floor, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(4.295314f, y1Floor, 65f), Quaternion.identity);
		
		// The two lower beams sit at x ±6.186828 with the same 6.613102 length. The top beam is
		// centred and 11.90358 long.
		GameObject woodBoxClone = Instantiate(woodBox1, new Vector3(-6.186828f, 4.665455f, 65f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone.transform.localScale = new Vector3(0.7108302f, 6.613102f, 2.507608f);
		woodBoxClone.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		GameObject woodBoxClone2 = Instantiate(woodBox1, new Vector3(6.186828f, 4.665455f, 65f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone2.transform.localScale = new Vector3(0.7108302f, 6.613102f, 2.507608f);
		woodBoxClone2.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		Instantiate(greenCanSpecial, new Vector3(-8.117744f, 6.791056f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-4.295314f, 6.791056f, 65f), Quaternion.identity);
		Instantiate(greenCanSpecial, new Vector3(8.117744f, 6.791056f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(4.295314f, 6.791056f, 65f), Quaternion.identity);
		
		GameObject woodBoxClone3 = Instantiate(woodBox1, new Vector3(0f, 8.912004f, 65f), Quaternion.Euler(new Vector3(0f, 0f, 90f))) as GameObject;
		woodBoxClone3.transform.localScale = new Vector3(0.7108302f, 11.90358f, 2.507608f);
		woodBoxClone3.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
		Instantiate(greenCanSpecial, new Vector3(0f, 11.0351f, 65f), Quaternion.identity);
		Instantiate(blueCan, new Vector3(0f, 14.59637f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(-4.295314f, 11.0351f, 65f), Quaternion.identity);
		Instantiate(canDanger, new Vector3(4.295314f, 11.0351f, 65f), Quaternion.identity);
		
		// Six: three blue cans on the centre line and three special green cans. The ten danger
		// cans are not counted.
		gameController.cansInLevel = 6;
		signDanger.SetActive(true);
		signArrow.SetActive(true);
		signArrow.transform.position = new Vector3(0.06f, -1.58f, 63.44909f);
	}
}
