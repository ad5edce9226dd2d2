// The game's start. It plays the engine's part: builds the main menu and "level test 1" in code
// from the real scripts and blank placeholder art, runs frames through the stand-in, and sends the
// trigger and collision messages that the engine's physics would send as the ball reaches each piece.
using System;
using System.Linq;
using UnityEngine;

AudioClip clip = new AudioClip { name = "pickup" };

// The GameObject constructor adds the object to GameObject.scene first, so AddComponent sends the
// component's Awake at once.
T Place<T>(string name, Vector3 position) where T : Component, new() {
	GameObject gameObject = new GameObject(name);
	gameObject.transform.position = position;
	return gameObject.AddComponent<T>();
}

// The main menu: the mouse goes over Play and clicks it.
GameObject play = Place<Renderer>("Play", Vector3.zero).gameObject;
// Menu items need a Renderer: the menu scripts colour its material, red on hover.
play.AddComponent<PlayGameScript>();
Place<Renderer>("High Scores", Vector3.zero).gameObject.AddComponent<HighScoreScript>();
Place<Renderer>("Credits", Vector3.zero).gameObject.AddComponent<CreditsScript>();
Place<Renderer>("Options", Vector3.zero).gameObject.AddComponent<optionsScript>();
play.SendMessage("OnMouseEnter");
Console.WriteLine("menu: Play is red: " + (play.GetComponent(typeof(Renderer)) as Renderer).material.color.Equals(Color.red));
// The click only records "level test 1" as the level name and no objects change, so the next lines
// clear the scene as a load would.
play.SendMessage("OnMouseUp");

// "level test 1": the engine loads the scene, so the menu goes.
foreach (GameObject item in GameObject.scene.ToArray())
	UnityEngine.Object.Destroy(item);
Camera mainCam = Place<Camera>("Main Camera", Vector3.zero);
// The ball's Rigidbody velocity moves it on each unpaused frame, and its Collider is what the
// trigger messages below carry.
GameObject ball = new GameObject("Ball") { tag = "Player" };
ball.transform.position = new Vector3(0, 1, 0);
ball.AddComponent<Rigidbody>();
Collider ballCollider = ball.AddComponent<Collider>();
zPlayer player = ball.AddComponent<zPlayer>();
// Set by hand as the editor would: the camera kept behind the ball, the clip for hard hits, the
// score text and the joystick.
player.mainCam = mainCam;
player.hitClip = new AudioClip { name = "hit" };
player.gui = Place<GUIText>("Score", Vector3.zero);
player.joystick = Place<Joystick>("Joystick", Vector3.zero);

// HealthControl shows whichever of health1 to health9 HealthControl.LIVES picks; the fields are
// filled by reflection and named so Report can show which is up.
GUITexture livesDisplay = Place<GUITexture>("Lives", Vector3.zero);
HealthControl health = livesDisplay.gameObject.AddComponent<HealthControl>();
for (int i = 1; i <= 9; i++)
	typeof(HealthControl).GetField("health" + i).SetValue(health, new Texture2D(1, 1) { name = "health" + i });

zPrize prize = Place<zPrize>("Prize", new Vector3(0, 1, 5));
prize.points = 50;
prize.audioClip = clip;
addspeed speedPickup = Place<addspeed>("Speed", new Vector3(0, 1, 10));
speedPickup.audioClip = clip;
zCheckpoint checkpoint = Place<zCheckpoint>("Checkpoint", new Vector3(0, 1, 15));
zDieTrigger dieTrigger = Place<zDieTrigger>("Water", new Vector3(0, 0, 20));
dieTrigger.gameObject.AddComponent<AudioSource>();
zLiftTrigger lift = Place<zLiftTrigger>("Lift trigger", new Vector3(5, 0, 15));
// The lift starts at its trigger and climbs 0.1 a frame up to fMaxHeight 3, which takes about 30
// frames.
lift.liftObject = new GameObject("Lift");
lift.liftObject.transform.position = lift.transform.position;
lift.vLiftSpeed = new Vector3(0, 0.1f, 0);
lift.fMaxHeight = 3;

// Engine.Prefab keeps the projectile out of the scene, so only the cannon's copies run frames and
// count in Report; SelfDestruct removes each copy after 3 seconds.
GameObject projectile = Engine.Prefab("Projectile");
projectile.AddComponent<Rigidbody>();
projectile.AddComponent<SelfDestruct>().lifeTime = 3;
zCannon cannon = Place<zCannon>("Cannon", new Vector3(10, 1, 15));
cannon.lookAtTarget = ball.transform;
cannon.projectile = projectile.transform;
Transform spawnPoint = new GameObject("spawnPoint").transform;
spawnPoint.position = new Vector3(10, 1, 14);
spawnPoint.parent = cannon.transform;
zFinishTrigger finish = Place<zFinishTrigger>("Finish", new Vector3(0, 1, 30));
finish.levelIndex = 2;
Place<ResumeGameScript>("Pause menu", Vector3.zero);

void Report(string when) {
	Console.WriteLine($"{when}: ball {ball.transform.position}, speed {player.speed}, {player.gui.text ?? "Score 0"}, lives {HealthControl.LIVES} ({livesDisplay.texture?.name}), lift {lift.liftObject.transform.position}, projectiles {GameObject.scene.Count(g => g.name == "Projectile")}, paused {Time.timeScale == 0}");
}

Engine.Frame();
Report("start");
Engine.SetAxis("Vertical", 1);
Engine.Frames(50);
Report("rolled forward for a second");
// The hit clip plays only if the ball is moving fast enough: PlayerTests hears it at speed 1 but
// not at 0.8.
ball.SendMessage("OnCollisionEnter", new Collision());
Engine.SetButton("Jump", true);
Engine.Frame();
Engine.SetButton("Jump", false);
Console.WriteLine("Jump turned the camera to look along " + mainCam.transform.forward);
Engine.SetAxis("Vertical", 0);

// Each entry carries the ball's collider: the prize goes and adds 50 points, the pickup raises
// speed and the checkpoint becomes the return point.
prize.gameObject.SendMessage("OnTriggerEnter", ballCollider);
speedPickup.gameObject.SendMessage("OnTriggerEnter", ballCollider);
checkpoint.gameObject.SendMessage("OnTriggerEnter", ballCollider);
Engine.Frame();
Report("prize, speed pickup and checkpoint taken");
// The ball goes back to the checkpoint, stopped, with its starting view and one life fewer.
dieTrigger.gameObject.SendMessage("OnTriggerEnter", ballCollider);
Engine.Frame();
Report("fell in the water, back at the checkpoint");

for (int i = 0; i < 40; i++) {
	lift.gameObject.SendMessage("OnTriggerStay", ballCollider);
	Engine.Frame();
}
Report("rode the lift");
lift.gameObject.SendMessage("OnTriggerExit", ballCollider);
Engine.Frames(40);
Report("left the lift");

// Escape is down for this frame only; pausing sets timeScale 0, so frames add no time and skip
// FixedUpdate and rigidbody moves.
Engine.PressKey(KeyCode.Escape);
Engine.Frame();
Report("Escape pressed, menu shows " + string.Join(" / ", Engine.shown));
// The click reaches the Resume game button in the next frame's OnGUI.
Engine.Click("Resume game");
Engine.Frame();
Report("Resume game clicked");

finish.gameObject.SendMessage("OnTriggerEnter", ballCollider);
Console.WriteLine("finish: level " + Application.loadedLevel + " loaded");
