using UnityEngine;
using Xunit;

/// <summary>
/// HitRecorder counts BeenHit messages, so the projectile test can check that the target was told
/// exactly once.
/// </summary>
public class HitRecorder : MonoBehaviour {
	public int hits;

	void BeenHit () {
		hits++;
	}
}

public class SecondPartTests {
	/// <summary>
	/// Subtracting one leaves out the tagged original and counts only clones. For Rock, four more
	/// prefabs also carry the tag, which is why a further 4 is subtracted below.
	/// </summary>
	static int Clones (string tag) {
		return GameObject.FindGameObjectsWithTag(tag).Length - 1;
	}

	[Fact]
	public void StartMenuDrawsItselfAndStartsOnTheButton () {
		Engine.Reset();
		StartScreen menu = Host.Make("Menu").AddComponent<StartScreen>();
		menu.background = new Texture();
		menu.pointer = new Texture();
		// The pointer texture is drawn at the mouse position, (100,200), tinted green.
		Event.current.mousePosition = new Vector2(100, 200);
		Engine.Step();
		Assert.False(Screen.showCursor);
		// In the draw list, entry 0 is the background, entries 2 to 4 are the three instruction
		// texts and entry 5 is the pointer.
		Assert.Equal(menu.background, GUI.drawn[0].texture);
		Assert.Equal(new[] { menu.instructionsA, menu.instructionsB, menu.instructionsC }, GUI.drawn.GetRange(2, 3).ConvertAll(d => d.text));
		GUI.Drawn pointer = GUI.drawn[5];
		Assert.Equal(new object[] { menu.pointer, 100f, 200f, Color.green }, new object[] { pointer.texture, pointer.rect.x, pointer.rect.y, pointer.color });
		// A click at (100,200) loads nothing, while a click at (400,500) requests MainLevel.
		Event.current.type = EventType.MouseDown;
		Engine.Step();
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(new[] { Color.white, Color.green }, new[] { GUI.drawn[0].color, GUI.drawn[5].color });
		Event.current.type = EventType.MouseDown;
		Event.current.mousePosition = new Vector2(400, 500);
		Engine.Step();
		Assert.Equal("MainLevel", Application.loadedLevelName);
	}

	[Fact]
	public void WeaponsCycleAndFireAtTheirRate () {
		Engine.Reset();
		GameObject gun = Host.Make("Gun"), flashlight = Host.Make("Flashlight", "Untagged", gun.transform), launcher = Host.Make("Launcher", "Untagged", gun.transform), shot = Host.Make("Shot", "Shot");
		gun.AddComponent<BoxCollider>();
		gun.AddComponent<TriggerFinger>();
		// Turning the gun 90° about y points its forward along +x, which is why the shot's
		// velocity is (5,0,0).
		gun.transform.rotation = Quaternion.Euler(0, 90, 0);
		flashlight.AddComponent<Light>();
		flashlight.AddComponent<ToggleLight>();
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<BoxCollider>();
		Projectile projectile = launcher.AddComponent<Projectile>();
		projectile.projectile = shot;
		projectile.weaponFireFX = new AudioClip();
		launcher.AddComponent<AudioSource>();
		// Holding Fire1 on the flashlight switches its light on only after 0.45 to 0.55 s.
		Input.Hold("Fire1");
		Engine.Step();
		Assert.True(flashlight.activeSelf && !launcher.activeSelf);
		Assert.False(flashlight.light.enabled);
		Engine.Run(0.45f);
		Assert.False(flashlight.light.enabled);
		Engine.Run(0.1f);
		Assert.True(flashlight.light.enabled);
		Input.Release("Fire1");
		// Each Keypad0 press cycles the active child: the launcher, then none, then the flashlight
		// again.
		foreach (bool[] active in new[] { new[] { false, true }, new[] { false, false }, new[] { true, false } }) {
			Input.PressKey(KeyCode.Keypad0);
			Engine.Step();
			Assert.Equal(active, new[] { flashlight.activeSelf, launcher.activeSelf });
		}
		launcher.SetActive(true);
		Input.Hold("Fire1");
		Engine.Step();
		GameObject clone = GameObject.Find("Shot(Clone)");
		Host.Near(new Vector3(5, 0, 0), clone.rigidbody.velocity);
		// Each shot ignores the gun's collider and plays weaponFireFX.
		Assert.True(Physics.GetIgnoreCollision(clone.collider, gun.collider));
		Assert.Equal(new[] { projectile.weaponFireFX }, launcher.audio.played);
		// A second shot follows between 0.45 s and 0.55 s, the same spacing as the flashlight
		// toggle.
		Engine.Run(0.45f);
		Assert.Equal(1, Clones("Shot"));
		Engine.Run(0.1f);
		Assert.Equal(2, Clones("Shot"));
	}

