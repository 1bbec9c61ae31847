using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

using CommonTypesParms;
using Container;

namespace Containers
{
	/// <summary>
	/// Summary description for Cap.
	/// </summary>
	[Serializable]
	public class Cap: Container.container, System.ICloneable
	{
		/// <summary>
		/// startup
		/// </summary>
		public Cap()
		{
			// ItemsInfo must exist before UpdateItemsInContainer, GetItemsInContainer or Reset
			// touch it; only the cap keeps drawn items.
			Type = containerType.CAP;
			ItemsInfo = new ArrayList();
		}
		#region ICloneable Members

		/// <summary>
		/// clone this object
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The copy gets its own record: copies of the items, as GetItemsInContainer makes them.
			Cap cap = (Cap) MemberwiseClone();
			GetItemsInContainer(out cap.ItemsInfo);
			return cap;
		}

		#endregion
		#region Public Accessors

		/// <summary>
		/// Cap name as seen by the user for controlling displayed information
		/// </summary>
		[Category("Attributes"), Description("The name of this cap")]
		[XmlElement] 
		public string CapName
		{
			get{return _Name;}
			set{_Name = value;}
		}

		/// <summary>
		/// Provide Cap Notes as something that the user can see and edit
		/// </summary>
		[Category("Attributes"),Description("The notes for this cap")]
		[XmlElement] 
		public string CapNotes
		{
			get{return _Annotation;}
			set{ _Annotation = value;}
		}

		/// <summary>
		/// Indicate if weight is on the cap
		/// </summary>
		[Category("Attributes"), Description("Is the weight on the cap?")]
		[XmlElement]
		[Browsable(false)]
		public bool WeightOn
		{
			get{return _WeightOn;}
			set{_WeightOn = value;}
		}
		/// <summary>
		/// CapWeightOn 
		/// </summary>
		[Category("Attributes"),Description("Is the weight on the cap?")]
		[Browsable(false)]
		public CommonTypesParms.yesnoType CapWeightOn
		{
			// Exposes the same _WeightOn flag as a yes/no value for callers that work with
			// yesnoType.
			get
			{
				if (_WeightOn)
					return yesnoType.YES;
				else
					return yesnoType.NO;
			}
			set
			{
				// Anything other than YES, including any further yesnoType value, clears the flag.
				if (value == yesnoType.YES)
					_WeightOn = true;
				else
					_WeightOn = false;
			}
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
			// A position outside CAP1 to CAP4 leaves ID at 0, so the name becomes "Cap 0".
			ID = 0;
			switch(Position)
			{
				case containerPosition.CAP1:
					{
						ID = 1;
						break;
					}
				case containerPosition.CAP2:
					{
						ID = 2;
						break;
					}
				case containerPosition.CAP3:
					{
						ID = 3;
						break;
					}
				case containerPosition.CAP4:
					{
						ID = 4;
						break;
					}
			}

			// Name is set before GetConfigParameters, so a location lookup that finds no match
			// still leaves a named cap.
			Name = "Cap " + ID;
			MaterialType = materialType.METAL;
		
			//Get the parameters from the config file
			GetConfigParameters();
		
			return true;
		}

