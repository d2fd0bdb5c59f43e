/*
 * Holds what is known of one NPC mod: its folder, shown name, description and, when it has a
 * level-1 variant, that variant's folder. The constructor stores each argument unchanged.
 */
namespace NPC_mod
{
    public class NPC_Mod
    {
        public string Directory;
        public string ModName;
        public string Description;
        public bool hasLevel_1_mod;
        public string Level_1_mod_Directory;

        public NPC_Mod(string Directory, string ModName, string Description, bool hasLevel_1_mod, string Level_1_mod_Directory)
        {
            this.Directory = Directory;
            this.ModName = ModName;
            this.Description = Description;
            this.hasLevel_1_mod = hasLevel_1_mod;
            this.Level_1_mod_Directory = Level_1_mod_Directory;
        }
    }
}
