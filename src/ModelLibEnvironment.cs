/*
 * Builds a lookup from short model names to DefaultModel records, each pointing at a content path
 * and given the same starting placement and appearance. The constructor first fills a local table
 * of name-to-path pairs. It then walks that table and calls GenerateDefaultModel once per pair,
 * storing each result under the same name in ModelNameLib. Callers read models from ModelNameLib
 * by name once construction has finished.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public class ModelLibEnvironment
    {
        #region "Constructors (1)"

            /// <summary>
            /// Fills ModelNameLib as soon as the object is created, so the library is complete
            /// before any caller can read it.
            /// </summary>
            public ModelLibEnvironment(Game1 Game)
            {
                // Key is the lookup name and value is the content path. Dictionary.Add throws on a
                // repeated key, so every name added below must be unique, while paths may repeat.
                Dictionary<string, string> BlueprintLibrary = new Dictionary<string, string>();
                BlueprintLibrary.Add("BasePlane","Models\\BasePlane");
                BlueprintLibrary.Add("BlackCube","Models\\Cube");
                BlueprintLibrary.Add("RedCube","Models\\CubeR");
            
            
                BlueprintLibrary.Add("WP7", "Models\\WP7");
                BlueprintLibrary.Add("Avatar A", "Models\\Avatars\\Avatar A");
                BlueprintLibrary.Add("Avatar B", "Models\\Avatars\\Avatar B");
                BlueprintLibrary.Add("Avatar C", "Models\\Avatars\\Avatar C");
                BlueprintLibrary.Add("Avatar D", "Models\\Avatars\\Avatar D");
                BlueprintLibrary.Add("Avatar E", "Models\\Avatars\\Avatar E");  

                // Both names map to the same path. Each still gets its own DefaultModel, so
                // changing one entry does not alter the other.
                BlueprintLibrary.Add("IT_Job_Centre", "Models\\IT1\\ITPlayer");
                BlueprintLibrary.Add("IT_Player", "Models\\IT1\\ITPlayer");
                BlueprintLibrary.Add("Coll_1", "Models\\IT1\\Coll_1");
                BlueprintLibrary.Add("Coll_2", "Models\\IT1\\Coll_2");
                BlueprintLibrary.Add("Coll_3", "Models\\IT1\\Coll_3");
                BlueprintLibrary.Add("Coll_4", "Models\\IT1\\Coll_4");
                BlueprintLibrary.Add("Coll_5", "Models\\IT1\\Coll_5");
                BlueprintLibrary.Add("Coll_6", "Models\\IT1\\Coll_6");
                BlueprintLibrary.Add("Coll_7", "Models\\IT1\\Coll_7");
                BlueprintLibrary.Add("Coll_8", "Models\\IT1\\Coll_8");
                BlueprintLibrary.Add("Coll_9", "Models\\IT1\\Coll_9");
                BlueprintLibrary.Add("SW2_Small_Room", "Models\\SW2\\SW2");
                BlueprintLibrary.Add("SW2_Avatar", "Models\\SW2\\Avatar");
                // The "s" prefix keeps these keys apart from the IT1 Coll_ names, because those
                // keys are already taken even though the files sit in another folder.
                BlueprintLibrary.Add("sColl_1", "Models\\SW2\\sColl_1");
                BlueprintLibrary.Add("sColl_2", "Models\\SW2\\sColl_2");
                BlueprintLibrary.Add("sColl_3", "Models\\SW2\\sColl_3");
                BlueprintLibrary.Add("sColl_4", "Models\\SW2\\sColl_4");
                BlueprintLibrary.Add("sColl_5", "Models\\SW2\\sColl_5");
                BlueprintLibrary.Add("sColl_6", "Models\\SW2\\sColl_6");
                BlueprintLibrary.Add("sColl_7", "Models\\SW2\\sColl_7");
                BlueprintLibrary.Add("sColl_8", "Models\\SW2\\sColl_8");
                BlueprintLibrary.Add("sColl_9", "Models\\SW2\\sColl_9");
                BlueprintLibrary.Add("sColl_10", "Models\\SW2\\sColl_10");
                BlueprintLibrary.Add("sColl_11", "Models\\SW2\\sColl_11");
                BlueprintLibrary.Add("sColl_12", "Models\\SW2\\sColl_12");
                BlueprintLibrary.Add("UK_Job_Centre", "Models\\UK3\\JCUK3");
                BlueprintLibrary.Add("Player UK3", "Models\\UK3\\PlayerDummy");
                BlueprintLibrary.Add("StaffColl", "Models\\UK3\\StaffColl");
                BlueprintLibrary.Add("Staff 001", "Models\\UK3\\Staff 001");
                BlueprintLibrary.Add("Staff 002", "Models\\UK3\\Staff 002");
                BlueprintLibrary.Add("Staff 003", "Models\\UK3\\Staff 003");
                BlueprintLibrary.Add("Staff 004", "Models\\UK3\\Staff 004");
                BlueprintLibrary.Add("Staff 005", "Models\\UK3\\Staff 005");
                BlueprintLibrary.Add("NPC 001", "Models\\UK3\\NPC 001");
                BlueprintLibrary.Add("NPC 002", "Models\\UK3\\NPC 002");
                BlueprintLibrary.Add("NPC 003", "Models\\UK3\\NPC 003");
                BlueprintLibrary.Add("NPC 004", "Models\\UK3\\NPC 004");
                // The key ukColl_1 is needed because Coll_1 is already a key; the path
                // Models\UK3\Coll_1 differs from Models\IT1\Coll_1 only by folder.
                BlueprintLibrary.Add("ukColl_1", "Models\\UK3\\Coll_1");
                BlueprintLibrary.Add("ukColl_2", "Models\\UK3\\Coll_2");
                BlueprintLibrary.Add("ukColl_3", "Models\\UK3\\Coll_3");
                BlueprintLibrary.Add("ukColl_4", "Models\\UK3\\Coll_4");
                BlueprintLibrary.Add("UK_Small_Room", "Models\\UK4\\UK4");
                BlueprintLibrary.Add("UK4_Avatar", "Models\\UK4\\Avatar");
                // The uk4 prefix likewise keeps these keys apart from both the IT1 and UK3
                // collision entries.
                BlueprintLibrary.Add("uk4Coll_1", "Models\\UK4\\Coll_1");
                BlueprintLibrary.Add("uk4Coll_2", "Models\\UK4\\Coll_2");
                BlueprintLibrary.Add("uk4Coll_3", "Models\\UK4\\Coll_3");
                BlueprintLibrary.Add("uk4Coll_4", "Models\\UK4\\Coll_4");
                BlueprintLibrary.Add("uk4Coll_5", "Models\\UK4\\Coll_5");
                BlueprintLibrary.Add("uk4Coll_6", "Models\\UK4\\Coll_6");
                BlueprintLibrary.Add("uk4Coll_7", "Models\\UK4\\Coll_7");
                BlueprintLibrary.Add("uk4Coll_8", "Models\\UK4\\Coll_8");
                BlueprintLibrary.Add("uk4Coll_9", "Models\\UK4\\Coll_9");
                BlueprintLibrary.Add("uk4Coll_10", "Models\\UK4\\Coll_10");
            
                // A fresh dictionary replaces any earlier value of the property, so the library
                // holds only the entries from the table above.
                ModelNameLib = new Dictionary<string, DefaultModel>();
            
                foreach (KeyValuePair<string, string> kvp in BlueprintLibrary)
                {
                    string ModelName = kvp.Key;
                    string ModelPath = kvp.Value;
                    // The source keys are unique, so this Add cannot throw for a duplicate name.
                    // Each entry's Name matches its key.
                    ModelNameLib.Add(ModelName, GenerateDefaultModel(Game, ModelPath, ModelName));
                }
            }

        #endregion

        #region "Functions (1)"

            /// <summary>
            /// Returns a new record each call, with the given path and name and fixed defaults.
            /// Game is passed in but not read here.
            /// </summary>
            private DefaultModel GenerateDefaultModel(Game1 Game, string Path, string Name)
            {
                DefaultModel Model = new DefaultModel();
                Model.Path = Path;
                Model.Name = Name;
                // Every model starts 50 units down the Y axis at the origin's X and Z, with no
                // rotation and unit scale.
                Model.Position = new Vector3(0.0f, -50.0f, 0.0f);
                Model.Rotation = new Vector3(0.0f, 0.0f, 0.0f);
                Model.Scale = new Vector3(1, 1, 1);
                Model.FogEnabled = false;
                // Defaults to opaque (Alpha 1.0), visible, unfogged and tinted Gainsboro until a
                // caller changes these fields.
                Model.DiffuseColor = Color.Gainsboro;
                Model.Visible = true;
                Model.Alpha = 1.0f;

                return Model;
            }

        #endregion

        /// <summary>
        /// The setter is public, so a caller can swap in a whole other dictionary after
        /// construction.
        /// </summary>
        public Dictionary<string, DefaultModel> ModelNameLib { get; set; }
    }
}
