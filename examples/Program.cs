/*
 * Runs a scripted session against the League engine: it defines three abilities, creates one unit
 * for the current player, invokes abilities and fires the engine callbacks, then prints every unit
 * after each step.
 */
using System;
using Microsoft.Xna.Framework;
using League;

class Program
{
	static void Main ()
	{
		IAbilityInvoker invoker = new AbilityInvoker ();
		Player me = Player.CurrentPlayer;
		Ability.Define ("chaos", "orc", "", "troll", null);
		Ability.Define ("make", "wisp");
		Ability.Define ("merge", "wisp", "rider");
		Unit peon = UnitType.CreateUnit ("peon", new Vector2 (1, 1), me);
		invoker.InvokeAbility ("amke", "make", peon);
		LeagueEngine.OnClick (default, new Vector3 { X = 2, Y = 3 }, null);
		Print ("amke");
		invoker.InvokeAbility ("acha", "chaos", peon);
		Print ("acha");
		// Reads the first selected unit, so the earlier steps must have left at least one unit in
		// Selected.
		invoker.InvokeAbility ("apar", "merge", me.Selected[0]);
		LeagueEngine.OnSelect (LeagueEngine.Units[0], null);
		Print ("apar");
		invoker.CallSmart ("apar", "merge", me.Selected[0], UnitType.CreateUnit ("wisp", new Vector2 (5, 5), me), default, default);
		Print ("smart");
	}

	static void Print (string code)
	{
		Console.WriteLine (code + ": " + string.Join (", ", LeagueEngine.Units.ConvertAll (u => u.Type.Uid + " " + u.Position.X + " " + u.Position.Y)));
	}
}
