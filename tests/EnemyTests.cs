/*
 * Tests the enemies of the itachi battle through Host commands. They check how each walker,
 * runner, flame, lightning line and mover moves, what a contact with each tag does to the coins
 * and health, and when spawners and the caster put out copies. Next steps time until a spawner's
 * copy shows, so the tests follow the delays that Scenes sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Game
{
	/// <summary>
	/// Touching a sand ninja with one of these tags removes it and pays one coin, so sums rises by
	/// one per tag in this order.
	/// </summary>
	static readonly string[] ninjaTags = {
		"susano", "boruto", "kyubbi", "narutoclone", "madara", "sasuke", "gedo", "sai", "shishu", "hinata", "itachi",
		"minato", "chocho", "mitsuki", "stl", "inojin" };
	/// <summary>
	/// Only these tags pay on a trigger contact; itachi is in ninjaTags but pays nothing as a
	/// trigger.
	/// </summary>
	static readonly string[] triggerTags = { "hinata", "chocho", "mitsuki", "stl", "inojin" };
	static readonly string[] runnerTags = { "boruto", "sasuke", "sai", "shishu", "itachi", "minato", "chocho", "mitsuki", "stl", "inojin" };

	/// <summary>Waits for the next copy of that name that a spawner sends and gives it.</summary>
	static GameObject Next(Host host, string name)
	{
		// Steps 0.1 s at a time and stops at any change in the count. It then takes the last
		// match, the newest copy, since Engine.objects keeps objects in the order they appeared.
		var count = Count(name);
		while (Count(name) == count) host.Line("wait 0.1");
		return Engine.objects.Last(obj => obj.name == name);
	}

	[Theory]
	[InlineData("sandguyleft", -1.5f)]
	[InlineData("sandguyright", 1.5f)]
	public void SandNinjasWalkAndBurstPayingForAttacks(string script, float speed)
	{
		var host = new Host("itachi");
		var money = Find<altmoney>();
		var ninja = Next(host, script + "(Clone)");
		var x = ninja.transform.position.x;
		host.Line("wait 1");
		// In 1 s of 60 frames the walker moves by its signed speed: -1.5 for the left walker, +1.5
		// for the right.
		Assert.Equal(x + speed, ninja.transform.position.x, 1);
		var report = host.Line("touch " + ninja.name + " Player");
		// A Player touch removes the ninja, leaves one burst copy and pays nothing.
		Assert.Equal(new[] { ninja.name }, Removed(report));
		Assert.Contains("boom(Clone)", Appeared(report).Single());
		Assert.Equal(0, money.sums);
		foreach (var tag in ninjaTags) {
			ninja = Next(host, script + "(Clone)");
			host.Line("touch " + ninja.name + " " + tag);
			Assert.DoesNotContain(ninja, Engine.objects);
			Assert.Equal(System.Array.IndexOf(ninjaTags, tag) + 1, money.sums);
		}
	}

	[Theory]
	[InlineData("sandguyleft")]
	[InlineData("sandguyright")]
	public void TriggerTagsPayOnce(string script)
	{
		var host = new Host("itachi");
		var money = Find<altmoney>();
		var ninja = Next(host, script + "(Clone)");
		host.Line("trigger " + ninja.name + " itachi");
		Assert.Contains(ninja, Engine.objects);
		Assert.Equal(0, money.sums);
		foreach (var tag in triggerTags) {
			host.Line("trigger " + ninja.name + " " + tag);
			Assert.DoesNotContain(ninja, Engine.objects);
			Assert.Equal(System.Array.IndexOf(triggerTags, tag) + 1, money.sums);
			ninja = Next(host, script + "(Clone)");
		}
	}

	[Fact]
	public void RunnerHurtsThePlayerOrPaysForAnAttack()
	{
		var host = new Host("itachi");
		var money = Find<altmoney>();
		var runner = Next(host, "runright(Clone)");
		var x = runner.transform.position.x;
		host.Line("wait 1");
		Assert.Equal(x + 2, runner.transform.position.x, 1);
		// touch picks the first live runner by name. Each runner is removed before Next waits for
		// the one after it, so only one is ever live.
		var report = host.Line("touch runright(Clone) Player");
		Assert.Equal(new[] { "runright(Clone)" }, Removed(report));
		Assert.Contains("boom(Clone)", Appeared(report).Single());
		// The runner costs 0.2 health, while no paying tag costs any health.
		Assert.Equal(0.8f, Find<health>().playerHealth, 3);
		Assert.Equal(0, money.sums);
		foreach (var tag in runnerTags) {
			runner = Next(host, "runright(Clone)");
			host.Line("touch runright(Clone) " + tag);
			Assert.DoesNotContain(runner, Engine.objects);
			Assert.Equal(System.Array.IndexOf(runnerTags, tag) + 1, money.sums);
		}
		Assert.Equal(0.8f, Find<health>().playerHealth, 3);
	}

	[Fact]
	public void BlackFlameMovesLeftAndGoesOnlyAtAFighter()
	{
		var host = new Host("itachi");
		var flame = Next(host, "blackfire(Clone)");
		var x = flame.transform.position.x;
		host.Line("wait 1");
		Assert.Equal(x - 3, flame.transform.position.x, 1);
		// A sandninja touch leaves the flame. Each other tag gets a fresh scene, since the caster
		// puts out only one flame.
		host.Line("touch blackfire(Clone) sandninja");
		Assert.Contains(flame, Engine.objects);
		foreach (var tag in new[] { "Player", "boruto", "susano", "madara", "sasuke", "sai", "shishu", "itachi", "minato", "chocho", "mitsuki", "stl", "inojin" }) {
			host = new Host("itachi");
			Next(host, "blackfire(Clone)");
			Assert.Equal(new[] { "blackfire(Clone)" }, Removed(host.Line("touch blackfire(Clone) " + tag)));
		}
	}

	[Fact]
	public void LightningLineMovesRightAndHurtsAtEachTouch()
	{
		var host = new Host("itachi");
		var line = Host.Find("lighteningline");
		var x = line.transform.position.x;
		host.Line("wait 1");
		Assert.Equal(x + 2, line.transform.position.x, 1);
		host.Line("touch lighteningline Player");
		host.Line("touch lighteningline Player");
		// Each Player touch costs 0.2 (1, then 0.8, then 0.6), and the line stays in the scene.
		Assert.Equal(0.6f, Find<health>().playerHealth, 3);
		Assert.Contains(line, Engine.objects);
	}

	[Theory]
	[InlineData("leftmovement", -1, 0)]
	[InlineData("moveleft", -1, 0)]
	[InlineData("moveright", 1, 0)]
	[InlineData("meteorfalling", 0, -1)]
	public void MoversMoveAtTheirSpeed(string script, float dx, float dy)
	{
		var host = new Host("itachi");
		var mover = Host.Find(script).transform;
		var (x, y) = (mover.position.x, mover.position.y);
		host.Line("wait 2");
		// 2 s at speed 1 moves 2 units along the mover's direction; the meteor only falls.
		Assert.Equal(x + 2 * dx, mover.position.x, 2);
		Assert.Equal(y + 2 * dy, mover.position.y, 2);
	}

	[Fact]
	public void SpawnerSendsACopyAtItsOffsetEveryDelay()
	{
		var host = new Host("itachi");
		// The clock starts at 1/60 s, so the first left walker appears between 2.92 s and 3.12 s.
		// At 5.82 s there is still one, and at 6.02 s the second arrives, 3 s later.
		host.Line("wait 2.9");
		Assert.Equal(0, Count("sandguyleft(Clone)"));
		host.Line("wait 0.2");
		var ninja = Host.Find("sandguyleft(Clone)");
		Assert.Equal(1, Count("sandguyleft(Clone)"));
		// Near 10 (9 plus the offset 1), less the short distance it has walked since.
		Assert.InRange(ninja.transform.position.x, 9.6f, 10f);
		Assert.Equal(0, ninja.transform.position.y);
		Assert.Equal("sandninja", ninja.tag);
		host.Line("wait 2.7");
		Assert.Equal(1, Count("sandguyleft(Clone)"));
		host.Line("wait 0.2");
		Assert.Equal(2, Count("sandguyleft(Clone)"));
	}

	[Fact]
	public void CasterPutsItsAbilityOnceASecondAfterItAppears()
	{
		var host = new Host("itachi");
		// None by 0.92 s; by 1.07 s the flame is near x = 7 and has moved a little left.
		host.Line("wait 0.9");
		Assert.Equal(0, Count("blackfire(Clone)"));
		host.Line("wait 0.15");
		var flame = Host.Find("blackfire(Clone)");
		Assert.InRange(flame.transform.position.x, 6.6f, 7f);
		Assert.Equal("enemyblackflames", flame.tag);
		host.Line("wait 3");
		Assert.Equal(1, Count("blackfire(Clone)"));
	}

	[Fact]
	public void BurstIsRemovedOnceItsTimeHasPassed()
	{
		var host = new Host("itachi");
		Next(host, "sandguyleft(Clone)");
		host.Line("touch sandguyleft(Clone) Player");
		var boom = Host.Find("boom(Clone)");
		// The burst is still there after 0.45 s and gone 0.1 s later, its timegiven of 0.5 having
		// passed.
		host.Line("wait 0.45");
		Assert.Contains(boom, Engine.objects);
		Assert.Equal(new[] { "boom(Clone)" }, Removed(host.Line("wait 0.1")));
	}

	[Fact]
	public void UnreadableLinesChangeNothing()
	{
		var host = new Host("itachi");
		var time = Time.time;
		// Each malformed line returns before any frame runs, so the clock and the chakra stay
		// unchanged; Fireattack with an extra word is refused, not run.
		Assert.Equal("unknown command: jump", host.Line("jump"));
		Assert.Equal("unknown command: Fireattack now", host.Line("Fireattack now"));
		Assert.Equal("no such object: nobody", host.Line("touch nobody Player"));
		Assert.Equal("touch takes an object and a tag", host.Line("touch fighter"));
		Assert.Equal("wait takes a number of seconds", host.Line("wait soon"));
		Assert.Equal(time, Time.time);
		Assert.Equal(1f, Find<chakra>().playerMana);
	}
}
