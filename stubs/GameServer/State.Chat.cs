// Stand-in for the game server (world and edge): what a room's units have besides a place: hp and the skills they
// cast (Data/Skills.xml), what they touch, and the field's own units (the repaired ones of Data/Units.xml).
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using network;

namespace GameServerStandIn
{
    internal sealed partial class PlayerState
    {
        public long TouchedUnitID;       // the unit my unit touches (UnitTouched), or 0
        public string MapObject;         // the map object my unit stands at (MapObjectTouched), or null
        public long RepairUnitID;        // the unit my unit repairs (a cast at it), or 0
        public Timer RepairTimer;        // ends that cast
    }

    internal sealed partial class RoomState
    {
        public const int MaxHP = 100;
        public readonly List<TUnit> Units = new List<TUnit>();   // the field's own units (not the players')

        /// <summary>A new unit's hp and skills: those of Data/Skills.xml that a unit casts (UNIT_SKILL).</summary>
        public static TUnit Arm(TUnit u)
        {
            u.hp = u.maxHP = MaxHP;
            u.equipSkills.AddRange(GameFiles.Load("Skills").Elements().Where(e => (string)e.Element("TargetType") == "UNIT_SKILL")
                .Select(e => new TSkill { dataID = (long)e.Attribute("ID"), count = 1 }));
            return u;
        }

        public TUnit FindUnit(long id) => OnField.Select(m => m.Unit).FirstOrDefault(u => u.id == id);
    }
}
