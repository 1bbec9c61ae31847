using System;
using System.Collections;

using CommonTypesParms;

namespace Container
{
	/// <summary>
	/// The base of every sample container on the stage.
	/// </summary>
	[Serializable]
	public abstract class container
	{
		#region Public Accessors

		/// <summary>
		/// The name of this container as the user sees it
		/// </summary>
		public string Name
		{
			get{return _Name;}
			set{_Name = value;}
		}
		/// <summary>
		/// The user's notes for this container
		/// </summary>
		public string Annotation
		{
			get{return _Annotation;}
			set{_Annotation = value;}
		}
		/// <summary>
		/// The kind of container
		/// </summary>
		public containerType Type
		{
			get{return _Type;}
			set{_Type = value;}
		}
		/// <summary>
		/// The place on the stage that holds this container
		/// </summary>
		public containerPosition Position
		{
			get{return _Position;}
			set{_Position = value;}
		}
		/// <summary>
		/// The number of this container at its kind of position
		/// </summary>
		public int ID
		{
			get{return _ID;}
			set{_ID = value;}
		}
		/// <summary>
		/// What this container is made of
		/// </summary>
		public materialType MaterialType
		{
			get{return _MaterialType;}
			set{_MaterialType = value;}
		}
		/// <summary>
		/// The radius of a round container
		/// </summary>
		public float Radius
		{
			get{return _Radius;}
			set{_Radius = value;}
		}
		/// <summary>
		/// The depth of this container
		/// </summary>
		public float Depth
		{
			get{return _Depth;}
			set{_Depth = value;}
		}
		/// <summary>
		/// The width of this container
		/// </summary>
		public float Width
		{
			get{return _Width;}
			set{_Width = value;}
		}
		/// <summary>
		/// The height of this container
		/// </summary>
		public float Height
		{
			get{return _Height;}
			set{_Height = value;}
		}
		/// <summary>
		/// The stage X coordinate of this container's place
		/// </summary>
		public float PhysicalCoordinateX
		{
			get{return _PhysicalCoordinateX;}
			set{_PhysicalCoordinateX = value;}
		}
		/// <summary>
		/// The stage Y coordinate of this container's place
		/// </summary>
		public float PhysicalCoordinateY
		{
			get{return _PhysicalCoordinateY;}
			set{_PhysicalCoordinateY = value;}
		}
		#endregion

		#region Public Attributes
		/// <summary>
		/// The container's present place on the stage, set by the caller when it moves.
		/// </summary>
		public float currentLocationX, currentLocationY;
		#endregion

		#region Public Methods
		/// <summary>
		/// Initialize the data and set configuration.
		/// </summary>
		public abstract bool Initialize(containerPosition pos);

		/// <summary>
		/// Reset to power on state.
		/// </summary>
		public abstract bool Reset();

		/// <summary>
		/// Shut down the device.
		/// </summary>
		public abstract bool Shutdown();

		/// <summary>
		/// Read size and place from the stage geometry file.
		/// </summary>
		public abstract bool GetConfigParameters();

		/// <summary>
		/// Record drawn items; a container that keeps none records nothing.
		/// </summary>
		public virtual bool UpdateItemsInContainer(ArrayList itemsInfo, bool uvCut)
		{
			return false;
		}

		/// <summary>
		/// Copies of the recorded items; a container that keeps none gives an empty list.
		/// </summary>
		public virtual bool GetItemsInContainer(out ArrayList itemsInfo)
		{
			itemsInfo = new ArrayList();
			return false;
		}
		#endregion

		#region Protected Attributes
		protected string _Name;
		protected string _Annotation;
		protected containerType _Type;
		protected containerPosition _Position;
		protected int _ID;
		protected materialType _MaterialType;
		protected float _Radius;
		protected float _Depth;
		protected float _Width;
		protected float _Height;
		protected float _PhysicalCoordinateX;
		protected float _PhysicalCoordinateY;
		/// <summary>
		/// The drawn items a container keeps; only a cap creates it.
		/// </summary>
		protected ArrayList ItemsInfo;
		#endregion
	}
}
