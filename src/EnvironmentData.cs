/*
 * Defines data holders for environments. EnvironmentData keeps a list of DummyEnvironment scenes
 * plus a StartScene number that defaults to 0. EnvironmentItem describes one placed model:
 * transform, colour, fog and visibility values, free-text description fields, an event list, and
 * two flags for movable and inventory use. Each property is a plain getter and setter over a
 * private field with no checks, so any value, including null strings and lists, is stored exactly
 * as given.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_Engine_5_0_0
{
    public class EnvironmentData
    {
        public int StartScene = 0;
        /// <summary>
        /// Created empty along with the object, so callers can add scenes without a null check.
        /// </summary>
        public List<DummyEnvironment> EnviroList = new List<DummyEnvironment>();
    }


    public class EnvironmentItem
    {
        private string _Path;
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Vector3 _position;
        public Vector3 Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private Vector3 _rotation;
        public Vector3 Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        private Vector3 _scale;
        public Vector3 Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// Stored as a Vector3 rather than an XNA Color, so a Color value has to be converted, for
        /// example with Color.ToVector3, before it is assigned here.
        /// </summary>
        private Vector3 _diffuseColor;
        public Vector3 DiffuseColor
        {
            get { return _diffuseColor; }
            set { _diffuseColor = value; }
        }

        private Vector3 _arcDiffuseColor;
        public Vector3 ArcDiffuseColor
        {
            get { return _arcDiffuseColor; }
            set { _arcDiffuseColor = value; }
        }

        // Fog Start and End Values
        private float _fogStart;
        /// <summary>
        /// FogStart and FogEnd are stored independently; nothing in this class keeps FogStart below
        /// FogEnd.
        /// </summary>
        public float FogStart
        {
            get { return _fogStart; }
            set { _fogStart = value; }
        }

        private float _fogEnd;
        public float FogEnd
        {
            get { return _fogEnd; }
            set { _fogEnd = value; }
        }

        // Fog Effect
        private bool _fogEnabled;
        /// <summary>
        /// Only a stored flag; FogStart, FogEnd and FogColor keep their values whether it is true
        /// or false.
        /// </summary>
        public bool FogEnabled
        {
            get { return _fogEnabled; }
            set { _fogEnabled = value; }
        }

        private Vector3 _fogColor;
        public Vector3 FogColor
        {
            get { return _fogColor; }
            set { _fogColor = value; }
        }

        // Vison
        private bool _visible;
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        private float _alpha;
        /// <summary>
        /// No clamping is done, so any float, including values outside 0 to 1, is kept as set.
        /// </summary>
        public float Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        // Event Logic
        List<string> _eventLogicList;
        /// <summary>
        /// Starts null until a list is assigned, unlike EnviroList above, so readers must check for
        /// null before iterating.
        /// </summary>
        public List<string> EventLogicList
        {
            get { return _eventLogicList; }
            set { _eventLogicList = value; }
        }

        // Scenario Logic
        string _colourDescription;
        /// <summary>
        /// This and the description strings below start null and are held as plain text, with no
        /// parsing in this class.
        /// </summary>
        public string ColourDescription
        {
            get { return _colourDescription; }
            set { _colourDescription = value; }
        }

        string _spokenDescription;
        public string SpokenDescription
        {
            get { return _spokenDescription; }
            set { _spokenDescription = value; }
        }

        string _materialDescription;
        public string MaterialDescription
        {
            get { return _materialDescription; }
            set { _materialDescription = value; }
        }

        string _heightDescription;
        public string HeightDescription
        {
            get { return _heightDescription; }
            set { _heightDescription = value; }
        }

        string _widthDescription;
        public string WidthDescription
        {
            get { return _widthDescription; }
            set { _widthDescription = value; }
        }

        string _depthDescription;
        public string DepthDescription
        {
            get { return _depthDescription; }
            set { _depthDescription = value; }
        }

        string _groupingDescription;
        public string GroupingDescription
        {
            get { return _groupingDescription; }
            set { _groupingDescription = value; }
        }

        // Define if this Item is a Movable or Unmovable Model
        private bool _movableModel;
        /// <summary>
        /// MovableModel and InventoryModel are independent flags; nothing here stops both from
        /// being true together.
        /// </summary>
        public bool MovableModel
        {
            get { return _movableModel; }
            set { _movableModel = value; }
        }

        private bool _inventoryModel;
        public bool InventoryModel
        {
            get { return _inventoryModel; }
            set { _inventoryModel = value; }
        }

    }

}
