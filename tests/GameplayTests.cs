/*
 * Runs game scripts through the stub engine loop and checks what they do: boss spawning, an
 * overlay that reads saved choices and joins NPCs, time-scale easing, rainbow motion and triggers,
 * and fish award data. Each test builds its objects with the inherited Add helper; most then move
 * time forward with Run or Engine.Frame and assert on positions, rotations, Time.timeScale,
 * manager state or the labels the last OnGUI pass left in GUILayout.texts.
 */
using Howin.Runtime;
using Howin.Runtime.MapRandom;
using UnityEngine;
using Xunit;
using ZPStudio;
using ZPStudio.Management;

namespace Tests
{
	public class GameplayTests : Scene
	{
		[Fact]
		public void BossStandsAtSpawnAfterASecond()
		{
			GameObject boss = new GameObject("Boss");
			Add<GameControl>("GameControl", g => { g.bossManager = g.gameObject.AddComponent<BossManager>(); g.bossManager.bossPrefabs = new[] { null, boss }; });
			// Slot 0 of the prefab array is null and ID 5 lies past its two entries, so neither
			// spawn point may produce a boss.
			Add<BossSpawn>("none", s => s.ID = 0);
			Add<BossSpawn>("far", s => s.ID = 5);
			Run(1.1f);
			Assert.Null(GameObject.Find("Boss(Clone)"));
			Quaternion turn = Quaternion.Euler(0, 90, 0);
			Add<BossSpawn>("spawn", s => { s.ID = 1; s.transform.position = new Vector3(5, 0, 9); s.transform.rotation = turn; });
			// The clone must be absent 0.9 s after this spawn point is added and present by 1.1 s,
			// so the delay counts from the point, not from the start of the scene.
			Run(0.9f);
			Assert.Null(GameObject.Find("Boss(Clone)"));
			Run(0.2f);
			Transform t = GameObject.Find("Boss(Clone)").transform;
			Assert.Equal((new Vector3(5, 0, 9), turn), (t.position, t.rotation));
		}

		[Fact]
		public void OverlayReadsSavedChoicesAndJoinsNpcs()
		{
			PlayerUtils.Save("currentRoleIndex", 2);
			PlayerUtils.Save("currentPetIndex", 1);
			CharacterManager.Instance.Init(new NpcLevelInfo[0]);
			CharacterControl ship = null;
			Add<PlayerControl>("player", p => ship = p.shipsContrl = p.gameObject.AddComponent<CharacterControl>());
			GameObject npcs = new GameObject("npcs");
			NpcLevelInfo[] racers = { npcs.AddComponent<NpcLevelInfo>(), npcs.AddComponent<NpcLevelInfo>() };
			Test overlay = Add<Test>("overlay", t => { t.npcInfo = npcs; t.isJoinNpc = true; });
			// Of the three overlays only the first has both npcInfo and isJoinNpc, and the
			// expected list holds exactly its two racers.
			Add<Test>("quiet", t => t.npcInfo = new GameObject("other").AddComponent<NpcLevelInfo>().gameObject);
			Add<Test>("bare", t => t.isJoinNpc = true);
			Run(0.9f);
			Assert.Empty(CharacterManager.Instance.npcs);
			Run(0.2f);
			Assert.Equal(racers, CharacterManager.Instance.npcs);
			// The stub's SendMessage finds these handlers by name through reflection, on every
			// script of the object.
			overlay.SendMessage("playerChange");
			overlay.SendMessage("petChange");
			Assert.Equal((2, 1), (ship.playerId, ship.petId));
			DynamicData.RunDistance = 12.5f;
			// One frame reruns OnGUI, which refills GUILayout.texts with this pass's labels.
			Engine.Frame(0.02f);
			Assert.Contains("米数:12.5", GUILayout.texts);
		}

