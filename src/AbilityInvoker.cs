/*
 * Carries out abilities chosen by code, reading the ability's Data entries as unit type ids. One
 * code swaps the caster for a new unit at once. The others set LeagueEngine's action state and
 * install a callback that finishes the ability on a later click or selection, then clears that
 * state. CallSmart does the merge directly for a target it is given.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System.Windows.Forms;

namespace League
{
	public class AbilityInvoker : IAbilityInvoker
	{
		public void InvokeAbility (string _code_, string _aid_, Unit _caster_)
		{
			Ability _ability_ = Ability.GetAbility (_aid_);
			switch (_code_) {
			case "acha":
				List<string> types = new List<string> ();
				for (int i = 0; i < 4; i ++) {
					// Only the first four Data slots are read, and null or empty ones are skipped.
					// At least one must remain, because the random index below reads this list.
					if (_ability_.Data[i] != null && _ability_.Data[i] != "") types.Add (_ability_.Data[i]);
				}
				Vector2 location = _caster_.Position;
				Player player = _caster_.Owner;
				LeagueEngine.Units.Remove (_caster_);
				Player.CurrentPlayer.Selected.Remove (_caster_);
				Player.CurrentPlayer.Selected.Add (UnitType.CreateUnit (types[LeagueEngine.Random.Next (0, types.Count)], location, player));
				break;
			case "amke":
				LeagueEngine.actionstate = ActionState.TargetLocation;
				LeagueEngine.OnClick = delegate(Point screen, Vector3 world, object tag)
				{
					// A click with screen Y above 487 returns false and leaves targeting active,
					// so the player can click again.
					if (screen.Y > 487) return false;
					UnitType.CreateUnit (_ability_.Data[0], world, Player.CurrentPlayer);
					LeagueEngine.actionstate = ActionState.None;
					return true;
				};
				break;
			case "apar":
				LeagueEngine.actionstate = ActionState.TargetUnit;
				LeagueEngine.OnSelect = delegate(Unit unit, object tag)
				{
					// A target of the wrong type or owner shows a message, and returning false
					// keeps selection active.
					if (unit.Type.Uid != _ability_.Data[0] || unit.Owner != _caster_.Owner)
					{
						MessageBox.Show ("Must target a " + _ability_.Data[0] + " belonging to you!");
						return false;
					}
					Vector2 position = unit.Position;
					Player owner = unit.Owner;
					
					LeagueEngine.Units.Remove (unit);
					LeagueEngine.Units.Remove (_caster_);
					Player.CurrentPlayer.Selected.Clear ();
					Player.CurrentPlayer.Selected.Add (UnitType.CreateUnit (_ability_.Data[1], position, owner));
					LeagueEngine.actionstate = ActionState.None;
					return true;
				};
				break;
			}
		}

		public bool CallSmart (string _code_, string _aid_, Unit _caster_, Unit _target_, Point screen, Vector3 world)
		{
			Ability _ability_ = Ability.GetAbility (_aid_);
			switch (_code_) {
			case "apar":
				if (_target_ != null && _target_.Type.Uid == _ability_.Data[0] && _target_.Owner == _caster_.Owner)
				{
				Vector2 position = _target_.Position;
				Player owner = _target_.Owner;
				LeagueEngine.Units.Remove (_target_);
				LeagueEngine.Units.Remove (_caster_);
				Player.CurrentPlayer.Selected.Clear ();
				Player.CurrentPlayer.Selected.Add (UnitType.CreateUnit (_ability_.Data[1], position, owner));
					return true;
				}
				break;
			}
			// False means this code has no smart action or the target didn't qualify.
			return false;
		}
	}
}
