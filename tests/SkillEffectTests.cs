/*
 * Plays a skill through its four phases and checks what its steps do to the camera, lighting,
 * positions and HP. The constructor builds the skill inactive, with a SkillManager and a
 * SkillReceiver on one object and a StepManager child for each phase. It also makes a dealer with
 * attack 10 and a monster with 100 HP on the MonsterCollider layer. Add parents a component and
 * names steps by their object. Damage adds a trigger hitter. Play wakes the object and lets one
 * frame pass before starting. receiver.calls logs each step's phase start and end.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SkillEffectTests {
	GameObject root;
	SkillManager skill;
	SkillReceiver receiver;
	CharaControl dealer, monster;

	public SkillEffectTests()
	{
		Host.Reset();
		root = new GameObject("Skill");
		root.SetActive(false);					//built as the prefab holds it, then woken
		skill = root.AddComponent<SkillManager>();
		receiver = root.AddComponent<SkillReceiver>();
		skill.go = Add<StepManager>(skill, "Go");
		skill.shot = Add<StepManager>(skill, "Shot");
		skill.hit = Add<StepManager>(skill, "Hit");
		skill.end = Add<StepManager>(skill, "End");
		skill.inactiveImmediate = true;
		dealer = new GameObject("Dealer").AddComponent<CharaControl>();
		dealer.STA_Atk = 10;
		monster = new GameObject("Monster").AddComponent<CharaControl>();
		monster.HP = 100;
		monster.gameObject.AddComponent<BoxCollider>();
		// The layer is what separates the monster from the default-layer CharaControl in the chop
		// test.
		monster.gameObject.layer = LayerMask.NameToLayer("MonsterCollider");
	}

	static T Add<T>(Component parent, string id) where T : Component
	{
		T c = new GameObject(id).AddComponent<T>();
		c.transform.parent = parent.transform;
		// Only steps get a stepID, which shows in the receiver's log, e.g. "GoStart 01".
		if(c is Step)
			(c as Step).stepID = id;
		return c;
	}

	// A damage step with one trigger hitter around the monster.
	T Damage<T>(StepManager phase, string id) where T : StepCrossPunishDamage
	{
		T step = Add<T>(phase, id);
		step.dealer = dealer.gameObject;
		step.hitter = new CrossPunishDamageTriggerHitter[]{Add<CrossPunishDamageTriggerHitter>(step, "Hitter")};
		// A trigger collider with a rigidbody lets the hitter register overlaps with the monster's
		// box collider.
		step.hitter[0].gameObject.AddComponent<BoxCollider>().isTrigger = true;
		step.hitter[0].gameObject.AddComponent<Rigidbody>();
		return step;
	}

	void Play()
	{
		root.SetActive(true);
		Host.Frame();						//SkillManager.Start finds the receiver
		skill.Play();
	}

	[Fact]
	public void SkillPlaysItsPhasesInOrder()
	{
		GameObject cam = new GameObject("Camera"), fx = new GameObject("Fx");
		cam.AddComponent<Camera>().tag = "MainCamera";
		RenderSettings.ambientLight = Color.white;
		Add<StepCameraShake>(skill.go, "01");
		StepConstraintObject pin = Add<StepConstraintObject>(skill.go, "02"), unpin = Add<StepConstraintObject>(skill.end, "06");
		pin.moveObject = unpin.moveObject = fx.transform;
		pin.targetObject = monster.transform;
		unpin.value = false;
		Add<StepDarkerAmbient>(skill.shot, "03").darker = true;
		Damage<StepCrossPunishDamage>(skill.hit, "04");
		StepApplyDamage apply = Add<StepApplyDamage>(skill.end, "05");
		apply.SetDealer(dealer.gameObject);
		apply.SetTarget(monster.gameObject);
		// The fx starts away from the origin, so pinning it to the monster at the origin shows as
		// a change.
		fx.transform.position = new Vector3(5, 0, 0);
		Play();
		Host.RunSeconds(0.2f);
		Assert.NotEqual(Vector3.zero, cam.transform.localPosition);
		Assert.True(RenderSettings.ambientLight.r < 0.9f);
		Assert.Equal(Vector3.zero, fx.transform.position);
		// Each hit takes 10, the dealer's attack: 90 after the first burst and 80 a second later.
		Assert.Equal(90, monster.HP);
		Host.RunSeconds(1);
		Assert.Equal(80, monster.HP);
		Host.RunSeconds(1);
		Assert.Equal(60, monster.HP);			//third burst, then the end phase's hit
		// Within a phase, steps start and end in the order they were added, so the end phase lists
		// 06, which was added first, before 05.
		Assert.Equal(new string[]{"GoStart 01", "GoStart 02", "GoEnd 01", "GoEnd 02", "ShotStart 03", "ShotEnd 03",
			"HitStart 04", "HitEnd 04", "EndStart 06", "EndStart 05", "EndEnd 06", "EndEnd 05"}, receiver.calls);
		Assert.False(skill.go.gameObject.activeSelf);
		// The monster moves after the unpin, and fx stays where it was; the ambient light has
		// returned to white.
		monster.transform.position = new Vector3(2, 0, 0);
		Host.RunSeconds(5);
		Assert.Equal(Vector3.zero, fx.transform.position);
		Assert.Equal(Color.white, RenderSettings.ambientLight);
	}

	[Fact]
	public void StepChangeRepeatsItsPhaseUpToTheLimit()
	{
		StepChange change = Add<StepChange>(skill.go, "07");
		change.skillManager = skill;
		change.stepManagerType = StepChange.StepMType.Go;
		// With a limit of 3, step 07 starts three times before the shot phase runs, and
		// currentType ends at 2.
		change.selfChangeLimit = 3;
		Add<Step>(skill.shot, "08");
		Play();
		Host.Frame(10);
		Assert.Equal(new string[]{"GoStart 07", "GoStart 07", "GoStart 07", "ShotStart 08", "ShotEnd 08"}, receiver.calls);
		Assert.Equal(2, skill.currentType);
	}

	[Fact]
	public void StoppedStepNeverReports()
	{
		StepCatcher catcher = Add<StepCatcher>(skill.go, "09");
		Play();
		Host.Frame(3);
		// Catch during the go phase ends step 09 and sets currentType to 1. After Stop, a second
		// Catch logs nothing and currentType stays 0.
		catcher.Catch(root);
		Host.Frame();
		Assert.Equal(1, skill.currentType);
		skill.Play();
		skill.Stop();
		catcher.Catch(root);
		Host.Frame(3);
		Assert.Equal(0, skill.currentType);
		Assert.Equal(new string[]{"GoStart 09", "GoEnd 09", "GoStart 09"}, receiver.calls);
	}

	[Fact]
	public void ChopHitsEachMonsterOncePerWindow()
	{
		Damage<StepCrossChopDamage>(skill.go, "10");
		// A CharaControl on the default layer inside the trigger takes no damage, and the monster
		// loses only 10 in the second.
		CharaControl other = Add<CharaControl>(dealer, "NotAMonster");		//default layer
		other.HP = 100;
		other.gameObject.AddComponent<BoxCollider>();
		Play();
		Host.RunSeconds(1);
		Assert.Equal(90, monster.HP);
		Assert.Equal(100, other.HP);
	}
}
