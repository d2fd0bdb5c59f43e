/*
 * Tests Form1 end to end with xUnit. Each test gets a fresh temporary root holding a fake game
 * folder (an override folder and an empty chitin.key) and a MODs/NPC MODs tree, plus an emptied
 * portraits folder, with the working directory set to that root. The tests then open the game
 * folder, select grid rows, tick boxes and click buttons through small helpers, and read the
 * form's private fields to check the result. Parallel runs are disabled because the tests share
 * the working directory, the portraits folder and the open forms of the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NPC_mod.Tests
{
    // Drives Form1 as the user does: its private members are reached by reflection, and the
    // message boxes it shows are read and closed by a timer.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Used to build multi-line Level1.txt files and the expected installed-mods cell text,
        /// where each entry ends with a newline.
        /// </summary>
        static readonly string NL = Environment.NewLine;
        // Under the HOME that test.runsettings gives the test host.
        static readonly string portraits = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Baldur's Gate - Enhanced Edition", "portraits");
        /// <summary>
        /// A GUID in "N" form gives every test instance its own root, so no two tests share files.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "npc_mod_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read when the instance is built, before the constructor changes the working directory,
        /// so Dispose can put it back.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;
        readonly string game;
        /// <summary>
        /// Text of every message box, in the order shown; tests compare the whole list, so an
        /// unexpected box makes them fail.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Stays null until a test builds the form, hence the null check in Dispose.
        /// </summary>
        Form1 form;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public Form1Tests()
        {
            game = Path.Combine(root, "game");
            Directory.CreateDirectory(Path.Combine(game, "override"));
            // Its presence is what is checked: the first test that opens the root, which lacks
            // this file, gets a refusal and an empty grid.
            File.WriteAllText(Path.Combine(game, "chitin.key"), "");
            // The portraits folder is wiped and recreated empty before each test, so assertions
            // such as an empty portraits folder start from nothing; Dispose leaves it in place.
            if (Directory.Exists(portraits))
            {
                Directory.Delete(portraits, true);
            }
            Directory.CreateDirectory(portraits);
            Environment.CurrentDirectory = root;
        }

        /// <summary>
        /// The working directory is restored before the root is deleted, because it still points at
        /// that root.
        /// </summary>
        public void Dispose()
        {
            form?.Dispose();
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(root, true);
        }

        // Writes a file under MODs/NPC MODs/, making its folders.
        void Mod(string path, string content)
        {
            string file = Path.Combine(root, "MODs", "NPC MODs", path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
        }

        /// <summary>
        /// Mod runs first only to create the folders and an empty file; SaveImage then replaces
        /// that file with the image.
        /// </summary>
        void ModImage(string path, Color color)
        {
            Mod(path, "");
            SaveImage(Path.Combine(root, "MODs", "NPC MODs", path), color);
        }

        /// <summary>
        /// A 20x30 image filled with one color, so its center pixel stands for the whole image.
        /// </summary>
        static void SaveImage(string file, Color color)
        {
            using (Bitmap bitmap = new Bitmap(20, 30))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                // Only a lowercase ".bmp" ending selects BMP; any other name is saved as PNG.
                bitmap.Save(file, file.EndsWith(".bmp") ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }

        string Override(string name) => Path.Combine(game, "override", name);

        /// <summary>
        /// Reads a private instance field of the current form by name. A misspelled name makes
        /// GetField return null and this call throw, and a wrong T fails the cast.
        /// </summary>
        T Get<T>(string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Single throws when no NPC, or more than one, has that name.
        /// </summary>
        NPC Npc(string name) => Get<List<NPC>>("itsNPCs").Single(n => n.name == name);

        /// <summary>
        /// Cell 3 holds the NPC name; the tests read cell 1 as the mod-chosen flag, cell 2 as the
        /// portrait, cell 4 as the installed-mods text and cell 5 as the chosen mod name.
        /// </summary>
        DataGridViewRow Row(string name) => Get<DataGridView>("dGV_NPCs").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == name);

        void Click(string button) => Get<Button>(button).PerformClick();

        // Runs the action while a timer reads and closes every message box and confirms every
        // file or folder dialog with the file or folder already set on it.
        void Answer(Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so it still runs while the action
            // waits inside a modal dialog's message loop.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The message box is found by its type name and its text is read from a
                        // private field of that name.
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                            open.Close();
                        }
                        else if (!(open is Form1))
                        {
                            // Any other window besides Form1 is taken as a dialog and confirmed;
                            // First throws if it has no OK or Open button.
                            Controls(open).OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open").PerformClick();
                        }
                    }
                };
                // Started before the action so it is already ticking when the action blocks in a
                // dialog; leaving the using block stops it.
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Flattens the control tree depth first: each child comes before its own descendants.
        /// </summary>
        static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        // The toolbar's Open button, with the folder chosen in its dialog.
        void Open(string folder)
        {
            // The form is built and shown only on the first Open; later calls reload into the same
            // form, as the chitin.key test does.
            if (form == null)
            {
                form = new Form1();
                form.Show();
            }
            // Set before the click so that the timer's OK press hands this folder to the form.
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = folder;
            Answer(() => Get<ToolStripButton>("toolStripButton1").PerformClick());
        }

        /// <summary>
        /// Making a cell of the row current selects it as a user click would, and that is what
        /// fills the NPC panel the tests then read.
        /// </summary>
        void Select(string name) => Get<DataGridView>("dGV_NPCs").CurrentCell = Row(name).Cells[3];

        void Check(string checkBox) => Get<CheckBox>(checkBox).Checked = true;

        /// <summary>
        /// Index 0 is the "NO MODDING" button, as one test asserts; index 1 is the first mod.
        /// </summary>
        void ChooseMod(int index) => Get<List<RadioButton>>("itsModsRadioButtons")[index].Checked = true;

        /// <summary>
        /// Takes the center pixel, for example (10, 15) for a 20x30 image; it accepts object so
        /// grid cell values and picture box images can be passed directly.
        /// </summary>
        static Color Pixel(object image) => ((Bitmap)image).GetPixel(((Bitmap)image).Width / 2, ((Bitmap)image).Height / 2);

        [Fact]
        public void StartLoadsTheDesignerResourcesAndTheImageFilter()
        {
            // The form is only built, not shown, so all of this is loaded in the constructor.
            form = new Form1();

            ImageList images = Get<ImageList>("imageList_defaultPortraits");
            Assert.Equal(25, images.Images.Count);
            Assert.Equal("ajantis.gif", images.Images.Keys[0]);
            Assert.Equal("alora.jpg", images.Images.Keys[24]);
            Assert.NotNull(Get<ToolStripButton>("toolStripButton1").Image);
            OpenFileDialog dialog = Get<OpenFileDialog>("oFD_LoadExternalImage");
            string[] filter = dialog.Filter.Split('|');
            // The second-to-last part is the display text of the last filter pair; with six parts
            // there are three pairs, so FilterIndex 3, counted from 1, selects that "All Image
            // Files" entry.
            Assert.StartsWith("All Image Files (", filter[filter.Length - 2]);
            Assert.Equal(filter.Length / 2, dialog.FilterIndex);
        }

        [Fact]
        public void OpenAsksForChitinKeyThenListsEveryNPC()
        {
            ModImage("Ajantis/ajantis.png", Color.Red);
            Mod("Ajantis/notes.txt", "not an image");
            Mod("Branwen/mods/Thief_Mage/BRANWEN.cre", "TM");

            // The root has no chitin.key, so the open is refused with exactly one message and no
            // rows.
            Open(root);
            Assert.Equal(new[] { "can not detect the File 'chitin.key'" }, messages);
            Assert.Equal(0, Get<DataGridView>("dGV_NPCs").Rows.Count);

            Open(game);
            // One row per NPC folder; notes.txt is not taken as an image, and Branwen has no
            // image, so its portrait cell holds no Bitmap.
            Assert.Equal(2, Get<DataGridView>("dGV_NPCs").Rows.Count);
            Assert.Equal(Color.Red.ToArgb(), Pixel(Row("Ajantis").Cells[2].Value).ToArgb());
            Assert.Null(Row("Branwen").Cells[2].Value as Bitmap);
            // The mod folder name Thief_Mage is shown as "Thief/Mage".
            Assert.Equal("Thief/Mage", Npc("Branwen").mods.Single().ModName);
            Assert.True(Get<Button>("bt_installMOD").Enabled);
        }

        [Fact]
        public void OpenShowsWhatIsInstalledInOverride()
        {
            // Ajantis: its level-1 variant and a custom portrait.
            Mod("Ajantis/Level1.cre", "A1");
            Mod("Ajantis/Level1.txt", "AJANTIS.cre" + NL + "AJANTIS2.cre");
            Mod("Ajantis/Picture_Name.txt", "AJANTIS");
            File.WriteAllText(Override("AJANTIS.cre"), "A1");
            File.WriteAllText(Override("AJANTIS2.cre"), "A1");
            SaveImage(Path.Combine(portraits, "AJANTISL.bmp"), Color.Blue);
            // Branwen: a mod whose every .cre matches.
            Mod("Branwen/mods/Thief_Mage/BRANWEN.cre", "TM");
            Mod("Branwen/mods/Thief_Mage/BRANWEN2.cre", "TM2");
            File.WriteAllText(Override("BRANWEN.cre"), "TM");
            File.WriteAllText(Override("BRANWEN2.cre"), "TM2");
            // Coran: a mod's level-1 variant.
            Mod("Coran/mods/Fighter/CORAN.cre", "F");
            Mod("Coran/mods/Fighter/Level1/Level1.cre", "F1");
            File.WriteAllText(Override("CORAN.cre"), "F1");
            // Dynaheir: the override file matches neither its level-1 variant nor its mod.
            Mod("Dynaheir/Level1.cre", "D1");
            Mod("Dynaheir/Level1.txt", "DYNAHEIR.cre");
            Mod("Dynaheir/mods/Mage/DYNAHEIR.cre", "M");
            File.WriteAllText(Override("DYNAHEIR.cre"), "D2");

            Open(game);

            // Every override file named in Level1.txt equals Level1.cre, which gives "Level 1
            // Mod"; AJANTISL.bmp under the name in Picture_Name.txt gives "Portrait MOD".
            Assert.Equal("Level 1 Mod" + NL + "Portrait MOD" + NL, Row("Ajantis").Cells[4].Value);
            Assert.Equal(Color.Blue.ToArgb(), Pixel(Row("Ajantis").Cells[2].Value).ToArgb());
            // The installed blue portrait is loaded as the default, so it does not count as a
            // change.
            Assert.False(Npc("Ajantis").portrait.portraitHasChanged);
            Assert.Equal("Thief/Mage" + NL, Row("Branwen").Cells[4].Value);
            Assert.Equal("Fighter(Level 1)" + NL, Row("Coran").Cells[4].Value);
            // This text has no trailing newline, unlike the listed entries above.
            Assert.Equal("Unknown MODs found", Row("Dynaheir").Cells[4].Value);
        }

        [Fact]
        public void ChoosingAModFillsTheGridAndWarnsWithoutALevel1Variant()
        {
            Mod("Ajantis/Level1.cre", "A1");
            Mod("Ajantis/Level1.txt", "AJANTIS.cre");
            Mod("Branwen/mods/Cleric/BRANWEN.cre", "C");
            Mod("Branwen/mods/Thief_Mage/BRANWEN.cre", "TM");
            Mod("Branwen/mods/Thief_Mage/description.txt", "sneaky");
            Open(game);

            Select("Branwen");
            Assert.Equal("Branwen", Get<GroupBox>("gBNPC").Text);
            List<RadioButton> radios = Get<List<RadioButton>>("itsModsRadioButtons");
            Assert.Equal("NO MODDING", radios[0].Text);
            Assert.True(radios[0].Checked);
            // Branwen has no Level1 files and the box is disabled; Ajantis, which has them, gets
            // it enabled.
            Assert.False(Get<CheckBox>("cB_deleteMOD").Enabled);
            int thiefMage = radios.FindIndex(r => r.Text == "Thief/Mage");
            ChooseMod(thiefMage);
            // Choosing a mod ticks cell 1 and puts the mod's name in cell 5; its description.txt
            // fills the description box.
            Assert.Equal(true, Row("Branwen").Cells[1].Value);
            Assert.Equal("Thief/Mage", Row("Branwen").Cells[5].Value);
            Assert.Equal("sneaky", Get<TextBox>("tBDescription").Text);
            Check("cB_MeetNPCAtLowestLevel");
            // With the level-1 box ticked, a chosen mod without a Level1 folder gives this
            // warning; with no mod chosen the NPC's name is followed by "default".
            Assert.Equal("warning: Level 1 mod is not installed for Branwen : Thief/Mage", Get<TextBox>("tBDescription").Text);
            ChooseMod(0);
            Assert.Equal(false, Row("Branwen").Cells[1].Value);
            Assert.Equal("", Row("Branwen").Cells[5].Value);
            Assert.Equal("warning: Level 1 mod is not installed for Branwen : default", Get<TextBox>("tBDescription").Text);
            Get<DataGridView>("dGV_NPCs").ClearSelection();
            // With no row selected, the mods panel holds no controls.
            Assert.Empty(Get<SplitContainer>("splitContainer_Mods_deleteMods").Panel2.Controls);

            // Each NPC keeps its own choice; Ajantis has a level-1 variant, so no warning.
            Select("Ajantis");
            Assert.False(Get<CheckBox>("cB_MeetNPCAtLowestLevel").Checked);
            Assert.True(Get<CheckBox>("cB_deleteMOD").Enabled);
            Check("cB_MeetNPCAtLowestLevel");
            Assert.Equal("", Get<TextBox>("tBDescription").Text);
            Get<DataGridView>("dGV_NPCs").ClearSelection();
            Assert.False(Get<CheckBox>("cB_deleteMOD").Enabled);
            Select("Branwen");
            Assert.True(Get<CheckBox>("cB_MeetNPCAtLowestLevel").Checked);
            // Branwen's ticked box and its return to mod 0 survive moving to Ajantis and back.
            Assert.Equal(0, Npc("Branwen").selectedMod);
        }

        [Fact]
        public void PortraitButtonsMakeAnAlternativeCurrentAndRestoreTheDefault()
        {
            ModImage("Ajantis/ajantis.png", Color.Red);
            Mod("Ajantis/Picture_Name.txt", "AJANTIS");
            ModImage("Ajantis/portraits/one.png", Color.Blue);
            ModImage("Ajantis/portraits/two.png", Color.Green);
            Open(game);
            Select("Ajantis");
            NPC_Portrait portrait = Npc("Ajantis").portrait;
            PictureBox preview = Get<PictureBox>("pBNewPortraits");
            // The preview starts on the first alternative portrait from the NPC's portraits
            // folder.
            Assert.Equal(Pixel(portrait.alternativeBitmaps[0]), Pixel(preview.Image));

            Click("btNextPicture");
            Assert.Equal(Pixel(portrait.alternativeBitmaps[1]), Pixel(preview.Image));
            Click("btAddNewPortrait");
            Assert.True(portrait.portraitHasChanged);
            Assert.Equal(Pixel(portrait.alternativeBitmaps[1]), Pixel(portrait.currentBitmap));
            Assert.Equal(Pixel(portrait.alternativeBitmaps[1]), Pixel(Row("Ajantis").Cells[2].Value));
            Click("btNextPicture");
            // Next from the last alternative wraps round to the first.
            Assert.Equal(Pixel(portrait.alternativeBitmaps[0]), Pixel(preview.Image));
            Click("btPreviousPicture");
            Assert.Equal(Pixel(portrait.alternativeBitmaps[1]), Pixel(preview.Image));

            // Reset brings back the default, which here is the NPC folder's own red image, and
            // clears the changed flag.
            Click("btResetImage");
            Assert.False(portrait.portraitHasChanged);
            Assert.Equal(Color.Red.ToArgb(), Pixel(portrait.currentBitmap).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), Pixel(Row("Ajantis").Cells[2].Value).ToArgb());
        }

        [Fact]
        public void LoadExternalImageStretchesItOrReportsABrokenFile()
        {
            Mod("Ajantis/Picture_Name.txt", "AJANTIS");
            Open(game);
            Select("Ajantis");
            NPC_Portrait portrait = Npc("Ajantis").portrait;
            OpenFileDialog dialog = Get<OpenFileDialog>("oFD_LoadExternalImage");

            dialog.FileName = Path.Combine(root, "broken.png");
            File.WriteAllText(dialog.FileName, "not an image");
            Answer(() => Click("btLoadExternalPortrait"));
            // A file that can't be read as an image gives one message and leaves the portrait
            // unchanged.
            Assert.Equal(new[] { "unable to load image" }, messages);
            Assert.False(portrait.portraitHasChanged);

            dialog.FileName = Path.Combine(root, "external.png");
            SaveImage(dialog.FileName, Color.Green);
            Answer(() => Click("btLoadExternalPortrait"));
            // Still only the earlier message, so the good file loads without one.
            Assert.Single(messages);
            Assert.True(portrait.portraitHasChanged);
            // The 20x30 image is stretched to 210x330, the same size as the large installed
            // portrait.
            Assert.Equal(new Size(210, 330), portrait.currentBitmap.Size);
            Assert.Equal(Color.Green.ToArgb(), Pixel(Row("Ajantis").Cells[2].Value).ToArgb());
        }

        [Fact]
        public void InstallCopiesTheChosenFilesAndDeletesOnlyInsideOverride()
        {
            // Branwen: a normal mod.
            Mod("Branwen/mods/Thief_Mage/BRANWEN.cre", "TM");
            Mod("Branwen/mods/Thief_Mage/BRANWEN2.cre", "TM2");
            // Coran: its own level-1 variant; one entry would leave override.
            Mod("Coran/Level1.cre", "C1");
            Mod("Coran/Level1.txt", "CORAN.cre" + NL + "../outside.cre");
            // Dynaheir: a mod's level-1 variant.
            Mod("Dynaheir/Level1.cre", "D1");
            Mod("Dynaheir/Level1.txt", "DYNAHEIR.cre");
            Mod("Dynaheir/mods/Mage/DYNAHEIR.cre", "M");
            Mod("Dynaheir/mods/Mage/Level1/Level1.cre", "M1");
            // Edwin: delete, with an entry naming a file outside override.
            Mod("Edwin/Level1.cre", "E1");
            Mod("Edwin/Level1.txt", "EDWIN.cre" + NL + "../chitin.key");
            File.WriteAllText(Override("EDWIN.cre"), "E1");
            Open(game);

            Select("Branwen");
            // Index 1 is Branwen's only mod, Thief_Mage.
            ChooseMod(1);
            Select("Coran");
            Check("cB_MeetNPCAtLowestLevel");
            Select("Dynaheir");
            ChooseMod(1);
            Check("cB_MeetNPCAtLowestLevel");
            Select("Edwin");
            Check("cB_deleteMOD");
            // A single install handles all four NPCs and shows one message.
            Answer(() => Click("bt_installMOD"));

            Assert.Equal(new[] { "the selected MODs have been successfully installed" }, messages);
            Assert.Equal("TM", File.ReadAllText(Override("BRANWEN.cre")));
            Assert.Equal("TM2", File.ReadAllText(Override("BRANWEN2.cre")));
            Assert.Equal("C1", File.ReadAllText(Override("CORAN.cre")));
            // The "../outside.cre" entry must not put a file one level up in the game folder.
            Assert.False(File.Exists(Path.Combine(game, "outside.cre")));
            // The mod's level-1 variant is written under the name listed in Dynaheir's Level1.txt.
            Assert.Equal("M1", File.ReadAllText(Override("DYNAHEIR.cre")));
            Assert.False(File.Exists(Override("EDWIN.cre")));
            // Deleting Edwin's entries removes EDWIN.cre but not chitin.key, which "../chitin.key"
            // names.
            Assert.True(File.Exists(Path.Combine(game, "chitin.key")));

            // A game folder that can't be written, with no override folder yet.
            Directory.Delete(Path.Combine(game, "override"), true);
            // chattr +i makes the game folder immutable, so the deleted override folder can't be
            // created again; this needs the right to set that attribute, and the finally block
            // clears it so Dispose can delete the tree.
            Process.Start("chattr", "+i \"" + game + "\"").WaitForExit();
            try
            {
                Answer(() => Click("bt_installMOD"));
            }
            finally
            {
                Process.Start("chattr", "-i \"" + game + "\"").WaitForExit();
            }
            // The no-write-access message is the last one shown.
            Assert.Equal("No write access in override directory, please try to start the application with admin rights or try to install the mods manually", messages.Last());
        }

        [Fact]
        public void InstallWritesAChangedPortraitInThreeSizesAndClearsIt()
        {
            Mod("Ajantis/Picture_Name.txt", "AJANTIS");
            ModImage("Ajantis/portraits/one.png", Color.Blue);
            Mod("Branwen/Picture_Name.txt", "../BRANWEN");
            ModImage("Branwen/portraits/one.png", Color.Blue);
            Open(game);
            Select("Ajantis");
            // Each click makes the first alternative portrait current, marking both portraits as
            // changed.
            Click("btAddNewPortrait");
            Select("Branwen");
            Click("btAddNewPortrait");

            Answer(() => Click("bt_installMOD"));
            Assert.Equal(new[] { "the selected MODs have been successfully installed" }, messages);
            // Each tuple is a file suffix with its width and height, for example "M" gives
            // AJANTISM.bmp at 169x266.
            foreach (var size in new[] { ("L", 210, 330), ("M", 169, 266), ("S", 54, 85) })
            {
                using (Bitmap written = new Bitmap(Path.Combine(portraits, "AJANTIS" + size.Item1 + ".bmp")))
                {
                    Assert.Equal(new Size(size.Item2, size.Item3), written.Size);
                    Assert.Equal(PixelFormat.Format24bppRgb, written.PixelFormat);
                    Assert.Equal(Color.Blue.ToArgb(), Pixel(written).ToArgb());
                }
            }
            // Branwen's name "../BRANWEN" would write one level above the portraits folder, and no
            // file appears there.
            Assert.False(File.Exists(Path.Combine(portraits, "..", "BRANWENL.bmp")));

            Select("Ajantis");
            Check("cB_clearCustomPortrait");
            Answer(() => Click("bt_installMOD"));
            // Ticking the clear box and installing again removes Ajantis's three files, leaving
            // the folder empty.
            Assert.Empty(Directory.GetFiles(portraits));
        }
    }
}
