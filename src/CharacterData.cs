using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    //Class to hold all Character Items as a collection
    [System.Serializable]
    public class CharacterData
    {
        /// <summary>
        /// Starts as an empty list, so a new CharacterData never has a null Characters.
        /// </summary>
        public List<CharacterItem> Characters = new List<CharacterItem>();
    }

    //Class to hold the prop for each specific Character
    [Serializable]
    public class CharacterItem
    {
        public int ID;
        public string Title;
        public string FirstName;
        public string Surname;
        public string Ethnicity;
        public string Role;

        /// <summary>
        /// FullName is a stored field, not built from Title, FirstName and Surname, so it does not
        /// follow changes to them.
        /// </summary>
        public string FullName;
        public int Age;
        public string Bio;

        public string Model; //Overide this if we want to use seperate model
        public CharacterType Type;
        /// <summary>
        /// Starts empty, so a character with no properties has an empty list, not null.
        /// </summary>
        public List<CharacterProperty> PropertyList = new List<CharacterProperty>();

        public CharacterItem() { }
    }

    //Basic key value prop for any Charachter, can be a handful for a specific character
    [Serializable]
    public class CharacterProperty
    {
        public string Name;
        /// <summary>
        /// Whole numbers only.
        /// </summary>
        public int Value;

        public CharacterProperty() { }
    }
}