	[Fact]
	public void ProjectileHitsExplodeUnlessTheTargetIsKept () {
		Engine.Reset();
		GameObject explosion = Host.Make("Explosion", "Explosion"), target = Host.Make("Target"), wall = Host.Make("Wall", "Don't Destroy");
		target.AddComponent<HitRecorder>();
		GameObject[] shots = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			shots[i] = Host.Make("Shot");
			shots[i].AddComponent<Rigidbody>();
			shots[i].AddComponent<AudioSource>();
			ProjectileHandler handler = shots[i].AddComponent<ProjectileHandler>();
			handler.hitSound = new AudioClip();
			handler.explosion = explosion;
			// Shot 0 hits the target and shot 1 hits the wall tagged Don't Destroy. Each shot
			// plays hitSound once.
			Host.Hit(shots[i], i == 0 ? target : wall);
			Assert.Single(shots[i].audio.played);
		}
		Assert.Equal(1, target.GetComponent<HitRecorder>().hits);
		Assert.Equal(1, Clones("Explosion"));
		// Only the hit on the target produces an explosion, placed at the target's position.
		Host.Near(target.transform.position, GameObject.Find("Explosion(Clone)").transform.position);
		Engine.Run(1.05f);
		// The shot that hit the target is gone by 1.05 s. The shot that hit the wall survives and
		// loses its Rigidbody between 1.05 s and 5.05 s.
		Assert.False(shots[0]);
		Assert.NotNull(shots[1].rigidbody);
		Engine.Run(4);
		Assert.True(shots[1] && shots[1].rigidbody == null);
	}

	[Fact]
	public void RocksDropFromTheirPrefabs () {
		Engine.Reset();
		RockDropper dropper = Host.Make("Dropper").AddComponent<RockDropper>();
		dropper.prefabs = new Transform[5];
		for (int i = 0; i < 5; i++)
			(dropper.prefabs[i] = Host.Make("Rock" + i, "Rock").transform).gameObject.AddComponent<Rigidbody>();
		Rocks rocks = Host.Make("Rocks").AddComponent<Rocks>();
		rocks.prefab = Host.Make("Boulder", "Boulder").transform;
		rocks.prefab.position = new Vector3(0, 9, 0);
		Engine.Step();
		for (int i = 0; i < 20; i++)
			dropper.SendMessage("OnTriggerEnter", SendMessageOptions.RequireReceiver);
		// Two triggers on Rocks give two Boulder clones at the prefab's position (0,9,0).
		rocks.SendMessage("OnTriggerEnter", SendMessageOptions.RequireReceiver);
		rocks.SendMessage("OnTriggerEnter", SendMessageOptions.RequireReceiver);
		Assert.Equal(20, Clones("Rock") - 4);
		Assert.Null(GameObject.Find("Rock4(Clone)"));
		Assert.Equal(2, Clones("Boulder"));
		Host.Near(new Vector3(0, 9, 0), GameObject.Find("Boulder(Clone)").transform.position);
		// The rock clones fall freely for about five seconds and then become kinematic. The
		// prefabs never do.
		Engine.Run(4.9f);
		Assert.False(GameObject.Find("Rock0(Clone)").rigidbody.isKinematic);
		Engine.Run(0.2f);
		foreach (GameObject rock in GameObject.FindGameObjectsWithTag("Rock"))
			Assert.Equal(rock.name.EndsWith("(Clone)"), rock.rigidbody.isKinematic);
	}

	[Fact]
	public void SmallSecondPartScripts () {
		Engine.Reset();
		SentryGun sentry = Host.Make("Sentry").AddComponent<SentryGun>();
		sentry.target = Host.Make("Player").transform;
		sentry.target.position = new Vector3(10, 0, 0);
		ScoreKeeper keeper = Host.Make("Score").AddComponent<ScoreKeeper>();
		GameObject temporary = Host.Make("Temporary");
		Host.Make("Child", "Untagged", temporary.transform);
		temporary.AddComponent<TimedDestroy>().delay = 1;
		GameObject water = Host.Make("Water");
		water.AddComponent<MeshRenderer>();
		UV_Scroller scroller = water.AddComponent<UV_Scroller>();
		scroller.scrollSpeedU = 0.5f;
		scroller.scrollSpeedV = 0.25f;
		Engine.Step();
		// After one step the sentry faces its target along +x, and it still faces +x at the end
		// after the target moves to +z.
		Host.Near(new Vector3(1, 0, 0), sentry.transform.forward);
		sentry.target.position = new Vector3(0, 0, 50);
		keeper.gameObject.SendMessage("UpdateScore", 5);
		// UpdateScore adds signed amounts: 5 + (−2) = 3.
		keeper.gameObject.SendMessage("UpdateScore", -2);
		Assert.Equal(3, keeper.score);
		Engine.Run(0.9f);
		Assert.True(temporary && GameObject.Find("Child"));
		// The total time reaches exactly 2 s: 1/60 + 0.9 + 1.1 − 1/60. The temporary object and
		// its child are alive at 0.9 s and gone once the 1 s delay has passed.
		Engine.Run(1.1f - 1 / 60f);
		Host.Near(new Vector3(1, 0, 0), sentry.transform.forward);
		Assert.False(temporary);
		Assert.Null(GameObject.Find("Child"));
		Vector2 offset = water.renderer.material.GetTextureOffset("_MainTex");
		// After 2 s at speeds of (0.5, 0.25), the texture offset is (−1, −0.5), that is, minus
		// speed times time.
		Host.Near(new Vector3(-1, -0.5f, 0), new Vector3(offset.x, offset.y, 0));
	}
}
