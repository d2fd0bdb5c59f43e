using System.Collections.Generic;
using System.Drawing;

namespace NPC_mod
{
    public class NPC
    {
        public string name;
        public NPC_Portrait portrait;
        public List<NPC_Mod> mods = new List<NPC_Mod>();
        // The NPC's own folder, which holds Level1.cre and Level1.txt.
        public string level1_path;
        public bool hasLevel_1_mod;
        public string installedMods;
        public bool clearCustomPortrait;
        public bool meetNPCAtLevel1;
        public bool deleteMod;
        // 0 means no mod, i means mods[i - 1].
        public int selectedMod;

        public NPC(string name, string installedMods, Bitmap defaultImage)
        {
            this.name = name;
            this.installedMods = installedMods;
            portrait = new NPC_Portrait(defaultImage);
        }
    }
}
