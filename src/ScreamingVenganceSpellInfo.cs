/*
 * Describes the Screaming Vengance spell through SpellInfo overrides: channelled, automatic target
 * type, CanCastAgainst.NA, no cast time, no mana cost, a 2-second cooldown and a 30000 ms
 * duration. CreateSpell wraps an owner and a value into a private ScreamingVenganceSpell. That
 * spell stores the value and starts the inherited _lastProc at zero. When previewed, it draws its
 * ground cover, if it has one, before the base preview.
 */
namespace GARTAREN.Roguelike {
	using System;
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class ScreamingVenganceSpellInfo : SpellInfo {
        #region Constants

        private const string DESCRIPTION = "ሆ䒆\u0605ም벂\u2008ă⤑ሌͅሆԼ\u0008茒Հ(舑Ԅ(舒Ҁ(㰒\u0604蔑ಸРሁ\uEC84⤑萑࠸\u2006ā萑स̠ᄁᄩ㢄Јᄆ境\u2006ంሎݵ̠ฌ甒Ќᄆ撃吤漀最最氀攀\u2000挀愀洀攀爀愀\u2000稀漀漀洀㠀Zooms the camera in and out.\u0604萑\u05F8\0茒Ѩሆ梃ࠅሀ梃䬲漀戀漀氀搀\u2000倀爀椀攀猀琀\u2000䠀攀愀氀琀栀\u2000刀愀椀渀\u3000Heals monsters in range.\u0004瀀Ձ\0茒Ѱሆ炃ࠅሀ炃\u0604蔒೬̠ᄁᴩ蔒ቜ岅\u0604蔒\u0CF0Engulf䅜\u2000瀀椀氀氀愀爀\u2000昀椀爀攀\u2000昀爀漀洀\u2000琀栀攀\u2000猀欀礀\u2000攀渀最甀氀昀猀\u2000礀漀甀爀\u2000攀渀攀洀礀⸀Ԁ\0茒Ҁሆ肃ࠅሀ肃䄘猀琀爀漀椀搀\u2000䈀攀氀琀脀匰栀漀漀琀\u2000愀渀\u2000愀猀琀爀漀椀搀\u2000戀攀氀琀\u2000椀渀\u2000昀爀漀渀琀\u2000漀昀\u2000礀漀甀\u2000昀漀爀\u2000昀椀瘀攀\u2000琀椀氀攀猀Ⰰ\u2000琀栀爀攀攀\u2000琀椀氀攀猀\u2000眀椀搀攀⸀\u2000䄀氀氀\u2000攀渀攀洀椀攀猀\u2000椀渀\u2000琀栀攀\u2000瀀愀琀栀\u2000漀昀\u2000琀栀攀\u2000戀攀愀洀\u2000琀愀欀攀\u2000㌀\u3000\u2000搀愀洀愀最攀\u2000愀渀搀\u2000愀爀攀\u2000欀渀漀挀欀攀搀\u2000戀愀挀欀\u2000㌀\u2000琀椀氀攀猀⸀Ԁ\0茒҈ሆ袃ࠅሀ袃\u0604蔒脰匼栀漀漀琀\u2000愀渀\u2000愀猀琀爀漀椀搀\u2000戀攀氀琀\u2000椀渀\u2000昀爀漀渀琀\u2000漀昀\u2000礀漀甀\u2000昀漀爀\u2000㔀\u2000琀椀氀攀猀Ⰰ\u2000㌀\u2000琀椀氀攀猀\u2000眀椀搀攀⸀\u2000䄀氀氀\u2000攀渀攀洀椀攀猀\u2000椀渀\u2000琀栀攀\u2000愀猀琀爀漀椀搀\u2000戀攀氀琀\u2000琀愀欀攀\u2000\u3100\u3000\u2000搀愀洀愀最攀\u2000琀眀椀挀攀\u2000瀀攀爀\u2000猀攀挀漀渀搀\u2000愀渀搀\u2000愀爀攀\u2000欀渀漀挀欀攀搀\u2000戀愀挀欀\u2000㌀\u2000琀椀氀攀猀⸀Ԁ\0茒Ґሆ邃ࠅሀ邃\u0604蔒ᘴCone of Ice\uEC80Shoot a freezing beam in front of you for five tiles, 3 tile wide. All enemies in the path of the beam take 30 damage.\u0005ሀ颃\u0604茒֘\u0008茒肘司栀漀漀琀\u2000愀\u2000挀漀渀攀\u2000漀昀\u2000椀挀攀\u2000椀渀\u2000昀爀漀渀琀\u2000漀昀\u2000礀漀甀\u2000昀漀爀\u2000㔀\u2000琀椀氀攀猀Ⰰ\u2000㌀\u2000琀椀氀攀猀\u2000眀椀搀攀⸀\u2000䄀氀氀\u2000攀渀攀洀椀攀猀\u2000椀渀\u2000琀栀攀\u2000挀漀渀攀\u2000漀昀\u2000椀挀攀\u2000琀愀欀攀\u2000\u3100\u3000\u2000搀愀洀愀最攀\u2000琀眀椀挀攀\u2000愀\u2000猀攀挀漀渀搀⸀Ԁ\0茒Ҡሆꂃࠅሀꂃ䤒挀攀\u2000匀琀漀爀洀脀䊎漀洀戀愀爀搀\u2000琀栀攀\u2000琀愀爀最攀琀\u2000愀爀攀愀\u2000眀椀琀栀\u2000椀挀攀\u2000猀栀愀爀搀猀⸀\u2000䔀渀攀洀椀攀猀\u2000眀椀琀栀椀渀\u2000琀栀攀\u2000琀愀爀最攀琀\u2000愀爀攀愀\u2000琀愀欀攀\u2000\u3100\u3000\u2000搀愀洀愀最攀\u2000攀瘀攀爀礀\u2000猀攀挀漀渀搀\u2000昀漀爀\u2000琀栀攀\u2000搀甀爀愀琀椀漀渀\u2000漀昀\u2000琀栀攀\u2000猀瀀攀氀氀⸀\u2000䄀昀昀攀挀琀攀搀\u2000攀渀攀洀椀攀猀✀\u2000愀爀攀\u2000挀栀椀氀氀攀搀Ⰰ\u2000猀氀漀眀椀渀最\u2000琀栀攀椀爀\u2000洀漀瘀攀洀攀渀琀\u2000昀漀爀\u2000㠀\u2000猀攀挀漀渀搀猀⸀Ԁ\0茒Ҩሆꢃ\u0604茒֬\u0008茒Ҩሆ\uE085\u0603᠒貁Bombard the target area with ice shards. Enemies within the target area take 10 damage every second for the duration of the spell. Affected enemies are chilled, slowing their movement for 8 seconds.\u0005ሀ낃\u0604茒Ұሆ뒃ࠅሀ낃䴚攀琀攀漀爀\u2000匀栀漀眀攀爀脀䋢漀洀戀愀爀搀\u2000琀栀攀\u2000琀愀爀最攀琀\u2000愀爀攀愀\u2000眀椀琀栀\u2000洀攀琀攀漀爀猀⸀\u2000䔀渀攀洀椀攀猀\u2000眀椀琀栀椀渀\u2000琀栀攀\u2000琀愀爀最攀琀\u2000愀爀攀愀\u2000琀愀欀攀\u2000\u3100\u3000\u2000搀愀洀愀最攀\u2000攀瘀攀爀礀\u2000猀攀挀漀渀搀\u2000昀漀爀\u2000琀栀攀\u2000搀甀爀愀琀椀漀渀\u2000漀昀\u2000琀栀攀\u2000猀瀀攀氀氀⸀\u2000䄀昀昀攀挀琀攀搀\u2000攀渀攀洀椀攀猀✀\u2000椀渀挀甀爀\u2000栀攀愀琀\u2000攀砀栀愀甀猀琀椀漀渀Ⰰ\u2000椀渀挀爀攀愀猀椀渀最\u2000琀栀攀椀爀\u2000挀愀猀琀\u2000琀椀洀攀\u2000愀渀搀\u2000猀氀漀眀椀渀最\u2000琀栀攀椀爀\u2000愀琀琀愀挀欀\u2000猀瀀攀攀搀\u2000昀漀爀\u2000㠀\u2000猀攀挀漀渀搀猀⸀Ԁ\0茒Ҹሆ뢃\u0604茒ּ\u0008茒θሆ脜䋠漀洀戀愀爀搀\u2000琀栀攀\u2000琀愀爀最攀琀\u2000愀爀攀愀\u2000眀椀琀栀\u2000洀攀琀攀漀爀猀⸀\u2000䔀渀攀洀椀攀猀\u2000眀椀琀栀椀渀\u2000琀栀攀\u2000琀愀爀最攀琀\u2000愀爀攀愀\u2000琀愀欀攀\u2000\u3100\u3000\u2000搀愀洀愀最攀\u2000攀瘀攀爀礀\u2000猀攀挀漀渀搀\u2000昀漀爀\u2000琀栀攀\u2000搀甀爀愀琀椀漀渀\u2000漀昀\u2000琀栀攀\u2000猀瀀攀氀氀⸀\u2000䄀昀昀攀挀琀攀搀\u2000攀渀攀洀椀攀猀\u2000椀渀挀甀爀\u2000栀攀愀琀\u2000攀砀栀愀甀猀琀椀漀渀Ⰰ\u2000椀渀挀爀攀愀猀椀渀最\u2000琀栀攀椀爀\u2000挀愀猀琀\u2000琀椀洀攀\u2000愀渀搀\u2000猀氀漀眀椀渀最\u2000琀栀攀椀爀\u2000愀琀琀愀挀欀\u2000猀瀀攀攀搀\u2000昀漀爀\u2000㠀\u2000猀攀挀漀渀搀猀⸀Ԁ\0茒Ӏሆ삃\u0604茒ׄ\u0008茒ⓀFocus Avatar Three䴸漀瘀攀猀\u2000昀漀挀甀猀\u2000琀漀\u2000愀瘀愀琀愀爀\u2000琀栀爀攀攀⸀Ԁ\0茒ӈሆ좃ࠅሀ좃\u0604萒Մ 萒ᑄؠሁሤ\uD880耒ዘ䒄⤑ም碁⠅ሀ䒄‒ą␒耒ዘ\uD880萒ᵈ脒⩸Previous avatar focus䵆漀瘀攀猀\u2000昀漀挀甀猀\u2000琀漀\u2000琀栀攀\u2000瀀爀攀瘀椀漀甀猀\u2000愀瘀愀琀愀爀⸀Ԁ\0茒Әሆ\uD883ࠅሀ\uD883䴨漀瘀椀渀最吀漀䴀漀瘀椀渀最吀漀吀椀氀攀㐀Move to the MovingTo tile.\u0005ሀ\uE083\u0604茒נ\u0008茒⋠Mana Regeneration䴤愀渀愀\u2000刀攀最攀渀攀爀愀琀椀漀渀⸀Ԁ\0茒Өሆ\uE883ࠅሀ\uE883\u0604茑ᓰFlash Heal䈖愀猀椀挀\u2000栀攀愀氀⸀Ԁ\0茒Ӵሆ\uF483ࠅሀ\uF483\u0004ሀԑ\0蔒֘\0蔒֜\0萒Ԁ\0萒Ԅ\0蔒Ք\0蔒Ҵ\u0008ᄒࠅሀ颅ࠅሀ鲅ࠅሀ\u0084ࠅሀ҄ࠅሀ咅ࠅሀ뒅\u0604萒Ѐ 紒\u0603紒⠄ሀѽሆ҄؊ሕ薀ࠂ萒؈Ġᄁᲄ\u0604萒ԘĠሁ٥Ƞሁ\u0C65\u0605ምᢄ\u2006Ă夒Ќᄆᲄ\u2009ᔀഒሁ⢄؈ሕč萒Ԩ 耑ӑᄆ톀\u2006ā萒Шሆ⢄\u2003ഀ\u2004āऍȠሁ岅蔒ੜĠᔁഒሁ⢄\u2006ഁ耑ۑĠሂ⢄⠉ᔀഒሁ⢄⠅ᄀ톀⠅ሀ⢄⠃ഀ\tĄࠈࠐࠐ\u000Bࠆࠈࠈࠐࠐ\u0004ࠁ؈Ġሁ\uEC84\u0605ምᲁ\u0604蘒ੜᐆ蘒ɠȀ\0؈ሕč耒Ӕሆ\uE480\u2006ā蘒՜ᴆ耒ϔᄆ՝ĠሁܑȠሁᄠऩȠᄁᴩ脒౸Ƞᄁᔩ耒ƀ⤑\u2007Ă⤑␒\u2006ᄁᄩةȠሁȠ\u2008Ăᴂ脒\u0A78Ƞȁሕ肀ȁ\u2006ĂሂᘤTranslation吰爀愀渀猀氀愀琀椀漀渀猀\u2000琀栀攀\u2000琀愀爀最攀琀⸀Ԁ\0萒ьሆ䲄\u0605ም傄ࠅሀ䲄䈤漀猀猀㈀\u2000䘀椀爀攀\u2000䠀攀砀愀最漀渀Ԁ\0萒єሆ咄\u0604萒\u0558\u0008萒єሆ\uE885䰒椀昀攀\u2000匀眀愀瀀堀Instantly swap health with the other player.\u0005ሀ岄\u0604萒՜\u0008萒ќ@\0\nࠃ蔒ቜ岅ईȀለ\uD880耒\u0BD8̀ሁ岅ᴈ舒ࢸᔆഒሁ뢂\u000CĄ蔒\u085Cᴂ舒સȀም킁蔒\u085C\u000Bᴃ脒ዐ岅Ȉ\u000Bᴃ蔒ቜ岅Ȉ\u000CĄ蔒ᵜ蔒\u085CംԀሁ岅ም岅ȈਈȀሁ岅ም岅\u000Cᴂ蔒ቜ岅萑സ̀ሁ岅ም岅萑ਸȀም岅蔒\u085C\u000Bă蔒ᵜ蔒\u085C\u000Cᴂ耒ዤ";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        /// <summary>
        /// CooldownInSeconds returns this as it is, with no division by 1000, so 2 means 2 seconds.
        /// </summary>
        private const float COOLDOWN = 2;
        /// <summary>
        /// 30000 ms, that is a 30-second duration, returned by DurationInMilliseconds.
        /// </summary>
        private const float DURATION = 30000;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        /// <summary>
        /// Read by IsChanneled, which marks the spell as channelled for any code that checks it.
        /// </summary>
        private const bool ISCHANNELED = true;

        #endregion

        #region Static

        private static MonsterFightState _instance;

        #endregion

        #region Spell Info

        public override string FriendlyName {
            get {
                return "Screaming Vengance";
            }
        }

        public override string Description {
            get {
                return "Adds aggro to all opponents in radius.";
            }
        }

        public override string BuffDescription {
            get {
                return BUFFDESCRIPTION;
            }
        }

        public override SpellTargetType TargetType {
            get {
                return SPELLTARGETTYPE;
            }
        }

        public override float CastTimeInMilliseconds {
            get {
                return CASTTIME;
            }
        }

        public override float CooldownInSeconds {
            get {
                return COOLDOWN;
            }
        }

        public override float ManaCost {
            get {
                return MANACOST;
            }
        }

        public override CanCastAgainst CanCastAgainst {
            get {
                return CANCASTAGAINST;
            }
        }

        public override float DurationInMilliseconds {
            get {
                return DURATION;
            }
        }

        public override bool IsChanneled {
            get {
                return ISCHANNELED;
            }
        }

        #endregion

        /// <summary>
        /// Each call builds a new ScreamingVenganceSpell for this info object and the given owner,
        /// and passes value through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value) {
            return new ScreamingVenganceSpell(owner, this, value);
        }

        private sealed class ScreamingVenganceSpell : Spell {
            #region Fields

            private readonly float _value;
            /// <summary>
            /// DrawViewPreview draws this only when it is not null.
            /// </summary>
            private GroundCover _groundCover;

            #endregion

            public ScreamingVenganceSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo) {
                // _lastProc is inherited from Spell and starts at TimeSpan.Zero for each new spell
                // instance.
                _lastProc = TimeSpan.Zero;
                _value = value;
            }

            /// <summary>
            /// The ground cover is drawn before the base preview. With no ground cover, only the
            /// base preview is drawn.
            /// </summary>
            public override void DrawViewPreview() {
                if (_groundCover != null) {
                    _groundCover.DrawView();
                }
                base.DrawViewPreview();
                return;
            }
        }
    }
}