		[Fact]
		public void TimeScaleEasesAndResets()
		{
			TimeScaleManager m = Add<TimeScaleManager>("ts");
			m.TweenTo(0.2f, 0.5f);
			Engine.Frame(0.02f);
			// Compared to four decimal places; each 0.02 s frame lowers the scale, 1 to 0.6 to
			// 0.4.
			Assert.Equal(0.6f, Time.timeScale, 4);
			Engine.Frame(0.02f);
			Assert.Equal(0.4f, Time.timeScale, 4);
			m.Reset();
			Engine.Frame(0.02f);
			Assert.Equal(1f, Time.timeScale);
			Time.timeScale = 0.3f;
			// Reset(false) is checked without a frame in between, so it must set the scale at
			// once.
			m.Reset(false);
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void RainbowSpinsAndBobsAroundBaseHeight()
		{
			Getrainbow_Scene_Spc r = Add<Getrainbow_Scene_Spc>("rainbow", c => {
				c.Enabled = true;
				c.pingpongSpeed = 1;
				c.pingpongheight = 2;
				c.heigth = 0.5f;
				c.WaterClip = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1), new Keyframe(2, 0), new Keyframe(3, 1));
				c.transform.position = new Vector3(3, 10, 4);
			});
			Run(1);
			// The heights fit base y + heigth + pingpongheight × WaterClip: 10 + 0.5 + 2 × 1 =
			// 12.5 after one second, 10 + 0.5 + 2 × 0 = 10.5 after two.
			Assert.Equal(12.5f, r.transform.position.y, 3);
			Assert.Equal(50, Quaternion.Angle(Quaternion.identity, r.transform.rotation), 1);
			Run(1);
			Assert.Equal(10.5f, r.transform.position.y, 3);
			Transform point = new GameObject("point").transform;
			point.position = new Vector3(20, 30, 40);
			Add<GetrainbowPoint>("spot", c => { c.Rainbow = r.transform; c.Point = point; }).newPos();
			Run(0.5f);
			Assert.Equal((20f, 40f), (r.transform.position.x, r.transform.position.z));
			// After newPos, x and z come from the point and y follows the same sum around its
			// height: 30 + 0.5 + 2 × 0.5 = 31.5 with the curve at 0.5.
			Assert.Equal(31.5f, r.transform.position.y, 3);
		}

		[Fact]
		public void RainbowTriggersEnterAndLeaveRoad()
		{
			RainbowManger.instance = new RainbowManger();
			Collider rower = new GameObject("rower").AddComponent<Collider>();
			Getrainbow_Scene_Spc r = Add<Getrainbow_Scene_Spc>("rainbow", c => { c.rainbowID = 3; c.transform.position = Vector3.one; });
			Run(0.1f);
			// Without Enabled set, the rainbow must neither move nor turn.
			Assert.Equal((Vector3.one, Quaternion.identity), (r.transform.position, r.transform.rotation));
			// The collider argument makes the stub pick a one-parameter OnTriggerEnter.
			r.SendMessage("OnTriggerEnter", rower);
			Assert.False(r.gameObject.activeSelf);
			Assert.Equal((true, 3), (RainbowManger.instance.isOnRainbowRoad, RainbowManger.instance.rainbowID));
			Add<ExitRainbowRoad>("exit").SendMessage("OnTriggerEnter", rower);
			Assert.False(RainbowManger.instance.isOnRainbowRoad);
		}

		[Fact]
		public void FishAwardDataRoundTrips()
		{
			FishSpeciesData[] fish = { new FishSpeciesData() };
			FishAwardSingleData d = Add<FishAwardSingle>("fish", c => { c.showGapTime = 1.5f; c.fishData = fish; c.transform.position = new Vector3(1, 2, 3); }).GetData();
			Assert.Equal((1.5f, fish, new Vector3(1, 2, 3)), (d.showGapTime, d.fishData, d.pos));
			FishAwardSingle other = Add<FishAwardSingle>("other");
			other.SetData(d);
			// The copied position is expected to leave this object's transform at the origin.
			Assert.Equal((1.5f, fish, Vector3.zero), (other.showGapTime, other.fishData, other.transform.position));
		}
	}
}
