/*
 * Holds the static state that an ability invoker shares: the global unit list, a random source,
 * the current action state and the click and select callback slots, plus players with a selection
 * list, units, and an ability data registry keyed by id.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace League
{
	public interface IAbilityInvoker
	{
		void InvokeAbility (string _code_, string _aid_, Unit _caster_);
		bool CallSmart (string _code_, string _aid_, Unit _caster_, Unit _target_, Point screen, Vector3 world);
	}

	public enum ActionState { None, TargetLocation, TargetUnit }

	public static class LeagueEngine
	{
		public static List<Unit> Units = new List<Unit> ();
		public static Random Random = new Random ();
		public static ActionState actionstate;
		public static Func<Point, Vector3, object, bool> OnClick;
		public static Func<Unit, object, bool> OnSelect;
	}

	public class Player
	{
		public static Player CurrentPlayer = new Player ();
		public List<Unit> Selected = new List<Unit> ();
	}

	public class Unit
	{
		public UnitType Type;
		public Vector2 Position;
		public Player Owner;
	}

	public class UnitType
	{
		public string Uid;

		public static Unit CreateUnit (string uid, Vector2 position, Player owner)
		{
			// Each unit gets a new UnitType object, so units with the same uid never share one.
			Unit unit = new Unit { Type = new UnitType { Uid = uid }, Position = position, Owner = owner };
			LeagueEngine.Units.Add (unit);
			return unit;
		}

		public static Unit CreateUnit (string uid, Vector3 world, Player owner)
		{
			return CreateUnit (uid, new Vector2 (world.X, world.Y), owner);
		}
	}

	public class Ability
	{
		static Dictionary<string, Ability> abilities = new Dictionary<string, Ability> ();
		public string[] Data;

		/// <summary>
		/// A later Define with the same id replaces the earlier data, and a lone null argument
		/// makes Data itself null rather than an array holding null.
		/// </summary>
		public static void Define (string aid, params string[] data)
		{
			abilities[aid] = new Ability { Data = data };
		}

		public static Ability GetAbility (string aid)
		{
			return abilities[aid];
		}
	}
}
