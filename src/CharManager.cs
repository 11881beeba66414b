/*
 * Loads the scenario's character list from XML and indexes it by id and by full name. The
 * constructor points the file path at the scenario folder and loads at once. If the file is
 * missing, a single default player character is written to that path and loading runs again.
 * SaveCharacterData writes the current CharacterData back to the same path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace XNA_Engine_5_0_0
{
    public class CharManager
    {
        #region Local Variables
        private Game1 Game;

        public CharacterData CharacterData;

        /// <summary>
        /// Both dictionaries are rebuilt on every successful load and hold the same CharacterItem
        /// objects as CharacterData.Characters.
        /// </summary>
        public Dictionary<int, CharacterItem> CharacterIdDictionary;
        public Dictionary<string, CharacterItem> CharacterNameDictionary;
        #endregion

        #region Events
        public delegate void CharChangedEventHandler(DummyEnvironment environment);
        public event CharChangedEventHandler CharChangedEvent;
        #endregion

        /// <summary>
        /// The constructor replaces this with Xml/&lt;ScenarioLocation&gt;/CharData.xml before
        /// anything is loaded or saved.
        /// </summary>
        public string DataFileName = "Xml/CharData.xml";

        #region Constructor
        public CharManager(Game1 Game)
        {
            this.Game = Game;

            DataFileName = "Xml/" + Game.ScenarioLocation + "/CharData.xml";
            InitaliseCharacters();
        }

        public void InitaliseCharacters()
        {
            LoadCharacters();
        }
        #endregion
        #region Save/Export
        public void SaveCharacterData()
        {
            DataManager.SavePathStorage(this.CharacterData, DataFileName);
        }
        #endregion

        #region Load/Import
        public void LoadCharacters()
        {
            try
            {
                this.CharacterData = DataManager.LoadPathStorage<CharacterData>(DataFileName);
                // Id keys use Add, so a repeated ID throws, falls into the general catch and
                // leaves the dictionaries partly filled; name keys use the indexer, so a later
                // duplicate FullName replaces the earlier entry.
                CharacterIdDictionary = new Dictionary<int, CharacterItem>();
                CharacterNameDictionary = new Dictionary<string, CharacterItem>();
                foreach (CharacterItem Char in CharacterData.Characters)
                {
                    CharacterIdDictionary.Add(Char.ID, Char);
                    CharacterNameDictionary[Char.FullName] = Char;
                }
                Debug.WriteLine("Character data loaded");
            }
            catch (FileNotFoundException e)
            {
                Debug.WriteLine("Character data file not found error: " + e.Message.ToString());
                // Writes the default set to DataFileName, and that method calls LoadCharacters
                // again.
                GenerateDefaultCharacterSet();
            }
            catch (Exception e)
            {
                // Other errors are only logged; no default set is written, and CharacterData keeps
                // whatever value it held when the error was raised.
                Debug.WriteLine("Character Load Error: " + e.Message.ToString());
            }
        }
        #endregion

        #region Generate Default Sets
        public void GenerateDefaultCharacterSet()
        {
            CharacterData CharData = new CharacterData();

            CharacterItem Char = new CharacterItem();
            Char.ID = 0;
            Char.Type = CharacterType.PlayerA;
            Char.Title = "Mr";
            Char.FirstName = "Player";
            Char.Surname = "One";
            // The parts are joined without spaces, giving "MrPlayerOne".
            Char.FullName = Char.Title + Char.FirstName + Char.Surname;
            Char.Role = "Protagonist";
            Char.Ethnicity = "European";
            Char.Bio = "This is some example Bio content";
            Char.Age = 34;
            Char.PropertyList = new List<CharacterProperty>();
            CharacterProperty Property = new CharacterProperty();
            Property.Name = "Happiness";
            Property.Value = 5;
            Char.PropertyList.Add(Property);
            CharacterProperty Property2 = new CharacterProperty();
            Property2.Name = "Aggression";
            Property2.Value = 0;
            Char.PropertyList.Add(Property2);
            Char.Model = "RedCube";
            CharData.Characters.Add(Char);

            // Saving comes first so the following LoadCharacters finds the file and fills both
            // dictionaries.
            DataManager.SavePathStorage(CharData, DataFileName);
            LoadCharacters();
        }
        #endregion
    }
}
