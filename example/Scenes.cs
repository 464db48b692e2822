// The engine's host part for scenes "One" (the menu) and "Two" (the game): the objects and field
// values that the scripts of src/ look up, built in code in place of Unity's scene files.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static Action<string> button;// the scene's buttonFunction, which its UI buttons call

	/// <summary>
	/// Must run before Engine.Start, which calls the first scene by its name; these keys are the
	/// only names Engine.Start and Application.LoadLevel can load.
	/// </summary>
	public static void Register() {
		Engine.scenes["One"] = One;
		Engine.scenes["Two"] = Two;
	}

	// The thumb held at a screen point, in pixels from the bottom left.
	public static void Hold(Vector3 point) {
		Input.mousePosition = point;
		Input.buttons[0] = true;
		// A larger finger count set with the touches command is kept, and 0 is raised to 1, so
		// scripts that test touchCount > 0 and those reading mouse button 0 both see the thumb.
		Input.touchCount = Math.Max(Input.touchCount, 1);
	}

	public static void Lift() {
		// Both signals clear together, so yUNoPressScript's letting-go check sees neither a button
		// nor a touch.
		Input.buttons[0] = false;
		Input.touchCount = 0;
	}

	/// <summary>
	/// x and y are world coordinates, not offsets from the parent: the object is placed after
	/// parenting, and the position setter moves its children by the same change when the parent
	/// moves later.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null, params Type[] types) {
		var made = new GameObject(name, types);
		if (parent != null) made.transform.SetParent(parent.transform);
		made.transform.position = new Vector3(x, y);
		return made;
	}

	/// <summary>
	/// An inactive object gets no Start, Update or trigger calls, and GameObject.Find skips it,
	/// until a script calls SetActive(true).
	/// </summary>
	static GameObject Hidden(GameObject made) {
		made.SetActive(false);
		return made;
	}

	/// <summary>
	/// size is the full width and height, centred on the object's position, as Collider2D.Overlaps
	/// halves it.
	/// </summary>
	static GameObject Box(GameObject made, float width, float height) {
		made.AddComponent<Collider2D>().size = new Vector3(width, height);
		return made;
	}

	/// <summary>
	/// A radius above 0 makes Collider2D.Overlaps treat the collider as a circle.
	/// </summary>
	static GameObject Circle(GameObject made, float radius) {
		made.AddComponent<Collider2D>().radius = radius;
		return made;
	}

	/// <summary>
	/// Passing RectTransform makes it the object's transform in place of a plain Transform; the
	/// look command prints the image's colour.
	/// </summary>
	static Image Ui(string name, Color color, GameObject parent = null) {
		var image = Make(name, 0, 0, parent, typeof(RectTransform)).AddComponent<Image>();
		image.color = color;
		return image;
	}

	static void One() {
		Make("Main Camera", 0, 0).AddComponent<Camera>();
		var menu = Make("Menu", 0, 0).AddComponent<menuScript>();
		menu.character = Make("character", 0, 0, null, typeof(Renderer));
		menu.blackHole = Ui("blackHole", Color.black).gameObject;
		menu.red = Make("red", 0, 0, null, typeof(Renderer));
		menu.infoBox = Hidden(Make("infoBox", 0, 0));
		menu.toast = Make("toast", 0, -4);
		// The debugger text is a child of toast, so moving or hiding toast also moves or hides it.
		menu.debugger = Make("debugger", 0, -4, menu.toast).AddComponent<Text>();
		// The stub's constructor stores this component in GoogleAnalytics.instance.
		Make("GoogleAnalytics", 0, 0).AddComponent<GoogleAnalytics>();
		// Set last so typed button commands go to this menu; loading Two replaces it.
		button = menu.buttonFunction;
	}

	static void Two() {
		Make("Main Camera", 0, 0).AddComponent<Camera>();
		// Made before any hazard: Sticky, Grenadier, Minigun and Laser find it with
		// GameObject.Find, which sees only objects that already exist and are active.
		var manager = Make("Manager", 0, 0);
		// The thumb has a Rigidbody2D, so its 0.3 circle triggers against the body-less stickies
		// and laser, since a contact needs a body on at least one side.
		var thumb = Circle(Make("thumb", 0, -1, null, typeof(Renderer), typeof(Rigidbody2D), typeof(spinnerScript)), .3f);

		var score = manager.AddComponent<scoreScript>();
		score.scoreText = Make("score", 0, 4.5f).AddComponent<Text>();
		var ui = manager.AddComponent<inGameUI>();
		ui.circle = Ui("circle", Color.white).gameObject;
		ui.hand = Ui("hand", Color.white).gameObject;
		ui.pauseBox = Make("pauseBox", 0, 0);
		ui.helpBox = Hidden(Make("helpBox", 0, 0));
		ui.red = Ui("red", Color.red).gameObject;
		ui.dont = Make("dont", 0, 2);
		// Under dont, so hiding dont also hides this label through activeInHierarchy.
		Make("dontText", 0, 2, ui.dont).AddComponent<Text>().text = "DON'T LET GO";
		ui.thumb = thumb;
		// yUNoPressScript reaches stickManagerScript and scoreScript with GetComponent on its own
		// object, so all these scripts must sit on Manager.
		manager.AddComponent<yUNoPressScript>().endBox = Hidden(Make("endBox", 0, 0));
		var hazards = manager.AddComponent<stickManagerScript>();

		var taunter = Make("taunter", 0, 0).AddComponent<bubbleScript>();
		taunter.head = Hidden(Make("head", -2, 4));
		taunter.bubble = Hidden(Make("bubble", -1, 4));
		taunter.taunt = Make("taunt", -1, 4, taunter.bubble).AddComponent<Text>();
		taunter.listOfTaunts = new[] { "First time? Hold on.", "Back for more?", "Is that all?", "Too slow!", "My grandma holds longer." };
		taunter.stoppageTime = 4;

		// Shared by theFull360, which moves it, the aim line and the minigun's bullets.
		var minigunTarget = Make("minigunTarget", 0, 0);
		var left = Make("chainsawLeft", -2.4f, -3.3f);
		var right = Make("chainsawRight", 2.4f, -3.3f);
		// The chainsaw colliders are children of their roots and move with them; each of these
		// four colliders gets a colliderScipts given both roots.
		foreach (var collider in new[] {
			Box(Make("chainsawLeftCol", -2.4f, -3.3f, left, typeof(Rigidbody2D)), .6f, .3f),
			Box(Make("chainsawRightCol", 2.4f, -3.3f, right, typeof(Rigidbody2D)), .6f, .3f),
			Star("ninjaLeft", "ninjaStarLeft", -1.5f, -4.2f),
			Star("ninjaRight", "ninjaStarRight", 1.5f, -4.2f) }) {
			var script = collider.AddComponent<colliderScipts>();
			script.chainLeft = left;
			script.chainRight = right;
		}
		// stickManagerScript picks from these seven at random; the chainsaw roots take their
		// collider children along when switched on or off. A pistol sticky, for one, hides at x -4
		// and shows at -2.2, at y 3, with up to 4 bullets.
		hazards.hazards = new[] {
			Sticky("pistolSticky", -4, -2.2f, 3, Bullet("bullet", 8, 200, null), 4),
			Sticky("shotgunSticky", 4, 2.2f, 1, Bullet("shotgun bullet", 10, 400, null), 3),
			Grenadier(),
			Minigun(minigunTarget, thumb),
			Laser(),
			left,
			right,
		};
		// All start off; stickManagerScript's Start still records their positions, which inactive
		// objects keep.
		foreach (var hazard in hazards.hazards) hazard.SetActive(false);
		button = ui.buttonFunction;
	}

	// A bullet template, kept far off the screen; the guns fly its clones.
	static GameObject Bullet(string name, float speed, int damage, GameObject target) {
		var bullet = Circle(Make(name, 50, 50, null, typeof(Rigidbody2D)), .12f).AddComponent<bulletScript>();
		bullet.bulletSpeed = speed;
		bullet.damage = damage;
		bullet.colorOffset = .05f;
		bullet.opacityOffset = .02f;
		// Children of the template, so a clone from Instantiate gets its own copies, with its
		// fields pointing at them.
		bullet.buttHole = Make(name + " hole", 50, 50, bullet.gameObject, typeof(Renderer));
		bullet.bangSound = Hidden(Make(name + " bang", 50, 50, bullet.gameObject));
		bullet.miniGunTarget = target;
		return bullet.gameObject;
	}

	static GameObject Sticky(string name, float hideX, float showX, float y, GameObject bullet, int maxBullets) {
		var sticky = Box(Make(name, hideX, y), .8f, .5f).AddComponent<firstStickyScript>();
		sticky.hide = Make(name + " hide", hideX, y);
		sticky.showPoint = Make(name + " show", showX, y);
		sticky.hand = Make(name + " hand", hideX, y - .3f, sticky.gameObject);
		// Only the shotgun has a load sound; the pistol's stays null.
		if (name == "shotgunSticky") sticky.shogunLoadSound = Make(name + " load sound", hideX, y, sticky.gameObject);
		sticky.manager = GameObject.Find("Manager");
		sticky.bullet = bullet;
		sticky.fire2 = .3f;
		sticky.pauseBeforeFire = .5f;
		sticky.maxBullets = maxBullets;
		return sticky.gameObject;
	}

	static GameObject Grenadier() {
		var grenadier = Make("grenadier", 0, 7).AddComponent<grenadierScript>();
		grenadier.hidePoint = Make("grenadier hide", 0, 7);
		grenadier.showPoint = Make("grenadier show", 0, 4.3f);
		grenadier.manager = GameObject.Find("Manager");
		grenadier.pauseBeforeFire = .5f;
		// A child of the grenadier, like pocket, so moving the grenadier carries both.
		var grenade = Circle(Make("grenade", -.5f, 6.5f, grenadier.gameObject), .3f).AddComponent<grenadeScript>();
		grenade.pocket = Make("pocket", -.5f, 6.5f, grenadier.gameObject);
		grenade.explosives1 = Hidden(Make("explosion", 0, 0));
		grenade.expoSound = Hidden(Make("explosion sound", -.5f, 6.5f, grenade.gameObject));
		grenade.scoreHit = 500;
		grenadier.grenade = grenade.gameObject;
		return grenadier.gameObject;
	}

	static GameObject Minigun(GameObject target, GameObject thumb) {
		var minigun = Make("minigun", 4.5f, -3).AddComponent<minigunScript>();
		var center = Make("minigun center", 0, 0).AddComponent<theFull360>();
		center.target = target;
		// At 180 degrees a second a full sweep takes 2 s, stopping once degrees reaches upperLimit
		// - 360, here -270.
		center.upperLimit = 90;
		center.speed = 180;
		minigun.center = center.gameObject;
		minigun.centerOC = Make("minigun centerOC", 0, 0);
		minigun.hidePoint = Make("minigun hide", 4.5f, -3);
		minigun.showPoint = Make("minigun show", 2.2f, -3);
		minigun.hand = Make("minigun hand", 4.5f, -3.3f, minigun.gameObject);
		minigun.minigunSound = Make("minigun sound", 4.5f, -3, minigun.gameObject);
		minigun.manager = GameObject.Find("Manager");
		minigun.thumb = thumb;
		minigun.bullet = Bullet("minigunBullet", 12, 100, target);
		minigun.firePause = .1f;
		minigun.pauseBeforeFire = .5f;
		minigun.maxBullets = 20;
		var aim = Make("minigun aim", 4.5f, -3, minigun.gameObject, typeof(LineRenderer)).AddComponent<miniLookAtScript>();
		aim.center = minigun.gameObject;
		aim.target = target;
		aim.rad = .6f;
		return minigun.gameObject;
	}

	// The beam sweeps down from its start and ends its turn at the crawlback below the screen.
	static GameObject Laser() {
		// The box is 6 wide, a little more than the view's 5.625 units (1080 / 1920 times 10).
		var laser = Box(Make("laser", 0, 5.5f, null, typeof(LineRenderer)), 6, .1f).AddComponent<laserScript>();
		laser.laserL = Make("laser left", -2.6f, 5.5f, laser.gameObject);
		laser.laserR = Make("laser right", 2.6f, 5.5f, laser.gameObject);
		laser.manager = GameObject.Find("Manager");
		var sweep = laser.gameObject.AddComponent<raybanScript>();
		sweep.left = Make("laser start", 0, 5.5f);
		sweep.right = Make("laser end", 0, -7);
		// It has a Rigidbody2D and no script, and it overlaps the laser's box once their centres
		// are less than 0.15 apart vertically (half of 0.1 plus half of 0.2).
		Box(Make("laser crawlback", 0, -6.5f, null, typeof(Rigidbody2D)), 6, .2f);
		return laser.gameObject;
	}

	// A ninja whose star, on a circle round it, follows the touch.
	static GameObject Star(string name, string star, float x, float y) {
		// The star starts 1.3 out on the outer side of its ninja: for ninjaLeft at x -1.5 it is at
		// -2.8, matching rad.
		var thrown = Circle(Make(star, x + (x < 0 ? -1.3f : 1.3f), y, null, typeof(LineRenderer)), .25f).AddComponent<lookAtScript>();
		thrown.center = Make(name, x, y);
		thrown.rad = 1.3f;
		return thrown.gameObject;
	}
}
