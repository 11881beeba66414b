// Stand-in for the XNA Framework 4.0 graphics types (XNA is Windows-only and no registry serves it).
// Not a renderer: drawing does nothing; sizes, render states and the viewport are kept as plain values.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Xna.Framework.Graphics
{
    public struct Viewport
    {
        public int X, Y, Width, Height;
        public float MinDepth, MaxDepth;
        public Viewport(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; MinDepth = 0; MaxDepth = 1; }
        public float AspectRatio { get { return Height == 0 ? 0 : (float)Width / Height; } }
        public Vector3 Unproject(Vector3 source, Matrix projection, Matrix view, Matrix world)
        {
            Matrix m = Matrix.Invert(world * view * projection);
            source.X = (source.X - X) / Width * 2f - 1f;
            source.Y = -((source.Y - Y) / Height * 2f - 1f);
            source.Z = (source.Z - MinDepth) / (MaxDepth - MinDepth);
            Vector3 v = Vector3.Transform(source, m);
            float a = source.X * m.M14 + source.Y * m.M24 + source.Z * m.M34 + m.M44;
            return v / a;
        }
    }

    public class BlendState { public static readonly BlendState AlphaBlend = new BlendState(); }
    public class DepthStencilState { public static readonly DepthStencilState Default = new DepthStencilState(); }
    public class SamplerState { public static readonly SamplerState LinearWrap = new SamplerState(); }

    public class SamplerStateCollection
    {
        private readonly SamplerState[] states = new SamplerState[16];
        public SamplerState this[int index] { get { return states[index]; } set { states[index] = value; } }
    }

    public enum PrimitiveType { LineList }
    public enum SpriteEffects { None }

    public struct VertexPositionColor
    {
        public Vector3 Position;
        public Color Color;
        public VertexPositionColor(Vector3 position, Color color) { Position = position; Color = color; }
    }

    public class GraphicsDevice
    {
        public GraphicsDevice(int width, int height) { Viewport = new Viewport(0, 0, width, height); }
        public Viewport Viewport { get; set; }
        public BlendState BlendState { get; set; }
        public DepthStencilState DepthStencilState { get; set; }
        public readonly SamplerStateCollection SamplerStates = new SamplerStateCollection();
        /// <summary>The colour of the last Clear; the game window shows it as its background.</summary>
        public Color ClearColor { get; private set; }
        public event EventHandler Cleared;
        public void Clear(Color color)
        {
            // Only records the colour and raises Cleared; no buffer is filled, unlike XNA, which
            // clears the render target to that colour.
            ClearColor = color;
            if (Cleared != null) Cleared(this, EventArgs.Empty);
        }
        public void DrawUserPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int primitiveCount) where T : struct { }
    }

    public abstract class Effect
    {
        public void Apply() { }
    }

    public class BasicEffect : Effect
    {
        /// <summary>
        /// The device is ignored, so null is accepted; XNA's BasicEffect throws
        /// ArgumentNullException for a null device.
        /// </summary>
        public BasicEffect(GraphicsDevice device) { }
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public Vector3 DiffuseColor { get; set; }
        public bool FogEnabled { get; set; }
        public Vector3 FogColor { get; set; }
        public float FogStart { get; set; }
        public float FogEnd { get; set; }
        public float Alpha { get; set; }
        public bool TextureEnabled { get; set; }
        public bool VertexColorEnabled { get; set; }
        public Texture2D Texture { get; set; }
        public void EnableDefaultLighting() { }
        public EffectTechnique CurrentTechnique { get { return technique; } }
        private readonly EffectTechnique technique = new EffectTechnique();
    }

    public class EffectTechnique
    {
        public readonly List<EffectPass> Passes = new List<EffectPass> { new EffectPass() };
    }

    public class EffectPass { public void Apply() { } }

    public class Texture2D
    {
        public Texture2D(GraphicsDevice graphicsDevice, int width, int height) { Width = width; Height = height; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public string Name { get; set; }
        /// <summary>
        /// The data is discarded and no size check is made; XNA copies it into the texture.
        /// </summary>
        public void SetData<T>(T[] data) where T : struct { }
        public static Texture2D FromStream(GraphicsDevice graphicsDevice, Stream stream)
        {
            // The image is decoded only for its width and height; its pixels are dropped rather
            // than kept as texture data.
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
                return new Texture2D(graphicsDevice, image.Width, image.Height);
        }
    }

    public class RenderTarget2D : Texture2D
    {
        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height) : base(graphicsDevice, width, height) { }
    }

    public class SpriteFont
    {
        private const int LineSpacing = 16;
        /// <summary>A size from the text: 8 units a character of the longest line, LineSpacing a line.</summary>
        public Vector2 MeasureString(string text)
        {
            string[] lines = (text ?? string.Empty).Split('\n');
            int longest = 0;
            foreach (string line in lines) longest = Math.Max(longest, line.TrimEnd('\r').Length);
            // For "ab\ncde" this gives (24, 32); XNA measures with the font's own glyph widths and
            // line spacing instead.
            return new Vector2(longest * 8, lines.Length * LineSpacing);
        }
    }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice) { }
        public void Begin() { }
        public void End() { }
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color) { }
        public void Draw(Texture2D texture, Vector2 position, Color color) { }
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation,
                         Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth) { }
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color) { }
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation,
                               Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth) { }
    }

    public class ModelBone
    {
        public Matrix Transform { get; set; }
        public int Index { get; set; }
        public ModelBone Parent { get; set; }
    }

    public class ModelMesh
    {
        public string Name { get; set; }
        public ModelBone ParentBone { get; set; }
        public BoundingSphere BoundingSphere { get; set; }
        public readonly List<Effect> Effects = new List<Effect>();
        public void Draw() { }
    }

    public class Model
    {
        public readonly List<ModelBone> Bones = new List<ModelBone>();
        public readonly List<ModelMesh> Meshes = new List<ModelMesh>();
        public object Tag { get; set; }
        public void CopyAbsoluteBoneTransformsTo(Matrix[] destinationBoneTransforms)
        {
            for (int i = 0; i < Bones.Count; i++)
                destinationBoneTransforms[i] = Bones[i].Parent == null ? Bones[i].Transform
                    : Bones[i].Transform * destinationBoneTransforms[Bones[i].Parent.Index];
        }
    }
}
