// Stand-in for the XNA Framework 4.0 content manager (XNA is Windows-only and no registry serves it).
// There is no content pipeline: any asset name gives a blank asset of its type (the art placeholder).
using System;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        private readonly Game game;
        public ContentManager(Game game) { this.game = game; }
        public string RootDirectory { get; set; }

        public T Load<T>(string assetName)
        {
            if (string.IsNullOrEmpty(assetName)) throw new ArgumentNullException("assetName");
            string name = assetName.Replace('\\', '/');
            object asset;
            if (typeof(T) == typeof(Texture2D)) asset = new Texture2D(game.GraphicsDevice, 1, 1) { Name = name };
            else if (typeof(T) == typeof(SpriteFont)) asset = new SpriteFont();
            else if (typeof(T) == typeof(Model)) asset = BlankModel();
            else throw new ContentLoadException("No content pipeline for " + typeof(T).Name + " '" + name + "'");
            return (T)asset;
        }

        private Model BlankModel()
        {
            Model model = new Model();
            ModelBone root = new ModelBone { Index = 0, Transform = Matrix.Identity };
            model.Bones.Add(root);
            ModelMesh mesh = new ModelMesh { Name = "Mesh", ParentBone = root, BoundingSphere = new BoundingSphere(Vector3.Zero, 1) };
            mesh.Effects.Add(new BasicEffect(game.GraphicsDevice));
            model.Meshes.Add(mesh);
            return model;
        }
    }

    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message) : base(message) { }
    }
}
