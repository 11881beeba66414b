/*
 * Collects a title, first name and surname, proposes the smallest ID that no existing character
 * uses, and on Ok appends a CharacterItem to Game.CharManager's character list. Load fills the ID
 * box before Ok can be pressed, and Ok parses that box back, so the shown ID is the stored one.
 * After saving, the data is reloaded before the CharacterAuthor is pointed at the new entry.
 * Closing clears the author's AddCharDialog reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    // Dialog that adds a new character (title, first name, surname, lowest free ID) to CharData.xml.
    public partial class AddCharacter : Form
    {
        private Game1 Game;
        private OverviewAuthor Author;

        public AddCharacter(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Author = Author;
            InitializeComponent();
        }

        private void AddCharacter_Load(object sender, EventArgs e)
        {
            NameTitleBox.SelectedItem = "Mr";
            SetCharacterID();
        }

        /// <summary>
        /// Linear search upward from 0: with IDs 0, 1 and 3 taken, the loop stops at 2, and an
        /// empty list gives 0.
        /// </summary>
        private void SetCharacterID()
        {
            int freeId = 0;
            while (Game.CharManager.CharacterData.Characters.Any(x => x.ID == freeId)) freeId++;
            CharacterId.Text = freeId.ToString();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // An empty first name or surname ignores the click and leaves the dialog open.
            if (NameFirstBox.Text == "" || SurnameBox.Text == "") return;
            // The key joins the parts with no separator, so "Mr", "John" and "Smith" give
            // "MrJohnSmith"; a matching existing character also returns silently.
            string fullName = NameTitleBox.SelectedItem.ToString() + NameFirstBox.Text + SurnameBox.Text;
            if (Game.CharManager.CharacterData.Characters.Any(c => c.FullName == fullName)) return;

            CharacterItem character = new CharacterItem();
            character.ID = int.Parse(CharacterId.Text);
            character.Title = NameTitleBox.SelectedItem.ToString();
            character.FirstName = NameFirstBox.Text;
            character.Surname = SurnameBox.Text;
            character.FullName = character.Title + character.FirstName + character.Surname;

            Game.CharManager.CharacterData.Characters.Add(character);
            Game.CharManager.SaveCharacterData();
            // The dictionary lookup below needs fullName to be present, so it runs only after this
            // reload.
            Game.CharManager.LoadCharacters();

            if (Author.CharacterAuthor != null)
            {
                Author.CharacterAuthor.CurrentCharacter = Game.CharManager.CharacterNameDictionary[fullName];
                Author.CharacterAuthor.PopulatePropertyFields();
            }
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddCharacter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both Ok and Cancel, since each ends in Close.
            if (Author != null && Author.CharacterAuthor != null) Author.CharacterAuthor.AddCharDialog = null;
        }
    }
}