		/// <summary>
		/// Reset to power on state.  Do not talk with the device.
		/// </summary>
		public override bool Reset()
		{
			// Reset rebuilds the default name from ID and drops every recorded item, but keeps the
			// size and location read from configuration.
			Name = "Cap " + ID;
			Annotation = "";
			ItemsInfo.Clear();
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
				// The first entry whose type and position both match wins. With no match, Radius
				// and the coordinates keep their previous values.
				if ( (locations[countLoc].type == Type) && (locations[countLoc].position == Position))
				{
					// bingo.
					Radius = locations[countLoc].radius;
					PhysicalCoordinateX = locations[countLoc].locationX;
					PhysicalCoordinateY = locations[countLoc].locationY;
					break;
				}
			}
			return true;
		}
		//-----------------------
		public override bool UpdateItemsInContainer(ArrayList itemsInfo, bool uvCut)
		{
			for (int count = 0; count < itemsInfo.Count; count ++)
			{
				CommonTypesParms.DrawItemInfo ci = (CommonTypesParms.DrawItemInfo) itemsInfo[count];
				//
				// Only update items stored in specified containers
				//
				if (!uvCut || BoundsInContainer(ci))
				{
					int index = 0;
					if (ItemInContainer(ci, out index))
					{
						CommonTypesParms.DrawItemInfo csc = (CommonTypesParms.DrawItemInfo) ItemsInfo[index];
						if (uvCut)
						{
							// Flags are only OR-ed in, so an item once marked cut or captured
							// stays marked until Reset.
							csc.Cut = csc.Cut || ci.Cut;
						}
						else
						{
							csc.Captured = csc.Captured || ci.Captured;
						}
						// The element is written back after changing csc. This covers DrawItemInfo
						// being a value type, where csc would be a copy.
						ItemsInfo[index] = csc;
					}
					else
					{
						// A clone is stored so later changes to the caller's list do not change
						// this cap's record. The item is stamped with the cap's current location
						// at the time it is added.
						CommonTypesParms.DrawItemInfo nci = ci.Clone();
						nci.CapX = currentLocationX;
						nci.CapY = currentLocationY;
						ItemsInfo.Add( nci );
					}
				}
			}
			return true;
		}
		//------------------
		public override bool GetItemsInContainer(out ArrayList itemsInfo)
		{
			itemsInfo = new ArrayList();
			for (int i = 0; i < ItemsInfo.Count; i++)
			{
				// Clones are returned so callers cannot change the stored records through the list
				// they get back.
				CommonTypesParms.DrawItemInfo ci = ((CommonTypesParms.DrawItemInfo) ItemsInfo[i]).Clone();
				itemsInfo.Add( ci );
			}
			return true;
		}

		#endregion

		#region Protected Attributes
		/// <summary>
		/// Defaults to true, so a new cap reports the weight as on until told otherwise.
		/// </summary>
		protected bool _WeightOn = true;
		#endregion
		
		#region private methods
		//-----------------------
		private bool ItemInContainer(CommonTypesParms.DrawItemInfo ci, out int itemindex)
		{
			itemindex = 0;
			bool inlist = false;
		
			for (int count = 0; count < ItemsInfo.Count; count++)
			{
				CommonTypesParms.DrawItemInfo cci = (CommonTypesParms.DrawItemInfo) ItemsInfo[count];

				//
				// Check for correct group/item index and position on this cap
				//
				if ((cci.GroupIndex == ci.GroupIndex) &&
					(cci.ItemIndex == ci.ItemIndex) &&
					(cci.boundX == ci.boundX) &&
					(cci.boundY == ci.boundY))
				{
					itemindex = count;
					inlist = true;
					break;
				}
			}
			return inlist;
		}
		//-------------------
		public bool BoundsInContainer(CommonTypesParms.DrawItemInfo ci)
		{
			// All four corners must fall inside the circle. Because a circle is convex, this means
			// the whole rectangle is inside. The test uses currentLocationX/Y, not
			// PhysicalCoordinateX/Y.
			bool inBounds = false;
			// Squaring once lets PointInCircle compare squared distances and skip the square root.
			float rsq = Radius * Radius;
		
			//
			// Top left corner
			//
			if (PointInCircle(ci.boundX, ci.boundY, currentLocationX, currentLocationY, rsq))
			{
			
				if (PointInCircle(ci.boundX, ci.boundY+ci.boundH, currentLocationX, currentLocationY, rsq))
				{
					if (PointInCircle(ci.boundX + ci.boundW, ci.boundY, currentLocationX, currentLocationY, rsq))
					{
						if (PointInCircle(ci.boundX + ci.boundW, ci.boundY + ci.boundH, currentLocationX, currentLocationY, rsq))
						{
							inBounds = true;
						}
					}
				}
			}
			return inBounds;
		}
		//--------------------
		public static bool PointInCircle(float x, float y, float xc, float yc, float rsquared)
		{
			bool inCircle = false;
			// The boundary counts as inside. With centre (0,0) and rsquared 100, the point (6,8)
			// gives 36+64=100 and passes.
			if (((x -xc)*(x -xc) + (y -yc)*(y -yc)) <= rsquared)
			{
				inCircle = true;
			}
			return inCircle;
		}
		#endregion



	}
}
