/*
 * Settings for one scenario, loaded and saved as a whole by ScenarioManager: NewGame reads the
 * start pose, and ResumeGame reads the saved pose and progress.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace XNA_Engine_5_0_0
{
    [Serializable]
    public class ScenarioData
    {
        public string ScenarioName;
        public int ScenarioID;

        public List<string> ScenarioTasks;

        public float StartPitch;
        public float StartYaw;
        public Vector3 StartPosition;
        public Vector3 StartRotation;

        public float SavePitch;
        public float SaveYaw;
        public Vector3 SavePosition;
        public int SaveProgress;
    }
}
