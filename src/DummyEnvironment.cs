/*
 * Holds a scene's list of DefaultModel entries and passes per-frame update and draw calls on to
 * each of them. The constructor leaves EnviroModels null, and Update and Draw do nothing until
 * BuildDefaultScene or another caller assigns it. Draw guards each model on its own, so a model
 * that throws is logged by name and the rest still draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public class DummyEnvironment
    {
        // Identification
        public string Name = string.Empty;
        public string CameraName = string.Empty;
        public int ID = 0;
        public int DefaultCameraID = 0;
        /// <summary>
        /// Null until assigned; Update and Draw check both for null and for an empty list before
        /// iterating.
        /// </summary>
        public List<DefaultModel> EnviroModels;

        public DummyEnvironment()
        {

        }

        /// <summary>
        /// Replaces EnviroModels with a new list holding a plane and a cube, both at (0, -50, 0)
        /// with unit scale and no rotation, so any models that were there before are dropped.
        /// </summary>
        public void BuildDefaultScene(Game1 game)
        {
            DefaultModel item = new DefaultModel();
            item.Path = "Models\\BasePlane";
            item.Name = "BasePlane";
            item.Position = new Vector3(0, -50, 0);
            item.Rotation = new Vector3(0, 0, 0);
            item.Scale = new Vector3(1, 1, 1);
            item.FogEnabled = false;
            item.DiffuseColor = Color.Gainsboro;
            item.Visible = true;
            item.Alpha = 1;

            DefaultModel item2 = new DefaultModel();
            item2.Path = "Models\\Cube";
            item2.Name = "Cube";
            item2.Position = new Vector3(0, -50, 0);
            item2.Rotation = new Vector3(0, 0, 0);
            item2.Scale = new Vector3(1, 1, 1);
            item2.FogEnabled = false;
            item2.DiffuseColor = Color.Gainsboro;
            item2.Visible = true;
            item2.Alpha = 1;


            EnviroModels = new List<DefaultModel>();
            EnviroModels.Add(item);
            EnviroModels.Add(item2);
        }

        public void Draw(GameTime gameTime, SpriteBatch batch, Game1 game)
        {
            if (EnviroModels != null && EnviroModels.Count >= 1)
            {
                try
                {
                    foreach (DefaultModel item in this.EnviroModels)
                    {
                        // The inner catch keeps one failing model from ending the loop; the outer
                        // catch covers exceptions from the enumeration itself, such as the list
                        // changing during the loop.
                        try
                        {
                            item.DrawModel(gameTime, batch, game);
                        }
                        catch
                        {
                            System.Diagnostics.Debug.WriteLine("Model Error: " + item.Name);
                        }
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("EnviroModels Error");
                }
            }
        }

        public void Update(GameTime gameTime, Game1 game)
        {
            if (EnviroModels != null && EnviroModels.Count >= 1)
            {
                // Unlike Draw, this loop catches nothing, so an exception from any UpdateModel
                // call ends the loop and passes to the caller.
                foreach (DefaultModel model in this.EnviroModels)
                {
                    model.UpdateModel(gameTime, game);
                }
            }
        }
    }
}
