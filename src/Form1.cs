/*
 * Main window of a tool that scans a local mod folder for per-NPC creature and portrait files. It
 * shows each NPC in a grid, then copies or deletes files in a chosen game folder's override
 * directory and in the user's portraits folder. Picking a folder sets the path separator and the
 * game folder, readMods builds the itsNPCs list, and initDataGriedView adds one grid row per NPC.
 * Selecting a row loads that NPC into the side panel, whose controls write choices back into the
 * NPC object, and bt_installMOD_Click later applies the stored choices for every NPC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace NPC_mod
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Radio buttons for the selected NPC. Index 0 is "NO MODDING" and index i stands for
        /// mods[i - 1], the same numbering that NPC.selectedMod uses.
        /// </summary>
        List<RadioButton> itsModsRadioButtons = new List<RadioButton>();
        /// <summary>
        /// Null until the first scan. A list index is the number shown in the grid's first column,
        /// which is how a grid row finds its NPC.
        /// </summary>
        List<NPC> itsNPCs;
        /// <summary>
        /// While true, the check box and radio button handlers return at once. This lets the side
        /// panel be filled from an NPC without those handlers writing the values straight back.
        /// </summary>
        bool schreibschutz = true;
        /// <summary>
        /// Position of the selected row in the grid, used to update that row's cells; -1 when
        /// nothing is selected.
        /// </summary>
        int currentDGVIndex = -1;
        /// <summary>
        /// Index into itsNPCs of the selected NPC; -1 when nothing is selected. Handlers that index
        /// itsNPCs check it first.
        /// </summary>
        int currentNPCIndex = -1;
        /// <summary>
        /// Position in the selected NPC's alternativeBitmaps shown in the left picture box. It is
        /// reset only when the newly selected NPC has alternatives, so it can be out of range for
        /// the current NPC.
        /// </summary>
        int currentPortraitIndex;
        /// <summary>
        /// Path separator used to build every path. Once set it is never detected again.
        /// </summary>
        string sign;
        /// <summary>
        /// Game folder chosen by the user. Its "override" subfolder is the target of all creature
        /// file checks and copies.
        /// </summary>
        string lastFolderName;
        /// <summary>
        /// Portraits folder under the user's Documents folder, built in readMods. The install code
        /// rebuilds the same path itself.
        /// </summary>
        string portraitFolder;


        public Form1()
        {
            // The designer must create oFD_LoadExternalImage before SetupOpenFileDialogForImages
            // can configure it.
            InitializeComponent();
            SetupOpenFileDialogForImages();
        }
        /// <summary>
        /// Builds the external image dialog's filter from the image encoders on the system. Each
        /// encoder adds a "label (patterns)|patterns" pair, and one last pair lists every pattern
        /// under "All Image Files".
        /// </summary>
        private void SetupOpenFileDialogForImages()
        {
            // MSDN snippet for constructing common image files extensions collection...
            using (OpenFileDialog ofd = oFD_LoadExternalImage)
            {
                ofd.Filter = "";

                // Append all image encoders...
                ImageCodecInfo[] infoEncoders = ImageCodecInfo.GetImageEncoders();
                string separator = string.Empty;
                string imageExtensions = "";
                foreach (ImageCodecInfo infoEncoder in infoEncoders)
                {
                    // The label is the codec name shortened and with "Codec" replaced by "Files".
                    // The separator is empty only for the first pair, so the filter does not start
                    // with '|'.
                    ofd.Filter = string.Format("{0}{1}{2} ({3})|{3}", ofd.Filter, separator, infoEncoder.CodecName.Substring(8).Replace("Codec", "Files").Trim(), infoEncoder.FilenameExtension);
                    separator = "|";
                    // Collects every encoder's patterns into one ';'-joined list for the combined
                    // entry. It keeps a trailing ';'.
                    imageExtensions += infoEncoder.FilenameExtension + ';';
                }
                ofd.Filter = string.Format("{0}{1}{2} ({3})|{3}", ofd.Filter, separator, "All Image Files", imageExtensions);
                // FilterIndex counts from 1, so encoder count plus one selects the combined entry
                // appended last; with 5 encoders the index is 6.
                ofd.FilterIndex = infoEncoders.Length + 1;
            }
        }

        /// <summary>
        /// Asks for the game folder, rescans the mod folder against it, and refills the grid.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The separator is taken from whichever spelling finds chitin.key. While sign is
                // still null, a folder without that file is rejected and nothing else changes.
                // Once sign is set, later picks skip this check.
                if (sign == null)
                {
                    if (File.Exists(folderBrowserDialog1.SelectedPath + "\\chitin.key"))
                    {
                        sign = "\\";
                    }
                    else if (File.Exists(folderBrowserDialog1.SelectedPath + "/chitin.key"))
                    {
                        sign = "/";
                    }
                    else
                    {
                        MessageBox.Show("can not detect the File 'chitin.key'");
                        sign = null;
                        return;
                    }
                }

                // Stored before readMods, because the scan compares mod files against this
                // folder's override directory.
                lastFolderName = folderBrowserDialog1.SelectedPath;
                // Each folder choice rescans, so the installed-mod status matches this folder.
                itsNPCs = null;
                readMods();
                // The install button stays disabled until a first folder has been scanned, since
                // installing needs lastFolderName and itsNPCs.
                initDataGriedView();
                bt_installMOD.Enabled = true;
            }
        }
        /// <summary>
        /// Fills the side panel from the newly selected grid row, or clears and disables it when no
        /// row is selected.
        /// </summary>
        private void dGV_NPCs_SelectionChanged(object sender, EventArgs e)
        {
            if (dGV_NPCs.SelectedRows.Count <= 0)
            {
                // No selection: both indices go back to -1 so the other handlers that check
                // currentNPCIndex return early, and the old NPC's radio buttons are removed.
                currentDGVIndex = -1;
                currentNPCIndex = -1;
                foreach (RadioButton tempRadioButton in itsModsRadioButtons)
                {
                    splitContainer_Mods_deleteMods.Panel2.Controls.Remove(tempRadioButton);
                }

                btPreviousPicture.Enabled = false;
                btNextPicture.Enabled = false;
                btResetImage.Enabled = false;
                btAddNewPortrait.Enabled = false;
                btLoadExternalPortrait.Enabled = false;
                cB_clearCustomPortrait.Enabled = false;
                cB_MeetNPCAtLowestLevel.Enabled = false;
                cB_deleteMOD.Enabled = false;
                gBNPC.Text = "";
                tBDescription.Text = "";
                return;
            }


            tBDescription.Text = "";


            // The NPC is found through the number in the row's first cell rather than through the
            // row position. That number is a zero-padded string such as "03", which parses back to
            // list index 3.
            currentNPCIndex = Convert.ToInt32(dGV_NPCs.SelectedRows[0].Cells[0].Value);
            currentDGVIndex = dGV_NPCs.SelectedRows[0].Index;

            NPC tempNPC = itsNPCs[currentNPCIndex];

            gBNPC.Text = tempNPC.name;
            // When the NPC has alternative portraits, the first one is shown and the browse
            // position restarts at 0. Otherwise the left box is emptied and the position is left
            // as it was.
            pBCurrentPortrait.Image = tempNPC.portrait.currentBitmap;
            if (tempNPC.portrait.alternativeBitmaps.Count > 0)
            {

                pBNewPortraits.Image = new Bitmap(tempNPC.portrait.alternativeBitmaps[0]);
                currentPortraitIndex = 0;
            }
            else
            {
                pBNewPortraits.Image = null;
            }

            // Previous and next stay enabled even with fewer than two alternatives, because their
            // handlers return early in that case.
            btPreviousPicture.Enabled = true;
            btNextPicture.Enabled = true;
            cB_MeetNPCAtLowestLevel.Enabled = true;


            // Portrait buttons work only for NPCs whose Picture_Name.txt gave a portrait name.
            // Without one, install would have no file name to write to.
            if (tempNPC.portrait.hasPortraitNames)
            {
                btResetImage.Enabled = true;
                btAddNewPortrait.Enabled = true;
                btLoadExternalPortrait.Enabled = true;
                cB_clearCustomPortrait.Enabled = true;
            }
            else
            {
                btResetImage.Enabled = false;
                btAddNewPortrait.Enabled = false;
                btLoadExternalPortrait.Enabled = false;
                cB_clearCustomPortrait.Enabled = false;
            }

            // Setting Checked below raises the check box and radio button events. This flag stops
            // those handlers from copying the values just read back into the NPC. The level check
            // box handler does not test it and writes back the same value.
            schreibschutz = true;

            cB_clearCustomPortrait.Checked = tempNPC.clearCustomPortrait;
            cB_MeetNPCAtLowestLevel.Checked = tempNPC.meetNPCAtLevel1;

            // Old buttons are removed from the panel before the list is cleared, or they would
            // stay on screen with no reference left to remove them later.
            foreach (RadioButton tempRadioButton in itsModsRadioButtons)
            {
                splitContainer_Mods_deleteMods.Panel2.Controls.Remove(tempRadioButton);
            }

            itsModsRadioButtons.Clear();
            int tempLocationFactor = 0;
            RadioButton tempRadioButton2 = new RadioButton();
            // Buttons are stacked 20 pixels apart: "NO MODDING" at y=15, the first mod at 35, the
            // second at 55, and so on.
            tempRadioButton2.Location = new Point(15, 15 + tempLocationFactor * 20);
            tempRadioButton2.Text = "NO MODDING";
            tempRadioButton2.AutoSize = true;
            tempRadioButton2.CheckedChanged += new EventHandler(rB_defaultClass_CheckedChanged);
            itsModsRadioButtons.Add(tempRadioButton2);
            splitContainer_Mods_deleteMods.Panel2.Controls.Add(tempRadioButton2);
            tempLocationFactor++;

            for (int i = 0; i < tempNPC.mods.Count; i++)
            {
                tempRadioButton2 = new RadioButton();
                tempRadioButton2.Location = new Point(15, 15 + tempLocationFactor * 20);
                tempRadioButton2.Text = tempNPC.mods[i].ModName;
                tempRadioButton2.AutoSize = true;
                tempRadioButton2.CheckedChanged += new EventHandler(rB_defaultClass_CheckedChanged);
                itsModsRadioButtons.Add(tempRadioButton2);
                splitContainer_Mods_deleteMods.Panel2.Controls.Add(tempRadioButton2);
                tempLocationFactor++;
            }
            // The stored choice is restored by index. selectedMod 0 checks "NO MODDING", and
            // selectedMod 2 checks the button for mods[1].
            itsModsRadioButtons[tempNPC.selectedMod].Checked = true;

            // Delete is offered only when the NPC folder has a usable Level1 mod, because install
            // deletes only the files listed in Level1.txt.
            cB_deleteMOD.Enabled = tempNPC.hasLevel_1_mod;
            if (tempNPC.deleteMod)
            {
                cB_deleteMOD.Checked = true;
            }
            else
            {
                cB_deleteMOD.Checked = false;
            }
            // From here on, user clicks in the panel write into the NPC again.
            schreibschutz = false;

            reloadDescription();
        }




        /// <summary>
        /// Scans "MODs/NPC MODs" under the current directory and builds one NPC per subfolder. For
        /// each NPC it records which of its mods already match files in the game's override folder.
        /// It returns early and does nothing when itsNPCs is already set.
        /// </summary>
        private void readMods()
        {
            if (sign == null)
            {
                // This detection runs only when sign is still null. A missing MODs folder then
                // leaves itsNPCs unchanged.
                if (Directory.Exists(System.Environment.CurrentDirectory + "\\MODs"))
                {
                    sign = "\\";
                }
                else if (Directory.Exists(System.Environment.CurrentDirectory + "/MODs"))
                {
                    sign = "/";
                }
                else
                {
                    MessageBox.Show("unable to find Mod Directory");
                    sign = null;
                    return;
                }
            }


            // The folder picker clears the list before each call, so every folder choice rescans.
            if (itsNPCs != null)
            {
                return;
            }
            else
            {
                itsNPCs = new List<NPC>();
            }

            // Portrait files are looked up as the portrait name plus "L.bmp" inside this folder.
            portraitFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + sign + "Baldur's Gate - Enhanced Edition" + sign + "portraits";

            /* get all possiblie image extensions and save them in a string**/
            ImageCodecInfo[] li_infoEncoders = ImageCodecInfo.GetImageEncoders();
            String imageExtensions = "";
            foreach (ImageCodecInfo infoEncoder in li_infoEncoders)
            {
                imageExtensions += infoEncoder.FilenameExtension + ';';
            }
            // FilenameExtension values are ';'-separated patterns such as "*.BMP;*.DIB". Dropping
            // the trailing ';' before splitting avoids an empty final pattern.
            string[] li_imageExtensions = imageExtensions.Substring(0, imageExtensions.Length - 1).Split(';');





            // Without a "NPC MODs" folder the list stays empty but non-null.
            if (!Directory.Exists(System.Environment.CurrentDirectory + sign + "MODs" + sign + "NPC MODs"))
            {
                return;
            }
            // Each subfolder is one NPC, and the folder name becomes the NPC's display name.
            string[] li_directories = Directory.GetDirectories(System.Environment.CurrentDirectory + sign + "MODs" + sign + "NPC MODs");
            foreach (string tempLoc in li_directories)
            {
                String tempNPCName = new DirectoryInfo(tempLoc).Name;
                // bfound is set when any mod file of this NPC exists in override. mayBeMod is set
                // when a known mod matched completely. Found files with no full match give the
                // "Unknown MODs found" note at the end.
                bool mayBeMod = false;
                bool bfound = false;
                Bitmap image = null;
                /* get portrait files from the root directory**/
                try
                {
                    List<String> li_Tempfiles = CHelpfunctions.GetFiles(tempLoc, li_imageExtensions, SearchOption.TopDirectoryOnly);
                    if (li_Tempfiles.Count > 0)
                    {
                        // Only the first image found in the NPC folder is used as its default
                        // portrait. Load errors leave it null. A copy is kept, so the file is not
                        // held open.
                        using (Image tempImage = Image.FromFile(li_Tempfiles[0]))
                        {
                            image = new Bitmap(tempImage);
                        }
                    }
                }
                catch (SystemException) { }

                // The NPC is added even when no image loaded; image is then null.
                itsNPCs.Add(new NPC(tempNPCName, "", image));
                int itsNPCsIndex = itsNPCs.Count - 1;

                itsNPCs[itsNPCsIndex].level1_path = tempLoc;

                // A Level1 mod needs Level1.cre and a non-empty Level1.txt. Each line of
                // Level1.txt names a file in override that Level1.cre is copied over.
                if (File.Exists(tempLoc + sign + "Level1.cre") && File.Exists(tempLoc + sign + "Level1.txt") && new FileInfo(tempLoc + sign + "Level1.txt").Length != 0)
                {
                    itsNPCs[itsNPCsIndex].hasLevel_1_mod = true;
                }

                if (itsNPCs[itsNPCsIndex].hasLevel_1_mod)
                {
                    try
                    {
                        using (StreamReader sr = new StreamReader(tempLoc + sign + "Level1.txt"))
                        {
                            String line;
                            bool level1installed = true;
                            // The Level1 mod counts as installed only if every listed file exists
                            // in override and FileCompare reports a match with Level1.cre. After
                            // the first mismatch no further comparisons run, but existence is
                            // still checked so bfound can be set.
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (File.Exists(lastFolderName + sign + "override" + sign + line))
                                {
                                    bfound = true;
                                    if (level1installed)
                                    {
                                        if (!CHelpfunctions.FileCompare(tempLoc + sign + "Level1.cre", lastFolderName + sign + "override" + sign + line))
                                        {
                                            level1installed = false;
                                        }
                                    }
                                }
                                else
                                {
                                    level1installed = false;
                                }
                            }
                            if (level1installed)
                            {
                                mayBeMod = true;
                                itsNPCs[itsNPCsIndex].installedMods += "Level 1 Mod" + Environment.NewLine;
                            }
                        }
                    }
                    catch { }
                }

                // Everything in this try depends on Picture_Name.txt opening. If it is missing,
                // the alternative portraits below are skipped too.
                try
                {
                    using (StreamReader sr = new StreamReader(tempLoc + sign + "Picture_Name.txt"))
                    {
                        String temp;
                        if ((temp = sr.ReadLine()) != null)
                        {
                            // Only the first line is read; it is the base portrait name, so "ABC"
                            // refers to ABCL.bmp, ABCM.bmp and ABCS.bmp.
                            itsNPCs[itsNPCsIndex].portrait.PortraitName = temp;
                            itsNPCs[itsNPCsIndex].portrait.hasPortraitNames = true;
                            try
                            {
                                // When a large portrait with that name already exists in the
                                // game's portraits folder, it replaces the default image and the
                                // NPC is noted as having a portrait mod. A missing or unreadable
                                // file just skips both steps.
                                itsNPCs[itsNPCsIndex].portrait.changeDefaultImage(Image.FromFile(portraitFolder + sign + temp + "L.bmp"));
                                itsNPCs[itsNPCsIndex].installedMods += "Portrait MOD" + Environment.NewLine;
                            }
                            catch (SystemException) { }
                        }
                    }


                    // Images in the NPC's "portraits" subfolder become the choices shown by the
                    // previous and next buttons. Files that fail to load are skipped one by one.
                    List<String> li_alternativPortraits = CHelpfunctions.GetFiles(tempLoc + sign + "portraits", li_imageExtensions, SearchOption.TopDirectoryOnly);
                    foreach (String tempPicLocation in li_alternativPortraits)
                    {
                        try
                        {
                            itsNPCs[itsNPCsIndex].portrait.addAlternateiveImageToList(Image.FromFile(tempPicLocation));
                        }
                        catch (SystemException) { }
                    }
                }
                catch (Exception)
                {
                    /* unable to find directory with portrait, Pictur_Name.txt is necessary, with this file i can detct the portrait name* */
                }

                /*checks if there are sub directoris wich should name a NPC mod**/
                if (Directory.Exists(tempLoc + sign + "mods"))
                {
                    // The NPC folder's Level1.txt holds the override file names. Without it a
                    // mod's own Level1.cre could not be installed, so hasLevel1Mod stays false.
                    bool hasLevel1Mods = File.Exists(tempLoc + sign + "Level1.txt");

                    string[] SubTempDir = Directory.GetDirectories(tempLoc + sign + "mods");
                    foreach (string subDir in SubTempDir)
                    {
                        // Underscores in folder names become slashes in the shown name, so a
                        // folder "Fighter_Mage" is listed as "Fighter/Mage".
                        String tempMODName = (new DirectoryInfo(subDir)).Name.Replace('_', '/');
                        String tempDescription = "";
                        /*get all mod files, I can only test if the Mod is installed if the user adds
                         * a Moddescription and the mod property in the .tph is not overwritten**/
                        String[] creFileNames = Directory.GetFiles(subDir, "*.cre");
                        // A mod counts as installed only if all of its .cre files exist in
                        // override and match. With no .cre files the flag stays true, so the check
                        // below also requires a non-empty list.
                        bool fileFound = true;
                        foreach (String tempCREName in creFileNames)
                        {
                            if (!File.Exists(lastFolderName + sign + "override" + sign + new FileInfo(tempCREName).Name))
                            {
                                fileFound = false;
                            }
                            else
                            {
                                bfound = true;
                                if (fileFound)
                                {
                                    if (!CHelpfunctions.FileCompare(tempCREName, lastFolderName + sign + "override" + sign + new FileInfo(tempCREName).Name))
                                    {
                                        fileFound = false;
                                    }
                                }
                            }
                        }
                        // With no .cre files fileFound is still true, so the length test keeps an
                        // empty mod from being reported as installed.
                        if (fileFound && creFileNames.Length > 0)
                        {
                            itsNPCs[itsNPCsIndex].installedMods += tempMODName + Environment.NewLine;
                            mayBeMod = true;
                        }


                        bool hasLevel1Mod = false;
                        if (hasLevel1Mods)
                        {
                            hasLevel1Mod = File.Exists(subDir + sign + "Level1" + sign + "Level1.cre");
                        }

                        // Second check for the mod's Level1 variant. It compares the mod's
                        // Level1/Level1.cre against each override file named after the mod's .cre
                        // files, and a full match is listed as "(Level 1)".
                        if (File.Exists(subDir + sign + "Level1" + sign + "Level1.cre"))
                        {
                            fileFound = true;
                            foreach (String tempCREName in creFileNames)
                            {

                                if (!File.Exists(lastFolderName + sign + "override" + sign + new FileInfo(tempCREName).Name))
                                {
                                    fileFound = false;
                                }
                                else
                                {
                                    bfound = true;
                                    if (fileFound)
                                    {
                                        if (!CHelpfunctions.FileCompare(subDir + sign + "Level1" + sign + "Level1.cre", lastFolderName + sign + "override" + sign + new FileInfo(tempCREName).Name))
                                        {
                                            fileFound = false;
                                        }
                                    }
                                }
                            }
                            if (fileFound && creFileNames.Length > 0)
                            {
                                itsNPCs[itsNPCsIndex].installedMods += tempMODName + "(Level 1)" + Environment.NewLine;
                                mayBeMod = true;
                            }
                        }
                        // A missing description.txt leaves the description empty.
                        try
                        {
                            using (StreamReader sr = new StreamReader(subDir + sign + "description.txt"))
                            {
                                tempDescription = sr.ReadToEnd();
                            }
                        }
                        catch (SystemException) { }

                        // The mod's position in mods, plus one, is the selectedMod value and radio
                        // button index that stand for it.
                        itsNPCs[itsNPCsIndex].mods.Add(new NPC_Mod(subDir, tempMODName, tempDescription, hasLevel1Mod, subDir + sign + "Level1"));
                    }
                }

                // Override files that belong to this NPC were found, but none of its known mods
                // matched them all.
                if (bfound && !mayBeMod)
                {
                    itsNPCs[itsNPCsIndex].installedMods += "Unknown MODs found";
                }
            }
        }


        /// <summary>
        /// Adds one row per NPC in list order. The MOD check box starts unchecked and the "MODs to
        /// install" cell starts empty.
        /// </summary>
        private void initDataGriedView()
        {
            dGV_NPCs.Rows.Clear();
            for (int i = 0; i < itsNPCs.Count; i++)
            {
                NPC tempNPC = itsNPCs[i];
                // The number is zero-padded to the digit count of the NPC count, so with 12 NPCs
                // the rows read "00" to "11". Sorting the column as text then matches numeric
                // order.
                dGV_NPCs.Rows.Add(i.ToString("D" + itsNPCs.Count.ToString().Length), false, tempNPC.portrait.currentBitmap, tempNPC.name, tempNPC.installedMods);
            }
        }

        /// <summary>
        /// Shows the selected mod's description. When the level check box is checked and the chosen
        /// option has no Level1 file, a warning replaces the description.
        /// </summary>
        private void reloadDescription()
        {
            /* génère the Description text for the seleced mod**/
            NPC tempNPC = itsNPCs[currentNPCIndex];
            tBDescription.Text = "";
            // selectedMod 0 means "NO MODDING" and has no description; otherwise mods[selectedMod
            // - 1] is the chosen mod.
            if (tempNPC.selectedMod > 0 && tempNPC.selectedMod - 1 < tempNPC.mods.Count)
            {
                tBDescription.Text = tempNPC.mods[tempNPC.selectedMod - 1].Description;
            }
            // The warning covers the case where install would copy nothing for this NPC, because
            // the level option picks the Level1 file of the chosen mod or of the NPC.
            if (cB_MeetNPCAtLowestLevel.Checked)
            {
                if (tempNPC.selectedMod > 0)
                {
                    if (!tempNPC.mods[tempNPC.selectedMod - 1].hasLevel_1_mod)
                    {
                        tBDescription.Text = "warning: Level 1 mod is not installed for " + tempNPC.name + " : " + tempNPC.mods[tempNPC.selectedMod - 1].ModName;
                    }
                }
                else if (!tempNPC.hasLevel_1_mod)
                {
                    tBDescription.Text = "warning: Level 1 mod is not installed for " + tempNPC.name + " : default";
                }
            }
        }


        /// <summary>
        /// Shared by all radio buttons of the panel. It fires for each button whose state changes,
        /// so it scans the list for the checked one instead of using sender.
        /// </summary>
        private void rB_defaultClass_CheckedChanged(object sender, EventArgs e)
        {
            if (schreibschutz)
            {
                return;
            }
            NPC tempNPC = itsNPCs[currentNPCIndex];

            dGV_NPCs.Rows[currentDGVIndex].Cells[5].Value = "";

            // The choice is stored as the button's index. The grid row's MOD check box and "MODs
            // to install" cell mirror it.
            if (itsModsRadioButtons[0].Checked)
            {
                tempNPC.selectedMod = 0;
                dGV_NPCs.Rows[currentDGVIndex].Cells[1].Value = false;
                dGV_NPCs.Rows[currentDGVIndex].Cells[5].Value = "";
            }
            else
            {
                for (int i = 1; i < itsModsRadioButtons.Count; i++)
                {
                    if (itsModsRadioButtons[i].Checked)
                    {
                        tempNPC.selectedMod = i;
                        dGV_NPCs.Rows[currentDGVIndex].Cells[1].Value = true;
                        dGV_NPCs.Rows[currentDGVIndex].Cells[5].Value = tempNPC.mods[i - 1].ModName;
                        break;
                    }
                }
            }
            reloadDescription();
        }
        
        /// <summary>
        /// Also raised while the panel is being filled. It then stores the value just read, and the
        /// description is rebuilt either way.
        /// </summary>
        private void cB_MeetNPCAtLevel1_CheckedChanged(object sender, EventArgs e)
        {
            itsNPCs[currentNPCIndex].meetNPCAtLevel1 = cB_MeetNPCAtLowestLevel.Checked;
            reloadDescription();
        }
        private void cB_clearCustomPortrait_CheckedChanged(object sender, EventArgs e)
        {
            if (schreibschutz)
            {
                return;
            }
            NPC tempNPC = itsNPCs[currentNPCIndex];
            tempNPC.clearCustomPortrait = cB_clearCustomPortrait.Checked;
        }

        private void cB_deleteMOD_CheckedChanged(object sender, EventArgs e)
        {
            if (schreibschutz)
            {
                return;
            }
            NPC tempNPC = itsNPCs[currentNPCIndex];
            tempNPC.deleteMod = cB_deleteMOD.Checked;
        }
   
        /// <summary>
        /// Applies every NPC's stored choices: portrait files first, then creature files in
        /// override. One NPC's failure is reported and does not stop the others.
        /// </summary>
        private void bt_installMOD_Click(object sender, EventArgs e)
        {
            if (lastFolderName == null)
            {
                return;
            }

            try
            {
                // The override folder may not exist on a fresh install. It is created before the
                // access probe so the probe has a target; failing to create it stops the install
                // with the same message.
                if (!Directory.Exists(lastFolderName + sign + "override"))
                {
                    Directory.CreateDirectory(lastFolderName + sign + "override");
                }

                // The returned ACL is not used. The call serves only to raise
                // UnauthorizedAccessException when the folder cannot be accessed, and platforms
                // without ACL support carry on.
                Directory.GetAccessControl(lastFolderName + sign + "override");
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("No write access in override directory, please try to start the application with admin rights or try to install the mods manually");
                return;
            }
            catch (PlatformNotSupportedException) { }
            try
            {
                // A failure here only warns. Portrait writes that later fail are caught per NPC.
                Directory.GetAccessControl(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + sign + "Baldur's Gate - Enhanced Edition" + sign + "portraits");
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("No write access in portrait directory, please try to start the application with admin rights or try to install the portraits mods manually");
            }
            catch (PlatformNotSupportedException) { }

            bool erfolgreich = true;
            foreach (NPC tempNPC in itsNPCs)
            {
                try
                {
                    if (tempNPC.portrait.hasPortraitNames)
                    {
                        String tempString = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + sign + "Baldur's Gate - Enhanced Edition" + sign + "portraits";

                        // The portrait name comes from Picture_Name.txt, so the target must
                        // resolve inside the portraits folder before anything there is deleted or
                        // written.
                        if (Directory.Exists(tempString) && IsInsideFolder(tempString, tempString + sign + tempNPC.portrait.PortraitName))
                        {
                            tempString = tempString + sign + tempNPC.portrait.PortraitName;
                            // Clearing takes priority over a changed portrait and removes all
                            // three size files of that name.
                            if (tempNPC.clearCustomPortrait)
                            {
                                if (File.Exists(tempString + "L.bmp"))
                                {
                                    File.Delete(tempString + "L.bmp");
                                }
                                if (File.Exists(tempString + "M.bmp"))
                                {
                                    File.Delete(tempString + "M.bmp");
                                }
                                if (File.Exists(tempString + "S.bmp"))
                                {
                                    File.Delete(tempString + "S.bmp");
                                }

                            }
                            else
                            {
                                if (tempNPC.portrait.portraitHasChanged)
                                {
                                    Bitmap tempPicture = new Bitmap(tempNPC.portrait.currentBitmap);
                                    // The three files are written with the size pairs 210x330,
                                    // 169x266 and 54x85, named with the suffixes L, M and S.
                                    CHelpfunctions.imageTo24BPP(ref tempPicture, 210, 330).Save(tempString + "L.bmp", ImageFormat.Bmp);
                                    CHelpfunctions.imageTo24BPP(ref tempPicture, 169, 266).Save(tempString + "M.bmp", ImageFormat.Bmp);
                                    CHelpfunctions.imageTo24BPP(ref tempPicture, 54, 85).Save(tempString + "S.bmp", ImageFormat.Bmp);
                                }
                            }
                        }
                    }

                    // Delete takes priority over every other creature choice. It removes the
                    // override files listed in Level1.txt, whichever mod is selected.
                    if (tempNPC.deleteMod && tempNPC.hasLevel_1_mod)
                    {
                        using (StreamReader sr = new StreamReader(tempNPC.level1_path + sign + "Level1.txt"))
                        {
                            String line;
                            while ((line = sr.ReadLine()) != null)
                            {

                                if (IsInsideFolder(lastFolderName + sign + "override", lastFolderName + sign + "override" + sign + line) && File.Exists(lastFolderName + sign + "override" + sign + line))
                                {
                                    File.Delete(lastFolderName + sign + "override" + sign + line);
                                }
                            }
                        }
                    }
                    else if (tempNPC.meetNPCAtLevel1)
                    {
                        // With "NO MODDING" the NPC's own Level1.cre is copied over each listed
                        // override file. With a mod, that mod's Level1.cre is used under the same
                        // names. When the chosen option has no Level1 file, nothing is copied for
                        // this NPC.
                        if (tempNPC.selectedMod == 0)
                        {
                            if (tempNPC.hasLevel_1_mod)
                            {
                                using (StreamReader sr = new StreamReader(tempNPC.level1_path + sign + "Level1.txt"))
                                {
                                    String line;
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (IsInsideFolder(lastFolderName + sign + "override", lastFolderName + sign + "override" + sign + line))
                                        {
                                            File.Copy(tempNPC.level1_path + sign + "Level1.cre", lastFolderName + sign + "override" + sign + line, true);
                                        }
                                    }
                                }
                            }
                        }
                        else if (tempNPC.mods[tempNPC.selectedMod - 1].hasLevel_1_mod)
                        {
                            using (StreamReader sr = new StreamReader(tempNPC.level1_path + sign + "Level1.txt"))
                            {
                                String line;
                                while ((line = sr.ReadLine()) != null)
                                {
                                    if (IsInsideFolder(lastFolderName + sign + "override", lastFolderName + sign + "override" + sign + line))
                                    {
                                        File.Copy(tempNPC.mods[tempNPC.selectedMod - 1].Level_1_mod_Directory + sign + "Level1.cre", lastFolderName + sign + "override" + sign + line, true);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without the level option, all .cre files of the selected mod are copied
                        // into override under their own names, overwriting existing ones.
                        // selectedMod 0 copies nothing.
                        if (tempNPC.selectedMod > 0)
                        {
                            string[] files = Directory.GetFiles(tempNPC.mods[tempNPC.selectedMod - 1].Directory, "*.cre");
                            foreach (string s in files)
                            {
                                File.Copy(s, lastFolderName + sign + "override" + sign + Path.GetFileName(s), true);
                            }
                        }
                    }
                }
                catch (SystemException)
                {
                    erfolgreich = false;
                    MessageBox.Show("MOD install for the NPC " + tempNPC.name + " failed");
                }
            }
            if (erfolgreich)
            {
                MessageBox.Show("the selected MODs have been successfully installed");
            }
            else
            {
                MessageBox.Show("some MODs are maybe not installed correctly");
            }
        }

        /// <summary>
        /// Both paths are made absolute and compared case-insensitively. Appending a separator to
        /// the base stops "C:\game\override2\x" from counting as inside "C:\game\override". A name
        /// like "..\x" resolves outside and is rejected.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string basePath = Path.GetFullPath(baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Browses the alternative portraits backwards with wrap-around: with 3 images, going back
        /// from 0 shows image 2.
        /// </summary>
        private void btPreviousPicture_Click(object sender, EventArgs e)
        {
            // With zero or one alternative there is nothing to switch to.
            if (currentNPCIndex == -1 || itsNPCs[currentNPCIndex].portrait.alternativeBitmaps.Count <= 1)
            {
                return;
            }
            currentPortraitIndex--;
            if (currentPortraitIndex < 0)
            {
                currentPortraitIndex = itsNPCs[currentNPCIndex].portrait.alternativeBitmaps.Count - 1;
            }
            pBNewPortraits.Image = new Bitmap(itsNPCs[currentNPCIndex].portrait.alternativeBitmaps[currentPortraitIndex]);
        }

        private void btNextPicture_Click(object sender, EventArgs e)
        {

            if (currentNPCIndex == -1 || itsNPCs[currentNPCIndex].portrait.alternativeBitmaps.Count <= 1)
            {
                return;
            }
            // Going forward from the last image wraps to 0; with 3 images, 2 goes back to 0.
            currentPortraitIndex++;
            if (currentPortraitIndex >= itsNPCs[currentNPCIndex].portrait.alternativeBitmaps.Count)
            {
                currentPortraitIndex = 0;
            }
            pBNewPortraits.Image = new Bitmap(itsNPCs[currentNPCIndex].portrait.alternativeBitmaps[currentPortraitIndex]);
        }

        /// <summary>
        /// Makes the shown alternative the NPC's current portrait and updates the right picture box
        /// and the grid's picture cell.
        /// </summary>
        private void btAddNewPortrait_Click(object sender, EventArgs e)
        {
            if (currentNPCIndex == -1)
            {
                return;
            }
            NPC tempNPC = itsNPCs[currentNPCIndex];


            // The index can be left over from another NPC. For example, if the previous NPC
            // stopped at 4 and this one has no alternatives, the index is still 4 and this check
            // rejects it.
            if (currentPortraitIndex < 0 || currentPortraitIndex >= tempNPC.portrait.alternativeBitmaps.Count)
            {
                return;
            }

            // Each display gets its own Bitmap, separate from the NPC's currentBitmap and from the
            // alternative in the list.
            tempNPC.portrait.currentBitmap = new Bitmap(tempNPC.portrait.alternativeBitmaps[currentPortraitIndex]);
            pBCurrentPortrait.Image = new Bitmap(tempNPC.portrait.currentBitmap);
            if (currentDGVIndex >= 0)
            {
                dGV_NPCs.Rows[currentDGVIndex].Cells[2].Value = new Bitmap(tempNPC.portrait.currentBitmap);
            }
        }

        private void btResetImage_Click(object sender, EventArgs e)
        {
            if (currentNPCIndex == -1)
            {
                return;
            }
            NPC tempNPC = itsNPCs[currentNPCIndex];

            // Portrait restores its default image. The displays then get new copies of the result.
            tempNPC.portrait.resetPortrait();
            pBCurrentPortrait.Image = new Bitmap(tempNPC.portrait.currentBitmap);

            if (currentDGVIndex >= 0)
            {
                dGV_NPCs.Rows[currentDGVIndex].Cells[2].Value = new Bitmap(tempNPC.portrait.currentBitmap);
            }
        }

        /// <summary>
        /// Lets the user pick any image file as the current portrait. A file that fails to load is
        /// reported and changes nothing.
        /// </summary>
        private void btLoadExternalPortrait_Click(object sender, EventArgs e)
        {
            if (currentNPCIndex == -1)
            {
                return;
            }
            if (oFD_LoadExternalImage.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    NPC tempNPC = itsNPCs[currentNPCIndex];

                    // External images are stretched to 210x330, the large portrait size,
                    // regardless of their aspect ratio. The loaded file is released.
                    using (Image tempImage = Image.FromFile(oFD_LoadExternalImage.FileName))
                    {
                        tempNPC.portrait.currentBitmap = new Bitmap(tempImage, new Size(210, 330));
                    }
                    pBCurrentPortrait.Image = new Bitmap(tempNPC.portrait.currentBitmap);

                    if (currentDGVIndex >= 0)
                    {
                        dGV_NPCs.Rows[currentDGVIndex].Cells[2].Value = new Bitmap(tempNPC.portrait.currentBitmap);
                    }
                }
                catch (SystemException)
                {
                    MessageBox.Show("unable to load image");
                }
            }
        }
    }
}
