using System;
using System.Drawing;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
	[Serializable]
	public enum WheelLocation
	//Type of wheel
	{
		TL,
		ML,
		BL,
		TR,
		MR,
		BR,
		None,
		load,
		hub
	}
	[Serializable]
	public enum CameraType
	//Type of camera
	{
		Default,
		Target,
		Free,
		Orbit,
		Follow,
		FirstPerson
	}
	[Serializable]
	public enum CharacterType
	//Type of character
	{
		NPC,
		Boss,
		PlayerA,
		PlayerB,
		PlayerC,
		PlayerD,
		Extra
	}
	[Serializable]
	public enum ElementType
	//Type of UI element
	{
		Button,
		Image,
		Text,
		Input
	}
	[Serializable]
	public enum PositionType
	//Position type of UI element
	{
		Relative,
		Absolute
	}
}
