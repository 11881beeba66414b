/*
 * Wraps a content-pipeline Model and gives it per-instance placement, effect settings, descriptive
 * strings and collision shapes. A model passed to the three-argument constructor is set up at once
 * by InitialiseModel. That method copies the bone transforms, reads the model's precomputed
 * bounding data from its Tag dictionary through buildBoundingObjects, and configures every
 * BasicEffect. Each update rebuilds the world matrix from Position, Rotation in degrees and Scale,
 * then rebuilds the world-space spheres, boxes and oriented boxes from the tag data. DrawModel
 * reuses the rotation and position matrices from that update, so UpdateModel has to run before the
 * first draw. Until it does, those matrices are all zeros and so is the world matrix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XNA_Engine_5_0_0
{
    public class DefaultModel
    {
        Model Model;
        Game1 Game;
        EnviroManager Manager;
        public Microsoft.Xna.Framework.Matrix World;
        /// <summary>
        /// Built by storeEffects and keyed by a running counter in mesh order, then effect order
        /// within each mesh.
        /// </summary>
        private Dictionary<int,BasicEffect> EffectsDictionary;
        /// <summary>
        /// Translation of the root bone's absolute transform plus Position, as last computed by
        /// buildBoundingObjects or SetRealWorldPosition.
        /// </summary>
        private Vector3 realWorldPosition;
        /// <summary>
        /// One flag per named box from the tag, all set to true when the tag is read.
        /// </summary>
        private Dictionary<string, bool> boxCollisionEnabled;
        private Dictionary<string, bool> sphereCollisionEnabled;
        private bool debugSphere;
        private bool debugBox = true;
        /// <summary>
        /// Model-space spheres and boxes read from the tag; DoModelCollisionUpdates transforms them
        /// into the world-space dictionaries below on every update.
        /// </summary>
        private Dictionary<string, BoundingSphere> sphereDictionary;
        private Dictionary<string, BoundingBox> boxDictionary;
        /// <summary>
        /// World-space shapes, replaced with new dictionaries on each collision update; they stay
        /// null for a model without a tag.
        /// </summary>
        private Dictionary<string, BoundingSphere> sphereBounds;
        private Dictionary<string, BoundingBox> boxBounds;
        private Dictionary<string, OrientedBox> obbBounds;
        private Dictionary<string, Vector3[]> namedVertices;
        /// <summary>
        /// Whole-model bounds read from the tag, kept in model space; the oriented master box is
        /// rebuilt each update.
        /// </summary>
        private BoundingSphere masterSphere;
        private BoundingBox masterBox;
        private OrientedBox masterOrientatedBox;
        /// <summary>
        /// Left at the default all-zero matrix until DoModelMatrixUpdates first runs.
        /// </summary>
        Matrix PositionMatrix { get; set; }
        Matrix RotationMatrix_X { get; set; }
        public Matrix RotationMatrix_Y { get; set; }
        Matrix RotationMatrix_Z { get; set; }
        Matrix ScalarMatrix { get; set; }
        /// <summary>
        /// Absolute bone transforms captured at initialisation; index 0 is the root bone used for
        /// the real world position.
        /// </summary>
        Matrix[] ModelTransforms { get; set; }
        public Boolean isOrientatedBox = false;


        Vector3 position;
        //SettableProperties
        private Vector3[] vertices;
        public string Path { get; set; }
        public string Name { get; set; }
        public Vector3 Position
        {
            get
            {
                return position;
            }
            // The value is stored whatever RoleDescription holds.
            set
            {
                if (RoleDescription != null)
                {
                    if (RoleDescription == "Player")
                    {
                    }
                }
                position = value;
            }
        }
        /// <summary>
        /// Angles in degrees about X, Y and Z, converted to radians in DoModelMatrixUpdates.
        /// </summary>
        public Vector3 Rotation { get; set; }
        public Vector3 Scale { get; set; }
        public Color DiffuseColor { get; set; }
        public Vector3 ArcDiffuseColor { get; set; }
        public Color boxCollisionColor = Color.Red;
        public Color sphereCollisionColor = Color.Red;
        public float FogStart { get; set; }
        public float FogEnd { get; set; }
        public Boolean FogEnabled { get; set; }
        public Color FogColor { get; set; }
        public Boolean Visible { get; set; }
        public float Alpha { get; set; }
        public List<string> EventLogicList { get; set; }
        public List<string> Properties { get; set; }
        public List<ModelProperty> ModelProperties { get; set; }
        //Descriptions For This Model..
        public string ColourDescription { get; set; }
        public string SpokenDescription { get; set; }
        public string MaterialDescription { get; set; }
        public string HeightDescription { get; set; }
        public string WidthDescription { get; set; }
        public string DepthDescription { get; set; }
        public string GroupingDescription { get; set; }
        public string RoleDescription { get; set; }
        public bool MovableModel { get; set; }
        public bool InventoryModel { get; set; }
        public string HotLink { get; set; }
        public bool Useable { get; set; }
        public Boolean Active { get; set; }
        public Boolean InCollisionWithPlayer { get; set; }
        private GraphicsDevice GraphicsDevice { get; set; }

        private Vector3[] Vertices
        {
            get
            {
                return vertices;
            }
            set
            {
                vertices = value;
            }
        }
        public bool DebugSphere
        {
            get
            {
                return debugSphere;
            }
            set
            {
                debugSphere = value;
            }
        }
        public bool DebugBox
        {
            get
            {
                return debugBox;
            }
            set
            {
                debugBox = value;
            }
        }

        private Dictionary<string, BoundingBox> AOBBoxBounds
        {
            get
            {
                return boxBounds;
            }
            set
            {
               boxBounds = value;
            }
        }
        /// <summary>
        /// Private, but FullEnviroCollisionTest reads it on other DefaultModel instances, which C#
        /// allows within the same class.
        /// </summary>
        private Dictionary<string, BoundingSphere> SphereBounds
        {
            get
            {
                return sphereBounds;
            }
            set
            {
                sphereBounds = value; 
            }
        }
        private Dictionary<string, OrientedBox> OOBBoxBounds
        {
            get
            {
                return obbBounds;
            }
            set
            {
                obbBounds = value;
            }
        }
        private Dictionary<string, Vector3[]> NamedVertices
        {
            get
            {
                return namedVertices;
            }
            set
            {
                namedVertices = value;
            }
        }
        public DefaultModel() 
        {
            
        }
        /// <summary>
        /// Model is never set before this check on a new instance, so initialisation is skipped. A
        /// model built this way needs Load3dModel and then InitialiseModel before it is updated or
        /// drawn.
        /// </summary>
        public DefaultModel(Game1 Game)
        {
            this.Game = Game;
            Manager = Game.EnviroManager;
            if (Model != null) InitialiseModel();
            this.debugBox = true;
            this.debugSphere = true;
        }
        /// <summary>
        /// The debug flags are set after InitialiseModel, so they end up true whether or not the
        /// model has a tag.
        /// </summary>
        public DefaultModel(Game1 Game,Model Model,string Name)
        {
            this.Game =Game;
            this.Manager = Game.EnviroManager;
            this.Model = Model;
            this.Name = Name;
            InitialiseModel();
            this.debugBox = true;
            this.debugSphere = true;
        }

        /// <summary>
        /// Loads the asset named by Path through the game's content manager. On any failure it logs
        /// the path and leaves Model as it was, which may still be null.
        /// </summary>
        public void Load3dModel()
        {
            try
            {
                Model = Game.Content.Load<Model> (Path);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Load Mod Error: " + Path);
            }
        }
        public void SetGameRef(Game1 Game)
        {
            this.Game = Game;
        }
        /// <summary>
        /// Expects Tag to be a Dictionary&lt;string, object&gt; holding NamedSpheres, NamedBoxes,
        /// MasterSphere, MasterBox, Vertices and NamedVertices. A missing key throws
        /// KeyNotFoundException and a value of the wrong type throws InvalidCastException. Without
        /// a tag, only the bone transforms and realWorldPosition are set.
        /// </summary>
        public virtual void buildBoundingObjects() 
        {
            ModelTransforms = new Matrix[Model.Bones.Count];
            Model.CopyAbsoluteBoneTransformsTo(ModelTransforms);
            // Uses Position as it is at this moment; later moves are picked up only through
            // SetRealWorldPosition.
            realWorldPosition = ModelTransforms[0].Translation + Position;

            if (Model.Tag == null) return;

            // A tag is used to assign a ready to use bounding box.
            debugBox = true;
            debugSphere = true;
            isOrientatedBox = true;
            Dictionary<string, object> tag = (Dictionary<string, object>)Model.Tag;
            isOrientatedBox = true;
            sphereDictionary = (Dictionary<string, BoundingSphere>)tag["NamedSpheres"];
            boxDictionary = (Dictionary<string, BoundingBox>)tag["NamedBoxes"];
            masterSphere = (BoundingSphere)tag["MasterSphere"];
            masterBox = (BoundingBox)tag["MasterBox"];
            boxCollisionEnabled = new Dictionary<string, bool>();
            vertices = (Vector3[])tag["Vertices"];
            namedVertices = (Dictionary<string, Vector3[]>)tag["NamedVertices"];
            // Every named box and sphere starts with collision enabled; the names come straight
            // from the tag dictionaries, so they cannot repeat.
            foreach(var boxes in boxDictionary.Keys)
            {
                boxCollisionEnabled.Add(boxes, true);
            }
            sphereCollisionEnabled = new Dictionary<string, bool>();
            foreach (var spheres in sphereDictionary.Keys)
            {
                sphereCollisionEnabled.Add(spheres, true);
            }

        }
        /// <summary>
        /// Needs Game and Model both set, because the graphics device comes from Game and the
        /// bones, effects and tag come from Model.
        /// </summary>
        public virtual void InitialiseModel()
        {
            Active = false;
            ModelTransforms = new Matrix[Model.Bones.Count];
            Model.CopyAbsoluteBoneTransformsTo(ModelTransforms);
            this.GraphicsDevice = Game.GraphicsDevice;
            buildBoundingObjects();
            // Effects take the colour, fog and alpha values held at this point; DrawModel
            // reapplies them every frame, so later changes still show.
            storeEffects();
            this.Active = false;
            // Leaves oriented boxes switched off for a model whose tag is missing, and switched on
            // whenever the tag exists.
            isOrientatedBox = Model.Tag != null;
            
        }

        private void BuildEventLogicList(){}

        /// <summary>
        /// The foreach casts each effect to BasicEffect, so a mesh using any other effect type
        /// throws InvalidCastException. With two meshes holding two effects and one effect, the ids
        /// are 0 and 1 for the first mesh and 2 for the second. Calling it again replaces the
        /// dictionary.
        /// </summary>
        private void storeEffects() 
        {
            EffectsDictionary = new Dictionary<int, BasicEffect>();
            int effectsId = 0;
            foreach (ModelMesh mesh in Model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    effect.DiffuseColor = DiffuseColor.ToVector3();
                    effect.FogEnabled = FogEnabled;
                    effect.FogColor = FogColor.ToVector3();
                    effect.FogStart = FogStart;
                    effect.FogEnd = FogEnd;
                    effect.Alpha = Alpha;
                    effect.TextureEnabled = true;
                    EffectsDictionary.Add(effectsId, effect);
                    effectsId++;
                }
                   
            }
        }

        /// <summary>
        /// Builds the dictionary on first request if InitialiseModel has not already done so.
        /// </summary>
        public Dictionary<int, BasicEffect> GetEffects()
        {
            if (EffectsDictionary == null) storeEffects();
            return EffectsDictionary;
        }

        /// <summary>
        /// Recomputes the absolute bone transforms on every call, then reapplies lighting, colour,
        /// fog, alpha and camera matrices to every effect. A property change therefore shows on the
        /// next draw. A failing effect or mesh is logged by mesh name and the loop carries on with
        /// the rest.
        /// </summary>
        public virtual void DrawModel(GameTime gameTime, SpriteBatch batch, Game1 game) 
        {
            //  Always ensure we're working from a valid bone list

            Matrix[] transforms = new Matrix[Model.Bones.Count];
            Model.CopyAbsoluteBoneTransformsTo(transforms);

                // Same composition as DoModelMatrixUpdates, with Scale taken fresh and the
                // rotation and position matrices taken from the last update.
                World = (Matrix.CreateScale(Scale) * RotationMatrix_X * RotationMatrix_Y * RotationMatrix_Z * PositionMatrix);           
                foreach (ModelMesh mesh in Model.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        try
                        {
                            effect.EnableDefaultLighting();
                            effect.DiffuseColor = DiffuseColor.ToVector3();
                            effect.FogEnabled = FogEnabled;
                            effect.FogColor = FogColor.ToVector3();
                            effect.FogStart = FogStart;
                            effect.FogEnd = FogEnd;
                            effect.Alpha = Alpha;
                            effect.TextureEnabled = true;
                            // XNA multiplies row vectors left to right. The bone transform first
                            // places the mesh within the model, then World places the model in the
                            // scene.
                            effect.World = transforms[mesh.ParentBone.Index] * World;
                            effect.View = game.CameraManager.CurrentCamera.View;
                            effect.Projection = game.CameraManager.CurrentCamera.Projection;
                        }
                        catch
                        {
                            System.Diagnostics.Debug.WriteLine("Effect Error: "+mesh.Name);
                        }
                    }
                    // A hidden model still has its effects configured; only the draw call is
                    // skipped.
                    if (Visible)
                    {
                        try
                        {
                            mesh.Draw();
                        }
                        catch
                        {
                            System.Diagnostics.Debug.WriteLine("Draw Error: " + mesh.Name);
                        }
                    }
                }
            
        }

        /// <summary>
        /// Looks shapes up by mesh.Name, so it needs a prior collision update and tag names that
        /// match the mesh names; otherwise the lookup throws. Oriented boxes are drawn yellow and
        /// axis-aligned boxes green, between one Begin and End pair.
        /// </summary>
        public virtual void PerformDebugDraw(ModelMesh mesh)
        {
            if (Model.Tag == null) return;

            Game.debugDraw.Begin(Game.CameraManager.CurrentCamera.View, Game.CameraManager.CurrentCamera.Projection);
           
            if (debugSphere)
            {
                Game.debugDraw.DrawWireSphere(sphereBounds[mesh.Name],sphereCollisionColor);
            }
            if (debugBox)
            {
               if (isOrientatedBox)
                {
                    Game.debugDraw.DrawWireBox(obbBounds[mesh.Name],Color.Yellow);
                }
                else
                {
                    Game.debugDraw.DrawWireBox(boxBounds[mesh.Name], Color.Green);
                };
            };

            Game.debugDraw.End();
        }

        /// <summary>
        /// Order matters: the collision shapes are built from World and the rotation matrices that
        /// DoModelMatrixUpdates has just produced.
        /// </summary>
        public virtual void UpdateModel(GameTime gameTime, Game1 game)
        {
            DoModelMatrixUpdates();
            DoModelCollisionUpdates();
            DoCollisionTests();
        }

        /// <summary>
        /// Only a model whose role is "Player" has its flag cleared here; other roles keep whatever
        /// value they were given.
        /// </summary>
        private void DoCollisionTests()
        {
            if (RoleDescription == "Player")
            {
                InCollisionWithPlayer = false;
            }
        }
        public Dictionary<string, BoundingSphere> GetSphereBounds()
        {
            return this.SphereBounds;
        }

        public Dictionary<string, OrientedBox> GetOOBBoxBounds()
        {
            return this.OOBBoxBounds;
        }

        /// <summary>
        /// The first pass tests each sphere of this model against each sphere of every environment
        /// model with a different Name, including the model itself being skipped. The second pass
        /// tests this model's spheres against the other model's oriented boxes. Each other model's
        /// colour is reset to red first, so yellow shows only a hit found by this call. An
        /// exception, such as null bounds on an untagged model, ends that pass and is logged.
        /// </summary>
        private void FullEnviroCollisionTest()
        {
            Boolean Hit = false;
           // Check To See If We Are Colliding With Any EnviroModels...

            // Spheres...
            try
            {

                
                foreach (var mm in Game.EnviroManager.CurrentEnvironment.EnviroModels)
                {
                        if (mm.Name != this.Name)
                        {
                            mm.sphereCollisionColor = Color.Red;
                            foreach (var ssphere in this.SphereBounds.Values)
                            {
                                foreach (var dsphere in mm.SphereBounds.Values)
                                {
                                    if (ssphere.Intersects(dsphere))
                                    {

                                        Hit = true;
                                        mm.sphereCollisionColor = Color.Yellow;
                                        
                                    }
                                }
                            }
                        }
                    

                }
            }
            catch (Exception e) { 
            System.Diagnostics.Debug.WriteLine("BoundingSphere Error!"); }
           
            try
            {

                foreach (var mm in Game.EnviroManager.CurrentEnvironment.EnviroModels)
                {
                        if (mm.Name != this.Name)
                        {
                            mm.boxCollisionColor = Color.Red;
                            foreach (var ssphere in this.SphereBounds)
                            {
                                foreach (var dsphere in mm.OOBBoxBounds)
                                {
                                    // Copied into a local because Intersects takes the sphere by
                                    // ref, and a dictionary value cannot be passed that way.
                                    BoundingSphere a = ssphere.Value;
                                    if (dsphere.Value.Intersects(ref a))
                                    {
                                        mm.boxCollisionColor = Color.Yellow;
                                    }
                                }
                            }
                        }
                    

                }
            }
            catch(Exception e) { 
            
            System.Diagnostics.Debug.WriteLine("BoundingBox Error!");
            }
        }

        /// <summary>
        /// Each entry is a comma-separated rule whose first field picks the action. "Distance"
        /// polls distance directly, and "Event1" does so only when its second field is "Distance".
        /// For example, "Distance,x,Door,&lt;=,10,a,b" compares the distance to the model named
        /// Door against 10.
        /// </summary>
        private void DoLogicUpdates()
        {
            if(EventLogicList ==null || EventLogicList.Count <1)return;
            foreach (var line in EventLogicList)
            {
                var rules = line.Split(',');
                if (rules.Count() < 1) continue;
                System.Diagnostics.Debug.WriteLine("Applying Logic: "+ line);
                var first = rules[0];

                switch (first)
                {
                    
                    case "Distance":

                        LogicDistancePoll(rules);                      
                        continue;
                    case "Event1":
                        if (rules.Length > 1 && rules[1] == "Distance") LogicDistancePoll(rules);
                        break;
                }

               
                              
            }
        }

        /// <summary>
        /// Field layout: [2] is the target model's name, [3] the comparator, [4] an integer
        /// threshold, [5] and [6] the assignments, with [7] and [8] optional. Fewer than seven
        /// fields throws IndexOutOfRangeException, and a non-integer threshold throws
        /// FormatException.
        /// </summary>
        private bool LogicDistancePoll(string[] logic)
        {
            bool globalResult = false;
            // First Declare Our Needed Variables...

            var enviroListId =Game.EnviroManager.GetEnviroModelListIdByName(logic[2]);
            var ModelToPollDistance = Game.EnviroManager.CurrentEnvironment.EnviroModels[enviroListId];
            var statementComparator = logic[3];
            var distanceVerification = Int32.Parse(logic[4]);
            var ifYesAssignOne = logic[5];
            var ifYesAssignTwo = logic[6];
            var ifYesAssignThree = string.Empty;
            var ifYesAssignFour = string.Empty;

            if (logic.Count() > 7)
            {
                ifYesAssignThree = logic[7];
            }
            if (logic.Count() > 8)
            {
                ifYesAssignFour = logic[8];
            }
            
            // Measured between the Position properties, not the bone-adjusted world positions. For
            // example, (0,0,0) and (3,4,0) give 5, so "<=" with 10 returns true.
            var distance = Vector3.Distance(Position, ModelToPollDistance.Position);

            string[] statement;
            if (logic.Count() > 7)
            {
                statement = new string[] {ifYesAssignTwo, ifYesAssignThree, ifYesAssignFour };
            }
            else
            {
                statement = new string[] {ifYesAssignTwo, ifYesAssignThree};
            }
            // An unrecognised comparator leaves the result false. "==" compares the float distance
            // exactly with the integer, so it holds only when the distance is exactly a whole
            // number.
            switch (statementComparator)
            {
                case "==":
                    if (distance == distanceVerification) globalResult = true;
                    break;
                case "<=":
                    if (distance <= distanceVerification) globalResult = true;
                    break;
                case ">=":
                    if (distance >= distanceVerification) globalResult = true;
                    break;
                case "<":
                    if (distance < distanceVerification) globalResult = true;
                    break;
                case ">":
                    if (distance > distanceVerification) globalResult = true;
                    break;
            }

            return globalResult;
        }

        

        /// <summary>
        /// Builds scale, then rotation about X, Y and Z, then translation, applied in that order to
        /// row vectors. A Rotation of (0,90,0) becomes a Y rotation of pi/2 radians.
        /// </summary>
        public virtual void DoModelMatrixUpdates()
        {
            PositionMatrix = Matrix.CreateTranslation(Position);
            RotationMatrix_X = Matrix.CreateRotationX(MathHelper.ToRadians(Rotation.X));
            RotationMatrix_Y = Matrix.CreateRotationY(MathHelper.ToRadians(Rotation.Y));
            RotationMatrix_Z = Matrix.CreateRotationZ(MathHelper.ToRadians(Rotation.Z));
            ScalarMatrix = Matrix.CreateScale(Scale);

              World = ScalarMatrix * RotationMatrix_X * RotationMatrix_Y * RotationMatrix_Z * PositionMatrix;
        }



        /// <summary>
        /// Does nothing for a model without a tag. Otherwise it allocates new dictionaries each
        /// call, so shapes from an earlier update never linger.
        /// </summary>
        public virtual void DoModelCollisionUpdates()
        {
            if (Model == null || Model.Tag == null) return;
            sphereBounds = new Dictionary<string, BoundingSphere>();
            boxBounds = new Dictionary<string, BoundingBox>();
            obbBounds = new Dictionary<string, OrientedBox>();
            foreach (var sphere in sphereDictionary)
            {
                // Spheres get the full World, so their centres follow scale, rotation and
                // translation.
                var transform = sphereDictionary[sphere.Key].Transform(World);
                sphereBounds.Add(sphere.Key, transform);
            }

            foreach (var box in boxDictionary)
            {
                var b = new BoundingBox(Vector3.Transform(box.Value.Min, World),
                      Vector3.Transform(box.Value.Max, World));
                boxBounds.Add(box.Key, b);
            }


            // Oriented boxes are scaled first, then given the combined rotation as a quaternion
            // and an explicit centre, because OrientedBox keeps centre and orientation apart from
            // its extents.
            if (isOrientatedBox)
            {

                // Create a Master OBB...
                var holder = new BoundingBox(Vector3.Transform(masterBox.Min, ScalarMatrix),
                      Vector3.Transform(masterBox.Max, ScalarMatrix));
                masterOrientatedBox = OrientedBox.CreateFromBoundingBox(holder);
                // The master box is centred on Position itself, not on the transformed master
                // sphere or the root bone.
                masterOrientatedBox.Center = Position;
                var rotationMatrix = RotationMatrix_X * RotationMatrix_Y * RotationMatrix_Z;
                masterOrientatedBox.Orientation = Quaternion.CreateFromRotationMatrix(rotationMatrix);



                // Build up OBBoxs for each object..
                foreach (var box in boxDictionary)
                {
                    var b = new BoundingBox(Vector3.Transform(box.Value.Min, ScalarMatrix),
                          Vector3.Transform(box.Value.Max, ScalarMatrix));
                    var obBox = OrientedBox.CreateFromBoundingBox(b);

                    var tempMatrix = RotationMatrix_X * RotationMatrix_Y * RotationMatrix_Z;
                    obBox.Orientation = Quaternion.CreateFromRotationMatrix(tempMatrix);
                    // Each box is centred on the world-space sphere with the same name, so every
                    // box name must also be a sphere name, or the lookup throws
                    // KeyNotFoundException.
                    obBox.Center = sphereBounds[box.Key].Center;

                    obbBounds.Add(box.Key, obBox);
                }

            }
        }
   

        public Model GetModel()
        {
            return this.Model;
        }

        public Dictionary<string, Vector3[]> GetNamedVertices()
        {
            return this.NamedVertices;
        }

        public BoundingSphere GetMasterSphere()
        {
            return this.masterSphere;
        }

        /// <summary>
        /// Holds the default value until the first collision update on a tagged model.
        /// </summary>
        public OrientedBox GetMasterOOBox()
        {
            return this.masterOrientatedBox;
        }

        /// <summary>
        /// Returned in model space, exactly as read from the tag, with no scale, rotation or
        /// translation applied.
        /// </summary>
        public BoundingBox GetMasterBox()
        {

            return this.masterBox;
        }
        /// <summary>
        /// Recomputes before returning, so the result follows the current Position.
        /// </summary>
        public Vector3 GetRealWorldPosition()
        {
            SetRealWorldPosition();
            return this.realWorldPosition;
        }

        /// <summary>
        /// Transforming the origin by the root bone's absolute transform yields that bone's
        /// translation, and Position is added to it. For example, a root translation of (0,1,0)
        /// with Position (5,0,0) gives (5,1,0). ModelTransforms must already be filled by
        /// initialisation.
        /// </summary>
        public void SetRealWorldPosition()
        {
            this.realWorldPosition = new Vector3(0f, 0f, 0f);
            this.realWorldPosition = Vector3.Transform(this.realWorldPosition, this.ModelTransforms[0]);
            this.realWorldPosition += Position;

        }

    }
}
