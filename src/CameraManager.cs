/*
 * Loads camera definitions from an XML file into a CameraData list of DummyCamera records, turns
 * each record into a live camera subclass chosen by its CameraType, and indexes the results by ID
 * and by name. InitialiseCameras is the entry point: it loads the data, makes sure a screen is
 * current, then selects that screen's default camera, falling back to ID 0. When no file exists, a
 * three-camera default set is written and loaded instead. SaveCameraData copies the live cameras
 * back into records, and Update drives only the selected camera each frame.
 */
namespace XNA_Engine_5_0_0
{
    using Microsoft.Win32;
    using Microsoft.Xna.Framework;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

	public class CameraManager
	{
		public string DataFileName = "Xml/CameraData.xml";
		public delegate void CameraChangedEventHandler(DefaultCamera camera);
		/// <summary>
		/// Raised with the new camera on every assignment to CurrentCamera, even when the same
		/// camera is set again.
		/// </summary>
		public event CameraChangedEventHandler CameraChangedEvent;

		private CameraData cameraData;
		public CameraData CameraData
		{
			get { return cameraData; }
			set { cameraData = value; }
		}

		private DefaultCamera _SelectedCamera;
		public DefaultCamera CurrentCamera
		{
			get	{ return _SelectedCamera; }
			set
			{
                _SelectedCamera = value;
                if (CameraChangedEvent != null)
				{
                    CameraChangedEvent(value);
				}
			}
		}
		/// <summary>
		/// Both dictionaries are rebuilt from scratch by each LoadCameraData, so camera objects
		/// held from before a reload are no longer the ones stored here.
		/// </summary>
		public Dictionary<int, DefaultCamera> CameraIdDictionary;
		public Dictionary<string, DefaultCamera> CameraNameDictionary;

		private Game1 Game;
		private Main Builder;
		/// <summary>
		/// True only while InitialiseCameras runs; it tells LoadCameraData not to pick the current
		/// camera, because InitialiseCameras does that itself once the screen is settled.
		/// </summary>
		private bool Loading { get; set; }

		public CameraManager()
		{
		}

		public CameraManager(Game1 Game)
		{
			this.Game = Game;
			Builder = Game.builder;
            // Example: a ScenarioLocation of X gives Xml/Common/X/CameraData.xml, replacing the
            // field's initial path.
            DataFileName = "Xml/Common/" + Game.ScenarioLocation + "/CameraData.xml";
			InitialiseCameras();
		}

		public void InitialiseCameras()
		{
			Loading = true;
			// Removing before adding keeps exactly one subscription of the logging handler when
			// this runs more than once; removing a handler that is not subscribed does nothing.
			CameraChangedEvent -= CameraManager_CameraChangedEvent;
			CameraChangedEvent += CameraManager_CameraChangedEvent;

            LoadCameraData();
            // Any failure while choosing the entry screen, such as an ID missing from the
            // dictionary, falls back to screen ID 0.
            try
            {
                if (Game.ScreenManager.CurrentScreen == null)
                {
                    Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[Game.ScreenManager.EntryScreen.ScreenID];
                }
            }
            catch(Exception e)
            {
                Debug.WriteLine(e.Message.ToString());
                Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[0];
            }
			// If the screen's DefaultCameraID has no camera, the screen is repointed at camera 0;
			// if 0 is also absent, the second lookup throws out of this method.
			try
			{
				CurrentCamera = CameraIdDictionary[Game.ScreenManager.CurrentScreen.DefaultCameraID];
			}
			catch
            {
				Game.ScreenManager.CurrentScreen.DefaultCameraID = 0;
				CurrentCamera = CameraIdDictionary[0];
			}
			Loading = false;
		}

