using System;

namespace CommonTypesParms
{
	/// <summary>
	/// The kinds of sample container on the stage.
	/// </summary>
	public enum containerType { CAP, DISH, SLIDE }

	/// <summary>
	/// The places on the stage that hold a container.
	/// </summary>
	public enum containerPosition { CAP1, CAP2, CAP3, CAP4, SAMPLE1, SAMPLE2, SAMPLE3, SLIDE1, SLIDE2, SLIDE3 }

	/// <summary>
	/// What a container is made of.
	/// </summary>
	public enum materialType { METAL, GLASS }

	/// <summary>
	/// A yes/no value as the user sees it.
	/// </summary>
	public enum yesnoType { YES, NO }

	/// <summary>
	/// One entry of the stage geometry file: where a container lies and how large it is.
	/// </summary>
	public struct containerLocation
	{
		public containerType type;
		public containerPosition position;
		public float radius;
		public float locationX;
		public float locationY;
		public float depth;
		public float width;
		public float height;
	}

	/// <summary>
	/// An item drawn by the user, its bounds and what has been done to it.
	/// </summary>
	[Serializable]
	public class DrawItemInfo
	{
		public int GroupIndex;
		public int ItemIndex;
		public float boundX;
		public float boundY;
		public float boundW;
		public float boundH;
		public float CapX;
		public float CapY;
		public bool Cut;
		public bool Captured;

		/// <summary>
		/// a copy of this item
		/// </summary>
		public DrawItemInfo Clone()
		{
			return (DrawItemInfo) MemberwiseClone();
		}
	}
}
