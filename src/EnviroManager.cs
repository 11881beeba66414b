namespace XNA_Engine_5_0_0
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;

    public class EnviroManager
    {
        public string DataFileName;

        private EnvironmentData environmentData;
        public EnvironmentData EnvironmentData
        {
            get { return environmentData; }
            set { environmentData = value; }
        }

        private DummyEnvironment _SelectedEnvironment;
        public DummyEnvironment CurrentEnvironment
        {
            get { return _SelectedEnvironment; }
            // Every assignment rebuilds the model lookups, even when the same environment is
            // assigned again.
            set
            {
                _SelectedEnvironment = value;
                BuildModelDictionaries();
            }
        }
        public DefaultModel CurrentModel { get; set; }

        public Dictionary<int, DummyEnvironment> EnviroIdDictionary;
        public Dictionary<string, DummyEnvironment> EnviroNameDictionary;
        public Dictionary<int, DefaultModel> ModelIdDictionary;
        public Dictionary<string, DefaultModel> ModelNameDictionary;
        public ModelLibEnvironment ModelLibEnvironment;

        private Game1 Game;

        public EnviroManager(Game1 Game)
        {
            this.Game = Game;
            DataFileName = Game.ModelDataLoc;
            ModelLibEnvironment = new ModelLibEnvironment(Game);
            LoadEnvironmentData();
        }

        public void LoadEnvironmentData()
        {
            try
            {
                this.EnvironmentData = DataManager.LoadPathStorage<EnvironmentData>(DataFileName);
                EnviroIdDictionary = new Dictionary<int, DummyEnvironment>();
                EnviroNameDictionary = new Dictionary<string, DummyEnvironment>();

                foreach (DummyEnvironment environment in this.EnvironmentData.EnviroList)
                {
                    foreach (DefaultModel model in environment.EnviroModels)
                    {
                        model.SetGameRef(Game);
                        model.Load3dModel();
                        if (model.GetModel() != null) model.InitialiseModel();
                    }
                    // A duplicate environment ID or Name throws from Add and aborts the whole
                    // load.
                    EnviroIdDictionary.Add(environment.ID, environment);
                    EnviroNameDictionary.Add(environment.Name, environment);
                }
                Debug.WriteLine("Loaded Environment Data");

                // keep the current environment (by id) and model (by name) across a reload
                string modelName = CurrentModel != null ? CurrentModel.Name : null;
                // CurrentEnvironment still points at the object from before the reload, so it is
                // matched by ID to its fresh instance.
                if (CurrentEnvironment != null && EnviroIdDictionary.ContainsKey(CurrentEnvironment.ID))
                    CurrentEnvironment = EnviroIdDictionary[CurrentEnvironment.ID];
                else if (EnviroIdDictionary.ContainsKey(this.EnvironmentData.StartScene))
                    CurrentEnvironment = EnviroIdDictionary[this.EnvironmentData.StartScene];
                else
                    CurrentEnvironment = EnviroIdDictionary.Values.First();
                // ModelNameDictionary here already belongs to the environment just selected.
                if (modelName != null && ModelNameDictionary.ContainsKey(modelName))
                    CurrentModel = ModelNameDictionary[modelName];
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message.ToString());
                // Only a missing data file falls through to generating defaults; a file that
                // exists but fails to load rethrows. This also stops the save-then-reload in
                // GenerateDefaultEnvironmentData from looping, since the file exists by then.
                if (File.Exists(DataFileName.Replace('\\', Path.DirectorySeparatorChar))) throw;
                GenerateDefaultEnvironmentData();
                Debug.WriteLine("Generated Default Environment");
            }
        }

        private void GenerateDefaultEnvironmentData()
        {
            DummyEnvironment environment = new DummyEnvironment();
            environment.Name = "DefaultScene";
            environment.ID = 0;
            environment.BuildDefaultScene(Game);

            // Replaces the dictionary so the save writes only the default scene.
            EnviroIdDictionary = new Dictionary<int, DummyEnvironment>();
            EnviroIdDictionary.Add(environment.ID, environment);

            Directory.CreateDirectory(Path.GetDirectoryName(DataFileName.Replace('\\', Path.DirectorySeparatorChar)));
            SaveEnvironmentData();
            LoadEnvironmentData();
        }

        public void SaveEnvironmentData()
        {
            EnvironmentData Data = new EnvironmentData();
            // StartScene is carried over, or 0 when nothing has been loaded yet.
            Data.StartScene = this.EnvironmentData != null ? this.EnvironmentData.StartScene : 0;
            Data.EnviroList = EnviroIdDictionary.Values.ToList();
            DataManager.SavePathStorage<EnvironmentData>(Data, DataFileName);
        }

        public void ResetEnvironmentData()
        {
            // Writes the in-memory scenes, then reloads every model from disk.
            SaveEnvironmentData();
            LoadEnvironmentData();
        }

        private void BuildModelDictionaries()
        {
            ModelIdDictionary = new Dictionary<int, DefaultModel>();
            ModelNameDictionary = new Dictionary<string, DefaultModel>();
            if (CurrentEnvironment == null || CurrentEnvironment.EnviroModels == null) return;
            for (int i = 0; i < CurrentEnvironment.EnviroModels.Count; i++)
            {
                // Keyed by list index, not by any model ID. A duplicate model name keeps the later
                // model.
                ModelIdDictionary[i] = CurrentEnvironment.EnviroModels[i];
                ModelNameDictionary[CurrentEnvironment.EnviroModels[i].Name] = CurrentEnvironment.EnviroModels[i];
            }
            // Falls back to the first model, or null when the environment has none.
            if (CurrentModel == null || !CurrentEnvironment.EnviroModels.Contains(CurrentModel))
                CurrentModel = CurrentEnvironment.EnviroModels.FirstOrDefault();
        }

        public void ThrowEnvironmentChangeEvent(DummyEnvironment environment)
        {
            CurrentEnvironment = environment;
        }

        public int GetEnviroListIdByName(string name)
        {
            // Returns -1 for an unknown name.
            return EnviroNameDictionary.ContainsKey(name) ? EnviroNameDictionary[name].ID : -1;
        }

        public int GetEnviroModelListIdByName(string name)
        {
            return CurrentEnvironment.EnviroModels.FindIndex(x => x.Name == name);
        }

        public void GetPlayerTempLocRot()
        {
            if (Game.InputManager == null || Game.InputManager.Player == null) return;
            Game.InputManager.TempLocation = Game.InputManager.Player.Position;
            Game.InputManager.TempRotation = Game.InputManager.Player.Rotation;
        }

        /// <summary>
        /// Restores only the parts that were captured, and does nothing without a player.
        /// </summary>
        public void SetPlayerTempLocRot()
        {
            if (Game.InputManager == null || Game.InputManager.Player == null) return;
            if (Game.InputManager.TempLocation.HasValue) Game.InputManager.Player.Position = Game.InputManager.TempLocation.Value;
            if (Game.InputManager.TempRotation.HasValue) Game.InputManager.Player.Rotation = Game.InputManager.TempRotation.Value;
        }

        public void Update(GameTime gameTime, Game1 game)
        {
            if (CurrentEnvironment == null) return;
            CurrentEnvironment.Update(gameTime, game);
        }

        public void Draw(GameTime gameTime, SpriteBatch batch, Game1 game)
        {
            if (CurrentEnvironment == null) return;
            CurrentEnvironment.Draw(gameTime, batch, game);
        }
    }
}