		public void LoadCameraData()
		{
			try
			{
                this.CameraData = DataManager.LoadPathStorage<CameraData>(DataFileName);
                CameraIdDictionary = new Dictionary<int, DefaultCamera>();
                CameraNameDictionary = new Dictionary<string, DefaultCamera>();
                DefaultCamera camera;

				foreach (DummyCamera dummyCamera in this.CameraData.CameraList)
				{
					Debug.WriteLine(dummyCamera.CameraType.ToString());
					Debug.WriteLine(dummyCamera.Name);
					switch (dummyCamera.CameraType)
                    {
                        case CameraType.Default:
                             camera = new DefaultCamera(Game);
                        break;
                        case CameraType.Free:
                            camera = new FreeCamera(Game, dummyCamera.Position, dummyCamera.CameraYaw, dummyCamera.CameraPitch);
                        break;
                        case CameraType.Target:
                             camera = new TargetCamera(Game, dummyCamera.Position, dummyCamera.Target);
                        break;
                        case CameraType.Orbit:
                             camera = new OrbitCamera(Game);
                        break;
                        case CameraType.Follow:
                             // Follow cameras get fixed vectors here, but every constructor
                             // argument is then overwritten by the record's fields below.
                             camera = new FollowCamera(Game, new Vector3(0, 0, 100), new Vector3(0, 0, -100), Vector3.Up);
                        break;
                        case CameraType.FirstPerson:
                            camera = new FirstPersonCam(Game);
                        break;
						default:
							 camera = new DefaultCamera(Game);
						break;
					}
					
					camera.Name = dummyCamera.Name;
					camera.ID = dummyCamera.ID;
					
					camera.View = dummyCamera.View;
					camera.Projection = dummyCamera.Projection;
					camera.Position = dummyCamera.Position;
					camera.Target = dummyCamera.Target;
					camera.Direction = dummyCamera.Direction;
					camera.CameraUp = dummyCamera.CameraUp;
					camera.NearPlane = dummyCamera.NearPlane;
					camera.FarPlane = dummyCamera.FarPlane;
					camera.FieldOfView = dummyCamera.FieldOfView;
                    camera.CameraYaw = dummyCamera.CameraYaw;
                    camera.CameraPitch = dummyCamera.CameraPitch;
                    camera.CameraRoll = dummyCamera.CameraRoll;
                    camera.CameraYawLimit = dummyCamera.CameraYawLimit;
                    camera.CameraPitchLimit = dummyCamera.CameraPitchLimit;
                    camera.CameraRollLimit = dummyCamera.CameraRollLimit;
                    camera.YawMin = dummyCamera.YawMin;
					camera.PitchMin = dummyCamera.PitchMin;
					camera.RollMin = dummyCamera.RollMin;
					camera.YawMax = dummyCamera.YawMax;
					camera.PitchMax = dummyCamera.PitchMax;
					camera.RollMax = dummyCamera.RollMax;
					camera.MovmentSpeed = dummyCamera.MovmentSpeed;
					camera.StrafeSpeed = dummyCamera.StrafeSpeed;
					camera.AspectRatio = dummyCamera.AspectRatio;
					camera.CameraType = dummyCamera.CameraType;
					//add to dictionaries
					CameraIdDictionary.Add(dummyCamera.ID, camera);
					// IDs go in with Add, which throws on a repeated ID and sends control to the
					// catch below; names use the indexer, so a repeated name keeps the later
					// camera.
					CameraNameDictionary[dummyCamera.Name] = camera;
                    camera.InitialiseCamera();
                    CameraIdDictionary[dummyCamera.ID].InitialiseCamera();
				}
				Debug.WriteLine("Loaded Camera Data");

				// Outside InitialiseCameras the old current camera is no longer in the rebuilt
				// dictionary, so the screen's default is selected again, with 0 as the fallback.
				if (!Loading)
				{
					if (!CameraIdDictionary.ContainsKey(Game.ScreenManager.CurrentScreen.DefaultCameraID)) Game.ScreenManager.CurrentScreen.DefaultCameraID = 0;
                    CurrentCamera = CameraIdDictionary[Game.ScreenManager.CurrentScreen.DefaultCameraID];
				}
			}
			catch(Exception)
			{
				// Any failure, including a bad record or a duplicate ID, is rethrown when the file
				// exists; only a missing file leads to a generated default set.
				if (System.IO.File.Exists(DataFileName)) throw;
				GenerateDefaultCameraData();
				Debug.WriteLine("Generated Default Camera");
			}
		}

		/// <summary>
		/// Builds IDs 0, 1 and 2 as Default, Target and Free cameras, all at (0,0,600) facing
		/// (0,0,-100) with near 1, far 2000 and field of view 45, saves them, then reloads them as
		/// live cameras. ID 0 is the camera the fallbacks above rely on.
		/// </summary>
		private void GenerateDefaultCameraData()
		{
			this.CameraData = new CameraData();
			this.CameraData.CameraList = new List<DummyCamera>();

			DummyCamera defaultCamera = new DummyCamera();
			defaultCamera.Name = "DefaultCamera";
			defaultCamera.ID = 0;
			defaultCamera.Position = new Vector3(0, 0, 600);
			defaultCamera.Target = new Vector3(0, 0, -100);
			defaultCamera.CameraUp = Vector3.UnitY;
			defaultCamera.NearPlane = 1f;
			defaultCamera.FarPlane = 2000f;
			defaultCamera.FieldOfView = 45f;

			DummyCamera targetCamera = new DummyCamera();
			targetCamera.Name = "TargetCamera";
			targetCamera.ID = 1;
			targetCamera.Position = new Vector3(0, 0, 600);
			targetCamera.Target = new Vector3(0, 0, -100);
			targetCamera.CameraUp = Vector3.UnitY;
			targetCamera.NearPlane = 1f;
			targetCamera.FarPlane = 2000f;
			targetCamera.FieldOfView = 45f;

			DummyCamera freeCamera = new DummyCamera();
			freeCamera.Name = "FreeCamera";
			freeCamera.ID = 2;
            freeCamera.Position = new Vector3(0, 0, 600);
            freeCamera.Target = new Vector3(0, 0, -100);
			freeCamera.CameraUp = Vector3.UnitY; ;
			freeCamera.NearPlane = 1f;
			freeCamera.FarPlane = 2000f;
			freeCamera.FieldOfView = 45f;
            freeCamera.CameraPitch = 0f;
            freeCamera.CameraYaw = 0f;

            defaultCamera.CameraType = CameraType.Default;
			targetCamera.CameraType = CameraType.Target;
            freeCamera.CameraType = CameraType.Free;

			this.CameraData.CameraList.Add(defaultCamera);
			this.CameraData.CameraList.Add(targetCamera);
            this.CameraData.CameraList.Add(freeCamera);

			DataManager.SavePathStorage<CameraData>(this.CameraData, DataFileName);
			LoadCameraData();
		}

