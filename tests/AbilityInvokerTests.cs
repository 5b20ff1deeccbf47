/*
 * Tests the ability invoker through the shared LeagueEngine statics, so the constructor first
 * clears the units and the current selection, then defines ability m, creates caster a at (1, 2)
 * and target b at (7, 8) under one fresh player, and selects the caster.
 */
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using League;
using Xunit;
using static League.LeagueEngine;

public class AbilityInvokerTests
{
	IAbilityInvoker invoker = new AbilityInvoker ();
	Unit caster, target;

	public AbilityInvokerTests ()
	{
		Units.Clear ();
		Player.CurrentPlayer.Selected.Clear ();
		Ability.Define ("m", "b", "c");
		caster = UnitType.CreateUnit ("a", new Vector2 (1, 2), new Player ());
		target = UnitType.CreateUnit ("b", new Vector2 (7, 8), caster.Owner);
		Player.CurrentPlayer.Selected.Add (caster);
	}

	static string World ()
	{
		// Renders each unit as uid, X and Y, with a star when the current player owns it, so the
		// caster shows as a12.
		return string.Join (" ", Units.ConvertAll (u => u.Type.Uid + u.Position.X + u.Position.Y + (u.Owner == Player.CurrentPlayer ? "*" : "")));
	}

	[Fact]
	public void MakeAtClick ()
	{
		invoker.InvokeAbility ("amke", "m", caster);
		Assert.False (OnClick (new Point { Y = 488 }, default, null));
		Assert.Equal (ActionState.TargetLocation, actionstate);
		Assert.True (OnClick (new Point { Y = 487 }, new Vector3 { X = 3, Y = 4 }, null));
		Assert.Equal ("a12 b78 b34*", World ());
		Assert.Equal (ActionState.None, actionstate);
	}

	[Fact]
	public void MergeBySelecting ()
	{
		invoker.InvokeAbility ("apar", "m", caster);
		int shown = 0;
		// Each tick closes the first open form and counts it, and the two refused selections below
		// are expected to show one form each.
		new Timer { Enabled = true }.Tick += delegate {
			Application.OpenForms[0].Close ();
			shown ++;
		};
		Assert.False (OnSelect (caster, null));
		target.Owner = Player.CurrentPlayer;
		Assert.False (OnSelect (target, null));
		target.Owner = caster.Owner;
		Assert.Equal (2, shown);
		Assert.Equal (ActionState.TargetUnit, actionstate);
		Assert.True (OnSelect (target, null));
		Assert.Equal ("c78", World ());
		Assert.Equal (Units, Player.CurrentPlayer.Selected);
	}

	[Fact]
	public void MergeBySmartClick ()
	{
		Assert.False (invoker.CallSmart ("apar", "m", caster, caster, default, default));
		Assert.True (invoker.CallSmart ("apar", "m", caster, target, default, default));
		Assert.Equal ("c78", World ());
		Assert.Equal (Units, Player.CurrentPlayer.Selected);
	}

	[Fact]
	public void ChaosTurnsCasterIntoAFilledType ()
	{
		Ability.Define ("c", null, "", "b", "c");
		invoker.InvokeAbility ("acha", "c", caster);
		// Either type from the data may be chosen, so both results are accepted, but the assertion
		// allows neither the null nor the empty entry.
		Assert.Contains (World (), new[] { "b78 b12", "b78 c12" });
		Assert.Equal (new[] { Units[1] }, Player.CurrentPlayer.Selected);
	}
}
