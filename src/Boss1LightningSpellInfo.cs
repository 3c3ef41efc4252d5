/*
 * Describes a boss spell that targets automatically, costs no mana, has no cooldown, takes 5000 ms
 * to cast and then channels for 10 000 ms. CreateSpell wraps the owner and input value in the
 * private Boss1LightningSpell. While it casts, that spell drives the caster's animation: the
 * spell-start animation is set once, then the spell-end animation is set once near the end of the
 * cast, and each step has its own flag. It can be cast during the global cooldown and does not
 * start one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed class Boss1LightningSpellInfo : SpellInfo
	{
		#region Fields

		private const string FRIENDLYNAME = "";
		private const string DESCRIPTION = "Damage";
		private const string BUFFDESCRIPTION = "";
		private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
		private const float COOLDOWN = 0.0f;
		/// <summary>
		/// 10 * 1000 ms, which is 10 seconds, returned by DurationInMilliseconds.
		/// </summary>
		private const float DURATION = 10 * 1000.0f;
		private const float MANACOST = 0.0f;
		private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
		private const bool ISCHANNELED = true;
		#endregion

		#region Properties

		public override string FriendlyName
		{
			get { return "Boss1 Lightning"; }
		}

		public override string Description
		{
			get { return DESCRIPTION; }
		}

		public override string BuffDescription
		{
			get { return BUFFDESCRIPTION; }
		}

		public override SpellTargetType TargetType
		{
			get { return SPELLTARGETTYPE; }
		}

		public override float CastTimeInMilliseconds
		{
			// With the 350 ms threshold in OnUpdate_IsCasting, the end animation starts about 4650
			// ms into this 5000 ms cast.
			get { return 5000.0f; }
		}

		public override float CooldownInSeconds
		{
			get { return COOLDOWN; }
		}

		public override float ManaCost
		{
			get { return MANACOST; }
		}

		public override CanCastAgainst CanCastAgainst
		{
			get { return CANCASTAGAINST; }
		}

        public override float DurationInMilliseconds
        {
            get { return DURATION; }
        }

		public override bool IsChanneled
		{
			get { return true; }
		}

        public override bool CanCastWhileGCD
        {
            get { return true; }
        }

        public override bool DoesTriggerGCD
        {
            get { return false; }
        }
        #endregion

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new Boss1LightningSpell(owner, this, value);
        }

        private sealed class Boss1LightningSpell : Spell
        {
			#region Fields

			private float _value;
			private GroundCover _groundCover;
			private bool _queuedCasting;
			private bool _queuedCasted;
			private float _damage;

			#endregion

			#region Constructors

			public Boss1LightningSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
				: base(owner, logicalSpellInfo)
			{
				_lastProc = TimeSpan.Zero;
				_damage = 10;
				_value = value;
			}

			#endregion
			#region Virtual Methods

			protected override void OnUpdate_IsCasting()
			{
				#region Update Casting Animation
				if (!_queuedCasting)
				{
					_queuedCasting = true;
					SetCasterAnimation(Sentient.ANIMATION_SPELLSTART);
				}
				// Fires once TimeLeftUntilCastIsCompleteInMilliseconds is 350 or less. The flag
				// stops the end animation from being set again on later updates.
				if (!_queuedCasted &&
					TimeLeftUntilCastIsCompleteInMilliseconds <= 350)
				{
					_queuedCasted = true;
					SetCasterAnimation(Sentient.ANIMATION_SPELLEND);
					QueueCasterAnimation(10);
				}
				#endregion

				// The base casting update runs after the animation steps on every call.
				base.OnUpdate_IsCasting();
			}

			public override void DrawViewPreview()
			{
				// Draws the ground cover only when one has been set; with null nothing extra is
				// drawn before the base preview.
				if (_groundCover != null)
				{
					_groundCover.DrawView();
				}

				base.DrawViewPreview();
			}
			#endregion
		}
	}
}
