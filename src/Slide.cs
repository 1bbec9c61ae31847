using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CommonTypesParms;
using Container;

namespace Containers
{
	/// <summary>
	/// Summary description for Slide.
	/// </summary>
	[Serializable]
	public class Slide : Container.container, System.ICloneable
	{
		/// <summary>
		/// startup
		/// </summary>
		public Slide()
		{
			Type = containerType.SLIDE;
		}
		#region ICloneable Members

		/// <summary>
		/// clone this object
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion
		#region Public Accessors

		/// <summary>
		/// Slide name as seen by the user for controlling displayed information
		/// </summary>
		[Category("Attributes"), Description("The name of this slide")]
		[XmlElement] 
		public string SlideName
		{
			get{return _Name;}
			set{_Name = value;}
		}

		/// <summary>
		/// Provide Slide Notes as something that the user can see and edit
		/// </summary>
		[Category("Attributes"),Description("The notes for this slide")]
		[XmlElement] 
		public string SlideNotes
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
			// Position must be SLIDE1 to SLIDE3. Otherwise ID stays 0, and Names[ID-1] throws
			// IndexOutOfRangeException.
			ID = 0;
			switch(Position)
			{
				case containerPosition.SLIDE1:
					{
						ID = 1;
						break;
					}
				case containerPosition.SLIDE2:
					{
						ID = 2;
						break;
					}
				case containerPosition.SLIDE3:
					{
						ID = 3;
						break;
					}
			}
			// The letter comes from ID: ID 2 gives "Slide B".
			string[] Names = { "A", "B", "C"};
			Name = "Slide " + Names[ID-1];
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
			// Reset depends on Initialize having set ID to 1 to 3. It restores only the name and
			// notes, not the geometry.
			string[] Names = { "A", "B", "C"};
			Name = "Slide " + Names[ID-1];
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
				// The first entry matching both type and position supplies the slide's size and
				// stage coordinates. With no match, those values stay as they were.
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
