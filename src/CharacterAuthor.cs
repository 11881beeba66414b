/*
 * Lets the user edit, add and remove the characters held by the game's character manager. The
 * constructor picks up the managers from the game, and every fill of the controls runs through
 * PopulatePropertyFields with the PopulatingFields flag raised, so that the change handlers ignore
 * values the code itself writes. Each user edit writes one field onto CurrentCharacter or
 * CurrentProperty and then saves the whole character data at once. Characters and properties are
 * found by their displayed names: a character by FullName and a property by Name, always taking
 * the first match in list order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public partial class CharacterAuthor : Form
    {
        /// <summary>
        /// Kept with its property and never read in this class.
        /// </summary>
        private Main authorMain;
        /// <summary>
        /// The overview window that opened this form; its CharacterAuthor reference is cleared when
        /// this form closes.
        /// </summary>
        private OverviewAuthor overview;
        private Game1 game;
        private ScreenManager screenManager;
        private EnviroManager enviroManager;
        private CharManager charManager;
        private CameraManager cameraManager;
        /// <summary>
        /// Refreshed from CharManager.CharacterData at the start of every fill, so lookups by name
        /// see the manager's current list.
        /// </summary>
        private CharacterData characterData;
        /// <summary>
        /// The character that all field edits write to; it is set in the constructor and replaced
        /// when a character is chosen in the selector.
        /// </summary>
        private CharacterItem currentCharacter;
        /// <summary>
        /// The property whose value PropertyValueBox edits; it is set when the property list is
        /// filled or a property name is picked.
        /// </summary>
        private CharacterProperty currentProperty;

        public Main AuthorMain
        { get { return authorMain; } set { authorMain = value; } }

        public OverviewAuthor Overview
        { get { return overview; } set { overview = value; } }

        public Game1 Game
        {
            get { return game; }
            set { game = value; }
        }

        public ScreenManager ScreenManager
        {
            get { return screenManager; }
            set { screenManager = value; }
        }

        public EnviroManager EnviroManager
        {
            get { return enviroManager; }
            set { enviroManager = value; }
        }

        public CharManager CharManager
        {
            get { return charManager; }
            set { charManager = value; }
        }

        public CameraManager CameraManager
        {
            get { return cameraManager; }
            set { cameraManager = value; }
        }

        public CharacterData CharacterData
        {
            get { return characterData; }
            set { characterData = value; }
        }

        public CharacterItem CurrentCharacter
        {
            get { return currentCharacter; }
            set { currentCharacter = value; }
        }

        public CharacterProperty CurrentProperty
        {
            get { return currentProperty; }
            set { currentProperty = value; }
        }
        
        /// <summary>
        /// Raised while code fills the controls; every change handler returns at once while it is
        /// true, so filling the form never writes back to the data or saves.
        /// </summary>
        public bool PopulatingFields = false;
        /// <summary>
        /// One window at a time for adding a character; it is built on first use and set back to
        /// null when it can no longer be shown.
        /// </summary>
        public AddCharacter AddCharDialog;
        public AddProperty AddPropDialog;

        /// <summary>
        /// Initialisation for the Character Author Form Instance.
        /// </summary>
        /// <param name="Game"></param>
        /// <param name="Overview"></param>
        public CharacterAuthor(Game1 Game, OverviewAuthor Overview)
        {
            this.Game = Game;
            this.Overview = Overview;
            // The managers are all read from the game here, before InitializeComponent, so they
            // are ready when the Load handler fills the form.
            this.ScreenManager = Game.ScreenManager;
            this.EnviroManager = Game.EnviroManager;
            this.CameraManager = Game.CameraManager;
            this.CharManager = Game.CharManager;
            // With an empty list, a default set is generated first, so the index 0 read just below
            // has a character to return.
            if (CharManager.CharacterData.Characters.Count == 0) { CharManager.GenerateDefaultCharacterSet(); }
            this.CharacterData = CharManager.CharacterData;
            this.CurrentCharacter = CharacterData.Characters[0];
            PopulatingFields = false;
            InitializeComponent();
        }

        /// <summary>
        /// Populate all the form fields when the form loads.
        /// </summary>
        private void CharacterAuthor_Load(object sender, EventArgs e)
        {
            PopulatePropertyFields();
        }

        /// <summary>
        /// Fill every field of the form from the current character, and select its first property.
        /// </summary>
        public void PopulatePropertyFields()
        {
            PopulatingFields = true;
            // Re-read so that a list the manager has replaced or reloaded is the one used by the
            // name lookups below.
            CharacterData = CharManager.CharacterData;

            NameTitleBox.Items.Clear();
            NameTitleBox.Items.Add("Mr");
            NameTitleBox.Items.Add("Mrs");
            NameTitleBox.Items.Add("Miss");
            NameTitleBox.Items.Add("Dr");
            NameTitleBox.Items.Add("Prof");
            NameTitleBox.Items.Add("Sir");
            // "Mr" is selected first as a default, and the character's own title is applied over
            // it a few lines down.
            NameTitleBox.SelectedItem = "Mr";

            TypeBox.Items.Clear();
            TypeBox.Items.Add("PlayerA");
            TypeBox.Items.Add("PlayerB");
            TypeBox.Items.Add("PlayerC");
            TypeBox.Items.Add("PlayerD");
            TypeBox.Items.Add("NPC");
            TypeBox.Items.Add("Extra");
            TypeBox.Items.Add("Boss");

            // Each value goes into its control while PopulatingFields is true, so none of the
            // change events save data or call back into this method.
            NameTitleBox.SelectedItem = CurrentCharacter.Title;
            NameFirstBox.Text = CurrentCharacter.FirstName;
            SurnameBox.Text = CurrentCharacter.Surname;
            AgeBox.Text = CurrentCharacter.Age.ToString();
            TypeBox.SelectedItem = CurrentCharacter.Type.ToString();
            EthnicBox.Text = CurrentCharacter.Ethnicity;
            BiogBox.Text = CurrentCharacter.Bio;
            // The model list comes from the current environment, so it must be refilled for each
            // character before its model name is selected.
            PopulateModelBox();
            RoleOrJobBox.Text = CurrentCharacter.Role;
            // The character selector has to be filled and selected before the property list,
            // because the empty-list branch there finds the character through
            // SelectCharacterBox.SelectedItem.
            PopulateSelectCharacterBox();
            PopulatePropertySelectBox();
            PopulatingFields = false;
        }

        /// <summary>
        /// Fill the property selection box with the current character's property names and select the first one.
        /// </summary>
        private void PopulatePropertySelectBox()
        {
            PropertySelectBox.Items.Clear();
            // A null PropertyList is looped over as an empty list, so the box is simply left with
            // no items.
            foreach (CharacterProperty s in CurrentCharacter.PropertyList ?? new List<CharacterProperty>())
            {
                PropertySelectBox.Items.Add(s.Name);
            }
            // When there is at least one property, the first one becomes the shown and edited
            // property.
            if (CurrentCharacter.PropertyList != null && (CurrentCharacter.PropertyList.Count > 0))
            {
                PropertySelectBox.SelectedItem = CurrentCharacter.PropertyList[0].Name;
                PropertyValueBox.Text = CurrentCharacter.PropertyList[0].Value.ToString();
                CurrentProperty = CurrentCharacter.PropertyList[0];
            }
            else
            {
                #region If there's no character properties, then create one, save and repopulate the fields.
                // The character is found again by the name selected in the character box, and a
                // null list is replaced with a new one before adding to it.
                if (CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList == null)
                {
                    CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList = new List<CharacterProperty>();
                }
                // A placeholder property named "None" with value 0 is added, so every character
                // shown in the form ends up with at least one property.
                CharacterProperty x = new CharacterProperty();
                x.Name = "None";
                x.Value = 0;
                CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList.Add(x);
                CharManager.SaveCharacterData();

                // The whole form is filled again; on this second pass the list holds the new
                // placeholder, so the first branch runs and this method does not recurse again.
                PopulatePropertyFields();
                #endregion
            }
        }

        /// <summary>
        /// Populates a selection box with character names, and selects the current character.
        /// </summary>
        private void PopulateSelectCharacterBox()
        {
            SelectCharacterBox.Items.Clear();
            foreach (CharacterItem ci in CharManager.CharacterData.Characters)
            {
                // Items are full names, so two characters with the same FullName show twice, and
                // both resolve to the first one in list order.
                SelectCharacterBox.Items.Add(ci.FullName);
            }
            SelectCharacterBox.SelectedItem = CurrentCharacter.FullName;
        }

        /// <summary>
        /// Populate the Model box with the current models set up in the EnviroManager of the game.
        /// </summary>
        private void PopulateModelBox()
        {
            ModelBox.Items.Clear();
            foreach (DefaultModel m in EnviroManager.CurrentEnvironment.EnviroModels)
            {
                ModelBox.Items.Add(m.Name);
            }
            // The character's stored model name is matched against the names of the models loaded
            // in the current environment.
            ModelBox.SelectedItem = CurrentCharacter.Model;
        }

        /// <summary>
        /// Clear the overview's reference to this form as it closes.
        /// </summary>
        private void CharacterAuthor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the overview's reference means it has to build a new window next time
            // instead of reusing this closing one.
            Overview.CharacterAuthor = null;                       
        }

        /// <summary>
        /// Form has closed.
        /// </summary>
        private void CharacterAuthor_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// The Property fields were select, so populate the property form fields.
        /// </summary>
        private void PropertySelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            // The property is found by name in the current character's list; with duplicate names,
            // the first match is used.
            string selectedValue = PropertySelectBox.SelectedItem.ToString();
            foreach (CharacterProperty s in CurrentCharacter.PropertyList)
            {
                if (s.Name == selectedValue)
                {
                    // The flag is raised around the text write so that
                    // PropertyValueBox_TextChanged does not treat the shown value as a user edit
                    // and save it.
                    PopulatingFields = true;
                    PropertyValueBox.Text = s.Value.ToString();
                    CurrentProperty = s;
                    PopulatingFields = false;
                    return;
                }
            }
            }
        }

        private void PropertyValueBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
                // An empty box stores 0. Text that is not a whole number, such as "12a", leaves
                // the old value as it was, while "12" stores 12. In every case the data is saved.
                if (PropertyValueBox.Text != "")
                {
                    int value;
                    if (Int32.TryParse(PropertyValueBox.Text, out value))
                    {
                        CurrentProperty.Value = value;
                    }
                }
                else
                {
                    CurrentProperty.Value = 0;
                }
                CharManager.SaveCharacterData();
            }
        }

        private void NameFirstBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            // An empty box stores string.Empty rather than the box text; the full name is then
            // rebuilt from the changed part.
            if (NameFirstBox.Text != "")
            {
                CurrentCharacter.FirstName = NameFirstBox.Text;
            }
            else
            {
                CurrentCharacter.FirstName = string.Empty;
            }
            CharManager.SaveCharacterData();
            UpdateNameLinkages();
            }
        }

        private void AgeBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            // Works like the property value box: empty gives 0, text that fails to parse leaves
            // the age unchanged, and a save follows either way.
            if (AgeBox.Text != "")
            {
                int age;
                if (Int32.TryParse(AgeBox.Text, out age))
                {
                    CurrentCharacter.Age = age;
                }
            }
            else
            {
                CurrentCharacter.Age = 0;
            }
            CharManager.SaveCharacterData();
            }
        }

        private void SurnameBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            // The surname is part of FullName, so UpdateNameLinkages must run after it changes, or
            // the selector and the name lookups would fall out of step.
            if (SurnameBox.Text != "")
            {
                CurrentCharacter.Surname = SurnameBox.Text;
            }
            else
            {
                CurrentCharacter.Surname = string.Empty;
            }
            CharManager.SaveCharacterData();
            UpdateNameLinkages();
            }
        }

        private void RoleOrJobBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            if (RoleOrJobBox.Text != "")
            {
                CurrentCharacter.Role = RoleOrJobBox.Text;
            }
            else
            {
                CurrentCharacter.Role = string.Empty;
            }
            CharManager.SaveCharacterData();
            }
        }

        private void BiogBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            if (BiogBox.Text != "")
            {
                CurrentCharacter.Bio = BiogBox.Text;
            }
            else
            {
                CurrentCharacter.Bio = string.Empty;
            }
            CharManager.SaveCharacterData();
            }
        }

        private void NameTitleBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
            // The title is the third part of FullName, so it triggers the same rebuild as the two
            // name boxes.
            CurrentCharacter.Title = NameTitleBox.SelectedItem.ToString();
            CharManager.SaveCharacterData();
            UpdateNameLinkages();
            }
        }

        private void ModelBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
                // Stores the model's name as listed in ModelBox, not the model object.
                CurrentCharacter.Model = ModelBox.SelectedItem.ToString();
                CharManager.SaveCharacterData();
            }
        }

        private void TypeBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
                // The strings must match the items added to TypeBox in PopulatePropertyFields; any
                // other text leaves Type unchanged, but the data is still saved.
                switch (TypeBox.SelectedItem.ToString())
                {
                    case "PlayerA":
                        CurrentCharacter.Type = CharacterType.PlayerA;
                        break;
                    case "PlayerB":
                        CurrentCharacter.Type = CharacterType.PlayerB;
                        break;
                    case "PlayerC":
                        CurrentCharacter.Type = CharacterType.PlayerC;
                        break;
                    case "PlayerD":
                        CurrentCharacter.Type = CharacterType.PlayerD;
                        break;
                    case "NPC":
                        CurrentCharacter.Type = CharacterType.NPC;
                        break;
                    case "Boss":
                        CurrentCharacter.Type = CharacterType.Boss;
                        break;
                    case "Extra":
                        CurrentCharacter.Type = CharacterType.Extra;
                        break;
                }
                CharManager.SaveCharacterData();
            }
        }

        private void EthnicBox_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
                if (EthnicBox.Text != "")
                {
                    CurrentCharacter.Ethnicity = EthnicBox.Text;
                }
                else
                {
                    CurrentCharacter.Ethnicity = string.Empty;
                }
                CharManager.SaveCharacterData();
            }
        }

        /// <summary>
        /// Forcable update all group name types
        /// </summary>
        private void UpdateNameLinkages()
        {
            if (PopulatingFields == true)
                return;
            else
            {
            // The parts are joined with no separators, so "Dr", "A" and "B" give "DrAB". This is
            // the string the character selector shows and matches on.
            CurrentCharacter.FullName = CurrentCharacter.Title + CurrentCharacter.FirstName + CurrentCharacter.Surname;
            CharManager.SaveCharacterData();
            // Refilling the form puts the rebuilt name into the selector and selects it, so later
            // lookups by SelectCharacterBox.SelectedItem find this character again.
            PopulatePropertyFields();
            }
        }

        /// <summary>
        /// A new character was selected, so save and populate the fields with its details.
        /// </summary>
        private void SelectCharacterBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
                return;
            else
            {
                // The selected full name is mapped back to its index in the list, and the
                // character at that index becomes the target of all field edits.
                CurrentCharacter = CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())];
                CharManager.SaveCharacterData();
                // Now populate the fields
                PopulatePropertyFields();
            }
        }

        /// <summary>
        /// Add a new Charcter form window
        /// </summary>
        private void characterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is created only on the first click; after that, the same instance is
            // restored and brought to the front.
            if (AddCharDialog == null)
            {
                AddCharDialog = new AddCharacter(Game, Overview);
                AddCharDialog.Show();
            }
            // If the earlier window has been closed and disposed, these calls throw, and the catch
            // drops the reference so that the next click creates a fresh window.
            try
            {
                AddCharDialog.WindowState = FormWindowState.Normal;
                AddCharDialog.Show();
                AddCharDialog.Activate();
            }
            catch
            {
                AddCharDialog.Close();
                AddCharDialog = null;
            }
        }

        /// <summary>
        /// Add a new property form window.
        /// </summary>
        private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Follows the same single-window pattern as the add-character item above, using
            // AddPropDialog.
            if (AddPropDialog == null)
            {
                AddPropDialog = new AddProperty(Game, Overview);
                AddPropDialog.Show();
            }
            try
            {
                AddPropDialog.WindowState = FormWindowState.Normal;
                AddPropDialog.Show();
                AddPropDialog.Activate();
            }
            catch
            {
                AddPropDialog.Close();
                AddPropDialog = null;
            }
        }

        /// <summary>
        /// Remove current character selected in the shortcut window
        /// </summary>
        private void characterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes.
            DialogResult DR = MessageBox.Show("Are you sure you want to delete the character: " + CurrentCharacter.FullName, "Character Author Question", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (DR == DialogResult.Yes)
            {
                // The index comes from the name shown in the selector, and -1 means no character
                // carries that full name.
                int selectedCharacterId = GetCharactersListID(SelectCharacterBox.SelectedItem.ToString());
                if (selectedCharacterId != -1)
                {
                    CharManager.CharacterData.Characters.RemoveAt(selectedCharacterId);
                    CharManager.SaveCharacterData();
                    // The data is saved and then loaded back, so the form works from the stored
                    // state after the removal.
                    CharManager.LoadCharacters();
                    // Now populate the fields
                    PopulatePropertyFields();
                    // Selecting the first character while PopulatingFields is false fires
                    // SelectCharacterBox_SelectedValueChanged, which makes that character current
                    // and fills the form for it.
                    SelectCharacterBox.SelectedItem = CharManager.CharacterData.Characters[0].FullName;
                }
                else
                {
                    Debug.WriteLine("Throw character does not exist error here!");
                }
            }
        }

        /// <summary>
        /// Remove current property selected in the shortcut window
        /// </summary>
        private void propertyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult DR = MessageBox.Show("Are you sure you want to delete the property: " + PropertySelectBox.SelectedItem.ToString(), "Character Author Question", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (DR == DialogResult.Yes)
            {
                // The property is looked up by its name within the character that is selected in
                // the character box.
                int selectedPropertyId = GetCharacterPropertyID(PropertySelectBox.SelectedItem.ToString());
                if (selectedPropertyId != -1)
                {
                CharManager.CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList.RemoveAt(selectedPropertyId);
                CharManager.SaveCharacterData();
                CharManager.LoadCharacters();
                // CurrentCharacter is read again from the list after the reload, so that later
                // edits go to the entry the manager now holds.
                CurrentCharacter = CharManager.CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())];
                // Now populate the fields
                PopulatePropertyFields();
                // If the removal left the list empty, the fill above has already added the "None"
                // placeholder, so index 0 exists here. Selecting it fires the property handler,
                // which sets CurrentProperty.
                PropertySelectBox.SelectedItem = CharManager.CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList[0].Name;
                }
                else
                {
                    Debug.WriteLine("Throw property does not exist error here!");
                }
            }
        }

        #region Helpers

        /// <summary>
        /// A helpter to get the list index ID for the character fullname.
        /// </summary>
        private int GetCharactersListID(string fullname)
        {
            int newid = -1;
            // A linear search in list order that stops at the first FullName match; it returns -1
            // when no character has that name.
            for (int x = 0; x < CharacterData.Characters.Count(); x++)
            {
                if (CharacterData.Characters[x].FullName == fullname)
                {
                    newid = x;
                    break;
                }
            }
            return newid;
        }

        /// <summary>
        /// A helper to get the property ID of the selected Property from the Character properties list
        /// </summary>
        private int GetCharacterPropertyID(string propName)
        {
            int newPropId = -1;
            // The selected character's index is looked up again on each pass; the result is the
            // first property with a matching name, or -1 when there is none.
            for (int x = 0; x < CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList.Count(); x++)
            {
                if (CharacterData.Characters[GetCharactersListID(SelectCharacterBox.SelectedItem.ToString())].PropertyList[x].Name == propName)
                {
                    newPropId = x;
                    break;
                }
            }
            return newPropId;
        }

        /// <summary>
        /// A helpter to get the character list item, by the fullname of the current window
        /// </summary>
        private CharacterItem GetCharactersListItemByName(string fullname)
        {
            // When no name matches, the blank CharacterItem created here is returned instead of
            // null.
            CharacterItem CI = new CharacterItem();
            foreach (CharacterItem s in CharacterData.Characters)
            {
                if (s.FullName == fullname)
                {
                    CI = s;
                    break;
                }
            }
            return CI;
        }
    }

    #endregion
}
