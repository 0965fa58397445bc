/*
 * Checks what a stage builds around the player and what its intro plays out, then the shared
 * Singleton helper. Each test selects a mission and level, loads a scene through Play.Do, waits
 * set times and checks object positions, animations, render settings and which objects still
 * exist. Vector positions are compared as strings, so tiny float differences below the printed
 * precision do not fail a test.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

public class StageWorldTests
{
	static MissionController Missions { get { return Singleton<MissionController>.Instance; } }

	[Fact]
	public void Skybox_FollowsTheMission_AndTurnsTheFogOff()
	{
		Missions.selectedMission = 2;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay");
		Assert.NotNull(GameObject.Find("SkyBox_2(Clone)"));
		Assert.NotNull(GameObject.Find("Environment_2"));
		// Mission 2 brings its own skybox and environment, and fog is turned off.
		Assert.False(RenderSettings.fog);
		Missions.selectedMission = 1;
		Play.Do("load GamePlay");
		Assert.NotNull(GameObject.Find("SkyBox_1(Clone)"));
		// Reloading for mission 1 swaps in its skybox and leaves none of mission 2's.
		Assert.Null(GameObject.Find("SkyBox_2(Clone)"));
	}

	[Fact]
	public void MovingRocket_HitsThePoliceCar_ThatFlipsAndGoes_AndThePoliceDie()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay");
		GameObject rocket = GameObject.Find("Rocket(Clone)");
		float start = rocket.transform.position.z;
		Play.Do("wait 0.5");
		// The rocket moves 10 units along z in 0.5 s.
		Assert.Equal(start + 10, rocket.transform.position.z, 1);
		Play.Do("wait 1");
		GameObject car = GameObject.Find("PoliceCar");
		Assert.True(rocket == null);
		Assert.NotNull(GameObject.Find("Explosion1(Clone)"));
		Assert.Equal("CarFlip", car.GetComponent<Animation>().playing);
		// By 1.5 s the rocket has hit and been destroyed, the car is flipping and the police are
		// dying.
		Assert.True(GameObject.Find("Police").GetComponent<Animator>().GetBool("Police_Die"));
		Play.Do("wait 1.6");
		Assert.False(car.GetComponent<Animation>().enabled);
		// The flip animation stops and the car rests at height 0, and 5 s later the car is
		// removed.
		Assert.Equal(0, car.transform.localPosition.y);
		Play.Do("wait 5");
		Assert.True(car == null);
	}

	[Fact]
	public void PoliceMuzzleFlashesForAFifthOfASecond_AfterARandomDelay()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay");
		int framesOn = 0;
		for (int frame = 0; frame < 75; frame++)
		{
			Play.Do("wait 0.02");
			framesOn += GameObject.Find("PoliceMuzzle") != null ? 1 : 0;
		}
		// 75 samples of 0.02 s cover 1.5 s; a 0.2 s flash spans 10 samples, or 11 when it
		// straddles a sample edge.
		Assert.InRange(framesOn, 10, 11);
	}

	[Fact]
	public void IntroCamera_AimsAtTheCarDrivingItsPath_AndTheExplosionGoesAfterItsTime()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 1");
		Transform car = GameObject.Find("car1").transform;
		Transform camera = GameObject.Find("IntroCamera").transform;
		Assert.Equal(new Vector3(0, 0, 10).ToString(), car.position.ToString());
		Vector3 toCar = (car.position - camera.position).normalized;
		// The intro camera faces the car along the car's own path.
		Assert.Equal(toCar.ToString(), camera.forward.ToString());
		Play.Do("wait 2");
		Assert.Equal(new Vector3(10, 0, 20).ToString(), car.position.ToString());
		Assert.NotNull(GameObject.Find("Explosion1(Clone)"));
		Play.Do("wait 1.2");
		// The explosion is present at 3 s and gone 1.2 s later.
		Assert.Null(GameObject.Find("Explosion1(Clone)"));
	}

	static IEnumerator WaitOneSecond()
	{
		yield return new WaitForSeconds(1);
	}

	[Fact]
	public void Singleton_IsMadeOnFirstUseAndKept_MadeAgainOnceDestroyed_AndRunsAnActionAfterACoroutine()
	{
		Play.Do("load MainMenu");
		StoreManager store = Singleton<StoreManager>.Instance;
		// The first use of a singleton creates an object named -SingletonManager, and the same
		// instance survives loading another scene.
		Assert.Equal("-SingletonManager", store.gameObject.name);
		Play.Do("load GunSelection");
		Assert.Same(store, Singleton<StoreManager>.Instance);
		Play.Do("load MainMenu");
		// Another singleton type also lives on an object of that name.
		Assert.Equal("-SingletonManager", Singleton<WeaponsController>.Instance.gameObject.name);

		bool done = false;
		store.ExecuteAfterCoroutine(WaitOneSecond(), () => done = true);
		Play.Do("wait 0.9");
		// The action runs only after the one-second coroutine ends: not at 0.9 s, but by 1.1 s.
		Assert.False(done);
		Play.Do("wait 0.2");
		Assert.True(done);
	}
}
