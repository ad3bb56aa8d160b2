/*
 * Plays each fighter's scene through a Host, sends it text commands with Line and checks the
 * reply, the Animator's "State" integer and the chakra and health components. The attack test runs
 * every row twice, facing left and then right. Each pass first proves that chakra equal to the
 * cost is refused, then restores full chakra and checks the spend, the spawned moves and the
 * return to idle. The contact test sends touch and trigger lines for each tag and compares the
 * health drop with the amount parsed from the row. Health is read as a difference, so one Host can
 * take every contact in turn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FighterTests : Game
{
	/// <summary>
	/// Each attack, facing left and then right: with chakra of exactly its cost it does nothing;
	/// then it takes the cost, plays its State, puts its moves ("name x y; ...") at their offsets
	/// from the fighter at (0, 0) and returns to idle 0.3 s later.
	/// </summary>
	[Theory]
	[InlineData("akashi", "Quickattack", 0.2f, 2, "wallleft -3 0.5", 3, "wallright 3 0.5")]
	[InlineData("akashi", "Stoneattack", 0.4f, 2, "cloneleft -4 1", 3, "cloneright 4 1")]
	[InlineData("captainyamato", "woodattack", 0f, 2, "shortwoodleft -2 0", 3, "shortwoodright 2 0")]
	[InlineData("captainyamato", "longwoodattack", 0f, 2, "slimywoodleft -4.5 0", 3, "slimywoodright 4.5 0")]
	[InlineData("captainyamato", "caveattack", 0f, 2, "woodcave -4 0", 3, "woodcave 4 0")]
	[InlineData("chocho", "Ballattack", 0.2f, 2, "ball 0 0", 3, "ball 0 0")]
	[InlineData("chocho", "Rockattack", 0.3f, 2, "rockleft -2 0", 3, "rockright 2 0")]
	[InlineData("deidera", "Boomattack", 0.3f, 2, "boomleft -3 5", 3, "boomright 3 5")]
	[InlineData("deidera", "Birdsattack", 0.3f, 2, "birdieleft -2 0", 3, "birdieright 2 0")]
	[InlineData("edoitachi", "Birdattack", 0.2f, 2, "birdleft -2 1", 3, "birdright 2 1")]
	[InlineData("edoitachi", "Susano1attack", 0.3f, 2, "susano1left -4 0", 3, "susano1right 4 0")]
	[InlineData("edoitachi", "Susano2attack", 0.4f, 2, "susano2left -4 1; beadleft -1 1.4", 3, "susano2right 4 1; beadright 1 1.4")]
	[InlineData("edoitachi", "Susano3attack", 0.4f, 2, "susano3left -4 2", 3, "susano3right 4 2")]
	[InlineData("hinata", "Ballattack", 0.2f, 2, "rotationball 0 0; palmcircle 0 -1.4", 3, "rotationball 0 0; palmcircle 0 -1.4")]
	[InlineData("hinata", "Palmattack", 0.3f, 2, "airpalmleft -1 0; palmcircle 0 -1.4", 3, "airpalmright 1 0; palmcircle 0 -1.4")]
	[InlineData("inojin", "Lionattack", 0.3f, 2, "lionleft -3 -0.4", 3, "lionright 3 -0.4")]
	[InlineData("inojin", "Birdattack", 0.5f, 2, "birdleft -3 1", 3, "birdright 3 1")]
	[InlineData("inojin", "Frogattack", 0.2f, 2, "frogleft -3 -0.4", 3, "frogright 3 -0.4")]
	[InlineData("itachi", "Sharinganattack", 0.3f, 2, "sharinganleft -2 0", 3, "sharinganright 2 0")]
	[InlineData("itachi", "BlackFlameattack", 0.2f, 2, "amaterseuleft -2 -1", 3, "amaterseuright 2 -1")]
	[InlineData("itachi", "Birdattack", 0.2f, 2, "birdleft -2 1", 3, "birdright 2 1")]
	[InlineData("itachi", "Fireattack", 0.3f, 2, "fireleft -4 0.3", 3, "fireright 4 0.3")]
	[InlineData("iwebe", "Hillattack", 0.2f, 2, "hill -3 0", 3, "hill 3 0")]
	[InlineData("iwebe", "Spillattack", 0.3f, 2, "sleft -5 0", 3, "sright 5 0")]
	[InlineData("iwebe", "Wallattack", 0.2f, 2, "wallleft -4 1", 3, "wallright 4 1")]
	[InlineData("kabuto", "Snakeattack", 0.3f, 2, "snakeleft -4 0", 3, "snakeright 4 0")]
	[InlineData("kabuto", "Dragonattack", 0.3f, 2, "dragonleft -2 1", 3, "dragonright 2 1")]
	[InlineData("kabuto", "Caveattack", 0.2f, 2, "caveleft -3 0", 3, "caveright 3 0")]
	[InlineData("kagura", "attack", 0f, 3, "strikebox -2 0", 2, "strikebox 2 0")]
	[InlineData("kaguya", "Handattack", 0.2f, 2, "handleft -3 0", 3, "handright 3 0")]
	[InlineData("kaguya", "Bombattack", 0.4f, 2, "bombleft -4 1", 3, "bombright 4 1")]
	[InlineData("kaguya", "Son", 0.3f, 2, "sonleft -2 0.3", 3, "sonright 2 0.3")]
	[InlineData("kaguya", "Rodattack", 0.3f, 2, "rodleft -3 0; smallspaceleft -3 0", 3, "rodright 3 0; smallspaceright 3 0")]
	[InlineData("kaguya", "Lavaattack", 0.4f, 2, "lavaleft -6 0; bigspaceleft -4 1", 3, "lavaright 6 0; bigspaceright 4 1")]
	[InlineData("kisame", "Poolattack", 0.2f, 2, "poolleft -2 -0.5", 3, "poolright 2 -0.5")]
	[InlineData("kisame", "Sharkattack", 0.3f, 2, "sharkleft -2 0", 3, "sharkright 2 0")]
	[InlineData("madarauchiha", "firstsusano", 0.2f, 5, "firstsusanoleft -5 2.3", 5, "firstsusanoright 5 2.3")]
	[InlineData("madarauchiha", "secondsusano", 0.3f, 5, "secondsusanoleft -5 2.3", 5, "secondsusanoright 5 2.3")]
	[InlineData("madarauchiha", "finalsusano", 0.3f, 5, "finalsusanoleft -5 2.3", 5, "finalsusanoright 5 2.3")]
	[InlineData("madarauchiha", "summonwood", 0.1f, 5, "woodyleft -2 0", 5, "woodyright 2 0")]
	[InlineData("mifunesamuri", "attack", 0f, 3, "strikebox -2 0", 2, "strikebox 2 0")]
	[InlineData("minato", "Frogattack", 0.4f, 2, "frogleft -5 0", 3, "frogright 5 0")]
	[InlineData("minato", "Cloneattack", 0.2f, 2, "cloneleft -2 0", 3, "cloneright 2 0")]
	[InlineData("minato", "Rasenganattack", 0.3f, 2, "ballleft -2 1", 3, "ballright 2 1")]
	[InlineData("minato", "Reaperattack", 0.3f, 2, "reaper 0 3", 3, "reaper 0 3")]
	[InlineData("mitsuki", "Boyattack", 0.2f, 2, "boyleft -2 0", 3, "boyright 2 0")]
	[InlineData("mitsuki", "Lighteningattack", 0.3f, 2, "boltleft -2 0", 3, "boltright 2 0")]
	[InlineData("narutohokage", "kuramaattack", 0.2f, 3, "kyubbileft -1 0", 2, "kyubbiright 1 0")]
	[InlineData("narutohokage", "cloneattack", 0.3f, 3, "cloneleft -4 0", 2, "cloneright 4 0")]
	[InlineData("rinnegansasuke", "Fireattack", 0.2f, 2, "fireballleft -4 0.3", 3, "fireballright 4 0.3")]
	[InlineData("rinnegansasuke", "Rockattack", 0.3f, 2, "fallingrock -3 5", 3, "fallingrock 3 5")]
	[InlineData("rinnegansasuke", "Blackfireattack", 0.3f, 2, "blackburn -3 1", 3, "blackburn 3 1")]
	[InlineData("rinnegansasuke", "Susanoattack", 0.4f, 2, "susanoleft -5 0.5; leftarrow -6 0", 3, "susanoright 5 0.5; rightarrow 6 0")]
	[InlineData("sagehashirama", "Gedoattack", 0.1f, 2, "gedostuteleft -2 0", 3, "gedostuteright 2 0")]
	[InlineData("sagehashirama", "Woodmanattack", 0.2f, 2, "woodmanstuteleft -5 1", 3, "woodmanstuteright 5 1")]
	[InlineData("sagehashirama", "Wooddragonattack", 0.3f, 2, "wooddragonleft -5 0.5", 3, "wooddragonright 5 0.5")]
	[InlineData("sagehashirama", "Forestattack", 0.4f, 2, "deepforest 0 3", 3, "deepforest 0 3")]
	[InlineData("sai", "Ratattack", 0.2f, 2, "ratleft -3 -0.8", 3, "ratright 3 -0.8")]
	[InlineData("sai", "Snakeattack", 0.2f, 2, "snakeleft -3 -0.8", 3, "snakeright 3 -0.8")]
	[InlineData("sai", "Lionattack", 0.2f, 2, "lionleft -3 -0.4", 3, "lionright 3 -0.4")]
	[InlineData("sai", "Birdattack", 0.2f, 2, "birdleft -3 1", 3, "birdright 3 1")]
	[InlineData("shishu", "Fireattack", 0.2f, 2, "fireballleft -4 0.3", 3, "fireballright 4 0.3")]
	[InlineData("shishu", "Sharinganattack", 0.2f, 2, "sharingan 0 0", 3, "sharingan 0 0")]
	[InlineData("shishu", "Susanoattack", 0.4f, 2, "susanoattackleft -5 0.5; lefttoma -5 0.5", 3, "susanoattackright 5 0.5; righttoma 5 0.5")]
	[InlineData("shishu", "Susanodefense", 0.3f, 2, "susanostandleft -4 0.5", 3, "susanostandright 4 0.5")]
	[InlineData("snakeshinobi", "Wallattack", 0.2f, 2, "wallleft -4 1", 3, "wallright 4 1")]
	[InlineData("snakeshinobi", "Cloneattack", 0.3f, 2, "cloneleft -5 -0.5", 3, "cloneright 5 -0.5")]
	[InlineData("snakeshinobi", "Swordattack", 0.3f, 2, "sword -3 0", 3, "sword 3 0")]
	[InlineData("stl", "Fireattack", 0.2f, 2, "fireballleft -4 0.3", 3, "fireballright 4 0.3")]
	[InlineData("stl", "Rockattack", 0.3f, 2, "fallingrock -3 5", 3, "fallingrock 3 5")]
	[InlineData("stl", "Susanoattack", 0.3f, 2, "susanoleft -5 2.5", 3, "susanoright 5 2.5")]
	[InlineData("tenten", "Bombattack", 0.2f, 2, "bombleft -2 0", 3, "bombright 2 0")]
	[InlineData("tenten", "Weaponattack", 0.2f, 2, "a -2 1; b -2 2; c -2 -1; d -2 -2", 3, "e 2 1; f 2 -1; g 2 2; h 2 -2")]
	[InlineData("uzumakiboruto", "ransenganattack", 0.2f, 1, "ransenganleft -1 0", 0, "ransenganright 1 0")]
	[InlineData("uzumakiboruto", "cloneattack", 0.1f, 1, "cloneyleft -2 -0.3", 0, "cloneyright 2 -0.3")]
	public void AttackSpendsChakraPlaysItsStateAndPutsItsMoves(string fighter, string attack, float cost, int leftState, string leftMoves, int rightState, string rightMoves)
	{
		// Each pass builds its own Host for the fighter, so the left run and the right run each
		// start from a freshly loaded scene rather than from the chakra and State of the other
		// pass.
		foreach (var left in new[] { true, false }) {
			var host = new Host(fighter);
			var anim = Find<Animator>();
			var kee = Find<chakra>();
			// Facing left is set by a command before any attack; madarauchiha's scene takes
			// "attackingleft" where the others take "idleleft". The right pass sends nothing and
			// relies on the scene's starting facing.
			if (left) host.Line(fighter == "madarauchiha" ? "attackingleft" : "idleleft");
			// The wait lets the facing command settle, so the following assertion sees the resting
			// State rather than one still in transition.
			host.Line("wait 0.3");
			// Idle State is 1 when facing left and 0 when facing right; the checks after an attack
			// compare against this same value.
			var idle = left ? 1 : 0;
			Assert.Equal(idle, anim.GetInteger("State"));
			// Rows with cost 0 skip the refusal check, because there is no amount of chakra those
			// attacks could be short of.
			if (cost > 0) {
				// Chakra equal to the cost must not be enough, so the attack needs strictly more
				// than it. With Quickattack at 0.2, mana 0.2 spawns nothing, stays 0.2, and State
				// stays idle.
				kee.playerMana = cost;
				Assert.Empty(Appeared(host.Line(attack)));
				Assert.Equal(cost, kee.playerMana);
				Assert.Equal(idle, anim.GetInteger("State"));
				// Refilling to 1 gives the real attack enough chakra and makes the expected
				// remainder on the spend check simply 1 - cost.
				kee.playerMana = 1;
			}
			// Turns the row's "name x y; name x y" text into the report's form. For example,
			// "susano2left -4 1; beadleft -1 1.4" becomes "susano2left(Clone) (-4, 1)" and
			// "beadleft(Clone) (-1, 1.4)". The offsets are compared as text, so they must be
			// written in the row exactly as the report prints them.
			var moves = (left ? leftMoves : rightMoves).Split("; ").Select(m => m.Split(' ')).Select(m => m[0] + "(Clone) (" + m[1] + ", " + m[2] + ")");
			// Assert.Equal on the two sequences compares them in order, so the moves must appear
			// in the row's order and no extra object may appear.
			Assert.Equal(moves, Appeared(host.Line(attack)));
			// Comparing to 3 decimal places absorbs float rounding: a cost of 0.3 leaves 0.7. Rows
			// with cost 0 expect the full 1 to remain.
			Assert.Equal(1 - cost, kee.playerMana, 3);
			// The attack State comes from the row and is not tied to facing. Most attacks use 2
			// left and 3 right, kagura and mifunesamuri use 3 left and 2 right, madarauchiha uses
			// 5 for both sides, and uzumakiboruto uses 1 and 0.
			Assert.Equal(left ? leftState : rightState, anim.GetInteger("State"));
			// Another 0.3 s must bring the Animator back to the idle value that was recorded for
			// this facing.
			host.Line("wait 0.3");
			Assert.Equal(idle, anim.GetInteger("State"));
		}
	}

	/// <summary>Each enemy tag's touch takes the health the fighter lists ("tag amount ..."); others take none.</summary>
	[Theory]
	[InlineData("akashi", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("captainyamato", "", "")]
	[InlineData("chocho", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("deidera", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("edoitachi", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("hinata", "badspider 0.04 sandninja 0.08", "")]
	[InlineData("inojin", "enemyblackflames 0.05 badspider 0.02", "")]
	[InlineData("itachi", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("iwebe", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("kabuto", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("kagura", "enemyblackflames 0.05 sandninja 0.02", "")]
	[InlineData("kaguya", "enemyblackflames 0.05 badspider 0.02", "")]
	[InlineData("kisame", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("madarauchiha", "badspider 0.04 enemyblackflames 0.08", "")]
	[InlineData("mifunesamuri", "enemyblackflames 0.05 sandninja 0.02", "")]
	[InlineData("minato", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("mitsuki", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("narutohokage", "enemyblackflames 0.05 sandninja 0.02 badspider 0.02", "")]
	[InlineData("rinnegansasuke", "enemyblackflames 0.05 sandninja 0.02", "")]
	[InlineData("sagehashirama", "badspider 0.04 sandninja 0.08", "badspider 0.04 sandninja 0.08")]
	[InlineData("sai", "enemyblackflames 0.05 badspider 0.02", "")]
	[InlineData("shishu", "enemyblackflames 0.05 sandninja 0.02", "")]
	[InlineData("snakeshinobi", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("stl", "badspider 0.04 sandninja 0.08 enemyblackflames 0.05", "")]
	[InlineData("tenten", "enemyblackflames 0.05 sandninja 0.02", "")]
	[InlineData("uzumakiboruto", "enemyblackflames 0.05 sandninja 0.02", "")]
	public void EnemyContactsTakeTheListedHealth(string fighter, string touches, string triggers)
	{
		// A single Host serves every contact, so health drops add up across lines, and each check
		// measures only the change caused by its own contact.
		var host = new Host(fighter);
		var wee = Find<health>();
		// Touch and trigger contacts are read from separate lists. Only sagehashirama lists any
		// trigger damage; every other fighter expects triggers to cost nothing.
		foreach (var (kind, listed) in new[] { ("touch", touches), ("trigger", triggers) })
			foreach (var tag in new[] { "badspider", "sandninja", "enemyblackflames", "Untagged" }) {
				// An empty list splits into one empty word, so IndexOf finds no tag in it and the
				// expected damage is 0.
				var words = listed.Split(' ');
				var at = System.Array.IndexOf(words, tag);
				// The amount is the word after the tag, parsed with the invariant culture so
				// "0.04" reads correctly under any locale. For akashi and sandninja, the tag is at
				// index 2 and words[3] is "0.08". "Untagged" is never listed, so it always expects
				// 0.
				var damage = at < 0 ? 0 : float.Parse(words[at + 1], System.Globalization.CultureInfo.InvariantCulture);
				// Health is read just before the contact so that earlier drops do not count toward
				// this one.
				var before = wee.playerHealth;
				// The command reads, for example, "touch fighter badspider"; it names the contact
				// kind, the object touched, and the other side's tag.
				host.Line(kind + " fighter " + tag);
				// Tolerance of 3 decimal places covers float subtraction; a tag with no listed
				// damage must leave health unchanged.
				Assert.Equal(damage, before - wee.playerHealth, 3);
			}
	}
}
