using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CommonTypesParms;
using Container;

namespace Containers
{
	/// <summary>
	/// Summary description for PetriDish.
	/// </summary>
	[Serializable]
	public class Dish: Container.container, System.ICloneable
	{
		/// <summary>
		/// startup
		/// </summary>
		public Dish()
		{
			Type = containerType.DISH;
		}
		#region ICloneable Members

		/// <summary>
		/// clone this obejct
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion
		#region Public Accessors

		/// <summary>
		/// Petri Dish name as seen by the user for controlling displayed information
		/// </summary>
		[Category("Attributes"), Description("The name of this petri dish")]
		[XmlElement] 
		public string DishName
		{
			get{return _Name;}
			set{_Name = value;}
		}

		/// <summary>
		/// Provide Petri Dish Notes as something that the user can see and edit
		/// </summary>
		[Category("Attributes"),Description("The notes for this petri dish")]
		[XmlElement] 
		public string DishNotes
		{
			get{return _Annotation;}
			set{ _Annotation = value;}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Initialize the data and set configuration.
		/// </summary>
		/// <param name="pos"></param>
		public override bool Initialize( containerPosition pos)
		{
			Position = pos;
			// Position must be SAMPLE1 to SAMPLE3. Otherwise ID stays 0, and Names[ID-1] throws
			// IndexOutOfRangeException.
			ID = 0;
			switch(Position)
			{
				case containerPosition.SAMPLE1:
				{
					ID = 1;
					break;
				}
				case containerPosition.SAMPLE2:
				{
					ID = 2;
					break;
				}
				case containerPosition.SAMPLE3:
				{
					ID = 3;
					break;
				}
			}
			// The letter comes from ID: ID 1 gives "PetriDish A" and ID 3 gives "PetriDish C".
			string[] Names = { "A", "B", "C" };
			Name = "PetriDish " + Names[ID-1];
			MaterialType = materialType.GLASS;
			
			//Get the parameters from the config file
			GetConfigParameters();

			return true;
		}

		/// <summary>
		/// Reset to power on state.  Do not talk with the device.
		/// </summary>
		public override bool Reset()
		{
			// Reset depends on Initialize having set ID to 1 to 3. With ID 0 this lookup throws.
			string[] Names = { "A", "B", "C" };
			Name = "PetriDish " + Names[ID-1];
			Annotation = "";
			return true;
		}
		
		/// <summary>
		/// Shut down the device.
		/// </summary>
		public override bool Shutdown()
		{
			return true;
		}
		//------------------------------------------------------------
		public override bool GetConfigParameters()
		{
			CommonTypesParms.containerLocation[] locations = null;

			FileManager.StageGeometries sg = new FileManager.StageGeometries();
			sg.GetLocations( ref locations, true);

			for (int countLoc = 0; countLoc < locations.Length; countLoc ++)
			{
				// The first entry matching both type and position supplies the dish's depth,
				// width, height and stage coordinates. With no match, those values stay unchanged.
				if ( (locations[countLoc].type == Type) && (locations[countLoc].position == Position))
				{
					// bingo.
					Depth = locations[countLoc].depth;
					Width = locations[countLoc].width;
					Height = locations[countLoc].height;
					PhysicalCoordinateX = locations[countLoc].locationX;
					PhysicalCoordinateY = locations[countLoc].locationY;
					break;
				}
			}
			return true;
		}
		#endregion
	}
}