		/// <summary>
		/// Saves the live cameras and rebuilds them from that file; InitialiseCameras then loads it
		/// once more and reselects the current screen's default camera.
		/// </summary>
		public void ResetCameraData()
		{
			SaveCameraData();
			LoadCameraData();
			InitialiseCameras();
		}

		/// <summary>
		/// Builds a fresh record list from CameraIdDictionary only and writes it over DataFileName,
		/// so the file holds exactly the cameras keyed by ID.
		/// </summary>
		public void SaveCameraData()
        {
            CameraData Data = new CameraData();
            DummyCamera dummyCamera;
            foreach (DefaultCamera camera in this.CameraIdDictionary.Values)
            {
                dummyCamera = new DummyCamera();
                dummyCamera.Name = camera.Name;
                dummyCamera.ID = camera.ID;
                dummyCamera.View = camera.View;
                dummyCamera.Projection = camera.Projection;
                dummyCamera.Position = camera.Position;
                dummyCamera.Target = camera.Target;
                dummyCamera.Direction = camera.Direction;
                dummyCamera.CameraUp = camera.CameraUp;
                dummyCamera.NearPlane = camera.NearPlane;
                dummyCamera.FarPlane = camera.FarPlane;
                dummyCamera.FieldOfView = camera.FieldOfView;
                dummyCamera.CameraYaw = camera.CameraYaw;
                dummyCamera.CameraPitch = camera.CameraPitch;
                dummyCamera.CameraRoll = camera.CameraRoll;
                dummyCamera.CameraYawLimit = camera.CameraYawLimit;
                dummyCamera.CameraPitchLimit = camera.CameraPitchLimit;
                dummyCamera.CameraRollLimit = camera.CameraRollLimit;
                dummyCamera.YawMin = camera.YawMin;
                dummyCamera.PitchMin = camera.PitchMin;
                dummyCamera.RollMin = camera.RollMin;
                dummyCamera.YawMax = camera.YawMax;
                dummyCamera.PitchMax = camera.PitchMax;
                dummyCamera.RollMax = camera.RollMax;
                dummyCamera.MovmentSpeed = camera.MovmentSpeed;
                dummyCamera.StrafeSpeed = camera.StrafeSpeed;
                dummyCamera.AspectRatio = camera.AspectRatio;
                dummyCamera.CameraType = camera.CameraType;
                Data.CameraList.Add(dummyCamera);
            }

            DataManager.SavePathStorage<CameraData>(Data, DataFileName);
		}
		 
		/// <summary>
		/// Returns the position of the first record with this name in CameraData.CameraList, not
		/// its ID, or -1 when none matches. Example: records named A, B, C and the name B give 1.
		/// </summary>
		public int GetCameraDataListIdFromName(string name)
		{
			int reponse = -1;
			for (int i = 0; i < Game.CameraManager.CameraData.CameraList.Count(); i++)
			{
				if (Game.CameraManager.CameraData.CameraList[i].Name == name)
				{
					reponse = i;
					break;
				}
			}
			return reponse;
		}

		/// <summary>
		/// Returns the key, that is the camera ID, of the first camera with this name, or -1.
		/// Values and Keys are paired by position, which holds because a Dictionary enumerates both
		/// in the same order.
		/// </summary>
		public int GetCameraListIdFromName(string name)
		{
			int reponse = -1;
			for (int i = 0; i < Game.CameraManager.CameraIdDictionary.Count(); i++)
			{
				if (Game.CameraManager.CameraIdDictionary.Values.ElementAt(i).Name == name)
				{
					reponse = Game.CameraManager.CameraIdDictionary.Keys.ElementAt(i);
					break;
				}
			}
			return reponse;
		}
        
		private void CameraManager_CameraChangedEvent(DefaultCamera camera)
		{
            Debug.WriteLine("Camera changed event called from CameraManager"); 
		}

		/// <summary>
		/// Does nothing until a camera has been selected; after that, only the selected camera is
		/// updated.
		/// </summary>
		public void Update(GameTime gameTime, Game1 game)
		{
			if (CurrentCamera == null)
			{
				return;
			}
			CurrentCamera.Update(gameTime);
		}
	}
}
