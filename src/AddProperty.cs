/*
 * Checks a property name and an integer value for the character named by
 * Author.CharacterAuthor.CurrentCharacter, then appends a CharacterProperty to that character's
 * PropertyList. The character is looked up again by FullName in CharManager's list, so the change
 * lands on the stored item. Every failed check is gathered into one message box and the dialog
 * stays open. On success the data is saved, the author is pointed at the stored item and its
 * fields are refreshed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    // Dialog that adds a named int property to the character selected in the CharacterAuthor and saves CharData.xml.
    public partial class AddProperty : Form
    {
        private Game1 Game;
        private OverviewAuthor Author;

        public AddProperty(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Author = Author;
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string fullName = Author.CharacterAuthor.CurrentCharacter.FullName;
            CharacterItem character = Game.CharManager.CharacterData.Characters.Find(c => c.FullName == fullName);
            string errorMessage = string.Empty;
            int value;

            if (PropName.Text == "")
            {
                errorMessage += "Name not valid ";
            }
            else if (character.PropertyList.Any(p => p.Name == PropName.Text))
            {
                errorMessage += "Name already taken ";
            }
            // The value is checked regardless of the name, so an empty name and the value "abc"
            // give "Name not valid Value not valid ".
            if (!int.TryParse(PropValue.Text, out value))
            {
                errorMessage += "Value not valid ";
            }

            if (errorMessage != string.Empty)
            {
                errorMessage = "Please fix the following errors and try again: " + errorMessage;
                MessageBox.Show(errorMessage, "Add Property Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CharacterProperty prop = new CharacterProperty();
            prop.Name = PropName.Text;
            prop.Value = value;
            character.PropertyList.Add(prop);

            Game.CharManager.SaveCharacterData();
            // Points the author at the list item that was just changed before refreshing its
            // fields.
            Author.CharacterAuthor.CurrentCharacter = character;
            Author.CharacterAuthor.PopulatePropertyFields();
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddProperty_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both Ok and Cancel, since each ends in Close.
            if (Author != null && Author.CharacterAuthor != null) Author.CharacterAuthor.AddPropDialog = null;
        }
    }
}
